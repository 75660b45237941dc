/*
 * Carries five optional 32-bit integers: an actor id and type, a target id and type, and a skill
 * id, as protocol buffer varint fields 1 to 5. The has-flags set by the setters decide which
 * fields are sized and written, and which are seen as present after MergeFrom. The computed size
 * is cached in memoizedSerializedSize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCSkillStart : PacketDistributed {
    #region Fields
    public const int charIdFieldNumber = 1;
    /// <summary>
    /// Each of the five has-flags starts false, and only its setter turns it on. No member here
    /// clears one again.
    /// </summary>
    private bool hasCharId;
    private int charId_ = 0;
    public const int charTypeFieldNumber = 2;
    private bool hasCharType;
    private int charType_ = 0;
    public const int targetIdFieldNumber = 3;
    private bool hasTargetId;
    private int targetId_ = 0;
    public const int targetTypeFieldNumber = 4;
    private bool hasTargetType;
    private int targetType_ = 0;
    public const int skillIdFieldNumber = 5;
    private bool hasSkillId;
    private int skillId_ = 0;
    private int memoizedSerializedSize = -1;
    #endregion
    #region Properties
    public bool HasCharId {
      get { return hasCharId; }
    }
    public int CharId {
      get { return charId_; }
      set { SetCharId(value); }
    }
    public void SetCharId(int value) {
      hasCharId = true;
      charId_ = value;
    }
    public bool HasCharType {
      get { return hasCharType; }
    }
    public int CharType {
      get { return charType_; }
      set { SetCharType(value); }
    }
    public void SetCharType(int value) {
      hasCharType = true;
      charType_ = value;
    }
    public bool HasTargetId {
      get { return hasTargetId; }
    }
    public int TargetId {
      get { return targetId_; }
      set { SetTargetId(value); }
    }
    public void SetTargetId(int value) {
      hasTargetId = true;
      targetId_ = value;
    }
    public bool HasTargetType {
      get { return hasTargetType; }
    }
    public int TargetType {
      get { return targetType_; }
      set { SetTargetType(value); }
    }
    public void SetTargetType(int value) {
      hasTargetType = true;
      targetType_ = value;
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
      if (size != -1) return size;

      // Worked total: with all five set to CharId 70000, CharType 1, TargetId 5, TargetType 2 and
      // SkillId 300, the size is (1 + 3) + 2 + 2 + 2 + (1 + 2) = 13 bytes, as 70000 needs three
      // varint bytes.
      size = 0;
      if (HasCharId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, CharId);
      }
      if (HasCharType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, CharType);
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
    #region Methods
    public override void WriteTo(pb::CodedOutputStream output) {
      // The size is computed before writing so the cache is filled. Writes follow field numbers 1
      // to 5, the same order used for sizing.
      int size = SerializedSize();
      if (HasCharId) {
        output.WriteInt32(1, CharId);
      }
      if (HasCharType) {
        output.WriteInt32(2, CharType);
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
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _instance) {
      // Requires _instance to be a GCSkillStart; the cast throws for any other packet type.
      GCSkillStart _instance_Builder = (GCSkillStart)_instance;
      while (true) {
        uint tag = input.ReadTag();
        // Tags 8, 16, 24, 32 and 40 are fields 1 to 5, each shifted left three bits with varint
        // wire type 0. A read of 0 ends the loop and returns the merged instance.
        switch (tag) {
          case 0: {
            return _instance;
          }
          case 8: {
            _instance_Builder.CharId = input.ReadInt32();
            break;
          }
          case 16: {
            _instance_Builder.CharType = input.ReadInt32();
            break;
          }
          case 24: {
            _instance_Builder.TargetId = input.ReadInt32();
            break;
          }
          case 32: {
            _instance_Builder.TargetType = input.ReadInt32();
            break;
          }
          case 40: {
            _instance_Builder.SkillId = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, so missing fields never make the packet invalid.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
    #endregion
  }
  
}

#endregion Designer generated code
