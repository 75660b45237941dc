/*
 * Holds one player's base record as a protocol-buffer message with fifty-two numbered fields, and
 * converts it to and from the wire format. Callers fill it through the properties or Set methods,
 * and each of these raises a has-flag. SerializedSize adds up and caches the encoded length of the
 * flagged fields. WriteTo emits those same fields in field-number order. MergeFrom reads tags
 * until the input yields 0 and routes each value back through the setters, so parsed fields get
 * their flags as well. The two nested messages are sized and written whatever their flags say, and
 * the repeated buff list goes out as one tagged varint per element.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class Msg_PlayerBaseInfo : PacketDistributed {
    /// <summary>
    /// Field 1 is a varint, so its tag is (1 &lt;&lt; 3) | 0 = 8, the value MergeFrom matches for
    /// it.
    /// </summary>
    public const int playerGuidFieldNumber = 1;
    /// <summary>
    /// Starts false and becomes true on the first set. Nothing in this class sets it back to false,
    /// so a field that has been set once stays in the output.
    /// </summary>
    private bool hasPlayerGuid;
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    
    private long playerGuid_ = 0L;
    public long PlayerGuid {
      get { return playerGuid_; }
      // Routing the setter through SetPlayerGuid keeps the value and the flag in step. Writing
      // playerGuid_ directly would leave the field out of SerializedSize and WriteTo.
      set { SetPlayerGuid(value); }
    }
    /// <summary>
    /// Assigning 0 still raises the flag, so an explicit zero is encoded as two bytes (tag 8,
    /// varint 0), while a field that was never set costs nothing.
    /// </summary>
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }

    public const int playerIdFieldNumber = 2;
    private bool hasPlayerId;
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    
    private int playerId_ = 0;
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }

    /// <summary>
    /// Strings use wire type 2, so the tag is (3 &lt;&lt; 3) | 2 = 26. The empty default is sent
    /// only after a setter has been called.
    /// </summary>
    public const int charNameFieldNumber = 3;
    private bool hasCharName;
    public bool HasCharName {
      get { return hasCharName; }
    }
    
    private string charName_ = "";
    public string CharName {
      get { return charName_; }
      set { SetCharName(value); }
    }
    public void SetCharName(string value) {
      hasCharName = true;
      charName_ = value;
    }

    public const int goldFieldNumber = 4;
    private bool hasGold;
    public bool HasGold {
      get { return hasGold; }
    }
    
    private int gold_ = 0;
    public int Gold {
      get { return gold_; }
      set { SetGold(value); }
    }
    public void SetGold(int value) {
      hasGold = true;
      gold_ = value;
    }

    public const int bankMoneyFieldNumber = 5;
    private bool hasBankMoney;
    public bool HasBankMoney {
      get { return hasBankMoney; }
    }
    
    private int bankMoney_ = 0;
    public int BankMoney {
      get { return bankMoney_; }
      set { SetBankMoney(value); }
    }
    public void SetBankMoney(int value) {
      hasBankMoney = true;
      bankMoney_ = value;
    }

    public const int careerIdFieldNumber = 6;
    private bool hasCareerId;
    public bool HasCareerId {
      get { return hasCareerId; }
    }
    
    private int careerId_ = 0;
    public int CareerId {
      get { return careerId_; }
      set { SetCareerId(value); }
    }
    public void SetCareerId(int value) {
      hasCareerId = true;
      careerId_ = value;
    }

    public const int sexIdFieldNumber = 7;
    private bool hasSexId;
    public bool HasSexId {
      get { return hasSexId; }
    }
    
    private int sexId_ = 0;
    public int SexId {
      get { return sexId_; }
      set { SetSexId(value); }
    }
    public void SetSexId(int value) {
      hasSexId = true;
      sexId_ = value;
    }

    public const int levelFieldNumber = 8;
    private bool hasLevel;
    public bool HasLevel {
      get { return hasLevel; }
    }
    
    private int level_ = 0;
    public int Level {
      get { return level_; }
      set { SetLevel(value); }
    }
    public void SetLevel(int value) {
      hasLevel = true;
      level_ = value;
    }

    public const int expFieldNumber = 9;
    private bool hasExp;
    public bool HasExp {
      get { return hasExp; }
    }
    
    private int exp_ = 0;
    public int Exp {
      get { return exp_; }
      set { SetExp(value); }
    }
    public void SetExp(int value) {
      hasExp = true;
      exp_ = value;
    }

    public const int attrInfoFieldNumber = 10;
    private bool hasAttrInfo;
    public bool HasAttrInfo {
      get { return hasAttrInfo; }
    }
    
    /// <summary>
    /// Starts as a fresh instance rather than null, so SerializedSize and WriteTo can call into it
    /// without a null check even when HasAttrInfo is false.
    /// </summary>
    private Msg_HumanBaseInfo attrInfo_ = new Msg_HumanBaseInfo();
    public Msg_HumanBaseInfo AttrInfo {
      get { return attrInfo_; }
      set { SetAttrInfo(value); }
    }
    /// <summary>
    /// Keeps the reference it is given, so later changes to that same instance show through
    /// AttrInfo and affect what gets encoded.
    /// </summary>
    public void SetAttrInfo(Msg_HumanBaseInfo value) {
      hasAttrInfo = true;
      attrInfo_ = value;
    }

    public const int weaponIdFieldNumber = 11;
    private bool hasWeaponId;
    public bool HasWeaponId {
      get { return hasWeaponId; }
    }
    
    private int weaponId_ = 0;
    public int WeaponId {
      get { return weaponId_; }
      set { SetWeaponId(value); }
    }
    public void SetWeaponId(int value) {
      hasWeaponId = true;
      weaponId_ = value;
    }

    public const int weaponStarLevelFieldNumber = 12;
    private bool hasWeaponStarLevel;
    public bool HasWeaponStarLevel {
      get { return hasWeaponStarLevel; }
    }
    
    private int weaponStarLevel_ = 0;
    public int WeaponStarLevel {
      get { return weaponStarLevel_; }
      set { SetWeaponStarLevel(value); }
    }
    public void SetWeaponStarLevel(int value) {
      hasWeaponStarLevel = true;
      weaponStarLevel_ = value;
    }

    public const int clothesIdFieldNumber = 13;
    private bool hasClothesId;
    public bool HasClothesId {
      get { return hasClothesId; }
    }
    
    private int clothesId_ = 0;
    public int ClothesId {
      get { return clothesId_; }
      set { SetClothesId(value); }
    }
    public void SetClothesId(int value) {
      hasClothesId = true;
      clothesId_ = value;
    }

    public const int bagNumFieldNumber = 14;
    private bool hasBagNum;
    public bool HasBagNum {
      get { return hasBagNum; }
    }
    
    private int bagNum_ = 0;
    public int BagNum {
      get { return bagNum_; }
      set { SetBagNum(value); }
    }
    public void SetBagNum(int value) {
      hasBagNum = true;
      bagNum_ = value;
    }

    public const int storeNumFieldNumber = 15;
    private bool hasStoreNum;
    public bool HasStoreNum {
      get { return hasStoreNum; }
    }
    
    private int storeNum_ = 0;
    public int StoreNum {
      get { return storeNum_; }
      set { SetStoreNum(value); }
    }
    public void SetStoreNum(int value) {
      hasStoreNum = true;
      storeNum_ = value;
    }

    /// <summary>
    /// Field numbers from 16 upward need a two-byte tag varint, because (16 &lt;&lt; 3) | 2 = 130
    /// is above 127. Fields 1 to 15 fit in one byte.
    /// </summary>
    public const int skillInfoListFieldNumber = 16;
    private bool hasSkillInfoList;
    public bool HasSkillInfoList {
      get { return hasSkillInfoList; }
    }
    
    /// <summary>
    /// Starts as a non-null default for the same reason as attrInfo_; sizing and writing call into
    /// it unconditionally.
    /// </summary>
    private Msg_PlayerSkillInfo skillInfoList_ = new Msg_PlayerSkillInfo();
    public Msg_PlayerSkillInfo SkillInfoList {
      get { return skillInfoList_; }
      set { SetSkillInfoList(value); }
    }
    public void SetSkillInfoList(Msg_PlayerSkillInfo value) {
      hasSkillInfoList = true;
      skillInfoList_ = value;
    }

    public const int gangIdFieldNumber = 17;
    private bool hasGangId;
    public bool HasGangId {
      get { return hasGangId; }
    }
    
    private long gangId_ = 0L;
    public long GangId {
      get { return gangId_; }
      set { SetGangId(value); }
    }
    public void SetGangId(long value) {
      hasGangId = true;
      gangId_ = value;
    }

    public const int gangNameFieldNumber = 18;
    private bool hasGangName;
    public bool HasGangName {
      get { return hasGangName; }
    }
    
    private string gangName_ = "";
    public string GangName {
      get { return gangName_; }
      set { SetGangName(value); }
    }
    public void SetGangName(string value) {
      hasGangName = true;
      gangName_ = value;
    }

    public const int bindBankMoneyFieldNumber = 19;
    private bool hasBindBankMoney;
    public bool HasBindBankMoney {
      get { return hasBindBankMoney; }
    }
    
    private int bindBankMoney_ = 0;
    public int BindBankMoney {
      get { return bindBankMoney_; }
      set { SetBindBankMoney(value); }
    }
    public void SetBindBankMoney(int value) {
      hasBindBankMoney = true;
      bindBankMoney_ = value;
    }

    public const int moveSpeedFieldNumber = 20;
    private bool hasMoveSpeed;
    public bool HasMoveSpeed {
      get { return hasMoveSpeed; }
    }
    
    private int moveSpeed_ = 0;
    public int MoveSpeed {
      get { return moveSpeed_; }
      set { SetMoveSpeed(value); }
    }
    public void SetMoveSpeed(int value) {
      hasMoveSpeed = true;
      moveSpeed_ = value;
    }

    public const int atkSpeedFieldNumber = 21;
    private bool hasAtkSpeed;
    public bool HasAtkSpeed {
      get { return hasAtkSpeed; }
    }
    
    private int atkSpeed_ = 0;
    public int AtkSpeed {
      get { return atkSpeed_; }
      set { SetAtkSpeed(value); }
    }
    public void SetAtkSpeed(int value) {
      hasAtkSpeed = true;
      atkSpeed_ = value;
    }

    public const int skillpointFieldNumber = 22;
    private bool hasSkillpoint;
    public bool HasSkillpoint {
      get { return hasSkillpoint; }
    }
    
    private int skillpoint_ = 0;
    public int Skillpoint {
      get { return skillpoint_; }
      set { SetSkillpoint(value); }
    }
    public void SetSkillpoint(int value) {
      hasSkillpoint = true;
      skillpoint_ = value;
    }

    public const int storyFieldNumber = 23;
    private bool hasStory;
    public bool HasStory {
      get { return hasStory; }
    }
    
    private int story_ = 0;
    public int Story {
      get { return story_; }
      set { SetStory(value); }
    }
    public void SetStory(int value) {
      hasStory = true;
      story_ = value;
    }

    public const int rageFieldNumber = 24;
    private bool hasRage;
    public bool HasRage {
      get { return hasRage; }
    }
    
    private int rage_ = 0;
    public int Rage {
      get { return rage_; }
      set { SetRage(value); }
    }
    public void SetRage(int value) {
      hasRage = true;
      rage_ = value;
    }

    public const int equipEssenceFieldNumber = 25;
    private bool hasEquipEssence;
    public bool HasEquipEssence {
      get { return hasEquipEssence; }
    }
    
    private int equipEssence_ = 0;
    public int EquipEssence {
      get { return equipEssence_; }
      set { SetEquipEssence(value); }
    }
    public void SetEquipEssence(int value) {
      hasEquipEssence = true;
      equipEssence_ = value;
    }

    public const int xianyuanFieldNumber = 26;
    private bool hasXianyuan;
    public bool HasXianyuan {
      get { return hasXianyuan; }
    }
    
    private int xianyuan_ = 0;
    public int Xianyuan {
      get { return xianyuan_; }
      set { SetXianyuan(value); }
    }
    public void SetXianyuan(int value) {
      hasXianyuan = true;
      xianyuan_ = value;
    }

    public const int pkModeFieldNumber = 27;
    private bool hasPkMode;
    public bool HasPkMode {
      get { return hasPkMode; }
    }
    
    private int pkMode_ = 0;
    public int PkMode {
      get { return pkMode_; }
      set { SetPkMode(value); }
    }
    public void SetPkMode(int value) {
      hasPkMode = true;
      pkMode_ = value;
    }

    public const int fabaoIdFieldNumber = 28;
    private bool hasFabaoId;
    public bool HasFabaoId {
      get { return hasFabaoId; }
    }
    
    private int fabaoId_ = 0;
    public int FabaoId {
      get { return fabaoId_; }
      set { SetFabaoId(value); }
    }
    public void SetFabaoId(int value) {
      hasFabaoId = true;
      fabaoId_ = value;
    }

    public const int wingIdFieldNumber = 29;
    private bool hasWingId;
    public bool HasWingId {
      get { return hasWingId; }
    }
    
    private int wingId_ = 0;
    public int WingId {
      get { return wingId_; }
      set { SetWingId(value); }
    }
    public void SetWingId(int value) {
      hasWingId = true;
      wingId_ = value;
    }

    public const int vipLevelFieldNumber = 30;
    private bool hasVipLevel;
    public bool HasVipLevel {
      get { return hasVipLevel; }
    }
    
    private int vipLevel_ = 0;
    public int VipLevel {
      get { return vipLevel_; }
      set { SetVipLevel(value); }
    }
    public void SetVipLevel(int value) {
      hasVipLevel = true;
      vipLevel_ = value;
    }

    public const int combatPowerFieldNumber = 31;
    private bool hasCombatPower;
    public bool HasCombatPower {
      get { return hasCombatPower; }
    }
    
    private int combatPower_ = 0;
    public int CombatPower {
      get { return combatPower_; }
      set { SetCombatPower(value); }
    }
    public void SetCombatPower(int value) {
      hasCombatPower = true;
      combatPower_ = value;
    }

    /// <summary>
    /// The tag for field 32 is 32 &lt;&lt; 3 = 256, which is still a two-byte varint on the wire.
    /// </summary>
    public const int campIdFieldNumber = 32;
    private bool hasCampId;
    public bool HasCampId {
      get { return hasCampId; }
    }
    
    private int campId_ = 0;
    public int CampId {
      get { return campId_; }
      set { SetCampId(value); }
    }
    public void SetCampId(int value) {
      hasCampId = true;
      campId_ = value;
    }

    public const int killPointFieldNumber = 33;
    private bool hasKillPoint;
    public bool HasKillPoint {
      get { return hasKillPoint; }
    }
    
    private int killPoint_ = 0;
    public int KillPoint {
      get { return killPoint_; }
      set { SetKillPoint(value); }
    }
    public void SetKillPoint(int value) {
      hasKillPoint = true;
      killPoint_ = value;
    }

    public const int fightCampFieldNumber = 34;
    private bool hasFightCamp;
    public bool HasFightCamp {
      get { return hasFightCamp; }
    }
    
    private int fightCamp_ = 0;
    public int FightCamp {
      get { return fightCamp_; }
      set { SetFightCamp(value); }
    }
    public void SetFightCamp(int value) {
      hasFightCamp = true;
      fightCamp_ = value;
    }

    public const int offlineExpFieldNumber = 35;
    private bool hasOfflineExp;
    public bool HasOfflineExp {
      get { return hasOfflineExp; }
    }
    
    private int offlineExp_ = 0;
    public int OfflineExp {
      get { return offlineExp_; }
      set { SetOfflineExp(value); }
    }
    public void SetOfflineExp(int value) {
      hasOfflineExp = true;
      offlineExp_ = value;
    }

    public const int weekCharmFieldNumber = 36;
    private bool hasWeekCharm;
    public bool HasWeekCharm {
      get { return hasWeekCharm; }
    }
    
    private int weekCharm_ = 0;
    public int WeekCharm {
      get { return weekCharm_; }
      set { SetWeekCharm(value); }
    }
    public void SetWeekCharm(int value) {
      hasWeekCharm = true;
      weekCharm_ = value;
    }

    public const int flowerCountFieldNumber = 37;
    private bool hasFlowerCount;
    public bool HasFlowerCount {
      get { return hasFlowerCount; }
    }
    
    private int flowerCount_ = 0;
    public int FlowerCount {
      get { return flowerCount_; }
      set { SetFlowerCount(value); }
    }
    public void SetFlowerCount(int value) {
      hasFlowerCount = true;
      flowerCount_ = value;
    }

    public const int arenaMoneyFieldNumber = 38;
    private bool hasArenaMoney;
    public bool HasArenaMoney {
      get { return hasArenaMoney; }
    }
    
    private int arenaMoney_ = 0;
    public int ArenaMoney {
      get { return arenaMoney_; }
      set { SetArenaMoney(value); }
    }
    public void SetArenaMoney(int value) {
      hasArenaMoney = true;
      arenaMoney_ = value;
    }

    /// <summary>
    /// The string fields 39, 40 and 42 arrive in MergeFrom under tags 314, 322 and 338, which is
    /// (field &lt;&lt; 3) | 2 for each.
    /// </summary>
    public const int jieYiNameFieldNumber = 39;
    private bool hasJieYiName;
    public bool HasJieYiName {
      get { return hasJieYiName; }
    }
    
    private string jieYiName_ = "";
    public string JieYiName {
      get { return jieYiName_; }
      set { SetJieYiName(value); }
    }
    public void SetJieYiName(string value) {
      hasJieYiName = true;
      jieYiName_ = value;
    }

    public const int jieYiSubNameFieldNumber = 40;
    private bool hasJieYiSubName;
    public bool HasJieYiSubName {
      get { return hasJieYiSubName; }
    }
    
    private string jieYiSubName_ = "";
    public string JieYiSubName {
      get { return jieYiSubName_; }
      set { SetJieYiSubName(value); }
    }
    public void SetJieYiSubName(string value) {
      hasJieYiSubName = true;
      jieYiSubName_ = value;
    }

    public const int jieYiTimeFieldNumber = 41;
    private bool hasJieYiTime;
    public bool HasJieYiTime {
      get { return hasJieYiTime; }
    }
    
    /// <summary>
    /// A 64-bit field, sized with ComputeInt64Size, written with WriteInt64 and read under tag 328
    /// = 41 &lt;&lt; 3.
    /// </summary>
    private long jieYiTime_ = 0L;
    public long JieYiTime {
      get { return jieYiTime_; }
      set { SetJieYiTime(value); }
    }
    public void SetJieYiTime(long value) {
      hasJieYiTime = true;
      jieYiTime_ = value;
    }

    public const int mateNameFieldNumber = 42;
    private bool hasMateName;
    public bool HasMateName {
      get { return hasMateName; }
    }
    
    private string mateName_ = "";
    public string MateName {
      get { return mateName_; }
      set { SetMateName(value); }
    }
    public void SetMateName(string value) {
      hasMateName = true;
      mateName_ = value;
    }

    public const int marriageTimeFieldNumber = 43;
    private bool hasMarriageTime;
    public bool HasMarriageTime {
      get { return hasMarriageTime; }
    }
    
    private long marriageTime_ = 0L;
    public long MarriageTime {
      get { return marriageTime_; }
      set { SetMarriageTime(value); }
    }
    public void SetMarriageTime(long value) {
      hasMarriageTime = true;
      marriageTime_ = value;
    }

    /// <summary>
    /// Field 44 is the only repeated field. Its tag is (44 &lt;&lt; 3) | 0 = 352, and each element
    /// is written with its own tag instead of being packed.
    /// </summary>
    public const int buffListFieldNumber = 44;
    /// <summary>
    /// Has no has-flag: an empty list means absent. MergeFrom only appends, so reading into an
    /// instance that already holds buffs keeps the old entries in front of the new ones.
    /// </summary>
    private PopsicleList<int> buffList_ = new PopsicleList<int>();
    public scg::IList<int> buffListList { 
      // Callers get a read-only view, so AddBuffList is the way entries get into the list.
      get { return Lists.AsReadOnly(buffList_); } 
    }
    public int buffListCount { 
      get { return buffList_.Count; } 
    }
    /// <summary>
    /// Indexes straight into the list with no bounds check here. The list's own indexer decides
    /// what happens for an index outside 0 to buffListCount - 1.
    /// </summary>
    public int GetBuffList(int index) {
      return buffList_[index];
    }
    public void AddBuffList(int value) {
      buffList_.Add(value);
    }

    /// <summary>
    /// After the buff list the single-value pattern resumes. Field 45 is read under tag 360.
    /// </summary>
    public const int prestigeFieldNumber = 45;
    private bool hasPrestige;
    public bool HasPrestige {
      get { return hasPrestige; }
    }
    
    private int prestige_ = 0;
    public int Prestige {
      get { return prestige_; }
      set { SetPrestige(value); }
    }
    public void SetPrestige(int value) {
      hasPrestige = true;
      prestige_ = value;
    }

    public const int weddingStateFieldNumber = 46;
    private bool hasWeddingState;
    public bool HasWeddingState {
      get { return hasWeddingState; }
    }
    
    private int weddingState_ = 0;
    public int WeddingState {
      get { return weddingState_; }
      set { SetWeddingState(value); }
    }
    public void SetWeddingState(int value) {
      hasWeddingState = true;
      weddingState_ = value;
    }

    public const int weddingOrderTimeFieldNumber = 47;
    private bool hasWeddingOrderTime;
    public bool HasWeddingOrderTime {
      get { return hasWeddingOrderTime; }
    }
    
    private long weddingOrderTime_ = 0L;
    public long WeddingOrderTime {
      get { return weddingOrderTime_; }
      set { SetWeddingOrderTime(value); }
    }
    public void SetWeddingOrderTime(long value) {
      hasWeddingOrderTime = true;
      weddingOrderTime_ = value;
    }

    public const int betIntegralFieldNumber = 48;
    private bool hasBetIntegral;
    public bool HasBetIntegral {
      get { return hasBetIntegral; }
    }
    
    private int betIntegral_ = 0;
    public int BetIntegral {
      get { return betIntegral_; }
      set { SetBetIntegral(value); }
    }
    public void SetBetIntegral(int value) {
      hasBetIntegral = true;
      betIntegral_ = value;
    }

    public const int mateCareerFieldNumber = 49;
    private bool hasMateCareer;
    public bool HasMateCareer {
      get { return hasMateCareer; }
    }
    
    private int mateCareer_ = 0;
    public int MateCareer {
      get { return mateCareer_; }
      set { SetMateCareer(value); }
    }
    public void SetMateCareer(int value) {
      hasMateCareer = true;
      mateCareer_ = value;
    }

    public const int soulEssenceFieldNumber = 50;
    private bool hasSoulEssence;
    public bool HasSoulEssence {
      get { return hasSoulEssence; }
    }
    
    private int soulEssence_ = 0;
    public int SoulEssence {
      get { return soulEssence_; }
      set { SetSoulEssence(value); }
    }
    public void SetSoulEssence(int value) {
      hasSoulEssence = true;
      soulEssence_ = value;
    }

    public const int cardEssenceFieldNumber = 51;
    private bool hasCardEssence;
    public bool HasCardEssence {
      get { return hasCardEssence; }
    }
    
    private int cardEssence_ = 0;
    public int CardEssence {
      get { return cardEssence_; }
      set { SetCardEssence(value); }
    }
    public void SetCardEssence(int value) {
      hasCardEssence = true;
      cardEssence_ = value;
    }

    /// <summary>
    /// Field 52 is the last one, read under tag 416. Any field added after it needs a constant, a
    /// line in SerializedSize, a line in WriteTo in the same position, and a tag case in MergeFrom.
    /// </summary>
    public const int fashionIdFieldNumber = 52;
    private bool hasFashionId;
    public bool HasFashionId {
      get { return hasFashionId; }
    }
    
    private int fashionId_ = 0;
    public int FashionId {
      get { return fashionId_; }
      set { SetFashionId(value); }
    }
    public void SetFashionId(int value) {
      hasFashionId = true;
      fashionId_ = value;
    }

    /// <summary>
    /// Caches the result of SerializedSize, with -1 meaning not yet computed. None of the setters
    /// reset it, so every later call returns the size worked out on the first call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Adds, for every flagged scalar, the tag size plus the encoded value size. It then adds the
    /// two nested messages and the buff list, in the same field order that WriteTo follows.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // Any cached value is returned at once, without looking at the fields.
      if (size != -1) return size;
      
      size = 0;
      if (HasPlayerGuid) {
        // An Int64 costs one tag byte plus 1 to 10 varint bytes. For example, PlayerGuid = 300
        // costs 1 + 2 = 3 bytes.
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
      }
      if (HasPlayerId) {
        // ComputeInt32Size sign-extends negative values, so PlayerId = -1 takes 1 + 10 = 11 bytes,
        // while 150 takes 1 + 2 = 3.
        size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerId);
      }
      if (HasCharName) {
        // A string costs its tag, a varint length, then its UTF-8 bytes. CharName "abc" gives 1 +
        // 1 + 3 = 5.
        size += pb::CodedOutputStream.ComputeStringSize(3, CharName);
      }
      if (HasGold) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Gold);
      }
      if (HasBankMoney) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, BankMoney);
      }
      if (HasCareerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, CareerId);
      }
      if (HasSexId) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, SexId);
      }
      if (HasLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, Level);
      }
      if (HasExp) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, Exp);
      }
      {
        // Counted whether or not HasAttrInfo is set, because WriteTo always writes this field.
        int msgSize = AttrInfo.SerializedSize();
        // Length-delimited layout is tag, then the varint body length, then the body. A 200-byte
        // body gives 1 + 2 + 200 = 203, since tag 82 fits in one byte and 200 needs two varint
        // bytes.
        size += pb::CodedOutputStream.ComputeTagSize(attrInfoFieldNumber) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      if (HasWeaponId) {
        // From field 10 on, the code passes the named constants instead of literals; both carry
        // the same numbers.
        size += pb::CodedOutputStream.ComputeInt32Size(weaponIdFieldNumber, WeaponId);
      }
      if (HasWeaponStarLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(weaponStarLevelFieldNumber, WeaponStarLevel);
      }
      if (HasClothesId) {
        size += pb::CodedOutputStream.ComputeInt32Size(clothesIdFieldNumber, ClothesId);
      }
      if (HasBagNum) {
        size += pb::CodedOutputStream.ComputeInt32Size(bagNumFieldNumber, BagNum);
      }
      if (HasStoreNum) {
        size += pb::CodedOutputStream.ComputeInt32Size(storeNumFieldNumber, StoreNum);
      }
      {
        // Also counted unconditionally. Its tag 130 takes two bytes, so a 5-byte body adds 2 + 1 +
        // 5 = 8.
        int msgSize = SkillInfoList.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(skillInfoListFieldNumber) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      if (HasGangId) {
        size += pb::CodedOutputStream.ComputeInt64Size(gangIdFieldNumber, GangId);
      }
      if (HasGangName) {
        size += pb::CodedOutputStream.ComputeStringSize(gangNameFieldNumber, GangName);
      }
      if (HasBindBankMoney) {
        size += pb::CodedOutputStream.ComputeInt32Size(bindBankMoneyFieldNumber, BindBankMoney);
      }
      if (HasMoveSpeed) {
        size += pb::CodedOutputStream.ComputeInt32Size(moveSpeedFieldNumber, MoveSpeed);
      }
      if (HasAtkSpeed) {
        size += pb::CodedOutputStream.ComputeInt32Size(atkSpeedFieldNumber, AtkSpeed);
      }
      if (HasSkillpoint) {
        size += pb::CodedOutputStream.ComputeInt32Size(skillpointFieldNumber, Skillpoint);
      }
      if (HasStory) {
        size += pb::CodedOutputStream.ComputeInt32Size(storyFieldNumber, Story);
      }
      if (HasRage) {
        size += pb::CodedOutputStream.ComputeInt32Size(rageFieldNumber, Rage);
      }
      if (HasEquipEssence) {
        size += pb::CodedOutputStream.ComputeInt32Size(equipEssenceFieldNumber, EquipEssence);
      }
      if (HasXianyuan) {
        size += pb::CodedOutputStream.ComputeInt32Size(xianyuanFieldNumber, Xianyuan);
      }
      if (HasPkMode) {
        size += pb::CodedOutputStream.ComputeInt32Size(pkModeFieldNumber, PkMode);
      }
      if (HasFabaoId) {
        size += pb::CodedOutputStream.ComputeInt32Size(fabaoIdFieldNumber, FabaoId);
      }
      if (HasWingId) {
        size += pb::CodedOutputStream.ComputeInt32Size(wingIdFieldNumber, WingId);
      }
      if (HasVipLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(vipLevelFieldNumber, VipLevel);
      }
      if (HasCombatPower) {
        size += pb::CodedOutputStream.ComputeInt32Size(combatPowerFieldNumber, CombatPower);
      }
      if (HasCampId) {
        size += pb::CodedOutputStream.ComputeInt32Size(campIdFieldNumber, CampId);
      }
      if (HasKillPoint) {
        size += pb::CodedOutputStream.ComputeInt32Size(killPointFieldNumber, KillPoint);
      }
      if (HasFightCamp) {
        size += pb::CodedOutputStream.ComputeInt32Size(fightCampFieldNumber, FightCamp);
      }
      if (HasOfflineExp) {
        size += pb::CodedOutputStream.ComputeInt32Size(offlineExpFieldNumber, OfflineExp);
      }
      if (HasWeekCharm) {
        size += pb::CodedOutputStream.ComputeInt32Size(weekCharmFieldNumber, WeekCharm);
      }
      if (HasFlowerCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(flowerCountFieldNumber, FlowerCount);
      }
      if (HasArenaMoney) {
        size += pb::CodedOutputStream.ComputeInt32Size(arenaMoneyFieldNumber, ArenaMoney);
      }
      if (HasJieYiName) {
        size += pb::CodedOutputStream.ComputeStringSize(jieYiNameFieldNumber, JieYiName);
      }
      if (HasJieYiSubName) {
        size += pb::CodedOutputStream.ComputeStringSize(jieYiSubNameFieldNumber, JieYiSubName);
      }
      if (HasJieYiTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(jieYiTimeFieldNumber, JieYiTime);
      }
      if (HasMateName) {
        size += pb::CodedOutputStream.ComputeStringSize(mateNameFieldNumber, MateName);
      }
      if (HasMarriageTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(marriageTimeFieldNumber, MarriageTime);
      }
      {
        // The buff elements are sized without tags first, and the tag bytes are added separately
        // below.
        int dataSize = 0;
        foreach (int element in buffListList) {
          // Each element's varint size: 5 gives 1 byte, 300 gives 2, and any negative value gives
          // 10.
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds two bytes per element for the repeated tag 352. For [5, 300] the total is 3 + 4 = 7
        // bytes. An empty list adds nothing, matching WriteTo skipping it.
        size += 2 * buffList_.Count;
      }
      if (HasPrestige) {
        size += pb::CodedOutputStream.ComputeInt32Size(prestigeFieldNumber, Prestige);
      }
      if (HasWeddingState) {
        size += pb::CodedOutputStream.ComputeInt32Size(weddingStateFieldNumber, WeddingState);
      }
      if (HasWeddingOrderTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(weddingOrderTimeFieldNumber, WeddingOrderTime);
      }
      if (HasBetIntegral) {
        size += pb::CodedOutputStream.ComputeInt32Size(betIntegralFieldNumber, BetIntegral);
      }
      if (HasMateCareer) {
        size += pb::CodedOutputStream.ComputeInt32Size(mateCareerFieldNumber, MateCareer);
      }
      if (HasSoulEssence) {
        size += pb::CodedOutputStream.ComputeInt32Size(soulEssenceFieldNumber, SoulEssence);
      }
      if (HasCardEssence) {
        size += pb::CodedOutputStream.ComputeInt32Size(cardEssenceFieldNumber, CardEssence);
      }
      if (HasFashionId) {
        size += pb::CodedOutputStream.ComputeInt32Size(fashionIdFieldNumber, FashionId);
      }
      // Stored so that WriteTo and any later caller reuse it instead of recounting.
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Emits fields in ascending field-number order under the same conditions SerializedSize used,
    /// so the bytes written match the counted size.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      // The local is not read again. The call fills memoizedSerializedSize and calls
      // SerializedSize on both nested messages before any bytes are written.
      int size = SerializedSize();
      if (HasPlayerGuid) {
        // The literal field numbers 1 to 9 here equal the constants declared with each field.
        output.WriteInt64(1, PlayerGuid);
      }
      if (HasPlayerId) {
        output.WriteInt32(2, PlayerId);
      }
      if (HasCharName) {
        output.WriteString(3, CharName);
      }
      if (HasGold) {
        output.WriteInt32(4, Gold);
      }
      if (HasBankMoney) {
        output.WriteInt32(5, BankMoney);
      }
      if (HasCareerId) {
        output.WriteInt32(6, CareerId);
      }
      if (HasSexId) {
        output.WriteInt32(7, SexId);
      }
      if (HasLevel) {
        output.WriteInt32(8, Level);
      }
      if (HasExp) {
        output.WriteInt32(9, Exp);
      }
      {
        // The nested message goes out as tag 82 with wire type 2, then its byte length, then its
        // own fields. The length must come before the body so a reader knows where the body ends.
        output.WriteTag(attrInfoFieldNumber, pb::WireFormat.WireType.LengthDelimited);
        // This length comes from AttrInfo.SerializedSize and has to equal what AttrInfo.WriteTo
        // emits next.
        output.WriteRawVarint32((uint) AttrInfo.SerializedSize());
        AttrInfo.WriteTo(output);
      }
      if (HasWeaponId) {
        output.WriteInt32(weaponIdFieldNumber, WeaponId);
      }
      if (HasWeaponStarLevel) {
        output.WriteInt32(weaponStarLevelFieldNumber, WeaponStarLevel);
      }
      if (HasClothesId) {
        output.WriteInt32(clothesIdFieldNumber, ClothesId);
      }
      if (HasBagNum) {
        output.WriteInt32(bagNumFieldNumber, BagNum);
      }
      if (HasStoreNum) {
        output.WriteInt32(storeNumFieldNumber, StoreNum);
      }
      {
        // The same three steps for the skill list under tag 130, again regardless of
        // HasSkillInfoList.
        output.WriteTag(skillInfoListFieldNumber, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) SkillInfoList.SerializedSize());
        SkillInfoList.WriteTo(output);
      }
      if (HasGangId) {
        // GangId uses WriteInt64, matching ComputeInt64Size above and ReadInt64 under tag 136.
        output.WriteInt64(gangIdFieldNumber, GangId);
      }
      if (HasGangName) {
        output.WriteString(gangNameFieldNumber, GangName);
      }
      if (HasBindBankMoney) {
        output.WriteInt32(bindBankMoneyFieldNumber, BindBankMoney);
      }
      if (HasMoveSpeed) {
        output.WriteInt32(moveSpeedFieldNumber, MoveSpeed);
      }
      if (HasAtkSpeed) {
        output.WriteInt32(atkSpeedFieldNumber, AtkSpeed);
      }
      if (HasSkillpoint) {
        output.WriteInt32(skillpointFieldNumber, Skillpoint);
      }
      if (HasStory) {
        output.WriteInt32(storyFieldNumber, Story);
      }
      if (HasRage) {
        output.WriteInt32(rageFieldNumber, Rage);
      }
      if (HasEquipEssence) {
        output.WriteInt32(equipEssenceFieldNumber, EquipEssence);
      }
      if (HasXianyuan) {
        output.WriteInt32(xianyuanFieldNumber, Xianyuan);
      }
      if (HasPkMode) {
        output.WriteInt32(pkModeFieldNumber, PkMode);
      }
      if (HasFabaoId) {
        output.WriteInt32(fabaoIdFieldNumber, FabaoId);
      }
      if (HasWingId) {
        output.WriteInt32(wingIdFieldNumber, WingId);
      }
      if (HasVipLevel) {
        output.WriteInt32(vipLevelFieldNumber, VipLevel);
      }
      if (HasCombatPower) {
        output.WriteInt32(combatPowerFieldNumber, CombatPower);
      }
      if (HasCampId) {
        output.WriteInt32(campIdFieldNumber, CampId);
      }
      if (HasKillPoint) {
        output.WriteInt32(killPointFieldNumber, KillPoint);
      }
      if (HasFightCamp) {
        output.WriteInt32(fightCampFieldNumber, FightCamp);
      }
      if (HasOfflineExp) {
        output.WriteInt32(offlineExpFieldNumber, OfflineExp);
      }
      if (HasWeekCharm) {
        output.WriteInt32(weekCharmFieldNumber, WeekCharm);
      }
      if (HasFlowerCount) {
        output.WriteInt32(flowerCountFieldNumber, FlowerCount);
      }
      if (HasArenaMoney) {
        output.WriteInt32(arenaMoneyFieldNumber, ArenaMoney);
      }
      if (HasJieYiName) {
        output.WriteString(jieYiNameFieldNumber, JieYiName);
      }
      if (HasJieYiSubName) {
        output.WriteString(jieYiSubNameFieldNumber, JieYiSubName);
      }
      if (HasJieYiTime) {
        output.WriteInt64(jieYiTimeFieldNumber, JieYiTime);
      }
      if (HasMateName) {
        output.WriteString(mateNameFieldNumber, MateName);
      }
      if (HasMarriageTime) {
        output.WriteInt64(marriageTimeFieldNumber, MarriageTime);
      }
      // Nothing is written for an empty list. Otherwise each element becomes its own tag-352
      // varint, so three buffs produce three tag and value pairs.
      if (buffList_.Count > 0) {
        foreach (int element in buffListList) {
          output.WriteInt32(buffListFieldNumber, element);
        }
      }
      if (HasPrestige) {
        output.WriteInt32(prestigeFieldNumber, Prestige);
      }
      if (HasWeddingState) {
        output.WriteInt32(weddingStateFieldNumber, WeddingState);
      }
      if (HasWeddingOrderTime) {
        output.WriteInt64(weddingOrderTimeFieldNumber, WeddingOrderTime);
      }
      if (HasBetIntegral) {
        output.WriteInt32(betIntegralFieldNumber, BetIntegral);
      }
      if (HasMateCareer) {
        output.WriteInt32(mateCareerFieldNumber, MateCareer);
      }
      if (HasSoulEssence) {
        output.WriteInt32(soulEssenceFieldNumber, SoulEssence);
      }
      if (HasCardEssence) {
        output.WriteInt32(cardEssenceFieldNumber, CardEssence);
      }
      if (HasFashionId) {
        output.WriteInt32(fashionIdFieldNumber, FashionId);
      }
    }
    
    /// <summary>
    /// Reads one tag after another from input and applies each to _base, returning it once ReadTag
    /// yields 0.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // The cast throws InvalidCastException if _base is some other PacketDistributed type. All
      // writes go to _this, not to this.
      Msg_PlayerBaseInfo _this = (Msg_PlayerBaseInfo) _base;
      while (true) {
        // Each tag packs the field number and the wire type as (field << 3) | type. So the case
        // values are eight times the field number, plus 2 for strings and nested messages.
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag returns 0 once the input is exhausted, which is the only exit from the loop.
          case 0: {
            return _this;
          }
          // Tags with no case land here. The break leaves only the switch, and the while loop goes
          // on to read the next tag.
          default: {
            break;
          }
          case 8: {
            // Assigning through the property calls SetPlayerGuid, so parsed fields gain their
            // has-flags and WriteTo writes them again. A repeated tag overwrites the earlier
            // value.
            _this.PlayerGuid = input.ReadInt64();
            break;
          }
          case 16: {
            _this.PlayerId = input.ReadInt32();
            break;
          }
          case 26: {
            // Tag 26 = (3 << 3) | 2 is the length-prefixed string of field 3.
            _this.CharName = input.ReadString();
            break;
          }
          case 32: {
            _this.Gold = input.ReadInt32();
            break;
          }
          case 40: {
            _this.BankMoney = input.ReadInt32();
            break;
          }
          case 48: {
            _this.CareerId = input.ReadInt32();
            break;
          }
          case 56: {
            _this.SexId = input.ReadInt32();
            break;
          }
          case 64: {
            _this.Level = input.ReadInt32();
            break;
          }
          case 72: {
            _this.Exp = input.ReadInt32();
            break;
          }
          case 82: {
            // A new instance is parsed and then assigned, so the existing AttrInfo is replaced
            // rather than merged into. The assignment also sets HasAttrInfo.
            Msg_HumanBaseInfo subMessage = new Msg_HumanBaseInfo();
            input.ReadMessage(subMessage);
            _this.AttrInfo = subMessage;
            break;
          }
          case 88: {
            _this.WeaponId = input.ReadInt32();
            break;
          }
          case 96: {
            _this.WeaponStarLevel = input.ReadInt32();
            break;
          }
          case 104: {
            _this.ClothesId = input.ReadInt32();
            break;
          }
          case 112: {
            _this.BagNum = input.ReadInt32();
            break;
          }
          case 120: {
            _this.StoreNum = input.ReadInt32();
            break;
          }
          case 130: {
            // Tag 130 = (16 << 3) | 2 for field 16, handled the same way as AttrInfo: parsed
            // fresh, then assigned.
            Msg_PlayerSkillInfo subMessage = new Msg_PlayerSkillInfo();
            input.ReadMessage(subMessage);
            _this.SkillInfoList = subMessage;
            break;
          }
          case 136: {
            _this.GangId = input.ReadInt64();
            break;
          }
          case 146: {
            _this.GangName = input.ReadString();
            break;
          }
          case 152: {
            _this.BindBankMoney = input.ReadInt32();
            break;
          }
          case 160: {
            _this.MoveSpeed = input.ReadInt32();
            break;
          }
          case 168: {
            _this.AtkSpeed = input.ReadInt32();
            break;
          }
          case 176: {
            _this.Skillpoint = input.ReadInt32();
            break;
          }
          case 184: {
            _this.Story = input.ReadInt32();
            break;
          }
          case 192: {
            _this.Rage = input.ReadInt32();
            break;
          }
          case 200: {
            _this.EquipEssence = input.ReadInt32();
            break;
          }
          case 208: {
            _this.Xianyuan = input.ReadInt32();
            break;
          }
          case 216: {
            _this.PkMode = input.ReadInt32();
            break;
          }
          case 224: {
            _this.FabaoId = input.ReadInt32();
            break;
          }
          case 232: {
            _this.WingId = input.ReadInt32();
            break;
          }
          case 240: {
            _this.VipLevel = input.ReadInt32();
            break;
          }
          case 248: {
            _this.CombatPower = input.ReadInt32();
            break;
          }
          case 256: {
            // Tag 256 = 32 << 3 is field 32, a two-byte varint on the wire.
            _this.CampId = input.ReadInt32();
            break;
          }
          case 264: {
            _this.KillPoint = input.ReadInt32();
            break;
          }
          case 272: {
            _this.FightCamp = input.ReadInt32();
            break;
          }
          case 280: {
            _this.OfflineExp = input.ReadInt32();
            break;
          }
          case 288: {
            _this.WeekCharm = input.ReadInt32();
            break;
          }
          case 296: {
            _this.FlowerCount = input.ReadInt32();
            break;
          }
          case 304: {
            _this.ArenaMoney = input.ReadInt32();
            break;
          }
          case 314: {
            _this.JieYiName = input.ReadString();
            break;
          }
          case 322: {
            _this.JieYiSubName = input.ReadString();
            break;
          }
          case 328: {
            _this.JieYiTime = input.ReadInt64();
            break;
          }
          case 338: {
            _this.MateName = input.ReadString();
            break;
          }
          case 344: {
            _this.MarriageTime = input.ReadInt64();
            break;
          }
          case 352: {
            // Each tag-352 occurrence appends one element, mirroring the one-tag-per-element form
            // that WriteTo emits.
            _this.AddBuffList(input.ReadInt32());
            break;
          }
          case 360: {
            _this.Prestige = input.ReadInt32();
            break;
          }
          case 368: {
            _this.WeddingState = input.ReadInt32();
            break;
          }
          case 376: {
            _this.WeddingOrderTime = input.ReadInt64();
            break;
          }
          case 384: {
            _this.BetIntegral = input.ReadInt32();
            break;
          }
          case 392: {
            _this.MateCareer = input.ReadInt32();
            break;
          }
          case 400: {
            _this.SoulEssence = input.ReadInt32();
            break;
          }
          case 408: {
            _this.CardEssence = input.ReadInt32();
            break;
          }
          case 416: {
            // Tag 416 = 52 << 3 is the highest field number handled here.
            _this.FashionId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Checks only the nested messages, and only when their has-flags are set, so a freshly
    /// constructed instance returns true.
    /// </summary>
    public override bool IsInitialized() {
      if (HasAttrInfo) {
        if (!AttrInfo.IsInitialized()) return false;
      }
      if (HasSkillInfoList) {
        if (!SkillInfoList.IsInitialized()) return false;
      }
      // No scalar field is checked, so unset scalars never make this return false.
      return true;
    }
  }
  #endregion
}
