/*
 * Holds a request with no fields. Its encoded size is always 0, WriteTo emits nothing, MergeFrom
 * reads tags until the stream yields 0 without storing anything, and IsInitialized is always true.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class CGAskPlayerList : PacketDistributed {
    #region Construction
    public CGAskPlayerList() {}
    #endregion
    #region Fields
    #endregion
    #region Standard message methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      // With no fields to count, the size is always 0, and the cache holds 0 after the first call.
      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();

    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAskPlayerList self=(CGAskPlayerList)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tag 0 marks the end of input and is the only exit from the loop.
        switch (tag) {
          case 0: {
            return self;
          }
          default: {
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }

    #region Extensions
    #endregion
  }
  
  #endregion
  
}

#endregion Designer generated code
