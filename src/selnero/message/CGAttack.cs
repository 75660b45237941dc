/*
 * Holds one attack request (a skill, a direction, three integer coordinates and a list of target
 * sub-messages) and converts it to and from the protocol buffer wire format. Each scalar has a
 * presence flag that only its setter sets, and only flagged scalars are sized or written. The
 * target list is written as one length-delimited entry per element. SerializedSize must agree byte
 * for byte with WriteTo; it caches its first result, and WriteTo also triggers that calculation.
 * MergeFrom fills an existing instance from a stream until the end tag, appending targets rather
 * than replacing them.
 */
using Google.ProtocolBuffers.Collections;
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message{
  #region Messages

  [global::System.Serializable]
  public class CGAttack : PacketDistributed {
    #region  Fields &  Properties 

    public const int skillFieldNumber = 1;
    /// <summary>
    /// Presence flag: false until SetSkill runs, whether through the Skill property or from
    /// MergeFrom. Nothing clears it, and once it is set even a value of 0 is written.
    /// </summary>
    private bool hasSkill;
    public bool HasSkill {
      get { return hasSkill; }
    }
    public int Skill {
      get { return skill_; }
      set {
        SetSkill(value);
      }
    }
    public void SetSkill(int value) {
      hasSkill = true;
      skill_ = value;
    }
    public const int directionFieldNumber = 2;
    private bool hasDirection;
    public bool HasDirection {
      get { return hasDirection; }
    }
    public int Direction {
      get { return direction_; }
      set {
        SetDirection(value);
      }
    }
    public void SetDirection(int value) {
      hasDirection = true;
      direction_ = value;
    }
    public const int posXFieldNumber = 3;
    private bool hasPosX;
    public bool HasPosX {
      get { return hasPosX; }
    }
    public int PosX {
      get { return posX_; }
      set {
        SetPosX(value);
      }
    }
    public void SetPosX(int value) {
      hasPosX = true;
      posX_ = value;
    }
    public const int posYFieldNumber = 4;
    private bool hasPosY;
    public bool HasPosY {
      get { return hasPosY; }
    }
    public int PosY {
      get { return posY_; }
      set {
        SetPosY(value);
      }
    }
    public void SetPosY(int value) {
      hasPosY = true;
      posY_ = value;
    }
    public const int posZFieldNumber = 5;
    private bool hasPosZ;
    public bool HasPosZ {
      get { return hasPosZ; }
    }
    public int PosZ {
      get { return posZ_; }
      set {
        SetPosZ(value);
      }
    }
    public void SetPosZ(int value) {
      hasPosZ = true;
      posZ_ = value;
    }
    public const int targetInfoFieldNumber = 6;
    /// <summary>
    /// Backing list for field 6. Other code reaches it only through the read-only targetInfoList,
    /// GetTargetInfo and AddTargetInfo, so elements can only be appended.
    /// </summary>
    private PopsicleList<global::selnero.message.Msg_TargetInfo> targetInfo_ = new PopsicleList<global::selnero.message.Msg_TargetInfo>();
    public scg::IList<global::selnero.message.Msg_TargetInfo> targetInfoList {
      get { return pbc::Lists.AsReadOnly(targetInfo_); }
    }
    public int targetInfoCount {
      get { return targetInfo_.Count; }
    }
    /// <summary>
    /// Indexes the backing list directly, so an index outside 0 to targetInfoCount - 1 throws from
    /// the list.
    /// </summary>
    public global::selnero.message.Msg_TargetInfo GetTargetInfo(int index) {
      return targetInfo_[index];
    }
    public void AddTargetInfo(global::selnero.message.Msg_TargetInfo value) {
      targetInfo_.Add(value);
    }
    #endregion

    public override int SerializedSize() {
        // Any value other than -1 means the size was already computed, and it is returned as is
        // even if fields changed since.
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasSkill) {
          // Counts the tag plus the varint. Skill = 300 gives a 1-byte tag and a 2-byte varint, 3
          // bytes in all. A negative value takes 10 bytes because it is sign-extended to 64 bits.
          size += pb::CodedOutputStream.ComputeInt32Size(1, Skill);
        }
        if (HasDirection) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Direction);
        }
        if (HasPosX) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, PosX);
        }
        if (HasPosY) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, PosY);
        }
        if (HasPosZ) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, PosZ);
        }
        foreach (global::selnero.message.Msg_TargetInfo element in targetInfoList) {
          int msgSize = element.SerializedSize();
          // Each target costs its tag, the varint of its length and its own bytes, so a 4-byte
          // target adds 1 + 1 + 4 = 6.
          size += pb::CodedOutputStream.ComputeTagSize(6) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSkill) {
        output.WriteInt32(1, Skill);
      }
      if (HasDirection) {
        output.WriteInt32(2, Direction);
      }
      if (HasPosX) {
        output.WriteInt32(3, PosX);
      }
      if (HasPosY) {
        output.WriteInt32(4, PosY);
      }
      if (HasPosZ) {
        output.WriteInt32(5, PosZ);
      }
      foreach (global::selnero.message.Msg_TargetInfo element in targetInfoList) {
          // The length prefix must come before the payload so a reader can tell where this target
          // ends. It comes from the same element SerializedSize that the size calculation used.
          output.WriteTag(6, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint) element.SerializedSize());
          element.WriteTo(output);
        }
    }
    public override  PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
        // The cast throws InvalidCastException if _base is not a CGAttack. Values are written into
        // that same instance, which is also the return value.
        CGAttack result = (CGAttack)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag returns 0 at the end of input, which ends the loop.
            case 0: {
              return result;
            }
            // A tag is the field number shifted left by three plus the wire type. 8 is field 1 as
            // a varint, 40 is field 5, and 50 is field 6 length-delimited (6*8+2).
            case 8: {
              result.Skill = input.ReadInt32();
              break;
            }
            case 16: {
              result.Direction = input.ReadInt32();
              break;
            }
            case 24: {
              result.PosX = input.ReadInt32();
              break;
            }
            case 32: {
              result.PosY = input.ReadInt32();
              break;
            }
            case 40: {
              result.PosZ = input.ReadInt32();
              break;
            }
            case 50: {
              // A new sub-message is created for each entry and appended, so merging into an
              // instance that already has targets keeps the old ones.
              global::selnero.message.Msg_TargetInfo subMessage = new global::selnero.message.Msg_TargetInfo();
              input.ReadMessage(subMessage);
              result.AddTargetInfo(subMessage);
              break;
            }
          }
        }
    }
    public override bool IsInitialized() {
        // Returns false as soon as any target is not initialized; an empty list yields true.
        foreach (global::selnero.message.Msg_TargetInfo element in targetInfoList) {
          if (!element.IsInitialized()) return false;
        }
      return true;
    }

    private int skill_ = 0;
    private int direction_ = 0;
    private int posX_ = 0;
    private int posY_ = 0;
    private int posZ_ = 0;
    /// <summary>
    /// -1 marks the size as not yet computed, and SerializedSize replaces it on its first call.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public CGAttack() {
    }
  }
  #endregion

}
