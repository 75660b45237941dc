/*
 * Defines a packet with no fields. SerializedSize always reports zero bytes and WriteTo emits
 * nothing. MergeFrom only reads tags until the end-of-input marker.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;

using ShjxCore;
namespace selnero.message {
#region Messages
  [global::System.Serializable]
  public class CGAskXunXianPos : PacketDistributed {
    /// <summary>
    /// A value of -1 means the size has not been computed yet; any other value is returned as it
    /// is.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
    }
    
    // @@protoc_insertion_point(class_scope:selnero.message.CGAskXunXianPos)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAskXunXianPos _this = (CGAskXunXianPos)_base;
      
      
      // ReadTag gives 0 once the input is used up, and that is the only case that ends the loop
      // and returns the object.
      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
  
}
