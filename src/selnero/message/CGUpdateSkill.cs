/*
 * Encodes and decodes a single optional int32 skill ID, field 1, in protocol buffer form.
 * SerializedSize is 0 if the ID was never set and otherwise the tag plus the varint length, cached
 * after the first call. WriteTo writes the same field, and MergeFrom sets it from tag 8 until tag
 * 0 ends the input.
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
  public class CGUpdateSkill : PacketDistributed {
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
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasSkillID) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, SkillID);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSkillID) {
        output.WriteInt32(1, SkillID);
      }
    }
    public override  PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
        CGUpdateSkill result = (CGUpdateSkill)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return result;
            }
            case 8: {
              // A second tag 8 in the input overwrites the first value.
              result.SkillID = input.ReadInt32();
              break;
            }
          }
        }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int skillID_ = 0;
    private int memoizedSerializedSize = -1;

    public CGUpdateSkill() {
    }
  }
  #endregion

}
