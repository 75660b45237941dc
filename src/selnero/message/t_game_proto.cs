/*
 * Defines reply messages that are converted to and from the protocol buffer wire format, and every
 * class derives from PacketDistributed. Each optional scalar has a private backing field and a
 * has-flag that its setter raises, and only flagged scalars are counted and written. Repeated
 * nested messages live in a list that callers see read-only and extend through an Add method.
 * SerializedSize adds up tag, length-prefix and payload bytes and caches the total. WriteTo emits
 * the same fields in field-number order, so the two methods must list identical fields. MergeFrom
 * reads tags from a CodedInputStream into the instance passed as _base until ReadTag returns 0,
 * and IsInitialized checks nested messages.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {

  #region Messages

  /// <summary>
  /// Carries a repeated Msg_IngotShopItem as field 1 (length-delimited, tag 10) and an optional
  /// int64 tick count as field 2 (varint, tag 16).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCAskIngotShopItemRet : PacketDistributed {
    #region Fields
    /// <summary>
    /// A field number becomes a wire tag as (field &lt;&lt; 3) | wireType, so field 1 with wire
    /// type 2 gives 10, the value MergeFrom switches on.
    /// </summary>
    public const int limitItemFieldNumber = 1;
    /// <summary>
    /// Backing list for field 1. Outside code reads it only through limitItemList, and entries are
    /// added only by AddLimitItem, including when MergeFrom calls it.
    /// </summary>
    private scg::IList<global::selnero.message.Msg_IngotShopItem> limitItem_ = new pbc::PopsicleList<global::selnero.message.Msg_IngotShopItem>();
    public scg::IList<global::selnero.message.Msg_IngotShopItem> limitItemList {
      // Returns a read-only view, so callers cannot add or remove entries through this property
      // and must use AddLimitItem.
      get { return pbc::Lists.AsReadOnly(limitItem_); }
    }
    public int limitItemCount {
      get { return limitItem_.Count; }
    }
    /// <summary>
    /// Valid indexes run from 0 to limitItemCount - 1, and any other index throws from the
    /// underlying list.
    /// </summary>
    public global::selnero.message.Msg_IngotShopItem GetLimitItem(int index) {
      return limitItem_[index];
    }
    /// <summary>
    /// Appends at the end with no null check. Entries are serialized in insertion order, and a null
    /// entry would fail later when SerializedSize calls element.SerializedSize().
    /// </summary>
    public void AddLimitItem(global::selnero.message.Msg_IngotShopItem value) {
      limitItem_.Add(value);
    }
    
    public const int serverTickCountFieldNumber = 2;
    /// <summary>
    /// Separates "never set" from an explicit 0L. SetServerTickCount(0) still raises the flag, so a
    /// zero tick count is written as a field.
    /// </summary>
    private bool hasServerTickCount;
    private long serverTickCount_ = 0L;
    public bool HasServerTickCount {
      get { return hasServerTickCount; }
    }
    public long ServerTickCount {
      get { return serverTickCount_; }
      set { SetServerTickCount(value); }
    }
    public void SetServerTickCount(long value) {
      hasServerTickCount = true;
      serverTickCount_ = value;
    }
    /// <summary>
    /// -1 means the size has not been computed yet, because any real serialized size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Worked example: two items of 5 and 200 bytes plus ServerTickCount 1000. The first item costs
    /// 1 tag + 1 length + 5 = 7, and the second costs 1 + 2 + 200 = 203, since 200 needs a two-byte
    /// varint. The tick count costs 1 tag + 2 bytes = 3, for 213 in total, and later calls return
    /// that cached value.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      foreach (global::selnero.message.Msg_IngotShopItem element in limitItemList) {
        int messageSize = element.SerializedSize();
        // Each nested message costs its tag, a varint length prefix and its body. The cast to uint
        // feeds the prefix computation, and the sizes of all nested items add up here.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
      }
      // An unset tick count adds nothing, so an empty instance has size 0.
      if (HasServerTickCount) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, ServerTickCount);
      }
      memoizedSerializedSize = size;
      return size;
    }

    
    /// <summary>
    /// Each item goes out as a tag, a length prefix taken from its own SerializedSize, and then its
    /// body. The prefix must equal the bytes element.WriteTo writes, or a reader would misframe
    /// every field after it.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_IngotShopItem element in limitItemList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      // Written after the list, matching the order in SerializedSize. Field 2 appears only when
      // its has-flag is set.
      if (HasServerTickCount) {
        output.WriteInt64(2, ServerTickCount);
      }
    }




    
    /// <summary>
    /// Fills _base, which must actually be a GCAskIngotShopItemRet or the cast throws
    /// InvalidCastException. Items read here are appended to whatever the list already holds, while
    /// a repeated tick count overwrites the earlier one.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskIngotShopItemRet result = (GCAskIngotShopItemRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag returns 0 once input is exhausted, and that is the only way out of the loop,
          // returning the same object that was passed in.
          case 0: {
            return result;
          }
          default: {
            break;
          }
          // 10 = (1 << 3) | 2, the length-delimited field 1. ReadMessage reads the length prefix
          // and fills a fresh item, which is then appended.
          case 10: {
            global::selnero.message.Msg_IngotShopItem element = new global::selnero.message.Msg_IngotShopItem();
            input.ReadMessage(element);
            result.AddLimitItem(element);
            break;
          }
          // 16 = (2 << 3) | 0, the varint field 2. Going through the property setter raises
          // hasServerTickCount.
          case 16: {
            result.ServerTickCount = input.ReadInt64();
            break;
          }
        }
      }
    }
    
    #region MessageMethod
    /// <summary>
    /// True only when every nested item reports itself initialized, and an empty list yields true.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_IngotShopItem element in limitItemList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Three optional int32 fields: RetCode (field 1, tag 8), XunXianPos (field 2, tag 16) and
  /// TreasureId (field 3, tag 24).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCAskOneKeyXunXianRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Each has-flag below is raised only by its setter, which the property setter and MergeFrom
    /// both use. Unflagged fields are left out of the size and the output.
    /// </summary>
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
    
    public const int xunXianPosFieldNumber = 2;
    private bool hasXunXianPos;
    private int xunXianPos_ = 0;
    public bool HasXunXianPos {
      get { return hasXunXianPos; }
    }
    public int XunXianPos {
      get { return xunXianPos_; }
      set { SetXunXianPos(value); }
    }
    public void SetXunXianPos(int value) {
      hasXunXianPos = true;
      xunXianPos_ = value;
    }
    
    public const int treasureIdFieldNumber = 3;
    private bool hasTreasureId;
    private int treasureId_ = 0;
    public bool HasTreasureId {
      get { return hasTreasureId; }
    }
    public int TreasureId {
      get { return treasureId_; }
      set { SetTreasureId(value); }
    }
    public void SetTreasureId(int value) {
      hasTreasureId = true;
      treasureId_ = value;
    }
    /// <summary>
    /// Starts at -1 and holds the first computed size, which later SerializedSize calls return
    /// without recounting.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Example: RetCode 0, XunXianPos 3 and TreasureId 150 give 2 + 2 + 3 = 7 bytes, since 150
    /// needs a two-byte varint. A negative int32 is sign-extended to a ten-byte varint, so RetCode
    /// -1 alone costs 11 bytes.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasXunXianPos) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, XunXianPos);
      }
      if (HasTreasureId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, TreasureId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Calls SerializedSize first and then writes fields 1, 2 and 3 in the same order they were
    /// counted.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasXunXianPos) {
        output.WriteInt32(2, XunXianPos);
      }
      if (HasTreasureId) {
        output.WriteInt32(3, TreasureId);
      }
    }


    
    /// <summary>
    /// A field missing from the input keeps its has-flag false and its default of 0. A field that
    /// appears twice keeps its last value.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskOneKeyXunXianRet result = (GCAskOneKeyXunXianRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          // 8 = (1 << 3) | 0, the varint-encoded field 1.
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            result.XunXianPos = input.ReadInt32();
            break;
          }
          // 24 = (3 << 3) | 0, the varint-encoded field 3.
          case 24: {
            result.TreasureId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    /// <summary>
    /// Holds only scalar fields, so there are no nested messages to check and the result is always
    /// true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Single optional int32 State, stored as field 1 (tag 8).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCAskRmbBagBuyStateRet : PacketDistributed {
    #region Fields
    public const int stateFieldNumber = 1;
    private bool hasState;
    private int state_ = 0;
    public bool HasState {
      get { return hasState; }
    }
    public int State {
      get { return state_; }
      set { SetState(value); }
    }
    public void SetState(int value) {
      hasState = true;
      state_ = value;
    }
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// With State unset the size is 0 and WriteTo emits nothing. With State 1 it is 1 tag byte + 1
    /// value byte = 2.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasState) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, State);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasState) {
        output.WriteInt32(1, State);
      }
    }


    
    /// <summary>
    /// Input that is empty, or holds only unmatched tags, returns _base with State still unset.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskRmbBagBuyStateRet result = (GCAskRmbBagBuyStateRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.State = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Optional int32 RetCode as field 1 (tag 8), followed by a repeated Msg_StoreItemInfo as field 2
  /// (tag 18).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCAskStoreDataRet : PacketDistributed {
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
    
    public const int storeListFieldNumber = 2;
    /// <summary>
    /// Backing list for field 2, exposed read-only through storeListList and extended only through
    /// AddStoreList.
    /// </summary>
    private scg::IList<global::selnero.message.Msg_StoreItemInfo> storeList_ = new pbc::PopsicleList<global::selnero.message.Msg_StoreItemInfo>();
    public scg::IList<global::selnero.message.Msg_StoreItemInfo> storeListList {
      get { return pbc::Lists.AsReadOnly(storeList_); }
    }
    public int storeListCount {
      get { return storeList_.Count; }
    }
    public global::selnero.message.Msg_StoreItemInfo GetStoreList(int index) {
      return storeList_[index];
    }
    public void AddStoreList(global::selnero.message.Msg_StoreItemInfo value) {
      storeList_.Add(value);
    }
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Counts RetCode before the list, the same order WriteTo uses. Example: RetCode 0 and one
    /// 10-byte store item give 2 + (1 + 1 + 10) = 14.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      foreach (global::selnero.message.Msg_StoreItemInfo element in storeListList) {
        int messageSize = element.SerializedSize();
        // ComputeTagSize(2) is 1 byte because tag 18 is below 128. The length prefix is 1 byte for
        // bodies up to 127 bytes and 2 bytes up to 16383.
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    
    /// <summary>
    /// The tag, then the length prefix from the item's own size, then the body, repeated per
    /// element in list order.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      foreach (global::selnero.message.Msg_StoreItemInfo element in storeListList) {
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    

    
    /// <summary>
    /// Casts _base to GCAskStoreDataRet, so any other PacketDistributed subtype throws. Store items
    /// are appended to whatever the list already holds.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskStoreDataRet result = (GCAskStoreDataRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
          // 18 = (2 << 3) | 2, the length-delimited field 2. Each occurrence produces one new
          // Msg_StoreItemInfo.
          case 18: {
            global::selnero.message.Msg_StoreItemInfo element = new global::selnero.message.Msg_StoreItemInfo();
            input.ReadMessage(element);
            result.AddStoreList(element);
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    /// <summary>
    /// Fails as soon as one store item reports false, and an empty list counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_StoreItemInfo element in storeListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Single optional int32 XunXianPos as field 1 (tag 8).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCAskXunXianPosRet : PacketDistributed {
    #region Fields
    public const int xunXianPosFieldNumber = 1;
    private bool hasXunXianPos;
    private int xunXianPos_ = 0;
    public bool HasXunXianPos {
      get { return hasXunXianPos; }
    }
    public int XunXianPos {
      get { return xunXianPos_; }
      set { SetXunXianPos(value); }
    }
    public void SetXunXianPos(int value) {
      hasXunXianPos = true;
      xunXianPos_ = value;
    }
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Example: XunXianPos 5 gives 1 tag byte + 1 value byte = 2. A value of 128 or more needs a
    /// second value byte.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasXunXianPos) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, XunXianPos);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasXunXianPos) {
        output.WriteInt32(1, XunXianPos);
      }
    }


    
    /// <summary>
    /// Reads only tag 8 into XunXianPos and stops at tag 0.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskXunXianPosRet result = (GCAskXunXianPosRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.XunXianPos = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Same field layout as GCAskOneKeyXunXianRet: RetCode, XunXianPos and TreasureId as int32 fields
  /// 1 to 3.
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCAskXunXianRet : PacketDistributed {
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
    
    public const int xunXianPosFieldNumber = 2;
    private bool hasXunXianPos;
    private int xunXianPos_ = 0;
    public bool HasXunXianPos {
      get { return hasXunXianPos; }
    }
    public int XunXianPos {
      get { return xunXianPos_; }
      set { SetXunXianPos(value); }
    }
    public void SetXunXianPos(int value) {
      hasXunXianPos = true;
      xunXianPos_ = value;
    }
    
    public const int treasureIdFieldNumber = 3;
    private bool hasTreasureId;
    private int treasureId_ = 0;
    public bool HasTreasureId {
      get { return hasTreasureId; }
    }
    public int TreasureId {
      get { return treasureId_; }
      set { SetTreasureId(value); }
    }
    public void SetTreasureId(int value) {
      hasTreasureId = true;
      treasureId_ = value;
    }
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Each flagged int32 adds 1 tag byte plus 1 to 5 value bytes, or 10 when negative. A fully
    /// unset instance is 0 bytes.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasXunXianPos) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, XunXianPos);
      }
      if (HasTreasureId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, TreasureId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasXunXianPos) {
        output.WriteInt32(2, XunXianPos);
      }
      if (HasTreasureId) {
        output.WriteInt32(3, TreasureId);
      }
    }


    
    /// <summary>
    /// Tags 8, 16 and 24 map to fields 1, 2 and 3. Each assignment goes through a setter, which
    /// raises the matching has-flag.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskXunXianRet result = (GCAskXunXianRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            result.XunXianPos = input.ReadInt32();
            break;
          }
          case 24: {
            result.TreasureId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Single optional int32 RetCode as field 1 (tag 8).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCBuyAuctionItemRet : PacketDistributed {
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
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Example: RetCode 300 costs 1 tag byte + 2 value bytes = 3, since 300 exceeds the 127 that
    /// fits in one varint byte.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }


    
    /// <summary>
    /// A RetCode of 0 read from the input still sets HasRetCode, so writing the message again keeps
    /// the field.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCBuyAuctionItemRet result = (GCBuyAuctionItemRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Optional int32 RetCode (field 1, tag 8) and ItemId (field 2, tag 16).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCBuyIngotShopItemRet : PacketDistributed {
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
    
    public const int itemIdFieldNumber = 2;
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
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Example: RetCode 0 and ItemId 20001 give 2 + (1 + 3) = 6 bytes, since 20001 needs three
    /// varint bytes (above 16383).
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasItemId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ItemId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasItemId) {
        output.WriteInt32(2, ItemId);
      }
    }


    
    /// <summary>
    /// Tag 8 fills RetCode and tag 16 fills ItemId, and every other nonzero tag is passed over by
    /// the default branch.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCBuyIngotShopItemRet result = (GCBuyIngotShopItemRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            result.ItemId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Single optional int32 RetCode as field 1 (tag 8).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCChangeRoleNameRet : PacketDistributed {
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
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Either 0 bytes when RetCode is unset or 1 tag byte plus the varint length of RetCode.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }


    
    /// <summary>
    /// Same single-field read loop as the other one-field replies, ending at tag 0.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCChangeRoleNameRet result = (GCChangeRoleNameRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Single optional int32 RetCode as field 1 (tag 8).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCComposeItemRet : PacketDistributed {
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
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Unset RetCode gives 0 bytes, and RetCode 1 gives 2.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }


    
    /// <summary>
    /// The cast requires _base to be a GCComposeItemRet.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCComposeItemRet result = (GCComposeItemRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Optional int32 RetCode (field 1), int64 TreasureGuid (field 2) and int32 DecomposCount (field
  /// 3).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCDecomposTreasureRet : PacketDistributed {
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
    
    public const int treasureGuidFieldNumber = 2;
    private bool hasTreasureGuid;
    /// <summary>
    /// A 64-bit value, sized and written with the Int64 helpers, which use a varint of up to 10
    /// bytes.
    /// </summary>
    private long treasureGuid_ = 0L;
    public bool HasTreasureGuid {
      get { return hasTreasureGuid; }
    }
    public long TreasureGuid {
      get { return treasureGuid_; }
      set { SetTreasureGuid(value); }
    }
    public void SetTreasureGuid(long value) {
      hasTreasureGuid = true;
      treasureGuid_ = value;
    }
    
    public const int decomposCountFieldNumber = 3;
    private bool hasDecomposCount;
    private int decomposCount_ = 0;
    public bool HasDecomposCount {
      get { return hasDecomposCount; }
    }
    public int DecomposCount {
      get { return decomposCount_; }
      set { SetDecomposCount(value); }
    }
    public void SetDecomposCount(int value) {
      hasDecomposCount = true;
      decomposCount_ = value;
    }
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Example: RetCode 0, TreasureGuid 2^40 and DecomposCount 3. The GUID needs 41 bits, so 6
    /// varint bytes plus the tag = 7, giving 2 + 7 + 2 = 11 in total.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasTreasureGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, TreasureGuid);
      }
      if (HasDecomposCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, DecomposCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasTreasureGuid) {
        output.WriteInt64(2, TreasureGuid);
      }
      if (HasDecomposCount) {
        output.WriteInt32(3, DecomposCount);
      }
    }


    
    /// <summary>
    /// Tag 16 is read with ReadInt64 to match the int64 written for field 2. Reading it as int32
    /// would truncate larger GUIDs.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCDecomposTreasureRet result = (GCDecomposTreasureRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            result.TreasureGuid = input.ReadInt64();
            break;
          }
          case 24: {
            result.DecomposCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Single optional int32 RetCode as field 1 (tag 8).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCDropPickUpRet : PacketDistributed {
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
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Unset RetCode gives 0 bytes, otherwise 1 tag byte plus the varint value.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }


    
    /// <summary>
    /// Reads RetCode from tag 8 and returns _base when ReadTag yields 0.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCDropPickUpRet result = (GCDropPickUpRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Optional int32 RetCode (field 1) plus a nested Msg_ItemData as field 2 (length-delimited, tag
  /// 18).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCEquipAuthenRet : PacketDistributed {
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
    
    public const int itemDataFieldNumber = 2;
    private bool hasItemData;
    /// <summary>
    /// Starts as a new, empty Msg_ItemData, so ItemData is not null before any set. Passing null to
    /// SetItemData makes the next SerializedSize or WriteTo call throw NullReferenceException.
    /// </summary>
    private global::selnero.message.Msg_ItemData itemData_ = new global::selnero.message.Msg_ItemData();
    public bool HasItemData {
      get { return hasItemData; }
    }
    public global::selnero.message.Msg_ItemData ItemData {
      get { return itemData_; }
      set { SetItemData(value); }
    }
    public void SetItemData(global::selnero.message.Msg_ItemData value) {
      hasItemData = true;
      itemData_ = value;
    }
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Adds RetCode if it is flagged and always adds ItemData. Example: RetCode 0 and a 12-byte
    /// item give 2 + (1 + 1 + 12) = 16.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
        // ItemData is counted whatever HasItemData says, so even the default empty instance adds
        // at least its tag byte and a length byte.
        int messageSize = ItemData.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
      memoizedSerializedSize = size;
      return size;
    }

    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
        // Field 2 is written whether or not HasItemData is set, which matches the unconditional
        // count in SerializedSize and keeps the two in step.
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) ItemData.SerializedSize());
        ItemData.WriteTo(output);
    }




    
    /// <summary>
    /// A repeated field 2 in the input replaces ItemData with the last one read, rather than
    /// merging the two.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCEquipAuthenRet result = (GCEquipAuthenRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
          // 18 = (2 << 3) | 2. A fresh Msg_ItemData is filled by ReadMessage and then assigned
          // through the setter, which raises HasItemData.
          case 18: {
            global::selnero.message.Msg_ItemData element = new global::selnero.message.Msg_ItemData();
            input.ReadMessage(element);
            result.ItemData = element;
            break;
          }
        }
      }
    }
    

    #region MessageMethod
    /// <summary>
    /// Checks ItemData only when HasItemData is set, so the default empty instance is never
    /// checked.
    /// </summary>
    public override bool IsInitialized() {
      if (HasItemData) {
        if (!ItemData.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
  }

  /// <summary>
  /// Single optional int32 RetCode as field 1 (tag 8).
  /// </summary>
  [global::System.SerializableAttribute()]
  public class GCEquipDisassemble : PacketDistributed {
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
    private int memoizedSerializedSize = -1;
    #endregion
    /// <summary>
    /// Unset RetCode gives 0 bytes, and RetCode 2 gives 1 tag byte + 1 value byte = 2.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }


    
    /// <summary>
    /// The cast requires _base to be a GCEquipDisassemble, and the loop ends at tag 0.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCEquipDisassemble result = (GCEquipDisassemble)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    #region MessageMethod
    /// <summary>
    /// Only a scalar field is present, so this always returns true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }

  #endregion

}
