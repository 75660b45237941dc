/*
 * Carries a player ID and a skillbase ID as two optional int32 fields, numbered 1 and 2, and turns
 * them into protocol buffer bytes and back. The setters record presence, SerializedSize adds up
 * only present fields and caches the total, and WriteTo emits present fields in field-number order
 * to match that total. MergeFrom overwrites fields in the instance it is given as tags 8 and 16
 * arrive, so a field repeated in the input keeps its last value. It stops at tag 0.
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
  public class CGBreakSkill : PacketDistributed {
    #region  Fields &  Properties 

    public const int playerIDFieldNumber = 1;
    private bool hasPlayerID;
    public bool HasPlayerID {
      get { return hasPlayerID; }
    }
    public int PlayerID {
      get { return playerID_; }
      set {
        SetPlayerID(value);
      }
    }
    public void SetPlayerID(int value) {
      hasPlayerID = true;
      playerID_ = value;
    }
    public const int skillbaseIDFieldNumber = 2;
    private bool hasSkillbaseID;
    public bool HasSkillbaseID {
      get { return hasSkillbaseID; }
    }
    public int SkillbaseID {
      get { return skillbaseID_; }
      set {
        SetSkillbaseID(value);
      }
    }
    public void SetSkillbaseID(int value) {
      hasSkillbaseID = true;
      skillbaseID_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasPlayerID) {
          // For example, PlayerID = 1 takes a 1-byte tag plus a 1-byte varint, 2 bytes in all. An
          // unset field adds nothing.
          size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerID);
        }
        if (HasSkillbaseID) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, SkillbaseID);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerID) {
        output.WriteInt32(1, PlayerID);
      }
      if (HasSkillbaseID) {
        output.WriteInt32(2, SkillbaseID);
      }
    }
    public override  PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
        CGBreakSkill result = (CGBreakSkill)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return result;
            }
            case 8: {
              result.PlayerID = input.ReadInt32();
              break;
            }
            case 16: {
              result.SkillbaseID = input.ReadInt32();
              break;
            }
          }
        }
    }
    /// <summary>
    /// There are no required fields and no sub-messages, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }

    private int playerID_ = 0;
    private int skillbaseID_ = 0;
    private int memoizedSerializedSize = -1;

    public CGBreakSkill() {
    }
  }
  #endregion

}
