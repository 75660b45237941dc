/*
 * Carries the result code of a sale action as optional protocol buffer field 1, with a has-flag so
 * an unset code is left out of the bytes. SerializedSize caches its answer, and WriteTo emits the
 * field only when flagged. MergeFrom reads tags until the end of input and assigns the code
 * through the property, so the flag is set.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class GCSaleItemRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    #region "GCSaleItemRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
    /// <summary>
    /// 返回码，RET_OK为成功
    /// RET_ERROR_UNKNOWN = 1;					//未知错误
    /// RET_ERROR_SALE_EXPIRED = 2;				//摆售时间已过
    /// RET_ERROR_REMOVED = 3;					//已被下架
    /// RET_ERROR_SOLD = 4;						//已售出
    /// </summary>
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    /// <summary>
    /// 返回码，RET_OK为成功
    /// RET_ERROR_UNKNOWN = 1;					//未知错误
    /// RET_ERROR_SALE_EXPIRED = 2;				//摆售时间已过
    /// RET_ERROR_REMOVED = 3;					//已被下架
    /// RET_ERROR_SOLD = 4;						//已售出
    /// </summary>
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Marks the field present even for 0, so an explicit 0 is still transmitted.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    #endregion
    #region "GCSaleItemRet::ZalroFen.CustomProperty.cs.Property.define"
    /// <summary>
    /// 返回码，RET_OK为成功
    /// RET_ERROR_UNKNOWN = 1;					//未知错误
    /// RET_ERROR_SALE_EXPIRED = 2;				//摆售时间已过
    /// RET_ERROR_REMOVED = 3;					//已被下架
    /// RET_ERROR_SOLD = 4;						//已售出
    /// </summary>
    private int retCode_ = (int)0;
    #endregion

    #region "GCSaleItemRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    /// <summary>
    /// Example: code 3 costs a one-byte tag and a one-byte value, 2 in all; an unset code costs 0.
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
      GCSaleItemRet _this = (GCSaleItemRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCSaleItemRet::RetCode
          case 8: {
            // Tag 8 decodes field 1 as int32; later occurrences overwrite earlier ones.
            _this.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // There are no required fields, so this never reports false.
      return true;
    }
    private int memoizedSerializedSize = -1;
    #endregion
  }
}
