/*
 * Carries the outcome of taking an item off sale: a result code, the 64-bit guid of the item and a
 * reason value, with encoding to and decoding from protocol buffer wire format. Setters mark each
 * field present. SerializedSize and WriteTo both skip absent fields and keep the same field order
 * 1, 2, 3, so the computed length matches the bytes written. MergeFrom loops over tags until the
 * end of input and assigns each recognised field through its property, so the has-flag is set as
 * well.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class GCPutOffSaleRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int itemGuidFieldNumber = 2;
    private bool hasItemGuid;
    public const int putOffReasonFieldNumber = 3;
    private bool hasPutOffReason;
    #region "GCPutOffSaleRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
    /// <summary>
    /// 如果下架失败，retCode标记失败原因
    /// PUT_OFF_OK = 0;
    /// PUT_OFF_UNKNOWN = 1;					//未知原因，记录日志
    /// PUT_OFF_SALL_EXPIRES = 2;				//摆售时间过期
    /// PUT_OFF_SALL_REMOVED = 3;				//已被下架
    /// PUT_OFF_SALL_BOUGHT = 4;				//已被购买
    /// </summary>
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    /// <summary>
    /// 如果下架失败，retCode标记失败原因
    /// PUT_OFF_OK = 0;
    /// PUT_OFF_UNKNOWN = 1;					//未知原因，记录日志
    /// PUT_OFF_SALL_EXPIRES = 2;				//摆售时间过期
    /// PUT_OFF_SALL_REMOVED = 3;				//已被下架
    /// PUT_OFF_SALL_BOUGHT = 4;				//已被购买
    /// </summary>
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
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
    #region "GCPutOffSaleRet::ZalroFen.CustomProperty.cs.Property.define"
    /// <summary>
    /// 如果下架失败，retCode标记失败原因
    /// PUT_OFF_OK = 0;
    /// PUT_OFF_UNKNOWN = 1;					//未知原因，记录日志
    /// PUT_OFF_SALL_EXPIRES = 2;				//摆售时间过期
    /// PUT_OFF_SALL_REMOVED = 3;				//已被下架
    /// PUT_OFF_SALL_BOUGHT = 4;				//已被购买
    /// </summary>
    private int retCode_ = (int)0;
    /// <summary>
    /// Both default to zero. While their has-flags are false, the getters return these zeros but
    /// the values are never serialized.
    /// </summary>
    private long itemGuid_ = (long)0;
    private int putOffReason_ = (int)0;
    #endregion

    #region "GCPutOffSaleRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    /// <summary>
    /// Example: RetCode 0, ItemGuid 300 and PutOffReason 2 cost 2, 1+2 and 2 bytes, for a total of
    /// 7. A negative int32 takes 10 value bytes because it is sign-extended.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasItemGuid) {
        // The guid is sized as an int64 varint, so large values take up to 10 bytes after the tag.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, ItemGuid);
      }
      if (HasPutOffReason) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, PutOffReason);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      // The size call fills the cache before writing. Fields should all be set before the first
      // size call, because no setter resets memoizedSerializedSize.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasItemGuid) {
        output.WriteInt64(2, ItemGuid);
      }
      if (HasPutOffReason) {
        output.WriteInt32(3, PutOffReason);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCPutOffSaleRet _this = (GCPutOffSaleRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCPutOffSaleRet::RetCode
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          //Case.GCPutOffSaleRet::ItemGuid
          case 16: {
            // Tag 16 is field 2 as a varint, read back as int64. Tag 24 below is field 3.
            _this.ItemGuid = input.ReadInt64();
            break;
          }
          //Case.GCPutOffSaleRet::PutOffReason
          case 24: {
            _this.PutOffReason = input.ReadInt32();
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
