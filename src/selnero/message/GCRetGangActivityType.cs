/*
 * Carries an optional int32 Status and an optional int64 Time as a PacketDistributed protobuf
 * message. Setters raise a has-flag. Only flagged fields are counted by SerializedSize and written
 * by WriteTo, and MergeFrom restores them from tags 8 and 16.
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
  public class GCRetGangActivityType : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int statusFieldNumber = 1;
    private bool hasStatus;
    private int status_ = 0;

    public const int timeFieldNumber = 2;
    private bool hasTime;
    /// <summary>
    /// Time is 64-bit: it is sized with ComputeInt64Size, written with WriteInt64 and read with
    /// ReadInt64, so values outside the int range survive the round trip.
    /// </summary>
    private long time_ = 0L;

    #endregion

    #region Properties

    public bool HasStatus {
      get { return hasStatus; }
    }
    public int Status {
      get { return status_; }
      set { SetStatus(value); }
    }

    public bool HasTime {
      get { return hasTime; }
    }
    public long Time {
      get { return time_; }
      set { SetTime(value); }
    }

    #endregion

    #region Methods

    #region Properties

    public void SetStatus(int value) {
      hasStatus = true;
      status_ = value;
    }

    public void SetTime(long value) {
      hasTime = true;
      time_ = value;
    }

    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasStatus) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, Status);
        }
        // Example: a Time of 1,000,000,000 needs a 5-byte varint plus 1 tag byte, 6 bytes in all.
        if (HasTime) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, Time);
        }

        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasStatus) {
        output.WriteInt32(1, Status);
      }
      if (HasTime) {
        output.WriteInt64(2, Time);
      }
    }
      
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetGangActivityType _mergeTo_ = (GCRetGangActivityType) _base;
      
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              case 8: {
                _mergeTo_.Status = input.ReadInt32();
                break;
                }
              case 16: {
                _mergeTo_.Time = input.ReadInt64();
                break;
                }
            }
          }
        
      // Returns the same instance that was passed as _base, now holding the decoded values.
      return _mergeTo_;
    }

    public override bool IsInitialized() {
        return true;
    }
    private int memoizedSerializedSize = -1;

    #endregion

  }

  #endregion
}
#pragma warning restore 1591, 0612
#endregion
