/*
 * Carries the result code for buying an item someone else has put on sale, as optional protocol
 * buffer field 1. It has the same shape as the other single-code replies: a has-flag set by the
 * setter, a size cached after its first computation, a writer that emits the field only when
 * flagged, and a reader that loops over tags until the input ends. Decoding leaves the field
 * unflagged if field 1 is absent, so callers should check HasRetCode before treating 0 as a real
 * code.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class GCRetBuySaleItem : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    #region "GCRetBuySaleItem::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
    /// <summary>
    /// 不能因为买东西而导致自己某些指标超上限，认为是失败
    /// BUY_ITEM_ERROR_SELLER_MONEY_MAX = 10;		//对方金钱超过上限
    /// BUY_ITEM_ERROR_SELLER_VITALITY_MAX = 11;	//活力超过上限
    /// BUY_ITEM_ERROR_SELLER_ENERGY_MAX = 12;		//精力超过上限
    /// BUY_ITEM_ERROR_SELLER_VIGOR_MAX = 13;		//气血超过上限
    /// BUY_ITEM_ERROR_SELLER_MERIT_MAX = 14;		//业绩超过上限
    /// BUY_ITEM_ERROR_SELLER_INGOT_MAX = 15;		//元宝超过上限
    /// BUY_ITEM_ERROR_SELLER_BINDYB_MAX = 16;		//绑定元宝超过上限
    /// </summary>
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    /// <summary>
    /// 不能因为买东西而导致自己某些指标超上限，认为是失败
    /// BUY_ITEM_ERROR_SELLER_MONEY_MAX = 10;		//对方金钱超过上限
    /// BUY_ITEM_ERROR_SELLER_VITALITY_MAX = 11;	//活力超过上限
    /// BUY_ITEM_ERROR_SELLER_ENERGY_MAX = 12;		//精力超过上限
    /// BUY_ITEM_ERROR_SELLER_VIGOR_MAX = 13;		//气血超过上限
    /// BUY_ITEM_ERROR_SELLER_MERIT_MAX = 14;		//业绩超过上限
    /// BUY_ITEM_ERROR_SELLER_INGOT_MAX = 15;		//元宝超过上限
    /// BUY_ITEM_ERROR_SELLER_BINDYB_MAX = 16;		//绑定元宝超过上限
    /// </summary>
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// The property setter routes here too, so both paths keep the flag and the value in step.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    #endregion
    #region "GCRetBuySaleItem::ZalroFen.CustomProperty.cs.Property.define"
    /// <summary>
    /// 不能因为买东西而导致自己某些指标超上限，认为是失败
    /// BUY_ITEM_ERROR_SELLER_MONEY_MAX = 10;		//对方金钱超过上限
    /// BUY_ITEM_ERROR_SELLER_VITALITY_MAX = 11;	//活力超过上限
    /// BUY_ITEM_ERROR_SELLER_ENERGY_MAX = 12;		//精力超过上限
    /// BUY_ITEM_ERROR_SELLER_VIGOR_MAX = 13;		//气血超过上限
    /// BUY_ITEM_ERROR_SELLER_MERIT_MAX = 14;		//业绩超过上限
    /// BUY_ITEM_ERROR_SELLER_INGOT_MAX = 15;		//元宝超过上限
    /// BUY_ITEM_ERROR_SELLER_BINDYB_MAX = 16;		//绑定元宝超过上限
    /// </summary>
    private int retCode_ = (int)0;
    #endregion

    #region "GCRetBuySaleItem::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    /// <summary>
    /// memoizedSerializedSize starts at -1 to mark the size as not yet computed. A value of 10
    /// encodes as one varint byte, so the size is 2.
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
      GCRetBuySaleItem _this = (GCRetBuySaleItem)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCRetBuySaleItem::RetCode
          case 8: {
            // Tag 8 (field 1 << 3, varint) is the only tag handled; a repeated field 1 overwrites
            // the earlier value.
            _this.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// There are no required fields, so the message always reports itself initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    private int memoizedSerializedSize = -1;
    #endregion
  }
}
