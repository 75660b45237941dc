/*
 * Describes a robot player's identity, stats, gear ids and social names, and moves them across the
 * protocol buffer wire format through PacketDistributed. Its twenty-one optional fields each pair
 * a value with a presence flag that only the matching setter raises. SerializedSize, WriteTo and
 * MergeFrom test the same flags in ascending field-number order. SerializedSize stores its total
 * in memoizedSerializedSize, and WriteTo calls it first. MergeFrom decodes onto a caller-supplied
 * instance, so any value already there stays unless the input carries the same field.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [global::System.Serializable]
  public class Msg_RobotPlayerInfo : PacketDistributed {
    /// <summary>
    /// Field 1 is a 64-bit varint and takes up to ten bytes after its tag. It is separate from the
    /// int32 PlayerId in field 2.
    /// </summary>
    private long playerGuid_ = 0L;
    public const int playerGuidFieldNumber = 1;
    private bool hasPlayerGuid;
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    /// <summary>
    /// As with every setter in this class, raising the flag is permanent. Once set, the field is
    /// always serialised, even after being set back to 0.
    /// </summary>
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }

    private int playerId_ = 0;
    public const int playerIdFieldNumber = 2;
    private bool hasPlayerId;
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value);  }
    }
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }

    /// <summary>
    /// String fields start as the empty string with the flag down, so an unset name is not sent and
    /// reads back as empty.
    /// </summary>
    private string charName_ = "";
    public const int charNameFieldNumber = 3;
    private bool hasCharName;
    public bool HasCharName {
      get { return hasCharName; }
    }
    public string CharName {
      get { return charName_; }
      set { SetCharName(value); }
    }
    public void SetCharName(string value) {
      hasCharName = true;
      charName_ = value;
    }

    private int careerId_ = 0;
    public const int careerIdFieldNumber = 4;
    private bool hasCareerId;
    public bool HasCareerId {
      get { return hasCareerId; }
    }
    public int CareerId {
      get { return careerId_; }
      set { SetCareerId(value); }
    }
    public void SetCareerId(int value) {
      hasCareerId = true;
      careerId_ = value;
    }

    private int sexId_ = 0;
    public const int sexIdFieldNumber = 5;
    private bool hasSexId;
    public bool HasSexId {
      get { return hasSexId; }
    }
    public int SexId {
      get { return sexId_; }
      set { SetSexId(value); }
    }
    public void SetSexId(int value) {
      hasSexId = true;
      sexId_ = value;
    }

    private int level_ = 0;
    public const int levelFieldNumber = 6;
    private bool hasLevel;
    public bool HasLevel {
      get { return hasLevel; }
    }
    public int Level {
      get { return level_; }
      set { SetLevel(value);  }
    }
    public void SetLevel(int value) {
      hasLevel = true;
      level_ = value;
    }

    /// <summary>
    /// MaxHp and CurHp are independent fields 7 and 8, and no member here keeps CurHp within MaxHp.
    /// </summary>
    private int maxHp_ = 0;
    public const int maxHpFieldNumber = 7;
    private bool hasMaxHp;
    public bool HasMaxHp {
      get { return hasMaxHp; }
    }
    public int MaxHp {
      get { return maxHp_; }
      set { SetMaxHp(value);  }
    }
    public void SetMaxHp(int value) {
      hasMaxHp = true;
      maxHp_ = value;
    }

    private int curHp_ = 0;
    public const int curHpFieldNumber = 8;
    private bool hasCurHp;
    public bool HasCurHp {
      get { return hasCurHp; }
    }
    public int CurHp {
      get { return curHp_; }
      set { SetCurHp(value);  }
    }
    public void SetCurHp(int value) {
      hasCurHp = true;
      curHp_ = value;
    }

    /// <summary>
    /// MaxMp and CurMp follow the same pattern as fields 9 and 10, with no bound kept between them.
    /// </summary>
    private int maxMp_ = 0;
    public const int maxMpFieldNumber = 9;
    private bool hasMaxMp;
    public bool HasMaxMp {
      get { return hasMaxMp; }
    }
    public int MaxMp {
      get { return maxMp_; }
      set { SetMaxMp(value);  }
    }
    public void SetMaxMp(int value) {
      hasMaxMp = true;
      maxMp_ = value;
    }

    private int curMp_ = 0;
    public const int curMpFieldNumber = 10;
    private bool hasCurMp;
    public bool HasCurMp {
      get { return hasCurMp; }
    }
    public int CurMp {
      get { return curMp_; }
      set { SetCurMp(value);  }
    }
    public void SetCurMp(int value) {
      hasCurMp = true;
      curMp_ = value;
    }

    private int weaponId_ = 0;
    public const int weaponIdFieldNumber = 11;
    private bool hasWeaponId;
    public bool HasWeaponId {
      get { return hasWeaponId; }
    }
    public int WeaponId {
      get { return weaponId_; }
      set { SetWeaponId(value); }
    }
    public void SetWeaponId(int value) {
      hasWeaponId = true;
      weaponId_ = value;
    }

    private int clothesId_ = 0;
    public const int clothesIdFieldNumber = 12;
    private bool hasClothesId;
    public bool HasClothesId {
      get { return hasClothesId; }
    }
    public int ClothesId {
      get { return clothesId_; }
      set { SetClothesId(value); }
    }
    public void SetClothesId(int value) {
      hasClothesId = true;
      clothesId_ = value;
    }

    private int weaponStarLevel_ = 0;
    public const int weaponStarLevelFieldNumber = 13;
    private bool hasWeaponStarLevel;
    public bool HasWeaponStarLevel {
      get { return hasWeaponStarLevel; }
    }
    public int WeaponStarLevel {
      get { return weaponStarLevel_; }
      set { SetWeaponStarLevel(value);  }
    }
    public void SetWeaponStarLevel(int value) {
      hasWeaponStarLevel = true;
      weaponStarLevel_ = value;
    }

    /// <summary>
    /// Field 14 is a length-delimited string, whose tag is 114 (14 &lt;&lt; 3 | 2).
    /// </summary>
    private string gangName_ = "";
    public const int gangNameFieldNumber = 14;
    private bool hasGangName;
    public bool HasGangName {
      get { return hasGangName; }
    }
    public string GangName {
      get { return gangName_; }
      set { SetGangName(value); }
    }
    public void SetGangName(string value) {
      hasGangName = true;
      gangName_ = value;
    }

    private int fabaoId_ = 0;
    public const int fabaoIdFieldNumber = 15;
    private bool hasFabaoId;
    public bool HasFabaoId {
      get { return hasFabaoId; }
    }
    public int FabaoId {
      get { return fabaoId_; }
      set { SetFabaoId(value); }
    }
    public void SetFabaoId(int value) {
      hasFabaoId = true;
      fabaoId_ = value;
    }

    /// <summary>
    /// From field 16 onward the tag is above 127, so each tag takes two varint bytes.
    /// ComputeInt32Size counts both bytes.
    /// </summary>
    private int wingId_ = 0;
    public const int wingIdFieldNumber = 16;
    private bool hasWingId;
    public bool HasWingId {
      get { return hasWingId; }
    }
    public int WingId {
      get { return wingId_; }
      set { SetWingId(value); }
    }
    public void SetWingId(int value) {
      hasWingId = true;
      wingId_ = value;
    }

    private int titleId_ = 0;
    public const int titleIdFieldNumber = 17;
    private bool hasTitleId;
    public bool HasTitleId {
      get { return hasTitleId; }
    }
    public int TitleId {
      get { return titleId_; }
      set { SetTitleId(value); }
    }
    public void SetTitleId(int value) {
      hasTitleId = true;
      titleId_ = value;
    }

    /// <summary>
    /// FightCamp and GangCamp are plain int32 fields 18 and 19. A negative value would take ten
    /// bytes plus its two tag bytes.
    /// </summary>
    private int fightCamp_ = 0;
    public const int fightCampFieldNumber = 18;
    private bool hasFightCamp;
    public bool HasFightCamp {
      get { return hasFightCamp; }
    }
    public int FightCamp {
      get { return fightCamp_; }
      set { SetFightCamp(value);  }
    }
    public void SetFightCamp(int value) {
      hasFightCamp = true;
      fightCamp_ = value;
    }

    private int gangCamp_ = 0;
    public const int gangCampFieldNumber = 19;
    private bool hasGangCamp;
    public bool HasGangCamp {
      get { return hasGangCamp; }
    }
    public int GangCamp {
      get { return gangCamp_; }
      set { SetGangCamp(value);  }
    }
    public void SetGangCamp(int value) {
      hasGangCamp = true;
      gangCamp_ = value;
    }

    /// <summary>
    /// Field 20 has tag 162. Like the other late strings, its size is two tag bytes, a length
    /// prefix and the UTF-8 bytes.
    /// </summary>
    private string jieYiName_ = "";
    public const int jieYiNameFieldNumber = 20;
    private bool hasJieYiName;
    public bool HasJieYiName {
      get { return hasJieYiName; }
    }
    public string JieYiName {
      get { return jieYiName_; }
      set { SetJieYiName(value); }
    }
    public void SetJieYiName(string value) {
      hasJieYiName = true;
      jieYiName_ = value;
    }

    private string mateName_ = "";
    public const int mateNameFieldNumber = 21;
    private bool hasMateName;
    public bool HasMateName {
      get { return hasMateName; }
    }
    public string MateName {
      get { return mateName_; }
      set { SetMateName(value); }
    }
    public void SetMateName(string value) {
      hasMateName = true;
      mateName_ = value;
    }

    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Example: with PlayerGuid = 7, CharName "ab" and WingId = 1 present, field 1 costs 1 + 1,
    /// field 3 costs 1 + 1 + 2, and field 16 costs 2 + 1, for a total of 9.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPlayerGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
      }
      if (hasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerId);
      }
      if (hasCharName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, CharName);
      }
      if (hasCareerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, CareerId);
      }
      if (hasSexId) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, SexId);
      }
      if (hasLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Level);
      }
      if (hasMaxHp) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, MaxHp);
      }
      if (hasCurHp) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, CurHp);
      }
      if (hasMaxMp) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, MaxMp);
      }
      // From here on the field numbers come from the constants declared with each property, while
      // fields 1 to 9 use literals. MergeFrom uses hard-coded tags for all fields, so any
      // renumbering must change the constant, the literal writes and the matching case together.
      if (hasCurMp) {
        size += pb::CodedOutputStream.ComputeInt32Size(curMpFieldNumber, CurMp);
      }
      if (hasWeaponId) {
        size += pb::CodedOutputStream.ComputeInt32Size(weaponIdFieldNumber, WeaponId);
      }
      if (hasClothesId) {
        size += pb::CodedOutputStream.ComputeInt32Size(clothesIdFieldNumber, ClothesId);
      }
      if (hasWeaponStarLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(weaponStarLevelFieldNumber, WeaponStarLevel);
      }
      if (hasGangName) {
        size += pb::CodedOutputStream.ComputeStringSize(gangNameFieldNumber, GangName);
      }
      if (hasFabaoId) {
        size += pb::CodedOutputStream.ComputeInt32Size(fabaoIdFieldNumber, FabaoId);
      }
      if (hasWingId) {
        size += pb::CodedOutputStream.ComputeInt32Size(wingIdFieldNumber, WingId);
      }
      if (hasTitleId) {
        size += pb::CodedOutputStream.ComputeInt32Size(titleIdFieldNumber, TitleId);
      }
      if (hasFightCamp) {
        size += pb::CodedOutputStream.ComputeInt32Size(fightCampFieldNumber, FightCamp);
      }
      if (hasGangCamp) {
        size += pb::CodedOutputStream.ComputeInt32Size(gangCampFieldNumber, GangCamp);
      }
      if (hasJieYiName) {
        size += pb::CodedOutputStream.ComputeStringSize(jieYiNameFieldNumber, JieYiName);
      }
      if (hasMateName) {
        size += pb::CodedOutputStream.ComputeStringSize(mateNameFieldNumber, MateName);
      }
      // Once stored, later calls skip all twenty-one checks and return this value directly.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes present fields in field-number order under the same flags SerializedSize checks,
    /// after first filling its cache.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (hasPlayerGuid) {
        output.WriteInt64(1, PlayerGuid);
      }
      if (hasPlayerId) {
        output.WriteInt32(2, PlayerId);
      }
      if (hasCharName) {
        output.WriteString(3, CharName);
      }
      if (hasCareerId) {
        output.WriteInt32(4, CareerId);
      }
      if (hasSexId) {
        output.WriteInt32(5, SexId);
      }
      if (hasLevel) {
        output.WriteInt32(6, Level);
      }
      if (hasMaxHp) {
        output.WriteInt32(7, MaxHp);
      }
      if (hasCurHp) {
        output.WriteInt32(8, CurHp);
      }
      if (hasMaxMp) {
        output.WriteInt32(9, MaxMp);
      }
      if (hasCurMp) {
        output.WriteInt32(curMpFieldNumber, CurMp);
      }
      if (hasWeaponId) {
        output.WriteInt32(weaponIdFieldNumber, WeaponId);
      }
      if (hasClothesId) {
        output.WriteInt32(clothesIdFieldNumber, ClothesId);
      }
      if (hasWeaponStarLevel) {
        output.WriteInt32(weaponStarLevelFieldNumber, WeaponStarLevel);
      }
      // Strings are written as tag, length prefix and UTF-8 bytes, matching ComputeStringSize
      // above.
      if (hasGangName) {
        output.WriteString(gangNameFieldNumber, GangName);
      }
      if (hasFabaoId) {
        output.WriteInt32(fabaoIdFieldNumber, FabaoId);
      }
      if (hasWingId) {
        output.WriteInt32(wingIdFieldNumber, WingId);
      }
      if (hasTitleId) {
        output.WriteInt32(titleIdFieldNumber, TitleId);
      }
      if (hasFightCamp) {
        output.WriteInt32(fightCampFieldNumber, FightCamp);
      }
      if (hasGangCamp) {
        output.WriteInt32(gangCampFieldNumber, GangCamp);
      }
      if (hasJieYiName) {
        output.WriteString(jieYiNameFieldNumber, JieYiName);
      }
      if (hasMateName) {
        output.WriteString(mateNameFieldNumber, MateName);
      }
    }

    /// <summary>
    /// A tag is (field &lt;&lt; 3) | wire type, so varint tags end in wire type 0 and string tags
    /// in 2. For example, 26 is field 3 as a string and 114 is field 14 as a string. The cast
    /// throws InvalidCastException if _base is another message type.
    /// </summary>
    override public PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base){
      Msg_RobotPlayerInfo result = (Msg_RobotPlayerInfo)_base;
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
            result.PlayerGuid = input.ReadInt64();
            break;
          }
          case 16: {
            result.PlayerId = input.ReadInt32();
            break;
          }
          case 26: {
            result.CharName = input.ReadString();
            break;
          }
          case 32: {
            result.CareerId = input.ReadInt32();
            break;
          }
          case 40: {
            result.SexId = input.ReadInt32();
            break;
          }
          case 48: {
            result.Level = input.ReadInt32();
            break;
          }
          case 56: {
            result.MaxHp = input.ReadInt32();
            break;
          }
          case 64: {
            result.CurHp = input.ReadInt32();
            break;
          }
          case 72: {
            result.MaxMp = input.ReadInt32();
            break;
          }
          case 80: {
            result.CurMp = input.ReadInt32();
            break;
          }
          case 88: {
            result.WeaponId = input.ReadInt32();
            break;
          }
          case 96: {
            result.ClothesId = input.ReadInt32();
            break;
          }
          case 104: {
            result.WeaponStarLevel = input.ReadInt32();
            break;
          }
          case 114: {
            result.GangName = input.ReadString();
            break;
          }
          case 120: {
            result.FabaoId = input.ReadInt32();
            break;
          }
          // Tags from 128 upward belong to fields 16 onward. They arrive as two-byte varints, but
          // ReadTag returns them as plain numbers.
          case 128: {
            result.WingId = input.ReadInt32();
            break;
          }
          case 136: {
            result.TitleId = input.ReadInt32();
            break;
          }
          case 144: {
            result.FightCamp = input.ReadInt32();
            break;
          }
          case 152: {
            result.GangCamp = input.ReadInt32();
            break;
          }
          // 162 and 170 are fields 20 and 21, both length-delimited strings.
          case 162: {
            result.JieYiName = input.ReadString();
            break;
          }
          case 170: {
            result.MateName = input.ReadString();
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
