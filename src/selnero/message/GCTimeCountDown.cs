/*
 * Carries three optional int32 fields, FromId (1), FromType (2) and Time (3), for protobuf wire
 * format. Each setter marks its field present, and only present fields are sized and written, in
 * field-number order. MergeFrom assigns them from tags 8, 16 and 24 into the _base instance and
 * returns it when ReadTag yields 0.
 */
using Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCTimeCountDown : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    public const int fromIdFieldNumber = 1;
    /// <summary>
    /// Each field has its own presence flag, so a receiver can tell a value that was never set from
    /// one set to 0.
    /// </summary>
    private bool hasFromId;
    private int fromId_ = 0;
    public const int fromTypeFieldNumber = 2;
    private bool hasFromType;
    private int fromType_ = 0;
    public const int timeFieldNumber = 3;
    private bool hasTime;
    private int time_ = 0;
    #endregion

    #region Properties
    public bool HasFromId {
      get { return hasFromId; }
    }
    public int FromId {
      get { return fromId_; }
      set { SetFromId(value); }
    }
    public void SetFromId(int value) {
      hasFromId = true;
      fromId_ = value;
    }

    public bool HasFromType {
      get { return hasFromType; }
    }
    public int FromType {
      get { return fromType_; }
      set { SetFromType(value); }
    }
    public void SetFromType(int value) {
      hasFromType = true;
      fromType_ = value;
    }

    public bool HasTime {
      get { return hasTime; }
    }
    public int Time {
      get { return time_; }
      set { SetTime(value); }
    }
    public void SetTime(int value) {
      hasTime = true;
      time_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // Returns the cached size once computed, and -1 means not computed yet.
        if (size != -1) return size;

        size = 0;
        // Example: FromId = 3, FromType = 1 and Time = 600, all set, give 2 + 2 + 3 = 7 bytes,
        // since 600 needs a two-byte varint.
        if (HasFromId) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, FromId);
        }
        if (HasFromType) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, FromType);
        }
        if (HasTime) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, Time);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasFromId) {
        output.WriteInt32(1, FromId);
      }
      if (HasFromType) {
        output.WriteInt32(2, FromType);
      }
      if (HasTime) {
        output.WriteInt32(3, Time);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      GCTimeCountDown resultBase = (GCTimeCountDown)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 with wire type 0 (varint); tags 16 and 24 follow the same pattern for
          // fields 2 and 3.
          case 8: {
            resultBase.FromId = input.ReadInt32();
            break;
          }
          case 16: {
            resultBase.FromType = input.ReadInt32();
            break;
          }
          // A later occurrence of field 3 overwrites Time.
          case 24: {
            resultBase.Time = input.ReadInt32();
            break;
          }
        }
      }
    }
    #region MessageLite methods
    public override bool IsInitialized() {
        return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
} // End of Class GCTimeCountDown
} // End of Namespace
