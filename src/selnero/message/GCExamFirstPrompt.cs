/*
 * Defines a message with no fields, so it carries meaning only by its type: its serialized size is
 * always 0 and WriteTo emits nothing.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCExamFirstPrompt : PacketDistributed {
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCExamFirstPrompt _this = (GCExamFirstPrompt)_base;
      uint tag;
      // The switch has no cases, so the loop only consumes tags until ReadTag returns 0 and then
      // returns _base unchanged.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        }
      }
      return _this;
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
