/*
 * Carries a repeated list of Info_SingleWildBoss entries, each encoded as a length-prefixed field
 * 1. AddSb appends to the list, and sbList gives a read-only view that SerializedSize, WriteTo and
 * IsInitialized walk in order. MergeFrom appends one new entry per field-1 record it reads, so
 * decoding into an instance that already has entries adds to them.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using trs = global::System.Text;

namespace selnero.message {

  [global::System.Serializable()]
  public class GCWildBosList : PacketDistributed {

    public const int sbFieldNumber = 1;
    private pbc::PopsicleList<Info_SingleWildBoss> sb_ = new pbc::PopsicleList<Info_SingleWildBoss>();
    public scg::IList<Info_SingleWildBoss> sbList {
      get { return pbc::Lists.AsReadOnly(sb_); }
    }
    public int sbCount {
      get { return sb_.Count; }
    }
    public Info_SingleWildBoss GetSb(int index) {
      return sb_[index];
    }
    public void AddSb(Info_SingleWildBoss value) {
      sb_.Add(value);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
	  int _size = memoizedSerializedSize;
	  if (_size != -1) return _size;

	  _size = 0;
      foreach (Info_SingleWildBoss element in sbList) {
        int _subSize_sb = element.SerializedSize();
        // Each element costs one tag byte, the varint of its length, then its own bytes. An entry
        // of 20 bytes costs 22, and one of 200 bytes costs 203.
        _size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) _subSize_sb) + _subSize_sb;
      }
      memoizedSerializedSize = _size;
      return _size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (Info_SingleWildBoss element in sbList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        // Each element's length prefix comes from its own SerializedSize and must match the bytes
        // its WriteTo then emits.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      GCWildBosList result = (GCWildBosList) _base;

      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          // Tag 10 is field 1 with the length-delimited wire type.
          case 10: {
            Info_SingleWildBoss subBuilder = new Info_SingleWildBoss();
            input.ReadMessage(subBuilder);
            result.AddSb(subBuilder);
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // Stops at the first entry that is not initialized. An empty list counts as initialized.
      foreach (Info_SingleWildBoss element in sbList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
}
