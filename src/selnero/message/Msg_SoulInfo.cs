/*
 * Describes one soul as ten optional int32 values plus a repeated int32 skill list, and converts
 * it to and from protocol buffer wire format. Each setter marks its field present, while skills
 * are only appended. SerializedSize adds the present scalars and every skill entry and caches the
 * total. WriteTo writes fields 1 to 11 in order, emitting each skill as its own tagged value.
 * MergeFrom reads tags until 0, overwriting scalars and appending each skill tag it meets to the
 * list.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class Msg_SoulInfo : PacketDistributed {

    #region implements message SoulInfo

    #region soulId

    public const int soulIdFieldNumber = 1;
    /// <summary>
    /// Becomes true on the first SetSoulId, even for 0; only fields marked like this are sized and
    /// written. The other has-flags follow the same rule.
    /// </summary>
    private bool hasSoulId;
    private int soulId_ = 0;

    public bool HasSoulId {
      get { return hasSoulId; }
    }

    public int SoulId {
      get { return soulId_; }
      set { SetSoulId(value); }
    }
    public void SetSoulId(int value) {
      hasSoulId = true;
      soulId_ = value;
    }
    #endregion

    #region level

    public const int levelFieldNumber = 2;
    private bool hasLevel;
    private int level_ = 0;

    public bool HasLevel {
      get { return hasLevel; }
    }

    public int Level {
      get { return level_; }
      set { SetLevel(value); }
    }
    public void SetLevel(int value) {
      hasLevel = true;
      level_ = value;
    }
    #endregion

    #region rank

    public const int rankFieldNumber = 3;
    private bool hasRank;
    private int rank_ = 0;

    public bool HasRank {
      get { return hasRank; }
    }

    public int Rank {
      get { return rank_; }
      set { SetRank(value); }
    }
    public void SetRank(int value) {
      hasRank = true;
      rank_ = value;
    }
    #endregion

    #region exp

    public const int expFieldNumber = 4;
    private bool hasExp;
    private int exp_ = 0;

    public bool HasExp {
      get { return hasExp; }
    }

    public int Exp {
      get { return exp_; }
      set { SetExp(value); }
    }
    public void SetExp(int value) {
      hasExp = true;
      exp_ = value;
    }
    #endregion

    #region skillList
    public const int skillListFieldNumber = 5;
    /// <summary>
    /// Repeated field 5: values keep their order and duplicates are allowed; there is no presence
    /// flag, and an empty list writes nothing.
    /// </summary>
    private PopsicleList<int> skillList_ = new PopsicleList<int>();

    public IList<int> skillListList {
      // Read-only view, so skills are added only through AddSkillList.
      get { return Lists.AsReadOnly(skillList_); }
    }

    public int skillListCount {
      get { return skillList_.Count; }
    }

    /// <summary>
    /// The index must lie between 0 and skillListCount - 1.
    /// </summary>
    public int GetSkillList(int index) {
      return skillList_[index];
    }

    public void AddSkillList(int value) {
      skillList_.Add(value);
    }

    #endregion

    #region pos

    public const int posFieldNumber = 6;
    private bool hasPos;
    private int pos_ = 0;

    public bool HasPos {
      get { return hasPos; }
    }

    public int Pos {
      get { return pos_; }
      set { SetPos(value); }
    }
    public void SetPos(int value) {
      hasPos = true;
      pos_ = value;
    }
    #endregion

    #region hp

    public const int hpFieldNumber = 7;
    private bool hasHp;
    private int hp_ = 0;

    public bool HasHp {
      get { return hasHp; }
    }

    public int Hp {
      get { return hp_; }
      set { SetHp(value); }
    }
    public void SetHp(int value) {
      hasHp = true;
      hp_ = value;
    }
    #endregion

    #region mp

    public const int mpFieldNumber = 8;
    private bool hasMp;
    private int mp_ = 0;

    public bool HasMp {
      get { return hasMp; }
    }

    public int Mp {
      get { return mp_; }
      set { SetMp(value); }
    }
    public void SetMp(int value) {
      hasMp = true;
      mp_ = value;
    }
    #endregion

    #region attack

    public const int attackFieldNumber = 9;
    private bool hasAttack;
    private int attack_ = 0;

    public bool HasAttack {
      get { return hasAttack; }
    }

    public int Attack {
      get { return attack_; }
      set { SetAttack(value); }
    }
    public void SetAttack(int value) {
      hasAttack = true;
      attack_ = value;
    }
    #endregion

    #region phyDef

    public const int phyDefFieldNumber = 10;
    private bool hasPhyDef;
    private int phyDef_ = 0;

    public bool HasPhyDef {
      get { return hasPhyDef; }
    }

    public int PhyDef {
      get { return phyDef_; }
      set { SetPhyDef(value); }
    }
    public void SetPhyDef(int value) {
      hasPhyDef = true;
      phyDef_ = value;
    }
    #endregion

    #region magDef

    public const int magDefFieldNumber = 11;
    private bool hasMagDef;
    private int magDef_ = 0;

    public bool HasMagDef {
      get { return hasMagDef; }
    }

    public int MagDef {
      get { return magDef_; }
      set { SetMagDef(value); }
    }
    public void SetMagDef(int value) {
      hasMagDef = true;
      magDef_ = value;
    }
    #endregion

    /// <summary>
    /// -1 means not computed; after the first SerializedSize call, the stored total is returned.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasSoulId) {
          // One tag byte plus the value as a varint; a negative int32 takes 10 bytes.
          size += pb::CodedOutputStream.ComputeInt32Size(1, SoulId);
        }
        if (HasLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Level);
        }
        if (HasRank) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, Rank);
        }
        if (HasExp) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, Exp);
        }
        {
          // Only the varint bodies of the skills are added up here; the tag bytes are counted
          // separately just below.
          int dataSize = 0;
          foreach (int element in skillListList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          // Field 5 with the varint wire type gives tag 40, which fits in one byte, so each entry
          // costs one extra byte. For skills [3, 200], the data is 1 + 2 = 3 and the tags are 2,
          // so the total is 5.
          size += 1 * skillList_.Count;
        }
        if (HasPos) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, Pos);
        }
        if (HasHp) {
          size += pb::CodedOutputStream.ComputeInt32Size(7, Hp);
        }
        if (HasMp) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, Mp);
        }
        if (HasAttack) {
          size += pb::CodedOutputStream.ComputeInt32Size(9, Attack);
        }
        if (HasPhyDef) {
          // Fields 10 and 11 have tags 80 and 88, both below 128, so each tag still takes one
          // byte.
          size += pb::CodedOutputStream.ComputeInt32Size(phyDefFieldNumber, PhyDef);
        }
        if (HasMagDef) {
          size += pb::CodedOutputStream.ComputeInt32Size(magDefFieldNumber, MagDef);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the size cache before any bytes are written.
      int size = SerializedSize();
      if (HasSoulId) {
        output.WriteInt32(1, SoulId);
      }
      if (HasLevel) {
        output.WriteInt32(2, Level);
      }
      if (HasRank) {
        output.WriteInt32(3, Rank);
      }
      if (HasExp) {
        output.WriteInt32(4, Exp);
      }
      // Each skill is written unpacked, with its own field 5 tag, in the same order that
      // SerializedSize counted them.
      if (skillList_.Count > 0) {
        foreach (int element in skillListList) {
          output.WriteInt32(5, element);
        }
      }
      if (HasPos) {
        output.WriteInt32(6, Pos);
      }
      if (HasHp) {
        output.WriteInt32(7, Hp);
      }
      if (HasMp) {
        output.WriteInt32(8, Mp);
      }
      if (HasAttack) {
        output.WriteInt32(9, Attack);
      }
      if (HasPhyDef) {
        output.WriteInt32(phyDefFieldNumber, PhyDef);
      }
      if (HasMagDef) {
        output.WriteInt32(magDefFieldNumber, MagDef);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base)  {
       Msg_SoulInfo result = (Msg_SoulInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags are the field number times 8, because every field here uses the varint wire type: 8
        // is field 1 and 88 is field 11. A tag of 0 ends the loop.
        switch (tag) {
          case 0:
            return result;
          case 8: {
              result.SoulId = input.ReadInt32();
              break;
            }
          case 16: {
              result.Level = input.ReadInt32();
              break;
            }
          case 24: {
              result.Rank = input.ReadInt32();
              break;
            }
          case 32: {
              result.Exp = input.ReadInt32();
              break;
            }
          case 40: {
              // Appends rather than replaces, so a payload with several tag-40 entries rebuilds
              // the whole list in order, and merging into a soul that already has skills adds to
              // them.
              result.AddSkillList(input.ReadInt32());
              break;
            }
          case 48: {
              result.Pos = input.ReadInt32();
              break;
            }
          case 56: {
              result.Hp = input.ReadInt32();
              break;
            }
          case 64: {
              result.Mp = input.ReadInt32();
              break;
            }
          case 72: {
              result.Attack = input.ReadInt32();
              break;
            }
          case 80: {
              result.PhyDef = input.ReadInt32();
              break;
            }
          case 88: {
              result.MagDef = input.ReadInt32();
              break;
            }
        }
      }
    }

    /// <summary>
    /// No field is required and none is nested, so the check always passes.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }

    #endregion

  }

}
