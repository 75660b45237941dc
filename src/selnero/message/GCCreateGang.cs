/*
 * Carries a single optional int32, OptFlg, as field 1 and reads and writes it in protocol buffer
 * wire format. The field is counted and written only after a setter has marked it present, and
 * MergeFrom sets it on the instance passed in as _base.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCCreateGang : PacketDistributed {
    private bool hasOptFlg;
    public const int optFlgFieldNumber = 1;
    private int optFlg_ = 0;
    public bool HasOptFlg {
      get { return hasOptFlg; }
    }
    public int OptFlg {
      get { return optFlg_; }
      set { SetOptFlg(value); }
    }
    public void SetOptFlg(int value) {
      hasOptFlg = true;
      optFlg_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasOptFlg) {
        // One tag byte plus the varint of the value, so an OptFlg of 1 gives 2 bytes; the total is
        // kept in memoizedSerializedSize for later calls.
        size += pb::CodedOutputStream.ComputeInt32Size(1, OptFlg);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasOptFlg) {
        output.WriteInt32(1, OptFlg);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCCreateGang _this = (GCCreateGang)_base;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tag 8 is field 1 as a varint: (1 << 3) | 0.
          case 8: {
            _this.OptFlg = input.ReadInt32();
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
