/*
 * Carries one nested Msg_ManorScore message as field 1 and converts it to and from the protocol
 * buffer wire format. SerializedSize computes and caches the byte count, WriteTo emits the tag,
 * the nested length and the nested bytes in that order, and MergeFrom reads a nested message back
 * into the instance passed as _base.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCContendScoreSync : PacketDistributed {
    private bool hasSync;
    public bool HasSync {
      get { return hasSync; }
    }
    public const int syncFieldNumber = 1;
    /// <summary>
    /// Starts as an empty message rather than null, so Sync can be read and serialized before
    /// anything has been set.
    /// </summary>
    private selnero.message.Msg_ManorScore sync_ = new selnero.message.Msg_ManorScore();
    public selnero.message.Msg_ManorScore Sync {
      set {
        SetSync(value);
      }
      get { return sync_; } 
    }
    public void SetSync(selnero.message.Msg_ManorScore value) {
      hasSync = true;
      sync_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      { int msgSize = Sync.SerializedSize();
        // Field 1 is always counted, even when HasSync is false: one tag byte plus a varint of the
        // nested length plus the nested bytes, so a nested size of 10 gives 1 + 1 + 10 = 12.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize; }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) Sync.SerializedSize());
      Sync.WriteTo(output);
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCContendScoreSync _this = (GCContendScoreSync)_base;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
          case 10: {
            selnero.message.Msg_ManorScore subBuilder_ = new selnero.message.Msg_ManorScore();
            input.ReadMessage(subBuilder_);
            _this.Sync = subBuilder_;
            break;
          }
        }
      }
      return _this;
    }
    
    public override bool IsInitialized() {
      if (HasSync) {
        if (!Sync.IsInitialized()) return false;
      }
      return true;
    }
  }
  
}
