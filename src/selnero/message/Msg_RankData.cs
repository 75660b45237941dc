/*
 * Holds one ranking entry as a protocol buffer message and converts it to and from the wire
 * format. Each scalar field pairs a value with a has-flag that its setter raises, and only flagged
 * fields are sized and written. The six repeated int fields have no flag and are written whenever
 * they hold elements. SerializedSize adds up the encoded bytes of all these fields and caches the
 * total. WriteTo emits the fields in field-number order under the same conditions, and MergeFrom
 * reads tags from a stream into an existing instance, setting scalars and appending to lists.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  /// <summary>
  /// The PacketDistributed base declares the sizing, writing, merging and initialization-check
  /// members that the overrides below implement.
  /// </summary>
  [global::System.Serializable]
  public class Msg_RankData : PacketDistributed {
    /// <summary>
    /// Each field number is tied to the tag MergeFrom matches: the tag is the number shifted left
    /// by three plus the wire type, so field 1 read as a varint arrives as tag 8.
    /// </summary>
    public const int playerIdFieldNumber = 1;
    /// <summary>
    /// Only SetPlayerId raises this flag, and nothing here lowers it. The flag, not a nonzero
    /// value, decides whether the field is sized and written, so assigning 0 still sends the field.
    /// </summary>
    private bool hasPlayerId;
    private long playerId_ = 0L;
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    public long PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    /// <summary>
    /// The property setter and MergeFrom both go through this method, so every assignment marks the
    /// field present.
    /// </summary>
    public void SetPlayerId(long value) {
      hasPlayerId = true;
      playerId_ = value;
    }

    public const int nameFieldNumber = 2;
    private bool hasName;
    /// <summary>
    /// Starts as an empty string with hasName false, so Name reads "" until set, and nothing is
    /// written for it.
    /// </summary>
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
      set { SetName(value); }
    }
    public void SetName(string value) {
      hasName = true;
      name_ = value;
    }

    /// <summary>
    /// The same flag-and-setter pattern repeats for every scalar field below; only the type and
    /// field number change.
    /// </summary>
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

    public const int lvFieldNumber = 4;
    private bool hasLv;
    private int lv_ = 0;
    public bool HasLv {
      get { return hasLv; }
    }
    public int Lv {
      get { return lv_; }
      set { SetLv(value); }
    }
    public void SetLv(int value) {
      hasLv = true;
      lv_ = value;
    }

    public const int careerIdFieldNumber = 5;
    private bool hasCareerId;
    private int careerId_ = 0;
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

    public const int combatPowerFieldNumber = 6;
    private bool hasCombatPower;
    private int combatPower_ = 0;
    public bool HasCombatPower {
      get { return hasCombatPower; }
    }
    public int CombatPower {
      get { return combatPower_; }
      set { SetCombatPower(value); }
    }
    public void SetCombatPower(int value) {
      hasCombatPower = true;
      combatPower_ = value;
    }

    public const int winStreakFieldNumber = 7;
    private bool hasWinStreak;
    private int winStreak_ = 0;
    public bool HasWinStreak {
      get { return hasWinStreak; }
    }
    public int WinStreak {
      get { return winStreak_; }
      set { SetWinStreak(value); }
    }
    public void SetWinStreak(int value) {
      hasWinStreak = true;
      winStreak_ = value;
    }

    public const int winCountFieldNumber = 8;
    private bool hasWinCount;
    private int winCount_ = 0;
    public bool HasWinCount {
      get { return hasWinCount; }
    }
    public int WinCount {
      get { return winCount_; }
      set { SetWinCount(value); }
    }
    public void SetWinCount(int value) {
      hasWinCount = true;
      winCount_ = value;
    }

    public const int battleTotalFieldNumber = 9;
    private bool hasBattleTotal;
    private int battleTotal_ = 0;
    public bool HasBattleTotal {
      get { return hasBattleTotal; }
    }
    public int BattleTotal {
      get { return battleTotal_; }
      set { SetBattleTotal(value); }
    }
    public void SetBattleTotal(int value) {
      hasBattleTotal = true;
      battleTotal_ = value;
    }

    public const int soulIdFieldNumber = 10;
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

    public const int allianceIdFieldNumber = 11;
    private bool hasAllianceId;
    /// <summary>
    /// A long field, so it is sized with ComputeInt64Size and read back with ReadInt64 under tag 88
    /// (11 times 8).
    /// </summary>
    private long allianceId_ = 0L;
    public bool HasAllianceId {
      get { return hasAllianceId; }
    }
    public long AllianceId {
      get { return allianceId_; }
      set { SetAllianceId(value); }
    }
    public void SetAllianceId(long value) {
      hasAllianceId = true;
      allianceId_ = value;
    }

    public const int attrflagFieldNumber = 12;
    private bool hasAttrflag;
    private long attrflag_ = 0L;
    public bool HasAttrflag {
      get { return hasAttrflag; }
    }
    public long Attrflag {
      get { return attrflag_; }
      set { SetAttrflag(value); }
    }
    public void SetAttrflag(long value) {
      hasAttrflag = true;
      attrflag_ = value;
    }

    /// <summary>
    /// This is a repeated field with no has-flag. Each add appends, duplicates are kept, and an
    /// empty list contributes nothing to the size or the output.
    /// </summary>
    public const int attrFieldNumber = 13;
    private pbc::PopsicleList<int> attr_ = new pbc::PopsicleList<int>();
    /// <summary>
    /// This returns a read-only view over the backing list, so callers add elements only through
    /// AddAttr.
    /// </summary>
    public scg::IList<int> attrList {
      get { return pbc::Lists.AsReadOnly(attr_); }
    }
    public int attrCount {
      get { return attr_.Count; }
    }
    /// <summary>
    /// The index must lie in 0 to attrCount minus 1; the list indexer decides what happens outside
    /// that range.
    /// </summary>
    public int GetAttr(int index) {
      return attr_[index];
    }
    public void AddAttr(int value) {
      attr_.Add(value);
    }

    public const int equipFieldNumber = 14;
    private pbc::PopsicleList<int> equip_ = new pbc::PopsicleList<int>();
    public scg::IList<int> equipList {
      get { return pbc::Lists.AsReadOnly(equip_); }
    }
    public int equipCount {
      get { return equip_.Count; }
    }
    public int GetEquip(int index) {
      return equip_[index];
    }
    public void AddEquip(int value) {
      equip_.Add(value);
    }

    public const int skillFieldNumber = 15;
    private pbc::PopsicleList<int> skill_ = new pbc::PopsicleList<int>();
    public scg::IList<int> skillList {
      get { return pbc::Lists.AsReadOnly(skill_); }
    }
    public int skillCount {
      get { return skill_.Count; }
    }
    public int GetSkill(int index) {
      return skill_[index];
    }
    public void AddSkill(int value) {
      skill_.Add(value);
    }

    /// <summary>
    /// Field 16 is the first field number that needs a two-byte tag, because 16 times 8 is 128,
    /// past what one varint byte holds. SerializedSize accounts for this with a factor of 2.
    /// </summary>
    public const int soulskillFieldNumber = 16;
    private pbc::PopsicleList<int> soulskill_ = new pbc::PopsicleList<int>();
    public scg::IList<int> soulskillList {
      get { return pbc::Lists.AsReadOnly(soulskill_); }
    }
    public int soulskillCount {
      get { return soulskill_.Count; }
    }
    public int GetSoulskill(int index) {
      return soulskill_[index];
    }
    public void AddSoulskill(int value) {
      soulskill_.Add(value);
    }

    public const int faBaoIdFieldNumber = 17;
    private bool hasFaBaoId;
    private int faBaoId_ = 0;
    public bool HasFaBaoId {
      get { return hasFaBaoId; }
    }
    public int FaBaoId {
      get { return faBaoId_; }
      set { SetFaBaoId(value); }
    }
    public void SetFaBaoId(int value) {
      hasFaBaoId = true;
      faBaoId_ = value;
    }

    public const int wingIdFieldNumber = 18;
    private bool hasWingId;
    private int wingId_ = 0;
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

    public const int titleIdFieldNumber = 19;
    private bool hasTitleId;
    private int titleId_ = 0;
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
    /// Field 20's tag is 160, so like soulskill it costs two tag bytes per element.
    /// </summary>
    public const int rewardDataFieldNumber = 20;
    private pbc::PopsicleList<int> rewardData_ = new pbc::PopsicleList<int>();
    public scg::IList<int> rewardDataList {
      get { return pbc::Lists.AsReadOnly(rewardData_); }
    }
    public int rewardDataCount {
      get { return rewardData_.Count; }
    }
    public int GetRewardData(int index) {
      return rewardData_[index];
    }
    public void AddRewardData(int value) {
      rewardData_.Add(value);
    }

    public const int vipLevelFieldNumber = 21;
    private bool hasVipLevel;
    private int vipLevel_ = 0;
    public bool HasVipLevel {
      get { return hasVipLevel; }
    }
    public int VipLevel {
      get { return vipLevel_; }
      set { SetVipLevel(value); }
    }
    public void SetVipLevel(int value) {
      hasVipLevel = true;
      vipLevel_ = value;
    }

    public const int weaponStarLevelFieldNumber = 22;
    private bool hasWeaponStarLevel;
    private int weaponStarLevel_ = 0;
    public bool HasWeaponStarLevel {
      get { return hasWeaponStarLevel; }
    }
    public int WeaponStarLevel {
      get { return weaponStarLevel_; }
      set { SetWeaponStarLevel(value); }
    }
    public void SetWeaponStarLevel(int value) {
      hasWeaponStarLevel = true;
      weaponStarLevel_ = value;
    }

    public const int sexIdFieldNumber = 23;
    private bool hasSexId;
    private int sexId_ = 0;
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

    /// <summary>
    /// A string field, so its tag carries wire type 2: 24 times 8 plus 2 gives the 194 matched in
    /// MergeFrom.
    /// </summary>
    public const int gangNameFieldNumber = 24;
    private bool hasGangName;
    private string gangName_ = "";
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

    public const int gangCampFieldNumber = 25;
    private bool hasGangCamp;
    private int gangCamp_ = 0;
    public bool HasGangCamp {
      get { return hasGangCamp; }
    }
    public int GangCamp {
      get { return gangCamp_; }
      set { SetGangCamp(value); }
    }
    public void SetGangCamp(int value) {
      hasGangCamp = true;
      gangCamp_ = value;
    }

    public const int jieYiNameFieldNumber = 26;
    private bool hasJieYiName;
    private string jieYiName_ = "";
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

    public const int mateNameFieldNumber = 27;
    private bool hasMateName;
    private string mateName_ = "";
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

    /// <summary>
    /// The value -1 means not yet computed. SerializedSize stores its result here and returns it
    /// directly on every later call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Adds up the encoded length of every flagged scalar and every list element, in the same order
    /// and under the same conditions WriteTo uses.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // A cached total is returned at once, so changes made to fields after the first call do
        // not change what this method returns.
        if (size != -1) return size;

        size = 0;
        if (HasPlayerId) {
          // The size counts the tag plus the value's varint. PlayerId 300 takes 1 tag byte and 2
          // value bytes, 3 in all; a negative long takes 10 value bytes.
          size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerId);
        }
        if (HasName) {
          // A string costs its tag, a varint length and its UTF-8 bytes, so Name "abc" gives 1 + 1
          // + 3 = 5.
          size += pb::CodedOutputStream.ComputeStringSize(2, Name);
        }
        if (HasRank) {
          // For a negative int the varint is sign-extended, so it takes 10 value bytes instead of
          // at most 5.
          size += pb::CodedOutputStream.ComputeInt32Size(3, Rank);
        }
        if (HasLv) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, Lv);
        }
        if (HasCareerId) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, CareerId);
        }
        if (HasCombatPower) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, CombatPower);
        }
        if (HasWinStreak) {
          size += pb::CodedOutputStream.ComputeInt32Size(7, WinStreak);
        }
        if (HasWinCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, WinCount);
        }
        if (HasBattleTotal) {
          size += pb::CodedOutputStream.ComputeInt32Size(9, BattleTotal);
        }
        if (HasSoulId) {
          size += pb::CodedOutputStream.ComputeInt32Size(soulIdFieldNumber, SoulId);
        }
        if (HasAllianceId) {
          size += pb::CodedOutputStream.ComputeInt64Size(allianceIdFieldNumber, AllianceId);
        }
        if (HasAttrflag) {
          size += pb::CodedOutputStream.ComputeInt64Size(attrflagFieldNumber, Attrflag);
        }
        {
          // Repeated ints are written unpacked, one tag per element. So this block sums each
          // element's varint and then adds one tag byte per element: attr values 5 and 300 give 1
          // + 2 value bytes plus 2 tag bytes, 5 in all.
          int dataSize = 0;
          foreach (int element in attrList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += 1 * attr_.Count;
        }
        {
          int dataSize = 0;
          foreach (int element in equipList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += 1 * equip_.Count;
        }
        {
          int dataSize = 0;
          foreach (int element in skillList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += 1 * skill_.Count;
        }
        {
          int dataSize = 0;
          foreach (int element in soulskillList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          // Field 16 needs two tag bytes per element, so a single soulskill value of 7 adds 1
          // value byte plus 2 tag bytes.
          size += 2 * soulskill_.Count;
        }
        if (HasFaBaoId) {
          size += pb::CodedOutputStream.ComputeInt32Size(faBaoIdFieldNumber, FaBaoId);
        }
        if (HasWingId) {
          size += pb::CodedOutputStream.ComputeInt32Size(wingIdFieldNumber, WingId);
        }
        if (HasTitleId) {
          size += pb::CodedOutputStream.ComputeInt32Size(titleIdFieldNumber, TitleId);
        }
        {
          int dataSize = 0;
          foreach (int element in rewardDataList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          // This uses the two-byte tag factor again, matching tag 160 in MergeFrom.
          size += 2 * rewardData_.Count;
        }
        if (HasVipLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(vipLevelFieldNumber, VipLevel);
        }
        if (HasWeaponStarLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(weaponStarLevelFieldNumber, WeaponStarLevel);
        }
        if (HasSexId) {
          size += pb::CodedOutputStream.ComputeInt32Size(sexIdFieldNumber, SexId);
        }
        if (HasGangName) {
          size += pb::CodedOutputStream.ComputeStringSize(gangNameFieldNumber, GangName);
        }
        if (HasGangCamp) {
          size += pb::CodedOutputStream.ComputeInt32Size(gangCampFieldNumber, GangCamp);
        }
        if (HasJieYiName) {
          size += pb::CodedOutputStream.ComputeStringSize(jieYiNameFieldNumber, JieYiName);
        }
        if (HasMateName) {
          size += pb::CodedOutputStream.ComputeStringSize(mateNameFieldNumber, MateName);
        }
        // The total is stored only after every field has been counted, so a later call returns
        // exactly this sum.
        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Writes fields in ascending field-number order under the same present-or-nonempty tests
    /// SerializedSize uses, so the bytes emitted match the cached total.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt64(1, PlayerId);
      }
      if (HasName) {
        output.WriteString(2, Name);
      }
      if (HasRank) {
        output.WriteInt32(3, Rank);
      }
      if (HasLv) {
        output.WriteInt32(4, Lv);
      }
      if (HasCareerId) {
        output.WriteInt32(5, CareerId);
      }
      if (HasCombatPower) {
        output.WriteInt32(6, CombatPower);
      }
      if (HasWinStreak) {
        output.WriteInt32(7, WinStreak);
      }
      if (HasWinCount) {
        output.WriteInt32(8, WinCount);
      }
      if (HasBattleTotal) {
        output.WriteInt32(9, BattleTotal);
      }
      if (HasSoulId) {
        output.WriteInt32(soulIdFieldNumber, SoulId);
      }
      if (HasAllianceId) {
        output.WriteInt64(allianceIdFieldNumber, AllianceId);
      }
      if (HasAttrflag) {
        output.WriteInt64(attrflagFieldNumber, Attrflag);
      }
      // Each element is written with its own tag through WriteInt32, the unpacked layout that
      // SerializedSize counts; an empty list writes nothing.
      if (attr_.Count > 0) {
        foreach (int element in attrList) {
          output.WriteInt32(attrFieldNumber, element);
        }
      }
      if (equip_.Count > 0) {
        foreach (int element in equipList) {
          output.WriteInt32(equipFieldNumber, element);
        }
      }
      if (skill_.Count > 0) {
        foreach (int element in skillList) {
          output.WriteInt32(skillFieldNumber, element);
        }
      }
      // WriteInt32 itself encodes field 16's tag, which takes two bytes.
      if (soulskill_.Count > 0) {
        foreach (int element in soulskillList) {
          output.WriteInt32(soulskillFieldNumber, element);
        }
      }
      if (HasFaBaoId) {
        output.WriteInt32(faBaoIdFieldNumber, FaBaoId);
      }
      if (HasWingId) {
        output.WriteInt32(wingIdFieldNumber, WingId);
      }
      if (HasTitleId) {
        output.WriteInt32(titleIdFieldNumber, TitleId);
      }
      // Elements go out in insertion order, so a reader that appends restores the same order.
      if (rewardData_.Count > 0) {
        foreach (int element in rewardDataList) {
          output.WriteInt32(rewardDataFieldNumber, element);
        }
      }
      if (HasVipLevel) {
        output.WriteInt32(vipLevelFieldNumber, VipLevel);
      }
      if (HasWeaponStarLevel) {
        output.WriteInt32(weaponStarLevelFieldNumber, WeaponStarLevel);
      }
      if (HasSexId) {
        output.WriteInt32(sexIdFieldNumber, SexId);
      }
      if (HasGangName) {
        output.WriteString(gangNameFieldNumber, GangName);
      }
      if (HasGangCamp) {
        output.WriteInt32(gangCampFieldNumber, GangCamp);
      }
      if (HasJieYiName) {
        output.WriteString(jieYiNameFieldNumber, JieYiName);
      }
      if (HasMateName) {
        output.WriteString(mateNameFieldNumber, MateName);
      }
    }
	
	/// <summary>
	/// Fills the given instance rather than a new one and returns it. _base must be a Msg_RankData,
	/// or the cast throws. Fields already set stay unless the stream overwrites them, and repeated
	/// fields grow by appending.
	/// </summary>
	public override PacketDistributed MergeFrom ( pb::CodedInputStream input,PacketDistributed _base)
    {
		Msg_RankData _this = (Msg_RankData)_base;
      // Loops until ReadTag returns 0, which marks the end of input. Each case value is the field
      // number times 8 plus the wire type: 0 for varints, 2 for strings.
      while (true) {
        switch (input.ReadTag()) {
          case 0: {
            return _this;
          }
          case 8: {
			_this.PlayerId = input.ReadInt64();
            break;
          }
          // Tag 18 is field 2 with wire type 2, a length-prefixed string.
          case 18: {
			_this.Name = input.ReadString();
            break;
          }
          case 24: {
			_this.Rank = input.ReadInt32();
            break;
          }
          case 32: {
			_this.Lv = input.ReadInt32();
            break;
          }
          case 40: {
			_this.CareerId = input.ReadInt32();
            break;
          }
          case 48: {
			_this.CombatPower = input.ReadInt32();
            break;
          }
          case 56: {
			_this.WinStreak = input.ReadInt32();
            break;
          }
          case 64: {
			_this.WinCount = input.ReadInt32();
            break;
          }
          case 72: {
			_this.BattleTotal = input.ReadInt32();
            break;
          }
          case 80: {
			_this.SoulId = input.ReadInt32();
            break;
          }
          case 88: {
			_this.AllianceId = input.ReadInt64();
            break;
          }
          case 96: {
			_this.Attrflag = input.ReadInt64();
            break;
          }
          // Each occurrence of tag 104 appends one element, so a stream carrying it three times
          // leaves three attr entries.
          case 104: {
			_this.AddAttr(input.ReadInt32());
            break;
          }
          case 112: {
			_this.AddEquip(input.ReadInt32());
            break;
          }
          case 120: {
			_this.AddSkill(input.ReadInt32());
            break;
          }
          // Tag 128 is field 16 times 8; it occupies two bytes on the wire, but ReadTag returns
          // the decoded value.
          case 128: {
			_this.AddSoulskill(input.ReadInt32());
            break;
          }
          case 136: {
			_this.FaBaoId = input.ReadInt32();
            break;
          }
          case 144: {
			_this.WingId = input.ReadInt32();
            break;
          }
          case 152: {
			_this.TitleId = input.ReadInt32();
            break;
          }
          case 160: {
			_this.AddRewardData(input.ReadInt32());
            break;
          }
          case 168: {
			_this.VipLevel = input.ReadInt32();
            break;
          }
          case 176: {
			_this.WeaponStarLevel = input.ReadInt32();
            break;
          }
          case 184: {
			_this.SexId = input.ReadInt32();
            break;
          }
          // Tag 194 is field 24 with wire type 2.
          case 194: {
			_this.GangName = input.ReadString();
            break;
          }
          case 200: {
			_this.GangCamp = input.ReadInt32();
            break;
          }
          case 210: {
			_this.JieYiName = input.ReadString();
            break;
          }
          case 218: {
			_this.MateName = input.ReadString();
            break;
          }
        }
      }
    }
	
	
    /// <summary>
    /// No field is required, so any instance counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
  }
  
  #endregion
  
}
