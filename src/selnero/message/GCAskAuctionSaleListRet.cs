/*
 * Carries an optional int32 return code (field 1), a repeated list of Msg_SaleItemInfo submessages
 * (field 2), and two optional int32 values, a start index (field 3) and a max item count (field
 * 4). SerializedSize and WriteTo walk the fields in number order. Each list entry is emitted as
 * its own length-prefixed field 2 record, so the wire order matches list order. MergeFrom appends
 * each field 2 record it reads and overwrites the scalars. IsInitialized is true only if every
 * list element is initialized. The size cache is never cleared, so the list and fields must be
 * complete before the first size or write call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskAuctionSaleListRet : PacketDistributed {

    #region Optional Field RetCode
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get {
        return retCode_;
      }set {
        SetRetCode(value);
      }
    }

    public void SetRetCode( int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    #endregion

    #region Repeated Field SaleItemList
    public const int saleItemListFieldNumber = 2;
    /// <summary>
    /// Backing store for field 2. Outside code can only append through AddSaleItemList, or read
    /// through the read-only view, the count and the index getter.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_SaleItemInfo> saleItemList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_SaleItemInfo>();
    public scg::IList<global::selnero.message.Msg_SaleItemInfo> saleItemListList {
      get {
        // This returns a read-only wrapper over the backing list, so the list cannot be changed
        // through this property.
        return pbc::Lists.AsReadOnly(saleItemList_);
      }
    }
    
    public int saleItemListCount {
      get {
        return saleItemList_.Count;
      }
    }
    /// <summary>
    /// The index must be in the range 0 to saleItemListCount - 1.
    /// </summary>
    public global::selnero.message.Msg_SaleItemInfo GetSaleItemList(int index) {
      return saleItemList_[index];
    }

    /// <summary>
    /// Appends to the end of the list, and nothing checks for duplicates.
    /// </summary>
    public void AddSaleItemList( global::selnero.message.Msg_SaleItemInfo value) {
      saleItemList_.Add(value);
    }

    #endregion

    #region Optional Field StartIndex
    public const int startIndexFieldNumber = 3;
    private bool hasStartIndex;
    private int startIndex_ = 0;
    public bool HasStartIndex {
      get {
        return hasStartIndex;
      }
    }
    public int StartIndex {
      get {
        return startIndex_;
      }set {
        SetStartIndex(value);
      }
    }

    public void SetStartIndex( int value) {
      hasStartIndex = true;
      startIndex_ = value;
    }

    #endregion

    #region Optional Field MaxItemCount
    public const int maxItemCountFieldNumber = 4;
    private bool hasMaxItemCount;
    private int maxItemCount_ = 0;
    public bool HasMaxItemCount {
      get {
        return hasMaxItemCount;
      }
    }
    public int MaxItemCount {
      get {
        return maxItemCount_;
      }set {
        SetMaxItemCount(value);
      }
    }

    public void SetMaxItemCount( int value) {
      hasMaxItemCount = true;
      maxItemCount_ = value;
    }

    #endregion

    #region Serialize and Compute Size

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      size = 0;
      if (HasRetCode) {
        size += CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Every element contributes its own tag, length varint and body. For example, two items of
      // 10 and 150 bytes add (1 + 1 + 10) + (1 + 2 + 150) = 165 bytes. An empty list adds nothing.
      foreach (global::selnero.message.Msg_SaleItemInfo element in saleItemListList) {
        { int msgSize = element.SerializedSize();
          size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize; }
      }
      if (HasStartIndex) {
        size += CodedOutputStream.ComputeInt32Size(3, StartIndex);
      }
      if (HasMaxItemCount) {
        size += CodedOutputStream.ComputeInt32Size(4, MaxItemCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // The call fills the size cache for this message and for each element before any bytes go
      // out.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      foreach (global::selnero.message.Msg_SaleItemInfo element in saleItemListList) {
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        // Each prefix comes from the element's own SerializedSize, so it matches the bytes that
        // element.WriteTo writes next.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasStartIndex) {
        output.WriteInt32(3, StartIndex);
      }
      if (HasMaxItemCount) {
        output.WriteInt32(4, MaxItemCount);
      }
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskAuctionSaleListRet _this = (GCAskAuctionSaleListRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tags 8, 24 and 32 are varint fields 1, 3 and 4. Tag 18 is field 2 with
          // length-delimited type (2 << 3 | 2).
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 18: {
            global::selnero.message.Msg_SaleItemInfo subMessage = new global::selnero.message.Msg_SaleItemInfo();
            input.ReadMessage(subMessage);
            // Each tag 18 record adds a new element. Parsing into an instance that already holds
            // items therefore extends the list instead of replacing it.
            _this.AddSaleItemList(subMessage);
            break;
          }
          case 24: {
            _this.StartIndex = input.ReadInt32();
            break;
          }
          case 32: {
            _this.MaxItemCount = input.ReadInt32();
            break;
          }
        }
      }
    }

    #endregion
    public override bool IsInitialized() {
      // Validation stops at the first element that reports it is not initialized.
      foreach (global::selnero.message.Msg_SaleItemInfo element in saleItemListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
}
