/*
 * Carries two optional int32 fields, RetCode (1) and SkillId (2), for protobuf wire format.
 * Setters raise presence flags, and only flagged fields are counted by SerializedSize and written
 * by WriteTo, in field order. MergeFrom assigns fields from tags 8 and 16 into the _base instance
 * and returns it at end of input.
 */
using Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCUpdateSkillRet : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int skillIdFieldNumber = 2;
    private bool hasSkillId;
    /// <summary>
    /// Held as int here, so only values within the int32 range are carried.
    /// </summary>
    private int skillId_ = 0;
    #endregion

    #region Properties
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public bool HasSkillId {
      get { return hasSkillId; }
    }
    public int SkillId {
      get { return skillId_; }
      set { SetSkillId(value); }
    }
    public void SetSkillId(int value) {
      hasSkillId = true;
      skillId_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // The stored size is reused on later calls.
        if (size != -1) return size;

        size = 0;
        // Example: RetCode = 0 and SkillId = 150, both set, give 2 + 3 = 5 bytes, since 150
        // exceeds 127 and needs two varint bytes.
        if (HasRetCode) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasSkillId) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, SkillId);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasSkillId) {
        output.WriteInt32(2, SkillId);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      GCUpdateSkillRet resultBase = (GCUpdateSkillRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 and tag 16 is field 2, both varints; a repeat overwrites the earlier
          // value.
          case 8: {
            resultBase.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            resultBase.SkillId = input.ReadInt32();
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
} // End of Class GCUpdateSkillRet
} // End of Namespace
