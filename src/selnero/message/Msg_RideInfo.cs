/*
 * Carries five integer fields for one ride entry and serialises them with a presence-flag scheme.
 * Each setter marks its field present, and SerializedSize totals the present fields once and
 * caches the sum. WriteTo emits them in field order, and MergeFrom copies decoded values onto an
 * existing instance.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [global::System.Serializable]
  public class Msg_RideInfo : PacketDistributed {
    /// <summary>
    /// All five fields are int32 varints numbered 1 to 5, so each tag fits in one byte.
    /// </summary>
    private int templeteId_ = 0;
    public const int templeteIdFieldNumber = 1;
    private bool hasTempleteId;
    public bool HasTempleteId {
      get { return hasTempleteId; }
    }
    public int TempleteId {
      get { return templeteId_; }
      set { SetTempleteId(value);  }
    }
    /// <summary>
    /// Raising the flag here is permanent, so an explicit 0 is still written.
    /// </summary>
    public void SetTempleteId(int value) {
      hasTempleteId = true;
      templeteId_ = value;
    }

    private int index_ = 0;
    public const int indexFieldNumber = 2;
    private bool hasIndex;
    public bool HasIndex {
      get { return hasIndex; }
    }
    public int Index {
      get { return index_; }
      set { SetIndex(value); }
    }
    public void SetIndex(int value) {
      hasIndex = true;
      index_ = value;
    }

    private int defFlag_ = 0;
    public const int defFlagFieldNumber = 3;
    private bool hasDefFlag;
    public bool HasDefFlag {
      get { return hasDefFlag; }
    }
    public int DefFlag {
      get { return defFlag_; }
      set { SetDefFlag(value);  }
    }
    public void SetDefFlag(int value) {
      hasDefFlag = true;
      defFlag_ = value;
    }

    private int rideFlag_ = 0;
    public const int rideFlagFieldNumber = 4;
    private bool hasRideFlag;
    public bool HasRideFlag {
      get { return hasRideFlag; }
    }
    public int RideFlag {
      get { return rideFlag_; }
      set { SetRideFlag(value);  }
    }
    public void SetRideFlag(int value) {
      hasRideFlag = true;
      rideFlag_ = value;
    }

    private int remainTime_ = 0;
    public const int remainTimeFieldNumber = 5;
    private bool hasRemainTime;
    public bool HasRemainTime {
      get { return hasRemainTime; }
    }
    public int RemainTime {
      get { return remainTime_; }
      set { SetRemainTime(value);  }
    }
    public void SetRemainTime(int value) {
      hasRemainTime = true;
      remainTime_ = value;
    }

    /// <summary>
    /// Holds -1 until SerializedSize first runs. After that, the stored total is returned.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Example: with TempleteId = 1001 and RideFlag = 1 set and the rest unset, 1001 needs two
    /// varint bytes. That gives 1 + 2 for field 1 and 1 + 1 for field 4, so 5 in total.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTempleteId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, TempleteId);
      }
      if (hasIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Index);
      }
      if (hasDefFlag) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, DefFlag);
      }
      if (hasRideFlag) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, RideFlag);
      }
      if (hasRemainTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, RemainTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Unset fields are skipped entirely, so a reader of the bytes sees their defaults of 0.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (hasTempleteId) {
        output.WriteInt32(1, TempleteId);
      }
      if (hasIndex) {
        output.WriteInt32(2, Index);
      }
      if (hasDefFlag) {
        output.WriteInt32(3, DefFlag);
      }
      if (hasRideFlag) {
        output.WriteInt32(4, RideFlag);
      }
      if (hasRemainTime) {
        output.WriteInt32(5, RemainTime);
      }
    }

    /// <summary>
    /// Tags 8, 16, 24, 32 and 40 are fields 1 to 5 with wire type 0. Tag 0 marks the end of input
    /// and returns the instance passed as _base, which the cast requires to be a Msg_RideInfo.
    /// </summary>
    override public PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base){
      Msg_RideInfo result = (Msg_RideInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.TempleteId = input.ReadInt32();
            break;
          }
          case 16: {
            result.Index = input.ReadInt32();
            break;
          }
          case 24: {
            result.DefFlag = input.ReadInt32();
            break;
          }
          case 32: {
            result.RideFlag = input.ReadInt32();
            break;
          }
          case 40: {
            result.RemainTime = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so this always returns true.
    /// </summary>
    override public bool IsInitialized() {
      return true;
    }
  }
}
