/*
 * Carries one optional int32, OptFlg, as field 1 and reads and writes it in protocol buffer wire
 * format. SetOptFlg marks the field present so SerializedSize and WriteTo include it, and
 * MergeFrom stores a decoded value on the instance passed as _base and returns that instance.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCDestoryGang : PacketDistributed {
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
        // Counts one tag byte plus the varint of OptFlg; a value of 0 still costs 2 bytes once the
        // field has been set.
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
    GCDestoryGang _this = (GCDestoryGang)_base;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tag 8 = (1 << 3) | 0, field 1 as a varint.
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
