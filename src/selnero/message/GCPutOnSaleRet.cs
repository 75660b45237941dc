/*
 * Carries a result code and a single nested on-sale item, converting both to and from protocol
 * buffer wire format. The nested item is sized and written on every call regardless of its
 * has-flag. A message with no item set therefore still sends field 2, holding the default empty
 * instance created with the field. MergeFrom reads field 2 into a new item and assigns it through
 * the property, which also sets the flag, while IsInitialized consults the nested item only when
 * it has been set.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class GCPutOnSaleRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int putOnSaleItemFieldNumber = 2;
    private bool hasPutOnSaleItem;
    #region "GCPutOnSaleRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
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
    public bool HasPutOnSaleItem {
      get { return hasPutOnSaleItem; }
    }
    /// <summary>
    /// A fresh message never returns null here, because the backing field starts with a new
    /// instance. Assigning null would make the size and write calls dereference null.
    /// </summary>
    public Msg_PutOnSaleItem PutOnSaleItem {
      get { return putOnSaleItem_; }
      set { SetPutOnSaleItem(value); }
    }
    public void SetPutOnSaleItem(Msg_PutOnSaleItem value) {
      hasPutOnSaleItem = true;
      putOnSaleItem_ = value;
    }
    #endregion
    #region "GCPutOnSaleRet::ZalroFen.CustomProperty.cs.Property.define"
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
    private Msg_PutOnSaleItem putOnSaleItem_ = new Msg_PutOnSaleItem();
    #endregion

    #region "GCPutOnSaleRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Example: a 12-byte nested item adds 1 tag byte, 1 length byte and 12 body bytes, so 14;
      // with RetCode 0 also set the total is 16.
      int enmemberMsgSize = PutOnSaleItem.SerializedSize();
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)(enmemberMsgSize)) + enmemberMsgSize;
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // The tag and length prefix tell the reader where the nested bytes stop. The length here is
      // recomputed from the item and must match the count cached by SerializedSize.
      output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint)(PutOnSaleItem.SerializedSize()));
      PutOnSaleItem.WriteTo(output);
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCPutOnSaleRet _this = (GCPutOnSaleRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCPutOnSaleRet::RetCode
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          //Case.GCPutOnSaleRet::PutOnSaleItem
          case 18: {
            // A new item replaces any earlier one rather than being merged into it, so if field 2
            // appears twice only the last occurrence survives.
            Msg_PutOnSaleItem member = new Msg_PutOnSaleItem();
            input.ReadMessage(member);
            _this.PutOnSaleItem = member;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      if (HasPutOnSaleItem) {
        if (!PutOnSaleItem.IsInitialized()) return false;
      }
      return true;
    }
    private int memoizedSerializedSize = -1;
    #endregion
  }
}
