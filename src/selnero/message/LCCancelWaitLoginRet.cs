/*
 * Defines a message with no fields: its encoded size is 0, WriteTo emits no bytes, and MergeFrom
 * reads tags until ReadTag returns 0 at end of input.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class LCCancelWaitLoginRet : PacketDistributed {
    #region Fields
    private int memoizedSerializedSize = -1;
    #endregion

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // The zero result is cached in the same way as the sizes of field-bearing messages.
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      LCCancelWaitLoginRet _this = (LCCancelWaitLoginRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            // The loop returns the instance when ReadTag reports end of input with 0.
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
