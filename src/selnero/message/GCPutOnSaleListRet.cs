/*
 * Carries a result code plus a repeated list of items put on sale, and encodes and decodes it in
 * protocol buffer wire format. Callers reach the list, held in a PopsicleList, only through a
 * read-only view, an index getter and AddPutOnSaleList, so both MergeFrom and callers grow it by
 * appending. Each entry is written as its own length-prefixed field 2 record, and SerializedSize
 * sums those records by asking every element for its size. IsInitialized is true only when every
 * element reports itself initialized.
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
  public class GCPutOnSaleListRet : PacketDistributed {
    #region "GCPutOnSaleListRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    /// <summary>
    /// 返回码，RET_OK为成功
    /// RET_ERROR_UNKNOWN = 1;					//未知错误
    /// RET_ERROR_InVALID_PLAYER_ID = 2;		//玩家id错误
    /// RET_ERROR_PLAYER_NOT_ONLINE = 3;		//玩家不在线
    /// RET_ERROR_ITEM_COUNT = 4;				//物品数量不合适
    /// RET_ERROR_INVALID_ITEM_GUID = 5;		//物品guid无效
    /// RET_ERROR_ILLEGAL_PRICE = 6;			//非法价格，价格为负或物品为空时返回
    /// </summary>
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    /// <summary>
    /// 返回码，RET_OK为成功
    /// RET_ERROR_UNKNOWN = 1;					//未知错误
    /// RET_ERROR_InVALID_PLAYER_ID = 2;		//玩家id错误
    /// RET_ERROR_PLAYER_NOT_ONLINE = 3;		//玩家不在线
    /// RET_ERROR_ITEM_COUNT = 4;				//物品数量不合适
    /// RET_ERROR_INVALID_ITEM_GUID = 5;		//物品guid无效
    /// RET_ERROR_ILLEGAL_PRICE = 6;			//非法价格，价格为负或物品为空时返回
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
    /// Field 2 is repeated, so it has no has-flag; an empty list simply writes nothing.
    /// </summary>
    public const int putOnSaleListFieldNumber = 2;
    public IList<Msg_PutOnSaleItem> putOnSaleListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(putOnSaleList_); }
    }
    public int putOnSaleListCount {
      get { return putOnSaleList_.Count; }
    }
    public Msg_PutOnSaleItem GetPutOnSaleList(int index) {
      return putOnSaleList_[index];
    }
    public void AddPutOnSaleList(Msg_PutOnSaleItem value) {
      putOnSaleList_.Add(value);}
    #endregion
    #region "GCPutOnSaleListRet::ZalroFen.CustomProperty.cs.Property.define"
    /// <summary>
    /// 返回码，RET_OK为成功
    /// RET_ERROR_UNKNOWN = 1;					//未知错误
    /// RET_ERROR_InVALID_PLAYER_ID = 2;		//玩家id错误
    /// RET_ERROR_PLAYER_NOT_ONLINE = 3;		//玩家不在线
    /// RET_ERROR_ITEM_COUNT = 4;				//物品数量不合适
    /// RET_ERROR_INVALID_ITEM_GUID = 5;		//物品guid无效
    /// RET_ERROR_ILLEGAL_PRICE = 6;			//非法价格，价格为负或物品为空时返回
    /// </summary>
    private int retCode_ = (int)0;
    /// <summary>
    /// Starts empty rather than null, so the counting and looping members work on a fresh message.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<Msg_PutOnSaleItem> putOnSaleList_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_PutOnSaleItem>();
    #endregion

    #region "GCPutOnSaleListRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Each entry costs tag + length varint + body. A 20-byte element adds 1 + 1 + 20 = 22, while
      // a 200-byte element needs a two-byte length and adds 203.
      foreach (Msg_PutOnSaleItem element in putOnSaleListList) {
        int enmemberMsgSize = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)(enmemberMsgSize)) + enmemberMsgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // Entries go out in list order. The length written before each body must equal what
      // SerializedSize counted, so elements should not change between the two calls.
      foreach (Msg_PutOnSaleItem element in putOnSaleListList) {
        output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)(element.SerializedSize()));
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCPutOnSaleListRet _this = (GCPutOnSaleListRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCPutOnSaleListRet::RetCode
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          //Case.GCPutOnSaleListRet::PutOnSaleList
          case 18: {
            // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2). A fresh element is
            // filled from the prefixed bytes and appended, so repeated occurrences accumulate, and
            // merging into a non-empty message keeps its earlier entries.
            Msg_PutOnSaleItem member = new Msg_PutOnSaleItem();
            input.ReadMessage(member);
            _this.AddPutOnSaleList(member);
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // Stops at the first element that is not initialized; an empty list counts as initialized.
      foreach (Msg_PutOnSaleItem element in putOnSaleListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    private int memoizedSerializedSize = -1;
    #endregion
  }
}
