/*
 * Carries the result of an auction search in protocol buffer wire format as fields 1 to 4: a
 * result code, a repeated list of sale-item records, and two paging values, start index and
 * maximum count. Each of the three scalar fields has a has-flag set by its setter and is left out
 * of the bytes when unflagged. The list is always walked and contributes nothing when empty.
 * SerializedSize and WriteTo visit fields in the same order, so the cached size matches what is
 * written, while MergeFrom accepts fields in any order, appending list records and overwriting
 * scalars.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class GCSearchAuctionListRet : PacketDistributed {
    #region "GCSearchAuctionListRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    /// <summary>
    /// 返回码，RET_OK为成功
    /// </summary>
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    /// <summary>
    /// 返回码，RET_OK为成功
    /// </summary>
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    /// <summary>
    /// Repeated nested messages have no has-flag; their presence is the list count.
    /// </summary>
    public const int saleItemListFieldNumber = 2;
    /// <summary>
    /// 摆售中的物品，也会返回摆售者信息
    /// </summary>
    public IList<Msg_SaleItemInfo> saleItemListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(saleItemList_); }
    }
    public int saleItemListCount {
      get { return saleItemList_.Count; }
    }
    public Msg_SaleItemInfo GetSaleItemList(int index) {
      return saleItemList_[index];
    }
    /// <summary>
    /// MergeFrom calls this for each decoded record, and callers call it to build a reply; the
    /// order of calls becomes the order on the wire.
    /// </summary>
    public void AddSaleItemList(Msg_SaleItemInfo value) {
      saleItemList_.Add(value);
    }
    public const int startIndexFieldNumber = 3;
    private bool hasStartIndex;
    /// <summary>
    /// 分页：
    /// 起始索引，从零开始，用来分页显示
    /// </summary>
    public bool HasStartIndex {
      get { return hasStartIndex; }
    }
    /// <summary>
    /// 分页：
    /// 起始索引，从零开始，用来分页显示
    /// </summary>
    public int StartIndex {
      get { return startIndex_; }
      set { SetStartIndex(value); }
    }
    /// <summary>
    /// Only a value passed through here or the property is serialized; the field's own default of 0
    /// is not sent.
    /// </summary>
    public void SetStartIndex(int value) {
      hasStartIndex = true;
      startIndex_ = value;
    }
    public const int maxItemCountFieldNumber = 4;
    private bool hasMaxItemCount;
    /// <summary>
    /// 分页：
    /// 起始索引指向的物品之后最多的物品个数，8倍数
    /// </summary>
    public bool HasMaxItemCount {
      get { return hasMaxItemCount; }
    }
    /// <summary>
    /// 分页：
    /// 起始索引指向的物品之后最多的物品个数，8倍数
    /// </summary>
    public int MaxItemCount {
      get { return maxItemCount_; }
      set { SetMaxItemCount(value); }
    }
    /// <summary>
    /// Stores the value as given, so a negative count would be sent as a 10-byte varint.
    /// </summary>
    public void SetMaxItemCount(int value) {
      hasMaxItemCount = true;
      maxItemCount_ = value;
    }
    #endregion
    #region "GCSearchAuctionListRet::ZalroFen.CustomProperty.cs.Property.define"
    /// <summary>
    /// 返回码，RET_OK为成功
    /// </summary>
    private int retCode_ = (int)0;
    /// <summary>
    /// 摆售中的物品，也会返回摆售者信息
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<Msg_SaleItemInfo> saleItemList_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_SaleItemInfo>();
    /// <summary>
    /// 分页：
    /// 起始索引，从零开始，用来分页显示
    /// </summary>
    private int startIndex_ = (int)0;
    /// <summary>
    /// 分页：
    /// 起始索引指向的物品之后最多的物品个数，8倍数
    /// </summary>
    private int maxItemCount_ = (int)0;
    #endregion

    #region "GCSearchAuctionListRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    /// <summary>
    /// Example: RetCode 0, one 40-byte record, StartIndex 16 and MaxItemCount 8 give 2 + (1 + 1 +
    /// 40) + 2 + 2 = 48.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      foreach (Msg_SaleItemInfo element in saleItemListList) {
        int enmemberMsgSize = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)(enmemberMsgSize)) + enmemberMsgSize;
      }
      if (HasStartIndex) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, StartIndex);
      }
      if (HasMaxItemCount) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, MaxItemCount);
      }
      // The result is cached and reused. Fields set after the first call are not counted, so set
      // all fields before the first size or write call.
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // Records are written between field 1 and field 3, matching the order SerializedSize used.
      foreach (Msg_SaleItemInfo element in saleItemListList) {
        output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)(element.SerializedSize()));
        element.WriteTo(output);
      }
      if (HasStartIndex) {
        output.WriteInt32(3, StartIndex);
      }
      if (HasMaxItemCount) {
        output.WriteInt32(4, MaxItemCount);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCSearchAuctionListRet _this = (GCSearchAuctionListRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCSearchAuctionListRet::RetCode
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          //Case.GCSearchAuctionListRet::SaleItemList
          case 18: {
            // Tag 18 is field 2, length-delimited; each record is read into a fresh object and
            // appended.
            Msg_SaleItemInfo member = new Msg_SaleItemInfo();
            input.ReadMessage(member);
            _this.AddSaleItemList(member);
            break;
          }
          //Case.GCSearchAuctionListRet::StartIndex
          case 24: {
            // Tag 24 is field 3 as a varint; the tag 32 below is field 4.
            _this.StartIndex = input.ReadInt32();
            break;
          }
          //Case.GCSearchAuctionListRet::MaxItemCount
          case 32: {
            _this.MaxItemCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // Only the list entries are checked; the paging fields have no bearing on the result.
      foreach (Msg_SaleItemInfo element in saleItemListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    private int memoizedSerializedSize = -1;
    #endregion
  }
}
