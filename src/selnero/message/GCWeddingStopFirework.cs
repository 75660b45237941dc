/*
 * Represents a message with no fields. Its size is always 0 and WriteTo writes no bytes. MergeFrom
 * only reads tags until the end of input (tag 0), then returns the _base instance it was given,
 * cast to this type.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using trs = global::System.Text;

namespace selnero.message {

  [global::System.Serializable()]
  public class GCWeddingStopFirework : PacketDistributed {

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
	  int _size = memoizedSerializedSize;
	  if (_size != -1) return _size;

	  // With no fields the size stays 0 and is cached like any other size.
	  _size = 0;
      memoizedSerializedSize = _size;
      return _size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      GCWeddingStopFirework result = (GCWeddingStopFirework) _base;

      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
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
  }
}
