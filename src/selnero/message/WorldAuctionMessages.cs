/*
 * Defines seven message types on PacketDistributed that turn their fields into protocol buffer
 * wire bytes and back through the library's CodedOutputStream and CodedInputStream. Each scalar or
 * string field pairs a value with a has-flag that only its setter raises, and SerializedSize and
 * WriteTo emit such a field only when that flag is set, in ascending field-number order.
 * SerializedSize caches its sum in memoizedSerializedSize on the first call, and WriteTo calls it
 * before writing; no setter clears that cache, so all fields should be set before the first size
 * or write call. MergeFrom reads tags until the stream returns 0 and assigns each recognised field
 * onto the object passed in. GWSearchAuctionList and WGAskAuctionSaleListRet also nest
 * Msg_SearchSaleItemInfo and Msg_SaleItemInfo messages as length-delimited fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message {
  
  /// <summary>
  /// Carries seven optional fields, numbered 1 to 7: two 64-bit ids, a name string, three 32-bit
  /// integers and an app id string. A new instance has every has-flag false, so it serializes to
  /// zero bytes until a setter runs.
  /// </summary>
  [global::System.Serializable]
  public class GWPutOnSale : PacketDistributed {
    #region Fields
    /// <summary>
    /// Field numbers also fix the wire tags that MergeFrom switches on, as number * 8 + wire type.
    /// Field 1 as a varint (type 0) is tag 8, and field 3 as a length-delimited string (type 2) is
    /// tag 26.
    /// </summary>
    public const int playerAccountIdFieldNumber = 1;
    /// <summary>
    /// Raised only by SetPlayerAccountId, including when MergeFrom reads field 1, and nothing
    /// lowers it. A 0 set explicitly is therefore still written, unlike the unset default of 0.
    /// </summary>
    private bool hasPlayerAccountId;
    private long playerAccountId_ = 0L;
    public bool HasPlayerAccountId {
      get { return hasPlayerAccountId; }
    }
    public long PlayerAccountId {
      get { return playerAccountId_; }
      set { SetPlayerAccountId(value); }
    }
    public void SetPlayerAccountId(long value) {
      hasPlayerAccountId = true;
      playerAccountId_ = value;
    }

    public const int playerGuidFieldNumber = 2;
    private bool hasPlayerGuid;
    private long playerGuid_ = 0L;
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }

    public const int playerNameFieldNumber = 3;
    private bool hasPlayerName;
    /// <summary>
    /// Defaults to an empty string rather than null, while SetPlayerName stores whatever it is
    /// given and raises the flag, so that value reaches ComputeStringSize and WriteString.
    /// </summary>
    private string playerName_ = "";
    public bool HasPlayerName {
      get { return hasPlayerName; }
    }
    public string PlayerName {
      get { return playerName_; }
      set { SetPlayerName(value); }
    }
    public void SetPlayerName(string value) {
      hasPlayerName = true;
      playerName_ = value;
    }

    public const int itemIdFieldNumber = 4;
    private bool hasItemId;
    private int itemId_ = 0;
    public bool HasItemId {
      get { return hasItemId; }
    }
    public int ItemId {
      get { return itemId_; }
      set { SetItemId(value); }
    }
    public void SetItemId(int value) {
      hasItemId = true;
      itemId_ = value;
    }

    public const int priceFieldNumber = 5;
    private bool hasPrice;
    private int price_ = 0;
    public bool HasPrice {
      get { return hasPrice; }
    }
    public int Price {
      get { return price_; }
      set { SetPrice(value); }
    }
    public void SetPrice(int value) {
      hasPrice = true;
      price_ = value;
    }

    public const int stackCountFieldNumber = 6;
    private bool hasStackCount;
    private int stackCount_ = 0;
    public bool HasStackCount {
      get { return hasStackCount; }
    }
    public int StackCount {
      get { return stackCount_; }
      set { SetStackCount(value); }
    }
    public void SetStackCount(int value) {
      hasStackCount = true;
      stackCount_ = value;
    }

    public const int appIdFieldNumber = 7;
    private bool hasAppId;
    private string appId_ = "";
    public bool HasAppId {
      get { return hasAppId; }
    }
    public string AppId {
      get { return appId_; }
      set { SetAppId(value); }
    }
    public void SetAppId(string value) {
      hasAppId = true;
      appId_ = value;
    }

    #endregion
    
    #region Overridden Methods
    /// <summary>
    /// -1 marks the size as not yet computed. Any other value is returned unchanged by
    /// SerializedSize, so setter calls made after the first computation do not change the size it
    /// reports.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Sums the encoded size of each present field. For example, PlayerAccountId = 300 costs 1 tag
    /// byte plus a 2-byte varint, 3 bytes in all, and PlayerName "abc" costs 1 tag byte, 1 length
    /// byte and 3 UTF-8 bytes, 5 in all.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerAccountId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerAccountId);
      }
      if (HasPlayerGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
      }
      if (HasPlayerName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, PlayerName);
      }
      if (HasItemId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ItemId);
      }
      if (HasPrice) {
        // A negative Price, like any negative int32 in these messages, is sign-extended to a
        // 10-byte varint, so it costs 11 bytes with its tag.
        size += pb::CodedOutputStream.ComputeInt32Size(5, Price);
      }
      if (HasStackCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, StackCount);
      }
      if (HasAppId) {
        size += pb::CodedOutputStream.ComputeStringSize(7, AppId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Writes the present fields in the same order and with the same encodings that SerializedSize
    /// counted. The cached size matches the bytes produced here as long as no field changed after
    /// the first size call.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      // Filling the cache before any byte is written means a later SerializedSize call returns
      // without recomputing.
      int size = SerializedSize();
      if (HasPlayerAccountId) {
        output.WriteInt64(1, PlayerAccountId);
      }
      if (HasPlayerGuid) {
        output.WriteInt64(2, PlayerGuid);
      }
      if (HasPlayerName) {
        output.WriteString(3, PlayerName);
      }
      if (HasItemId) {
        output.WriteInt32(4, ItemId);
      }
      if (HasPrice) {
        output.WriteInt32(5, Price);
      }
      if (HasStackCount) {
        output.WriteInt32(6, StackCount);
      }
      if (HasAppId) {
        output.WriteString(7, AppId);
      }
    }

    /// <summary>
    /// Reads into _base rather than a new object and returns that same instance, and a _base of any
    /// other type throws InvalidCastException at the cast. Values already on _base stay unless the
    /// stream carries the same field, in which case the last occurrence wins.
    /// </summary>
    public override PacketDistributed MergeFrom( pb::CodedInputStream input, PacketDistributed _base) {
      var obj = (GWPutOnSale)_base;
      
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Tag 8 is field 1 as a
      // varint, 26 is field 3 length-delimited, and 58 is field 7 length-delimited (7 * 8 + 2).
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          case 8: {
            obj.PlayerAccountId = input.ReadInt64();
            break;
          }
          case 16: {
            obj.PlayerGuid = input.ReadInt64();
            break;
          }
          case 26: {
            obj.PlayerName = input.ReadString();
            break;
          }
          case 32: {
            obj.ItemId = input.ReadInt32();
            break;
          }
          case 40: {
            obj.Price = input.ReadInt32();
            break;
          }
          case 48: {
            obj.StackCount = input.ReadInt32();
            break;
          }
          case 58: {
            obj.AppId = input.ReadString();
            break;
          }
        }
      }
      return obj;
    }
    
    /// <summary>
    /// Returns true without checks because every field here is an optional scalar or string.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  #endregion
  }
}

namespace selnero.message {
  
  /// <summary>
  /// Carries three optional fields: two 64-bit ids numbered 1 and 2, and an app id string numbered
  /// 3. It uses the same has-flag, cached-size and tag scheme as GWPutOnSale.
  /// </summary>
  [global::System.Serializable]
  public class GWPutOnSaleList : PacketDistributed {
    #region Fields
    public const int playerAccountIdFieldNumber = 1;
    private bool hasPlayerAccountId;
    private long playerAccountId_ = 0L;
    public bool HasPlayerAccountId {
      get { return hasPlayerAccountId; }
    }
    public long PlayerAccountId {
      get { return playerAccountId_; }
      set { SetPlayerAccountId(value); }
    }
    public void SetPlayerAccountId(long value) {
      hasPlayerAccountId = true;
      playerAccountId_ = value;
    }

    public const int playerGuidFieldNumber = 2;
    private bool hasPlayerGuid;
    private long playerGuid_ = 0L;
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }

    public const int appIdFieldNumber = 3;
    private bool hasAppId;
    private string appId_ = "";
    public bool HasAppId {
      get { return hasAppId; }
    }
    public string AppId {
      get { return appId_; }
      set { SetAppId(value); }
    }
    public void SetAppId(string value) {
      hasAppId = true;
      appId_ = value;
    }

    #endregion
    
    #region Overridden Methods
    /// <summary>
    /// Same caching rule as GWPutOnSale: set fields before the first SerializedSize or WriteTo
    /// call.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// With the three fields set to 1, 2 and "x", the total is 2 + 2 + 3 = 7 bytes. Each small id
    /// needs one tag byte and one varint byte, and the string needs a tag byte, a length byte and
    /// one content byte.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerAccountId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerAccountId);
      }
      if (HasPlayerGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
      }
      if (HasAppId) {
        size += pb::CodedOutputStream.ComputeStringSize(3, AppId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Emits only flagged fields, so a freshly constructed instance writes nothing.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerAccountId) {
        output.WriteInt64(1, PlayerAccountId);
      }
      if (HasPlayerGuid) {
        output.WriteInt64(2, PlayerGuid);
      }
      if (HasAppId) {
        output.WriteString(3, AppId);
      }
    }

    /// <summary>
    /// Tag 26 here is field 3 (AppId) as a length-delimited string, and the ids arrive under varint
    /// tags 8 and 16.
    /// </summary>
    public override PacketDistributed MergeFrom( pb::CodedInputStream input, PacketDistributed _base) {
      var obj = (GWPutOnSaleList)_base;
      
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          case 8: {
            obj.PlayerAccountId = input.ReadInt64();
            break;
          }
          case 16: {
            obj.PlayerGuid = input.ReadInt64();
            break;
          }
          case 26: {
            obj.AppId = input.ReadString();
            break;
          }
        }
      }
      return obj;
    }
    
    /// <summary>
    /// Has no nested messages, so there is nothing that could be uninitialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  #endregion
  }
}

namespace selnero.message {
  
  /// <summary>
  /// Holds two 64-bit ids, an embedded Msg_SearchSaleItemInfo as field 3 and an app id string as
  /// field 4. Field 1 is PlayerGuid and field 2 is PlayerAccountId, the reverse of GWPutOnSale's
  /// numbering, so tags 8 and 16 map to different properties here.
  /// </summary>
  [global::System.Serializable]
  public class GWSearchAuctionList : PacketDistributed {
    #region Fields
    public const int playerGuidFieldNumber = 1;
    private bool hasPlayerGuid;
    private long playerGuid_ = 0L;
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }

    public const int playerAccountIdFieldNumber = 2;
    private bool hasPlayerAccountId;
    private long playerAccountId_ = 0L;
    public bool HasPlayerAccountId {
      get { return hasPlayerAccountId; }
    }
    public long PlayerAccountId {
      get { return playerAccountId_; }
      set { SetPlayerAccountId(value); }
    }
    public void SetPlayerAccountId(long value) {
      hasPlayerAccountId = true;
      playerAccountId_ = value;
    }

    public const int infoFieldNumber = 3;
    private bool hasInfo;
    /// <summary>
    /// Starts as a new Msg_SearchSaleItemInfo, so Info is non-null after construction even while
    /// HasInfo is false.
    /// </summary>
    private Msg_SearchSaleItemInfo info_ = new Msg_SearchSaleItemInfo();
    public bool HasInfo {
      get { return hasInfo; }
    }
    public Msg_SearchSaleItemInfo Info {
      get { return info_; }
      set { SetInfo(value); }
    }
    /// <summary>
    /// Marks Info as present. Unlike the scalar flags, this one only affects IsInitialized, because
    /// the size and write paths emit Info whether or not it was set.
    /// </summary>
    public void SetInfo(Msg_SearchSaleItemInfo value) {
      hasInfo = true;
      info_ = value ;
    }

    public const int appIdFieldNumber = 4;
    private bool hasAppId;
    private string appId_ = "";
    public bool HasAppId {
      get { return hasAppId; }
    }
    public string AppId {
      get { return appId_; }
      set { SetAppId(value); }
    }
    public void SetAppId(string value) {
      hasAppId = true;
      appId_ = value;
    }

    #endregion
    
    #region Overridden Methods
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
      }
      if (HasPlayerAccountId) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, PlayerAccountId);
      }
        // Counts Info unconditionally as the tag size for field 3, the varint of its body length,
        // then the body. A 10-byte body gives 1 + 1 + 10 = 12 bytes, and even an unset Info adds
        // at least its tag byte and one length byte.
        size += pb::CodedOutputStream.ComputeTagSize(3) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) Info.SerializedSize()) + Info.SerializedSize();
      if (HasAppId) {
        size += pb::CodedOutputStream.ComputeStringSize(4, AppId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerGuid) {
        output.WriteInt64(1, PlayerGuid);
      }
      if (HasPlayerAccountId) {
        output.WriteInt64(2, PlayerAccountId);
      }
      // Writes Info as tag 3 with wire type LengthDelimited, then its body length as a raw varint,
      // then the body, matching the three terms counted in SerializedSize. This happens even when
      // HasInfo is false.
      output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) Info.SerializedSize());
      Info.WriteTo(output);
      if (HasAppId) {
        output.WriteString(4, AppId);
      }
    }

    /// <summary>
    /// Uses the same contract as the other MergeFrom methods: it fills _base in place and returns
    /// it.
    /// </summary>
    public override PacketDistributed MergeFrom( pb::CodedInputStream input, PacketDistributed _base) {
      var obj = (GWSearchAuctionList)_base;
      
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          case 8: {
            obj.PlayerGuid = input.ReadInt64();
            break;
          }
          case 16: {
            obj.PlayerAccountId = input.ReadInt64();
            break;
          }
          // Each tag 26 builds a fresh Msg_SearchSaleItemInfo, lets ReadMessage fill it from the
          // length-delimited bytes, and replaces Info. If field 3 appears twice, only the last one
          // is kept rather than the two being merged.
          case 26: {
            var subBuilder = new Msg_SearchSaleItemInfo();
            input.ReadMessage(subBuilder);
            obj.Info = subBuilder;

            break;
          }
          // Tag 34 is field 4 (AppId) as a length-delimited string, since 4 * 8 + 2 = 34.
          case 34: {
            obj.AppId = input.ReadString();
            break;
          }
        }
      }
      return obj;
    }
    
    /// <summary>
    /// Checks Info only when it was marked present, so a default Info is never checked here even
    /// though it is still serialized.
    /// </summary>
    public override bool IsInitialized() {
      if (HasInfo) {
        if (!Info.IsInitialized()) return false;
      }
      return true;
    }
  #endregion
  }
}

namespace selnero.message {
  
  /// <summary>
  /// Carries a 32-bit return code, a 64-bit PlayerGuid, a repeated list of Msg_SaleItemInfo as
  /// field 3, and two 32-bit integers, StartIndex and MaxItemCount. The list has no has-flag, and
  /// an empty list writes nothing.
  /// </summary>
  [global::System.Serializable]
  public class WGAskAuctionSaleListRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public const int playerGuidFieldNumber = 2;
    private bool hasPlayerGuid;
    private long playerGuid_ = 0L;
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }

    public const int saleItemListFieldNumber = 3;
    /// <summary>
    /// Backing list for the repeated field 3. AddSaleItemList is the only member that adds to it,
    /// and MergeFrom appends through that method in wire order.
    /// </summary>
    private pbc::PopsicleList<Msg_SaleItemInfo> saleItemList_ = new pbc::PopsicleList<Msg_SaleItemInfo>();
    /// <summary>
    /// Returns a read-only view made by pbc::Lists.AsReadOnly, so callers can add items only
    /// through AddSaleItemList.
    /// </summary>
    public scg::IList<Msg_SaleItemInfo> saleItemListList {
      get { return pbc::Lists.AsReadOnly(saleItemList_); }
    }
    public int saleItemListCount {
      get { return saleItemList_.Count; }
    }
    /// <summary>
    /// Indexes zero-based in insertion order, with no range check here; an index outside 0 to
    /// saleItemListCount - 1 goes straight to the list indexer.
    /// </summary>
    public Msg_SaleItemInfo GetSaleItemList(int index) {
      return saleItemList_[index];
    }
    public void AddSaleItemList(Msg_SaleItemInfo value) {
      saleItemList_.Add(value);
    }

    public const int startIndexFieldNumber = 4;
    private bool hasStartIndex;
    private int startIndex_ = 0;
    public bool HasStartIndex {
      get { return hasStartIndex; }
    }
    public int StartIndex {
      get { return startIndex_; }
      set { SetStartIndex(value); }
    }
    public void SetStartIndex(int value) {
      hasStartIndex = true;
      startIndex_ = value;
    }

    public const int maxItemCountFieldNumber = 5;
    private bool hasMaxItemCount;
    private int maxItemCount_ = 0;
    public bool HasMaxItemCount {
      get { return hasMaxItemCount; }
    }
    public int MaxItemCount {
      get { return maxItemCount_; }
      set { SetMaxItemCount(value); }
    }
    public void SetMaxItemCount(int value) {
      hasMaxItemCount = true;
      maxItemCount_ = value;
    }

    #endregion
    
    #region Overridden Methods
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Counts RetCode, PlayerGuid, StartIndex and MaxItemCount only when flagged. The list elements
    /// are counted between fields 2 and 4, in the same place WriteTo emits them.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasPlayerGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
      }
      // Counts each element as its own tag, length varint and body. Two items of 5 and 200 bytes
      // add (1 + 1 + 5) + (1 + 2 + 200) = 210 bytes, because 200 exceeds 127 and needs a 2-byte
      // varint.
      foreach ( Msg_SaleItemInfo element in saleItemListList )
        size += pb::CodedOutputStream.ComputeTagSize(3) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) element.SerializedSize()) + element.SerializedSize();
      if (HasStartIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, StartIndex);
      }
      if (HasMaxItemCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, MaxItemCount);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasPlayerGuid) {
        output.WriteInt64(2, PlayerGuid);
      }
      // Writes the elements in list order, each framed as a separate field-3 entry with the same
      // tag, length and body that the size loop counted.
      foreach (Msg_SaleItemInfo element in saleItemListList ) {
        output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasStartIndex) {
        output.WriteInt32(4, StartIndex);
      }
      if (HasMaxItemCount) {
        output.WriteInt32(5, MaxItemCount);
      }
    }

    public override PacketDistributed MergeFrom( pb::CodedInputStream input, PacketDistributed _base) {
      var obj = (WGAskAuctionSaleListRet)_base;
      
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          case 8: {
            obj.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            obj.PlayerGuid = input.ReadInt64();
            break;
          }
          // Each tag 26 becomes a new Msg_SaleItemInfo appended to the list. Items therefore add
          // to whatever _base already held, whereas scalar fields are overwritten.
          case 26: {
            var subBuilder = new Msg_SaleItemInfo();
            input.ReadMessage(subBuilder);
            obj.AddSaleItemList(subBuilder);

            break;
          }
          case 32: {
            obj.StartIndex = input.ReadInt32();
            break;
          }
          case 40: {
            obj.MaxItemCount = input.ReadInt32();
            break;
          }
        }
      }
      return obj;
    }
    
    /// <summary>
    /// Fails if any list element reports itself uninitialized; an empty list passes.
    /// </summary>
    public override bool IsInitialized() {
      foreach (Msg_SaleItemInfo item in saleItemListList) {
        if (!item.IsInitialized()) return false;
      }
      return true;
    }
  #endregion
  }
}

namespace selnero.message {
  
  /// <summary>
  /// The smallest message here: an optional 32-bit RetCode as field 1 and an optional 64-bit
  /// PlayerGuid as field 2.
  /// </summary>
  [global::System.Serializable]
  public class WGBuyAuctionItemConfirmRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public const int playerGuidFieldNumber = 2;
    private bool hasPlayerGuid;
    private long playerGuid_ = 0L;
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }

    #endregion
    
    #region Overridden Methods
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// With neither flag set the size is 0. With RetCode = 0 set explicitly it is 2 bytes, because
    /// a set zero is still written as a tag plus a one-byte varint.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasPlayerGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasPlayerGuid) {
        output.WriteInt64(2, PlayerGuid);
      }
    }

    /// <summary>
    /// Tags 8 and 16 are fields 1 and 2 as varints, read into RetCode and PlayerGuid.
    /// </summary>
    public override PacketDistributed MergeFrom( pb::CodedInputStream input, PacketDistributed _base) {
      var obj = (WGBuyAuctionItemConfirmRet)_base;
      
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          case 8: {
            obj.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            obj.PlayerGuid = input.ReadInt64();
            break;
          }
        }
      }
      return obj;
    }
    
    public override bool IsInitialized() {
      return true;
    }
  #endregion
  }
}

namespace selnero.message {
  
  /// <summary>
  /// Carries RetCode, BuyPlayerGuid, ItemGuid, Price and ItemCount as fields 1 to 5, all optional
  /// varints. The two ids are 64-bit and the rest are 32-bit.
  /// </summary>
  [global::System.Serializable]
  public class WGBuyAuctionItemRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public const int buyPlayerGuidFieldNumber = 2;
    private bool hasBuyPlayerGuid;
    private long buyPlayerGuid_ = 0L;
    public bool HasBuyPlayerGuid {
      get { return hasBuyPlayerGuid; }
    }
    public long BuyPlayerGuid {
      get { return buyPlayerGuid_; }
      set { SetBuyPlayerGuid(value); }
    }
    public void SetBuyPlayerGuid(long value) {
      hasBuyPlayerGuid = true;
      buyPlayerGuid_ = value;
    }

    public const int itemGuidFieldNumber = 3;
    private bool hasItemGuid;
    private long itemGuid_ = 0L;
    public bool HasItemGuid {
      get { return hasItemGuid; }
    }
    public long ItemGuid {
      get { return itemGuid_; }
      set { SetItemGuid(value); }
    }
    public void SetItemGuid(long value) {
      hasItemGuid = true;
      itemGuid_ = value;
    }

    public const int priceFieldNumber = 4;
    private bool hasPrice;
    private int price_ = 0;
    public bool HasPrice {
      get { return hasPrice; }
    }
    public int Price {
      get { return price_; }
      set { SetPrice(value); }
    }
    public void SetPrice(int value) {
      hasPrice = true;
      price_ = value;
    }

    public const int itemCountFieldNumber = 5;
    private bool hasItemCount;
    private int itemCount_ = 0;
    public bool HasItemCount {
      get { return hasItemCount; }
    }
    public int ItemCount {
      get { return itemCount_; }
      set { SetItemCount(value); }
    }
    public void SetItemCount(int value) {
      hasItemCount = true;
      itemCount_ = value;
    }

    #endregion
    
    #region Overridden Methods
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// A negative RetCode costs 11 bytes, because int32 values below zero are sign-extended to a
    /// 10-byte varint after the 1-byte tag.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasBuyPlayerGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, BuyPlayerGuid);
      }
      if (HasItemGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(3, ItemGuid);
      }
      if (HasPrice) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Price);
      }
      if (HasItemCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ItemCount);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasBuyPlayerGuid) {
        output.WriteInt64(2, BuyPlayerGuid);
      }
      if (HasItemGuid) {
        output.WriteInt64(3, ItemGuid);
      }
      if (HasPrice) {
        output.WriteInt32(4, Price);
      }
      if (HasItemCount) {
        output.WriteInt32(5, ItemCount);
      }
    }

    public override PacketDistributed MergeFrom( pb::CodedInputStream input, PacketDistributed _base) {
      var obj = (WGBuyAuctionItemRet)_base;
      
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          case 8: {
            obj.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            obj.BuyPlayerGuid = input.ReadInt64();
            break;
          }
          // Tag 24 is field 3 as a varint (3 * 8 + 0), here the 64-bit ItemGuid. Compare tag 26,
          // which is a length-delimited field 3 in the other messages.
          case 24: {
            obj.ItemGuid = input.ReadInt64();
            break;
          }
          case 32: {
            obj.Price = input.ReadInt32();
            break;
          }
          case 40: {
            obj.ItemCount = input.ReadInt32();
            break;
          }
        }
      }
      return obj;
    }
    
    public override bool IsInitialized() {
      return true;
    }
  #endregion
  }
}

namespace selnero.message {
  
  /// <summary>
  /// Carries RetCode, ItemGuid, PlayerGuid and PutOffReason as fields 1 to 4. ItemGuid is field 2
  /// and PlayerGuid is field 3, so their tags are 16 and 24.
  /// </summary>
  [global::System.Serializable]
  public class WGPutOffSaleRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public const int itemGuidFieldNumber = 2;
    private bool hasItemGuid;
    private long itemGuid_ = 0L;
    public bool HasItemGuid {
      get { return hasItemGuid; }
    }
    public long ItemGuid {
      get { return itemGuid_; }
      set { SetItemGuid(value); }
    }
    public void SetItemGuid(long value) {
      hasItemGuid = true;
      itemGuid_ = value;
    }

    public const int playerGuidFieldNumber = 3;
    private bool hasPlayerGuid;
    private long playerGuid_ = 0L;
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }

    public const int putOffReasonFieldNumber = 4;
    private bool hasPutOffReason;
    private int putOffReason_ = 0;
    public bool HasPutOffReason {
      get { return hasPutOffReason; }
    }
    public int PutOffReason {
      get { return putOffReason_; }
      set { SetPutOffReason(value); }
    }
    public void SetPutOffReason(int value) {
      hasPutOffReason = true;
      putOffReason_ = value;
    }

    #endregion
    
    #region Overridden Methods
    /// <summary>
    /// Holds -1 until the first SerializedSize call, after which the stored sum is returned as is.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasItemGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, ItemGuid);
      }
      if (HasPlayerGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(3, PlayerGuid);
      }
      if (HasPutOffReason) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, PutOffReason);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Writes fields 1 to 4 in ascending order, each only when its flag is set.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasItemGuid) {
        output.WriteInt64(2, ItemGuid);
      }
      if (HasPlayerGuid) {
        output.WriteInt64(3, PlayerGuid);
      }
      if (HasPutOffReason) {
        output.WriteInt32(4, PutOffReason);
      }
    }

    /// <summary>
    /// Tag 32 is field 4 (PutOffReason) as a varint. Each read goes through the property setter,
    /// which also raises the matching has-flag.
    /// </summary>
    public override PacketDistributed MergeFrom( pb::CodedInputStream input, PacketDistributed _base) {
      var obj = (WGPutOffSaleRet)_base;
      
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          case 8: {
            obj.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            obj.ItemGuid = input.ReadInt64();
            break;
          }
          case 24: {
            obj.PlayerGuid = input.ReadInt64();
            break;
          }
          case 32: {
            obj.PutOffReason = input.ReadInt32();
            break;
          }
        }
      }
      return obj;
    }
    
    /// <summary>
    /// All four fields are scalars, so there is nothing nested to check.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  #endregion
  }
}
