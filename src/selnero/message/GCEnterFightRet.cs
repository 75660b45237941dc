/*
 * Carries a single optional int32 result, RetCode, as field 1 in protocol buffer wire format. The
 * setter marks it present; SerializedSize counts and caches its bytes, WriteTo emits it only when
 * present, and MergeFrom decodes it into the _base instance.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCEnterFightRet : PacketDistributed {
    private bool hasRetCode;
    public const int retCodeFieldNumber = 1;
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
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // Returns the cached total once it is no longer -1.
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // A negative RetCode, such as -1, costs 1 + 10 = 11 bytes, since int32 varints are
        // sign-extended to 64 bits.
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
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCEnterFightRet _this = (GCEnterFightRet)_base;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tag 8 is field 1 with varint wire type 0.
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
        }
      }
      return _this;
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
