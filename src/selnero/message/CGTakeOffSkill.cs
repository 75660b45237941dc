/*
 * Encodes and decodes a skill ID and a skill index, optional int32 fields 1 and 2, in protocol
 * buffer form. A field counts as present only after its setter runs, and only present fields enter
 * the cached size and the written bytes, in field order. MergeFrom sets fields on the instance it
 * receives from tags 8 and 16, a later tag overwriting an earlier one, and returns at tag 0.
 */
using Google.ProtocolBuffers.Collections;
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message{
  #region Messages

  [global::System.Serializable]
  public class CGTakeOffSkill : PacketDistributed {
    #region  Fields &  Properties 

    public const int skillIDFieldNumber = 1;
    private bool hasSkillID;
    public bool HasSkillID {
      get { return hasSkillID; }
    }
    public int SkillID {
      get { return skillID_; }
      set {
        SetSkillID(value);
      }
    }
    public void SetSkillID(int value) {
      hasSkillID = true;
      skillID_ = value;
    }
    public const int skillIndexFieldNumber = 2;
    private bool hasSkillIndex;
    public bool HasSkillIndex {
      get { return hasSkillIndex; }
    }
    public int SkillIndex {
      get { return skillIndex_; }
      set {
        SetSkillIndex(value);
      }
    }
    public void SetSkillIndex(int value) {
      hasSkillIndex = true;
      skillIndex_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasSkillID) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, SkillID);
        }
        if (HasSkillIndex) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, SkillIndex);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSkillID) {
        output.WriteInt32(1, SkillID);
      }
      if (HasSkillIndex) {
        output.WriteInt32(2, SkillIndex);
      }
    }
    public override  PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
        // _base must be a CGTakeOffSkill, or the cast throws. The returned object is that same
        // instance.
        CGTakeOffSkill result = (CGTakeOffSkill)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return result;
            }
            case 8: {
              result.SkillID = input.ReadInt32();
              break;
            }
            case 16: {
              result.SkillIndex = input.ReadInt32();
              break;
            }
          }
        }
    }
    public override bool IsInitialized() {
      // Both fields are optional plain integers, so nothing can leave an instance incomplete.
      return true;
    }

    private int skillID_ = 0;
    private int skillIndex_ = 0;
    private int memoizedSerializedSize = -1;

    public CGTakeOffSkill() {
    }
  }
  #endregion

}
