/*
 * Holds a reply with a result code and a current function id, and converts it to and from the
 * protocol buffer wire format. Each field has a has-flag that its setter turns on. SerializedSize
 * and WriteTo handle only flagged fields, so an unset field is left out of the bytes rather than
 * sent as zero. MergeFrom reads tags until the input ends and assigns each matching field on the
 * given instance through its property.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class GCOpenFuncAwardRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int curFuncIdFieldNumber = 2;
    private bool hasCurFuncId;
    #region "GCOpenFuncAwardRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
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
    public bool HasCurFuncId {
      get { return hasCurFuncId; }
    }
    public int CurFuncId {
      get { return curFuncId_; }
      set { SetCurFuncId(value); }
    }
    public void SetCurFuncId(int value) {
      hasCurFuncId = true;
      curFuncId_ = value;
    }
    #endregion
    #region "GCOpenFuncAwardRet::ZalroFen.CustomProperty.cs.Property.define"
    private int retCode_ = (int)0;
    private int curFuncId_ = (int)0;
    #endregion

    #region "GCOpenFuncAwardRet::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    /// <summary>
    /// The result is cached in memoizedSerializedSize, where -1 means not yet computed. Set all
    /// fields before the first call, because no setter resets the cache. Example: RetCode 5 alone
    /// costs a one-byte tag plus a one-byte varint, so 2.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasCurFuncId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, CurFuncId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasCurFuncId) {
        output.WriteInt32(2, CurFuncId);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCOpenFuncAwardRet _this = (GCOpenFuncAwardRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag yields 0 once the input is exhausted, which is the loop's only return path.
          case 0: {
            return _this;
          }
          //Case.GCOpenFuncAwardRet::RetCode
          case 8: {
            // Tag 8 is field 1 with varint wire type (1 << 3 | 0). The tag 16 below is field 2,
            // and a repeated tag overwrites the earlier value.
            _this.RetCode = input.ReadInt32();
            break;
          }
          //Case.GCOpenFuncAwardRet::CurFuncId
          case 16: {
            _this.CurFuncId = input.ReadInt32();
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
