/*
 * Carries a repeated list of 64-bit values and encodes each one as its own field-1 entry rather
 * than as one packed block. AddGuids appends to the list, guidsList exposes a read-only view of
 * it, and SerializedSize, WriteTo and MergeFrom all walk the same list in insertion order.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using trs = global::System.Text;

namespace selnero.message {

  [global::System.Serializable()]
  public class GCWeddingGuestsList : PacketDistributed {

    public const int guidsFieldNumber = 1;
    private pbc::PopsicleList<long> guids_ = new pbc::PopsicleList<long>();
    public scg::IList<long> guidsList {
      get { return pbc::Lists.AsReadOnly(guids_); }
    }
    public int guidsCount {
      get { return guids_.Count; }
    }
    public long GetGuids(int index) {
      return guids_[index];
    }
    public void AddGuids(long value) {
      guids_.Add(value);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
	  int _size = memoizedSerializedSize;
	  if (_size != -1) return _size;

	  _size = 0;
      {
        int dataSize = 0;
        foreach (long element in guidsList) {
          dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
        }
        _size += dataSize;
        // Adds one tag byte per element, since field 1 with wire type 0 encodes as the single byte
        // 8. For values 5 and 300 the data is 1 + 2 bytes and the tags add 2 more, giving 5.
        _size += 1 * guids_.Count;
      }
      memoizedSerializedSize = _size;
      return _size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      // An empty list writes nothing, and its size is 0.
      if (guids_.Count > 0) {
        foreach (long element in guidsList) {
          output.WriteInt64(1, element);
        }
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      GCWeddingGuestsList result = (GCWeddingGuestsList) _base;

      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          // Each tag-8 entry appends one value, so entries keep their wire order and duplicates
          // are kept.
          case 8: {
            result.AddGuids(input.ReadInt64());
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
