/*
 * Carries one optional 64-bit SkillId under field number 1 and converts it to and from protobuf
 * wire format. SetSkillId marks the field present, and SerializedSize and WriteTo include the
 * field only after that. MergeFrom reads tags until 0, stores the value into the _base instance,
 * and returns it.
 */
using Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class CGLevelUpGangSkill : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    public const int skillIdFieldNumber = 1;
    private bool hasSkillId;
    /// <summary>
    /// Stored as long, so ids beyond the int32 range survive a round trip unchanged.
    /// </summary>
    private long skillId_ = 0L;
    #endregion

    #region Properties
    public bool HasSkillId {
      get { return hasSkillId; }
    }
    public long SkillId {
      get { return skillId_; }
      set { SetSkillId(value); }
    }
    public void SetSkillId(long value) {
      hasSkillId = true;
      skillId_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // A cached size other than -1 is returned directly, without re-reading SkillId.
        if (size != -1) return size;

        size = 0;
        if (HasSkillId) {
          // One tag byte plus a varint of one to ten bytes, e.g. SkillId = 1 gives 2 bytes and
          // SkillId = 200 gives 3.
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, SkillId);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSkillId) {
        output.WriteInt64(1, SkillId);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      CGLevelUpGangSkill resultBase = (CGLevelUpGangSkill)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 with wire type 0 (varint), and ReadInt64 keeps the full 64-bit value.
          case 8: {
            resultBase.SkillId = input.ReadInt64();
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
} // End of Class CGLevelUpGangSkill
} // End of Namespace
