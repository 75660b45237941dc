/*
 * Carries only the result code of a buy request, encoded as optional protocol buffer field 1. When
 * the code has not been set, the message serializes to zero bytes, and a reader then sees
 * HasRetCode false with RetCode returning 0. MergeFrom assigns the code through the property each
 * time tag 8 appears, so the last value in the input wins.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class GCRetBuyItem : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    #region "GCRetBuyItem::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
    /// <summary>
    /// 返回码，BUY_ITEM_OK为成功
    /// BUY_ITEM_ERROR_UNKNOWN = 1;					//未知错误
    /// BUY_ITEM_ERROR_INVALID_ITEM_TYPE = 2;		//物品id无效
    /// BUY_ITEM_ERROR_ITEM_CNT = 3;				//物品数量无效
    /// BUY_ITEM_ERROR_INSUFF_MONEY = 4;			//不足的货币
    /// BUY_ITEM_ERROR_REACHED_LIMIT = 5;			//已超限购
    /// </summary>
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    /// <summary>
    /// 返回码，BUY_ITEM_OK为成功
    /// BUY_ITEM_ERROR_UNKNOWN = 1;					//未知错误
    /// BUY_ITEM_ERROR_INVALID_ITEM_TYPE = 2;		//物品id无效
    /// BUY_ITEM_ERROR_ITEM_CNT = 3;				//物品数量无效
    /// BUY_ITEM_ERROR_INSUFF_MONEY = 4;			//不足的货币
    /// BUY_ITEM_ERROR_REACHED_LIMIT = 5;			//已超限购
    /// </summary>
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Setting the value, even to 0, marks the field present so that it is serialized from then on.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    #endregion
    #region "GCRetBuyItem::ZalroFen.CustomProperty.cs.Property.define"
    /// <summary>
    /// 返回码，BUY_ITEM_OK为成功
    /// BUY_ITEM_ERROR_UNKNOWN = 1;					//未知错误
    /// BUY_ITEM_ERROR_INVALID_ITEM_TYPE = 2;		//物品id无效
    /// BUY_ITEM_ERROR_ITEM_CNT = 3;				//物品数量无效
    /// BUY_ITEM_ERROR_INSUFF_MONEY = 4;			//不足的货币
    /// BUY_ITEM_ERROR_REACHED_LIMIT = 5;			//已超限购
    /// </summary>
    private int retCode_ = (int)0;
    #endregion

    #region "GCRetBuyItem::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    /// <summary>
    /// Cached after the first call. RetCode 4 gives 1 tag byte plus 1 value byte, so 2, while any
    /// negative code takes 1 + 10 = 11.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }

      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRetBuyItem _this = (GCRetBuyItem)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag returns 0 at the end of input, which is the loop's only return path.
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCRetBuyItem::RetCode
          case 8: {
            // Tag 8 is field 1 with varint wire type.
            _this.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
    private int memoizedSerializedSize = -1;
    #endregion
  }
}
