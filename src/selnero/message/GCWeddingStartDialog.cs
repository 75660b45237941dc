/*
 * Wraps one optional int32 dialog identifier as field 1 and converts it to and from the wire
 * format. When the identifier was never set, the message encodes to zero bytes. Once set, even to
 * 0, it is written as tag 8 followed by its varint.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using trs = global::System.Text;

namespace selnero.message {

  [global::System.Serializable()]
  public class GCWeddingStartDialog : PacketDistributed {

    public const int dialogIDFieldNumber = 1;
    private bool hasDialogID;
    private int dialogID_ = 0;

    public bool HasDialogID {
      get { return hasDialogID; }
    }
    public int DialogID {
      get { return dialogID_; }
      set { SetDialogID(value); }
    }
    public void SetDialogID(int value) {
      hasDialogID = true;
      dialogID_ = value;
    }

    /// <summary>
    /// Cached after the first SerializedSize call and never cleared. DialogID must therefore be set
    /// before the size is first requested or the message is written.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
	  int _size = memoizedSerializedSize;
	  if (_size != -1) return _size;

	  _size = 0;
      if (HasDialogID) {
        _size += pb::CodedOutputStream.ComputeInt32Size(1, DialogID);
      }
      memoizedSerializedSize = _size;
      return _size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasDialogID) {
        output.WriteInt32(1, DialogID);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      GCWeddingStartDialog result = (GCWeddingStartDialog) _base;

      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 with the varint wire type. Assigning through the property also raises
          // hasDialogID.
          case 8: {
            result.DialogID = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Nothing here is required, so the check always passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
