/*
 * Defines a message with no fields. Its size is always 0 and WriteTo emits nothing. MergeFrom
 * reads tags until it reaches the end-of-input tag 0 and stores nothing.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class CGPutOnSaleList : PacketDistributed {

    #region Serialize and Compute Size

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      // With no fields, the size is 0, and it is cached like any other size.
      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      // The cast throws InvalidCastException if _base is a different packet type.
      CGPutOnSaleList _this = (CGPutOnSaleList) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
        }
      }
    }

    #endregion
    public override bool IsInitialized() {
      return true;
    }
  }
}
