/*
 * Carries five optional int32 fields (a source ID and type, a target ID and type, and a skill ID,
 * numbered 1 to 5) and converts them to and from protocol buffer bytes. Each setter marks its
 * field present; SerializedSize sums only present fields and caches the sum, and WriteTo emits
 * them in field order so the byte count matches. MergeFrom reads tags into the instance it is
 * given, one case per field, until tag 0. Nothing is required, so IsInitialized is always true.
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
  public class GCAutoSkill : PacketDistributed {
    #region  Fields &  Properties 

    public const int fromIdFieldNumber = 1;
    /// <summary>
    /// Set only by SetFromId, which the FromId setter and MergeFrom both call. It decides whether
    /// field 1 is sized and written.
    /// </summary>
    private bool hasFromId;
    public bool HasFromId {
      get { return hasFromId; }
    }
    public int FromId {
      get { return fromId_; }
      set {
        SetFromId(value);
      }
    }
    public void SetFromId(int value) {
      hasFromId = true;
      fromId_ = value;
    }
    public const int fromTypeFieldNumber = 2;
    private bool hasFromType;
    public bool HasFromType {
      get { return hasFromType; }
    }
    public int FromType {
      get { return fromType_; }
      set {
        SetFromType(value);
      }
    }
    public void SetFromType(int value) {
      hasFromType = true;
      fromType_ = value;
    }
    public const int targetIdFieldNumber = 3;
    private bool hasTargetId;
    public bool HasTargetId {
      get { return hasTargetId; }
    }
    public int TargetId {
      get { return targetId_; }
      set {
        SetTargetId(value);
      }
    }
    public void SetTargetId(int value) {
      hasTargetId = true;
      targetId_ = value;
    }
    public const int targetTypeFieldNumber = 4;
    private bool hasTargetType;
    public bool HasTargetType {
      get { return hasTargetType; }
    }
    public int TargetType {
      get { return targetType_; }
      set {
        SetTargetType(value);
      }
    }
    public void SetTargetType(int value) {
      hasTargetType = true;
      targetType_ = value;
    }
    public const int skillIdFieldNumber = 5;
    private bool hasSkillId;
    public bool HasSkillId {
      get { return hasSkillId; }
    }
    public int SkillId {
      get { return skillId_; }
      set {
        SetSkillId(value);
      }
    }
    public void SetSkillId(int value) {
      hasSkillId = true;
      skillId_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        // With only FromId = 10 and SkillId = 1000 set, the total is 2 + 3 = 5 bytes, because 1000
        // needs a 2-byte varint.
        size = 0;
        if (HasFromId) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, FromId);
        }
        if (HasFromType) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, FromType);
        }
        if (HasTargetId) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, TargetId);
        }
        if (HasTargetType) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, TargetType);
        }
        if (HasSkillId) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, SkillId);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasFromId) {
        output.WriteInt32(1, FromId);
      }
      if (HasFromType) {
        output.WriteInt32(2, FromType);
      }
      if (HasTargetId) {
        output.WriteInt32(3, TargetId);
      }
      if (HasTargetType) {
        output.WriteInt32(4, TargetType);
      }
      if (HasSkillId) {
        output.WriteInt32(5, SkillId);
      }
    }
    public override  PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
        GCAutoSkill result = (GCAutoSkill)_base;
        while (true) {
          // A tag packs the field number and the wire type: 32 is field 4 (4*8) and 40 is field 5,
          // both varints.
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return result;
            }
            case 8: {
              result.FromId = input.ReadInt32();
              break;
            }
            case 16: {
              result.FromType = input.ReadInt32();
              break;
            }
            case 24: {
              result.TargetId = input.ReadInt32();
              break;
            }
            case 32: {
              result.TargetType = input.ReadInt32();
              break;
            }
            case 40: {
              result.SkillId = input.ReadInt32();
              break;
            }
          }
        }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int fromId_ = 0;
    private int fromType_ = 0;
    private int targetId_ = 0;
    private int targetType_ = 0;
    private int skillId_ = 0;
    /// <summary>
    /// Holds the cached size after the first SerializedSize call. The setters do not clear it.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public GCAutoSkill() {
    }
  }
  #endregion

}
