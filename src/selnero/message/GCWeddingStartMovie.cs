/*
 * Wraps one optional int32 movie identifier as field 1 and converts it to and from the wire
 * format. An unset identifier makes the message zero bytes long. A set one, even 0, is written as
 * tag 8 and its varint, for example two bytes for 5 and three for 300.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using trs = global::System.Text;

namespace selnero.message {

  [global::System.Serializable()]
  public class GCWeddingStartMovie : PacketDistributed {

    public const int movieIDFieldNumber = 1;
    private bool hasMovieID;
    private int movieID_ = 0;

    public bool HasMovieID {
      get { return hasMovieID; }
    }
    public int MovieID {
      get { return movieID_; }
      set { SetMovieID(value); }
    }
    public void SetMovieID(int value) {
      hasMovieID = true;
      movieID_ = value;
    }

    /// <summary>
    /// Filled on the first SerializedSize call and returned unchanged afterwards. MovieID should be
    /// set before the message is sized or written.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
	  int _size = memoizedSerializedSize;
	  if (_size != -1) return _size;

	  _size = 0;
      if (HasMovieID) {
        _size += pb::CodedOutputStream.ComputeInt32Size(1, MovieID);
      }
      memoizedSerializedSize = _size;
      return _size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasMovieID) {
        output.WriteInt32(1, MovieID);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      GCWeddingStartMovie result = (GCWeddingStartMovie) _base;

      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 as a varint. The property setter marks the field present.
          case 8: {
            result.MovieID = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No required fields, so this always returns true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
