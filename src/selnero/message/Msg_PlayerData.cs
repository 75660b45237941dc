/*
 * Holds a record of 79 numbered fields and converts it to and from the protocol-buffer wire format
 * through the PacketDistributed overrides. The fields are int, long and string scalars plus
 * repeated int lists. Each scalar keeps a private value and a has-flag that its Set method raises.
 * Each list collects entries through its Add method. WriteTo first calls SerializedSize, which
 * adds up the encoded length of every present field and stores it in memoizedSerializedSize, then
 * writes the present fields in ascending field order. MergeFrom reads tags until it gets a zero
 * tag and sends each known one through the same setters and Add methods, so decoded values are
 * marked present just like values set by hand.
 */
namespace selnero.message {
    using pb = global::Google.ProtocolBuffers;
    using pbc = global::Google.ProtocolBuffers.Collections;
    using pbd = global::Google.ProtocolBuffers.Descriptors;
    using scg = global::System.Collections.Generic;
    /// <summary>
    /// Marks the type for .NET runtime serialization, which works on the object's fields. That is
    /// separate from the protocol-buffer bytes that WriteTo produces and MergeFrom reads.
    /// </summary>
    [global::System.Serializable]
    public class Msg_PlayerData : PacketDistributed {
        /// <summary>
        /// Wire field numbers run from 1 to 80, with 38 unused. Changing a number breaks
        /// compatibility with peers that encode with the old number.
        /// </summary>
        public const int playerIdFieldNumber = 1;
        /// <summary>
        /// Stays false until a value is assigned. It decides whether the field is serialized,
        /// rather than the value being compared to its default.
        /// </summary>
        private bool hasPlayerId;
        /// <summary>
        /// Read-only from outside. The only way to make it true is SetPlayerId, called directly,
        /// through the PlayerId setter, or from MergeFrom. No member of the class sets it back to
        /// false.
        /// </summary>
        public bool HasPlayerId {
            get {
                return hasPlayerId;
            }
        }
        /// <summary>
        /// Returned while HasPlayerId is false, so a reader cannot tell "unset" from "0" without
        /// checking the flag.
        /// </summary>
        private int playerId_ = 0;
        /// <summary>
        /// Assigning through this property calls SetPlayerId instead of writing the field. That is
        /// why MergeFrom can use plain property assignment and still mark the field present for
        /// SerializedSize and WriteTo.
        /// </summary>
        public int PlayerId {
            get {
                return playerId_;
            }
            set {
                SetPlayerId(value);
            }
        }
        /// <summary>
        /// Sets the has-flag even when the value equals the default, so the field is then always
        /// written.
        /// </summary>
        public void SetPlayerId(int value) {
            hasPlayerId = true;
            playerId_ = value;
        }
        /// <summary>
        /// Field 2 is a signed 64-bit varint, read back under tag 2*8+0 = 16. A value of 4294967296
        /// (2^32) needs 33 bits, so 5 varint bytes of seven bits each, and the field costs 1 + 5 =
        /// 6 bytes.
        /// </summary>
        public const int accountIdFieldNumber = 2;
        /// <summary>
        /// Like every has-flag in this class, it is raised by its setter and nothing here lowers
        /// it. Once AccountId has been set, HasAccountId stays true for the life of the object.
        /// </summary>
        private bool hasAccountId;
        public bool HasAccountId {
            get {
                return hasAccountId;
            }
        }
        /// <summary>
        /// While HasAccountId is false, SerializedSize and WriteTo skip field 2. Decoding the
        /// result with MergeFrom into a new instance therefore leaves this at 0L and the flag
        /// false.
        /// </summary>
        private long accountId_ = 0L;
        public long AccountId {
            get {
                return accountId_;
            }
            set {
                SetAccountId(value);
            }
        }
        /// <summary>
        /// Accepts any long. A negative value takes the full 10 varint bytes in both
        /// ComputeInt64Size and WriteInt64, so AccountId = -1 costs 1 + 10 = 11 bytes.
        /// </summary>
        public void SetAccountId(long value) {
            hasAccountId = true;
            accountId_ = value;
        }
        /// <summary>
        /// Field 3 is another int64, read back under tag 24. It is independent of AccountId and
        /// PlayerId: each has its own flag, and any mix of the three may be present.
        /// </summary>
        public const int guidFieldNumber = 3;
        private bool hasGuid;
        public bool HasGuid {
            get {
                return hasGuid;
            }
        }
        private long guid_ = 0L;
        public long Guid {
            get {
                return guid_;
            }
            set {
                SetGuid(value);
            }
        }
        public void SetGuid(long value) {
            hasGuid = true;
            guid_ = value;
        }
        /// <summary>
        /// Field 4 uses tag 32. Like the other int fields it is an int32 varint, so values 0 to 127
        /// take one value byte and 128 to 16383 take two.
        /// </summary>
        public const int roleIndexFieldNumber = 4;
        private bool hasRoleIndex;
        public bool HasRoleIndex {
            get {
                return hasRoleIndex;
            }
        }
        private int roleIndex_ = 0;
        public int RoleIndex {
            get {
                return roleIndex_;
            }
            set {
                SetRoleIndex(value);
            }
        }
        public void SetRoleIndex(int value) {
            hasRoleIndex = true;
            roleIndex_ = value;
        }
        /// <summary>
        /// Field 5 is length-delimited. WriteTo emits tag 42, a length prefix and the text, and
        /// MergeFrom expects that same tag and reads the prefix and text back.
        /// </summary>
        public const int roleNameFieldNumber = 5;
        private bool hasRoleName;
        public bool HasRoleName {
            get {
                return hasRoleName;
            }
        }
        /// <summary>
        /// Holds an empty string until set. A string field is serialized only once HasRoleName is
        /// true.
        /// </summary>
        private string roleName_ = "";
        /// <summary>
        /// The getter returns whatever reference SetRoleName last stored, or the empty string if it
        /// was never called.
        /// </summary>
        public string RoleName {
            get {
                return roleName_;
            }
            set {
                SetRoleName(value);
            }
        }
        /// <summary>
        /// Stores the reference as given and marks the field present. No check is made on the
        /// value.
        /// </summary>
        public void SetRoleName(string value) {
            hasRoleName = true;
            roleName_ = value;
        }
        /// <summary>
        /// Field 6 is a string with tag 6*8+2 = 50. Its size follows the UTF-8 byte count, not the
        /// character count. A text of 3 characters that take 3 bytes each costs 1 + 1 + 9 = 11
        /// bytes.
        /// </summary>
        public const int accountnameFieldNumber = 6;
        private bool hasAccountname;
        public bool HasAccountname {
            get {
                return hasAccountname;
            }
        }
        private string accountname_ = "";
        public string Accountname {
            get {
                return accountname_;
            }
            set {
                SetAccountname(value);
            }
        }
        public void SetAccountname(string value) {
            hasAccountname = true;
            accountname_ = value;
        }
        /// <summary>
        /// Field 7 uses tag 56. Fields 7 through 13 are plain int32 values encoded the same way. On
        /// the wire, only their tags (56, 64, 72, 80, 88, 96, 104) tell them apart.
        /// </summary>
        public const int moneyFieldNumber = 7;
        private bool hasMoney;
        public bool HasMoney {
            get {
                return hasMoney;
            }
        }
        private int money_ = 0;
        public int Money {
            get {
                return money_;
            }
            set {
                SetMoney(value);
            }
        }
        /// <summary>
        /// Money = 127 costs 1 + 1 = 2 bytes, and Money = 128 costs 1 + 2 = 3 bytes, because each
        /// varint byte carries seven bits of the value.
        /// </summary>
        public void SetMoney(int value) {
            hasMoney = true;
            money_ = value;
        }
        public const int skillPointFieldNumber = 8;
        private bool hasSkillPoint;
        public bool HasSkillPoint {
            get {
                return hasSkillPoint;
            }
        }
        private int skillPoint_ = 0;
        public int SkillPoint {
            get {
                return skillPoint_;
            }
            set {
                SetSkillPoint(value);
            }
        }
        public void SetSkillPoint(int value) {
            hasSkillPoint = true;
            skillPoint_ = value;
        }
        public const int bankMoneyFieldNumber = 9;
        private bool hasBankMoney;
        public bool HasBankMoney {
            get {
                return hasBankMoney;
            }
        }
        private int bankMoney_ = 0;
        public int BankMoney {
            get {
                return bankMoney_;
            }
            set {
                SetBankMoney(value);
            }
        }
        public void SetBankMoney(int value) {
            hasBankMoney = true;
            bankMoney_ = value;
        }
        /// <summary>
        /// Field 10 is read back under tag 80. That case value has nothing to do with field 80,
        /// AppId, which uses tag 642.
        /// </summary>
        public const int bindBankMoneyFieldNumber = 10;
        private bool hasBindBankMoney;
        public bool HasBindBankMoney {
            get {
                return hasBindBankMoney;
            }
        }
        private int bindBankMoney_ = 0;
        public int BindBankMoney {
            get {
                return bindBankMoney_;
            }
            set {
                SetBindBankMoney(value);
            }
        }
        public void SetBindBankMoney(int value) {
            hasBindBankMoney = true;
            bindBankMoney_ = value;
        }
        public const int equipEssenceFieldNumber = 11;
        private bool hasEquipEssence;
        public bool HasEquipEssence {
            get {
                return hasEquipEssence;
            }
        }
        private int equipEssence_ = 0;
        public int EquipEssence {
            get {
                return equipEssence_;
            }
            set {
                SetEquipEssence(value);
            }
        }
        public void SetEquipEssence(int value) {
            hasEquipEssence = true;
            equipEssence_ = value;
        }
        /// <summary>
        /// Field 12 uses tag 96 and is held as an int, like its neighbours 11 and 13.
        /// </summary>
        public const int xianyuanFieldNumber = 12;
        private bool hasXianyuan;
        public bool HasXianyuan {
            get {
                return hasXianyuan;
            }
        }
        private int xianyuan_ = 0;
        public int Xianyuan {
            get {
                return xianyuan_;
            }
            set {
                SetXianyuan(value);
            }
        }
        public void SetXianyuan(int value) {
            hasXianyuan = true;
            xianyuan_ = value;
        }
        public const int gmIngotFieldNumber = 13;
        private bool hasGmIngot;
        public bool HasGmIngot {
            get {
                return hasGmIngot;
            }
        }
        private int gmIngot_ = 0;
        public int GmIngot {
            get {
                return gmIngot_;
            }
            set {
                SetGmIngot(value);
            }
        }
        public void SetGmIngot(int value) {
            hasGmIngot = true;
            gmIngot_ = value;
        }
        /// <summary>
        /// Field 14 is an int64 with tag 112. Fields 14, 39, 40, 44 to 46, 52, 58, 61 and 64 are
        /// all longs, so values wider than 32 bits survive a round trip through WriteTo and
        /// MergeFrom.
        /// </summary>
        public const int createTimeFieldNumber = 14;
        private bool hasCreateTime;
        public bool HasCreateTime {
            get {
                return hasCreateTime;
            }
        }
        private long createTime_ = 0L;
        public long CreateTime {
            get {
                return createTime_;
            }
            set {
                SetCreateTime(value);
            }
        }
        public void SetCreateTime(long value) {
            hasCreateTime = true;
            createTime_ = value;
        }
        /// <summary>
        /// Field 15 is the last one whose tag, 15*8 = 120, still fits in a single varint byte.
        /// Every field number after it needs two bytes of tag.
        /// </summary>
        public const int careerIdFieldNumber = 15;
        private bool hasCareerId;
        public bool HasCareerId {
            get {
                return hasCareerId;
            }
        }
        private int careerId_ = 0;
        public int CareerId {
            get {
                return careerId_;
            }
            set {
                SetCareerId(value);
            }
        }
        public void SetCareerId(int value) {
            hasCareerId = true;
            careerId_ = value;
        }
        /// <summary>
        /// Tag 128 is written as the two varint bytes 0x80 0x01. ReadTag reassembles them, so case
        /// 128 in MergeFrom still matches.
        /// </summary>
        public const int roleLevelFieldNumber = 16;
        private bool hasRoleLevel;
        public bool HasRoleLevel {
            get {
                return hasRoleLevel;
            }
        }
        private int roleLevel_ = 0;
        public int RoleLevel {
            get {
                return roleLevel_;
            }
            set {
                SetRoleLevel(value);
            }
        }
        public void SetRoleLevel(int value) {
            hasRoleLevel = true;
            roleLevel_ = value;
        }
        /// <summary>
        /// Field 17 is read back under tag 136 and stored as an int.
        /// </summary>
        public const int playerexpFieldNumber = 17;
        private bool hasPlayerexp;
        public bool HasPlayerexp {
            get {
                return hasPlayerexp;
            }
        }
        private int playerexp_ = 0;
        public int Playerexp {
            get {
                return playerexp_;
            }
            set {
                SetPlayerexp(value);
            }
        }
        public void SetPlayerexp(int value) {
            hasPlayerexp = true;
            playerexp_ = value;
        }
        /// <summary>
        /// Fields 18, 19 and 20 each have their own has-flag, so a message can carry any subset of
        /// PosX, PosY and PosZ. WriteTo emits only the ones that are set, and a receiver must check
        /// each flag to tell a missing coordinate from 0.
        /// </summary>
        public const int posXFieldNumber = 18;
        private bool hasPosX;
        public bool HasPosX {
            get {
                return hasPosX;
            }
        }
        private int posX_ = 0;
        public int PosX {
            get {
                return posX_;
            }
            set {
                SetPosX(value);
            }
        }
        public void SetPosX(int value) {
            hasPosX = true;
            posX_ = value;
        }
        public const int posYFieldNumber = 19;
        private bool hasPosY;
        public bool HasPosY {
            get {
                return hasPosY;
            }
        }
        private int posY_ = 0;
        public int PosY {
            get {
                return posY_;
            }
            set {
                SetPosY(value);
            }
        }
        public void SetPosY(int value) {
            hasPosY = true;
            posY_ = value;
        }
        public const int posZFieldNumber = 20;
        private bool hasPosZ;
        public bool HasPosZ {
            get {
                return hasPosZ;
            }
        }
        private int posZ_ = 0;
        public int PosZ {
            get {
                return posZ_;
            }
            set {
                SetPosZ(value);
            }
        }
        public void SetPosZ(int value) {
            hasPosZ = true;
            posZ_ = value;
        }
        /// <summary>
        /// Field 21 is read back under tag 168.
        /// </summary>
        public const int directionFieldNumber = 21;
        private bool hasDirection;
        public bool HasDirection {
            get {
                return hasDirection;
            }
        }
        private int direction_ = 0;
        public int Direction {
            get {
                return direction_;
            }
            set {
                SetDirection(value);
            }
        }
        public void SetDirection(int value) {
            hasDirection = true;
            direction_ = value;
        }
        /// <summary>
        /// Field 22 uses tag 176. It is stored apart from BackSceneID (field 31), and setting one
        /// leaves the other unchanged.
        /// </summary>
        public const int sceneIdFieldNumber = 22;
        private bool hasSceneId;
        public bool HasSceneId {
            get {
                return hasSceneId;
            }
        }
        private int sceneId_ = 0;
        public int SceneId {
            get {
                return sceneId_;
            }
            set {
                SetSceneId(value);
            }
        }
        public void SetSceneId(int value) {
            hasSceneId = true;
            sceneId_ = value;
        }
        /// <summary>
        /// Fields 23 and 24 are read back under tags 184 and 192. Each is an independent int with
        /// its own flag.
        /// </summary>
        public const int hpFieldNumber = 23;
        private bool hasHp;
        public bool HasHp {
            get {
                return hasHp;
            }
        }
        private int hp_ = 0;
        public int Hp {
            get {
                return hp_;
            }
            set {
                SetHp(value);
            }
        }
        public void SetHp(int value) {
            hasHp = true;
            hp_ = value;
        }
        public const int mpFieldNumber = 24;
        private bool hasMp;
        public bool HasMp {
            get {
                return hasMp;
            }
        }
        private int mp_ = 0;
        public int Mp {
            get {
                return mp_;
            }
            set {
                SetMp(value);
            }
        }
        public void SetMp(int value) {
            hasMp = true;
            mp_ = value;
        }
        /// <summary>
        /// Fields 25 and 26 are read back under tags 200 and 208.
        /// </summary>
        public const int bagNumFieldNumber = 25;
        private bool hasBagNum;
        public bool HasBagNum {
            get {
                return hasBagNum;
            }
        }
        private int bagNum_ = 0;
        public int BagNum {
            get {
                return bagNum_;
            }
            set {
                SetBagNum(value);
            }
        }
        public void SetBagNum(int value) {
            hasBagNum = true;
            bagNum_ = value;
        }
        public const int storeNumFieldNumber = 26;
        private bool hasStoreNum;
        public bool HasStoreNum {
            get {
                return hasStoreNum;
            }
        }
        private int storeNum_ = 0;
        public int StoreNum {
            get {
                return storeNum_;
            }
            set {
                SetStoreNum(value);
            }
        }
        public void SetStoreNum(int value) {
            hasStoreNum = true;
            storeNum_ = value;
        }
        /// <summary>
        /// Field 27 uses tag 216. WeaStarLevel (field 28, tag 224) is stored and flagged
        /// separately, so setting one says nothing about whether the other is present.
        /// </summary>
        public const int weaIdFieldNumber = 27;
        private bool hasWeaId;
        public bool HasWeaId {
            get {
                return hasWeaId;
            }
        }
        private int weaId_ = 0;
        public int WeaId {
            get {
                return weaId_;
            }
            set {
                SetWeaId(value);
            }
        }
        public void SetWeaId(int value) {
            hasWeaId = true;
            weaId_ = value;
        }
        public const int weaStarLevelFieldNumber = 28;
        private bool hasWeaStarLevel;
        public bool HasWeaStarLevel {
            get {
                return hasWeaStarLevel;
            }
        }
        private int weaStarLevel_ = 0;
        public int WeaStarLevel {
            get {
                return weaStarLevel_;
            }
            set {
                SetWeaStarLevel(value);
            }
        }
        public void SetWeaStarLevel(int value) {
            hasWeaStarLevel = true;
            weaStarLevel_ = value;
        }
        public const int cloIdFieldNumber = 29;
        private bool hasCloId;
        public bool HasCloId {
            get {
                return hasCloId;
            }
        }
        private int cloId_ = 0;
        public int CloId {
            get {
                return cloId_;
            }
            set {
                SetCloId(value);
            }
        }
        public void SetCloId(int value) {
            hasCloId = true;
            cloId_ = value;
        }
        /// <summary>
        /// Field 30 is read back under tag 240.
        /// </summary>
        public const int statusFieldNumber = 30;
        private bool hasStatus;
        public bool HasStatus {
            get {
                return hasStatus;
            }
        }
        private int status_ = 0;
        public int Status {
            get {
                return status_;
            }
            set {
                SetStatus(value);
            }
        }
        public void SetStatus(int value) {
            hasStatus = true;
            status_ = value;
        }
        /// <summary>
        /// Fields 31 to 34 (tags 248, 256, 264, 272) match SceneId and PosX, PosY, PosZ in shape
        /// but have separate storage. Nothing in this class copies values between the two groups.
        /// </summary>
        public const int backSceneIDFieldNumber = 31;
        private bool hasBackSceneID;
        public bool HasBackSceneID {
            get {
                return hasBackSceneID;
            }
        }
        private int backSceneID_ = 0;
        public int BackSceneID {
            get {
                return backSceneID_;
            }
            set {
                SetBackSceneID(value);
            }
        }
        public void SetBackSceneID(int value) {
            hasBackSceneID = true;
            backSceneID_ = value;
        }
        public const int backposXFieldNumber = 32;
        private bool hasBackposX;
        public bool HasBackposX {
            get {
                return hasBackposX;
            }
        }
        private int backposX_ = 0;
        public int BackposX {
            get {
                return backposX_;
            }
            set {
                SetBackposX(value);
            }
        }
        public void SetBackposX(int value) {
            hasBackposX = true;
            backposX_ = value;
        }
        public const int backposYFieldNumber = 33;
        private bool hasBackposY;
        public bool HasBackposY {
            get {
                return hasBackposY;
            }
        }
        private int backposY_ = 0;
        public int BackposY {
            get {
                return backposY_;
            }
            set {
                SetBackposY(value);
            }
        }
        public void SetBackposY(int value) {
            hasBackposY = true;
            backposY_ = value;
        }
        public const int backposZFieldNumber = 34;
        private bool hasBackposZ;
        public bool HasBackposZ {
            get {
                return hasBackposZ;
            }
        }
        private int backposZ_ = 0;
        public int BackposZ {
            get {
                return backposZ_;
            }
            set {
                SetBackposZ(value);
            }
        }
        public void SetBackposZ(int value) {
            hasBackposZ = true;
            backposZ_ = value;
        }
        /// <summary>
        /// Each element is written under its own tag, 35*8+0 = 280. WriteTo never packs the
        /// elements into one length-delimited block, and MergeFrom's case 280 reads one element
        /// each time the tag appears.
        /// </summary>
        public const int missionDataFieldNumber = 35;
        /// <summary>
        /// Repeated int field 35. It starts empty and is filled with AddMissionData or by
        /// MergeFrom, one element per tag read.
        /// </summary>
        private pbc::PopsicleList<int> missionData_ = new pbc::PopsicleList<int>();
        /// <summary>
        /// Returns a read-only view over the internal list. Callers cannot modify it and must use
        /// AddMissionData to add entries.
        /// </summary>
        public scg::IList<int> missionDataList {
            // SerializedSize and WriteTo both walk the elements through this property, so they see
            // them in the order they were added.
            get {
                return pbc::Lists.AsReadOnly(missionData_);
            }
        }
        /// <summary>
        /// Read directly from the backing list. WriteTo tests the same count to skip field 35
        /// entirely when it is 0, and SerializedSize multiplies it by the two-byte tag cost.
        /// </summary>
        public int missionDataCount {
            get {
                return missionData_.Count;
            }
        }
        /// <summary>
        /// Throws ArgumentOutOfRangeException when index is negative or not less than
        /// missionDataCount.
        /// </summary>
        public int GetMissionData(int index) {
            return missionData_[index];
        }
        /// <summary>
        /// Appends to the end. Duplicates are kept, and no method here removes entries.
        /// </summary>
        public void AddMissionData(int value) {
            missionData_.Add(value);
        }
        /// <summary>
        /// Field 36 uses tag 288 and is encoded like missionData: one two-byte tag plus one varint
        /// for each element.
        /// </summary>
        public const int skillDataFieldNumber = 36;
        /// <summary>
        /// Backing store for skillDataList. It is filled only by AddSkillData, which MergeFrom
        /// calls once for each tag 288 it reads.
        /// </summary>
        private pbc::PopsicleList<int> skillData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> skillDataList {
            get {
                return pbc::Lists.AsReadOnly(skillData_);
            }
        }
        public int skillDataCount {
            get {
                return skillData_.Count;
            }
        }
        /// <summary>
        /// Index must lie between 0 and skillDataCount - 1. Entries keep the order in which
        /// AddSkillData received them.
        /// </summary>
        public int GetSkillData(int index) {
            return skillData_[index];
        }
        public void AddSkillData(int value) {
            skillData_.Add(value);
        }
        /// <summary>
        /// Field 37 is an int64 with tag 296. It is the last field before the unused number 38.
        /// </summary>
        public const int gangIdFieldNumber = 37;
        private bool hasGangId;
        public bool HasGangId {
            get {
                return hasGangId;
            }
        }
        private long gangId_ = 0L;
        public long GangId {
            get {
                return gangId_;
            }
            set {
                SetGangId(value);
            }
        }
        public void SetGangId(long value) {
            hasGangId = true;
            gangId_ = value;
        }
        /// <summary>
        /// Field number 39. Number 38 is skipped in this message.
        /// </summary>
        public const int logintimeFieldNumber = 39;
        private bool hasLogintime;
        public bool HasLogintime {
            get {
                return hasLogintime;
            }
        }
        /// <summary>
        /// Default 0L is returned while HasLogintime is false, and in that state nothing is written
        /// for field 39.
        /// </summary>
        private long logintime_ = 0L;
        public long Logintime {
            get {
                return logintime_;
            }
            set {
                SetLogintime(value);
            }
        }
        public void SetLogintime(long value) {
            hasLogintime = true;
            logintime_ = value;
        }
        /// <summary>
        /// Field 40 is an int64 under tag 320. Logintime and LogoutTime are stored independently,
        /// and nothing here checks how their values relate.
        /// </summary>
        public const int logoutTimeFieldNumber = 40;
        private bool hasLogoutTime;
        public bool HasLogoutTime {
            get {
                return hasLogoutTime;
            }
        }
        private long logoutTime_ = 0L;
        public long LogoutTime {
            get {
                return logoutTime_;
            }
            set {
                SetLogoutTime(value);
            }
        }
        public void SetLogoutTime(long value) {
            hasLogoutTime = true;
            logoutTime_ = value;
        }
        /// <summary>
        /// Field 41 is read back under tag 328.
        /// </summary>
        public const int campIdFieldNumber = 41;
        private bool hasCampId;
        public bool HasCampId {
            get {
                return hasCampId;
            }
        }
        private int campId_ = 0;
        public int CampId {
            get {
                return campId_;
            }
            set {
                SetCampId(value);
            }
        }
        public void SetCampId(int value) {
            hasCampId = true;
            campId_ = value;
        }
        /// <summary>
        /// Field 42 is read back under tag 336.
        /// </summary>
        public const int killPointFieldNumber = 42;
        private bool hasKillPoint;
        public bool HasKillPoint {
            get {
                return hasKillPoint;
            }
        }
        private int killPoint_ = 0;
        public int KillPoint {
            get {
                return killPoint_;
            }
            set {
                SetKillPoint(value);
            }
        }
        public void SetKillPoint(int value) {
            hasKillPoint = true;
            killPoint_ = value;
        }
        /// <summary>
        /// Field 43 is an int32 with tag 344, unlike the long fields 44 to 46 next to it, so it
        /// cannot hold a value above 2147483647.
        /// </summary>
        public const int killPointTimeFieldNumber = 43;
        private bool hasKillPointTime;
        public bool HasKillPointTime {
            get {
                return hasKillPointTime;
            }
        }
        private int killPointTime_ = 0;
        public int KillPointTime {
            get {
                return killPointTime_;
            }
            set {
                SetKillPointTime(value);
            }
        }
        public void SetKillPointTime(int value) {
            hasKillPointTime = true;
            killPointTime_ = value;
        }
        /// <summary>
        /// Fields 44, 45 and 46 are longs read back under tags 352, 360 and 368.
        /// </summary>
        public const int changeSceneTimeFieldNumber = 44;
        private bool hasChangeSceneTime;
        public bool HasChangeSceneTime {
            get {
                return hasChangeSceneTime;
            }
        }
        private long changeSceneTime_ = 0L;
        public long ChangeSceneTime {
            get {
                return changeSceneTime_;
            }
            set {
                SetChangeSceneTime(value);
            }
        }
        public void SetChangeSceneTime(long value) {
            hasChangeSceneTime = true;
            changeSceneTime_ = value;
        }
        public const int chatTimeFieldNumber = 45;
        private bool hasChatTime;
        public bool HasChatTime {
            get {
                return hasChatTime;
            }
        }
        private long chatTime_ = 0L;
        public long ChatTime {
            get {
                return chatTime_;
            }
            set {
                SetChatTime(value);
            }
        }
        public void SetChatTime(long value) {
            hasChatTime = true;
            chatTime_ = value;
        }
        public const int deleteRoleTimeFieldNumber = 46;
        private bool hasDeleteRoleTime;
        public bool HasDeleteRoleTime {
            get {
                return hasDeleteRoleTime;
            }
        }
        private long deleteRoleTime_ = 0L;
        public long DeleteRoleTime {
            get {
                return deleteRoleTime_;
            }
            set {
                SetDeleteRoleTime(value);
            }
        }
        public void SetDeleteRoleTime(long value) {
            hasDeleteRoleTime = true;
            deleteRoleTime_ = value;
        }
        /// <summary>
        /// Field 47 is read back under tag 376.
        /// </summary>
        public const int fabaoIdFieldNumber = 47;
        private bool hasFabaoId;
        public bool HasFabaoId {
            get {
                return hasFabaoId;
            }
        }
        private int fabaoId_ = 0;
        public int FabaoId {
            get {
                return fabaoId_;
            }
            set {
                SetFabaoId(value);
            }
        }
        public void SetFabaoId(int value) {
            hasFabaoId = true;
            fabaoId_ = value;
        }
        /// <summary>
        /// Field 48 uses tag 384. It is a single int stored apart from the wingData list at field
        /// 69, and setting one does not touch the other.
        /// </summary>
        public const int wingIdFieldNumber = 48;
        private bool hasWingId;
        public bool HasWingId {
            get {
                return hasWingId;
            }
        }
        private int wingId_ = 0;
        public int WingId {
            get {
                return wingId_;
            }
            set {
                SetWingId(value);
            }
        }
        public void SetWingId(int value) {
            hasWingId = true;
            wingId_ = value;
        }
        /// <summary>
        /// Each element is written under tag 49*8 = 392, which takes two bytes. A list {5, 200}
        /// therefore costs (2 + 1) + (2 + 2) = 7 bytes.
        /// </summary>
        public const int titleDataFieldNumber = 49;
        /// <summary>
        /// Repeated int field 49. Like the other lists, it is appended by MergeFrom and never
        /// cleared by this class.
        /// </summary>
        private pbc::PopsicleList<int> titleData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> titleDataList {
            get {
                return pbc::Lists.AsReadOnly(titleData_);
            }
        }
        public int titleDataCount {
            get {
                return titleData_.Count;
            }
        }
        public int GetTitleData(int index) {
            return titleData_[index];
        }
        public void AddTitleData(int value) {
            titleData_.Add(value);
        }
        /// <summary>
        /// Field 50 uses tag 400. It is a single int separate from the titleData list, so both may
        /// be present with unrelated values.
        /// </summary>
        public const int titleIdFieldNumber = 50;
        private bool hasTitleId;
        public bool HasTitleId {
            get {
                return hasTitleId;
            }
        }
        private int titleId_ = 0;
        public int TitleId {
            get {
                return titleId_;
            }
            set {
                SetTitleId(value);
            }
        }
        public void SetTitleId(int value) {
            hasTitleId = true;
            titleId_ = value;
        }
        /// <summary>
        /// Field 51 is a string. It is stored exactly as given, and SerializedSize and WriteTo read
        /// it only when HasLastIp is true.
        /// </summary>
        public const int lastIpFieldNumber = 51;
        private bool hasLastIp;
        public bool HasLastIp {
            get {
                return hasLastIp;
            }
        }
        private string lastIp_ = "";
        public string LastIp {
            get {
                return lastIp_;
            }
            set {
                SetLastIp(value);
            }
        }
        public void SetLastIp(string value) {
            hasLastIp = true;
            lastIp_ = value;
        }
        /// <summary>
        /// Field 52 is an int64 read back under tag 416.
        /// </summary>
        public const int serverMailTimeFieldNumber = 52;
        private bool hasServerMailTime;
        public bool HasServerMailTime {
            get {
                return hasServerMailTime;
            }
        }
        private long serverMailTime_ = 0L;
        public long ServerMailTime {
            get {
                return serverMailTime_;
            }
            set {
                SetServerMailTime(value);
            }
        }
        public void SetServerMailTime(long value) {
            hasServerMailTime = true;
            serverMailTime_ = value;
        }
        /// <summary>
        /// Field 53 is a string like LastIp. The long field 52 sits between them, so WriteTo emits
        /// them in the order 51, 52, 53.
        /// </summary>
        public const int channelIdFieldNumber = 53;
        private bool hasChannelId;
        public bool HasChannelId {
            get {
                return hasChannelId;
            }
        }
        private string channelId_ = "";
        public string ChannelId {
            get {
                return channelId_;
            }
            set {
                SetChannelId(value);
            }
        }
        public void SetChannelId(string value) {
            hasChannelId = true;
            channelId_ = value;
        }
        /// <summary>
        /// Repeated field 54. It is encoded as one varint per element, each with its own tag.
        /// </summary>
        public const int ingotShopDataFieldNumber = 54;
        /// <summary>
        /// Filled by AddIngotShopData, which MergeFrom calls once for each tag 54*8 = 432 it reads.
        /// </summary>
        private pbc::PopsicleList<int> ingotShopData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> ingotShopDataList {
            get {
                return pbc::Lists.AsReadOnly(ingotShopData_);
            }
        }
        public int ingotShopDataCount {
            get {
                return ingotShopData_.Count;
            }
        }
        public int GetIngotShopData(int index) {
            return ingotShopData_[index];
        }
        public void AddIngotShopData(int value) {
            ingotShopData_.Add(value);
        }
        /// <summary>
        /// Field 55 is read back under tag 440.
        /// </summary>
        public const int arenaMoneyFieldNumber = 55;
        private bool hasArenaMoney;
        public bool HasArenaMoney {
            get {
                return hasArenaMoney;
            }
        }
        private int arenaMoney_ = 0;
        public int ArenaMoney {
            get {
                return arenaMoney_;
            }
            set {
                SetArenaMoney(value);
            }
        }
        public void SetArenaMoney(int value) {
            hasArenaMoney = true;
            arenaMoney_ = value;
        }
        /// <summary>
        /// Field 56 is a string read back under tag 56*8+2 = 450.
        /// </summary>
        public const int jieYiNameFieldNumber = 56;
        private bool hasJieYiName;
        public bool HasJieYiName {
            get {
                return hasJieYiName;
            }
        }
        private string jieYiName_ = "";
        public string JieYiName {
            get {
                return jieYiName_;
            }
            set {
                SetJieYiName(value);
            }
        }
        public void SetJieYiName(string value) {
            hasJieYiName = true;
            jieYiName_ = value;
        }
        /// <summary>
        /// Field 57 is a string read back under tag 458. It is independent of JieYiName, and either
        /// may be present alone.
        /// </summary>
        public const int jieYiSubNameFieldNumber = 57;
        private bool hasJieYiSubName;
        public bool HasJieYiSubName {
            get {
                return hasJieYiSubName;
            }
        }
        private string jieYiSubName_ = "";
        public string JieYiSubName {
            get {
                return jieYiSubName_;
            }
            set {
                SetJieYiSubName(value);
            }
        }
        public void SetJieYiSubName(string value) {
            hasJieYiSubName = true;
            jieYiSubName_ = value;
        }
        /// <summary>
        /// Field 58 is an int64 read back under tag 464.
        /// </summary>
        public const int jieYiTimeFieldNumber = 58;
        private bool hasJieYiTime;
        public bool HasJieYiTime {
            get {
                return hasJieYiTime;
            }
        }
        private long jieYiTime_ = 0L;
        public long JieYiTime {
            get {
                return jieYiTime_;
            }
            set {
                SetJieYiTime(value);
            }
        }
        public void SetJieYiTime(long value) {
            hasJieYiTime = true;
            jieYiTime_ = value;
        }
        /// <summary>
        /// Field 59 is read back under tag 472.
        /// </summary>
        public const int sexIdFieldNumber = 59;
        private bool hasSexId;
        public bool HasSexId {
            get {
                return hasSexId;
            }
        }
        private int sexId_ = 0;
        public int SexId {
            get {
                return sexId_;
            }
            set {
                SetSexId(value);
            }
        }
        public void SetSexId(int value) {
            hasSexId = true;
            sexId_ = value;
        }
        /// <summary>
        /// Field 60 is a string read back under tag 60*8+2 = 482.
        /// </summary>
        public const int mateNameFieldNumber = 60;
        private bool hasMateName;
        public bool HasMateName {
            get {
                return hasMateName;
            }
        }
        private string mateName_ = "";
        public string MateName {
            get {
                return mateName_;
            }
            set {
                SetMateName(value);
            }
        }
        public void SetMateName(string value) {
            hasMateName = true;
            mateName_ = value;
        }
        /// <summary>
        /// Field 61 is an int64 read back under tag 488.
        /// </summary>
        public const int marriageTimeFieldNumber = 61;
        private bool hasMarriageTime;
        public bool HasMarriageTime {
            get {
                return hasMarriageTime;
            }
        }
        private long marriageTime_ = 0L;
        public long MarriageTime {
            get {
                return marriageTime_;
            }
            set {
                SetMarriageTime(value);
            }
        }
        public void SetMarriageTime(long value) {
            hasMarriageTime = true;
            marriageTime_ = value;
        }
        /// <summary>
        /// Field 62 is read back under tag 496.
        /// </summary>
        public const int prestigeFieldNumber = 62;
        private bool hasPrestige;
        public bool HasPrestige {
            get {
                return hasPrestige;
            }
        }
        private int prestige_ = 0;
        public int Prestige {
            get {
                return prestige_;
            }
            set {
                SetPrestige(value);
            }
        }
        public void SetPrestige(int value) {
            hasPrestige = true;
            prestige_ = value;
        }
        /// <summary>
        /// Field 63 is read back under tag 504.
        /// </summary>
        public const int weddingStateFieldNumber = 63;
        private bool hasWeddingState;
        public bool HasWeddingState {
            get {
                return hasWeddingState;
            }
        }
        private int weddingState_ = 0;
        public int WeddingState {
            get {
                return weddingState_;
            }
            set {
                SetWeddingState(value);
            }
        }
        public void SetWeddingState(int value) {
            hasWeddingState = true;
            weddingState_ = value;
        }
        /// <summary>
        /// Field 64 is an int64 read back under tag 512, the last long before the run of lists at
        /// 65 to 70.
        /// </summary>
        public const int weddingOrderTimeFieldNumber = 64;
        private bool hasWeddingOrderTime;
        public bool HasWeddingOrderTime {
            get {
                return hasWeddingOrderTime;
            }
        }
        private long weddingOrderTime_ = 0L;
        public long WeddingOrderTime {
            get {
                return weddingOrderTime_;
            }
            set {
                SetWeddingOrderTime(value);
            }
        }
        public void SetWeddingOrderTime(long value) {
            hasWeddingOrderTime = true;
            weddingOrderTime_ = value;
        }
        /// <summary>
        /// Field 65 is a repeated int list with tag 520 for each element, two tag bytes apiece.
        /// </summary>
        public const int weddingInvitationDataFieldNumber = 65;
        private pbc::PopsicleList<int> weddingInvitationData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> weddingInvitationDataList {
            get {
                return pbc::Lists.AsReadOnly(weddingInvitationData_);
            }
        }
        public int weddingInvitationDataCount {
            get {
                return weddingInvitationData_.Count;
            }
        }
        public int GetWeddingInvitationData(int index) {
            return weddingInvitationData_[index];
        }
        public void AddWeddingInvitationData(int value) {
            weddingInvitationData_.Add(value);
        }
        /// <summary>
        /// Fields 66 to 70 are five more repeated int lists. They are read under tags 528, 536,
        /// 544, 552 and 560 and written in that same order.
        /// </summary>
        public const int activityDataFieldNumber = 66;
        private pbc::PopsicleList<int> activityData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> activityDataList {
            get {
                return pbc::Lists.AsReadOnly(activityData_);
            }
        }
        public int activityDataCount {
            get {
                return activityData_.Count;
            }
        }
        public int GetActivityData(int index) {
            return activityData_[index];
        }
        public void AddActivityData(int value) {
            activityData_.Add(value);
        }
        public const int chargeActivityDataFieldNumber = 67;
        private pbc::PopsicleList<int> chargeActivityData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> chargeActivityDataList {
            get {
                return pbc::Lists.AsReadOnly(chargeActivityData_);
            }
        }
        public int chargeActivityDataCount {
            get {
                return chargeActivityData_.Count;
            }
        }
        public int GetChargeActivityData(int index) {
            return chargeActivityData_[index];
        }
        public void AddChargeActivityData(int value) {
            chargeActivityData_.Add(value);
        }
        public const int betFunDataFieldNumber = 68;
        private pbc::PopsicleList<int> betFunData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> betFunDataList {
            get {
                return pbc::Lists.AsReadOnly(betFunData_);
            }
        }
        public int betFunDataCount {
            get {
                return betFunData_.Count;
            }
        }
        public int GetBetFunData(int index) {
            return betFunData_[index];
        }
        public void AddBetFunData(int value) {
            betFunData_.Add(value);
        }
        public const int wingDataFieldNumber = 69;
        private pbc::PopsicleList<int> wingData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> wingDataList {
            get {
                return pbc::Lists.AsReadOnly(wingData_);
            }
        }
        public int wingDataCount {
            get {
                return wingData_.Count;
            }
        }
        public int GetWingData(int index) {
            return wingData_[index];
        }
        public void AddWingData(int value) {
            wingData_.Add(value);
        }
        public const int sevenDayActDataFieldNumber = 70;
        private pbc::PopsicleList<int> sevenDayActData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> sevenDayActDataList {
            get {
                return pbc::Lists.AsReadOnly(sevenDayActData_);
            }
        }
        public int sevenDayActDataCount {
            get {
                return sevenDayActData_.Count;
            }
        }
        public int GetSevenDayActData(int index) {
            return sevenDayActData_[index];
        }
        public void AddSevenDayActData(int value) {
            sevenDayActData_.Add(value);
        }
        /// <summary>
        /// Field 71 is an int64 read back under tag 568.
        /// </summary>
        public const int mateGuidFieldNumber = 71;
        private bool hasMateGuid;
        public bool HasMateGuid {
            get {
                return hasMateGuid;
            }
        }
        private long mateGuid_ = 0L;
        public long MateGuid {
            get {
                return mateGuid_;
            }
            set {
                SetMateGuid(value);
            }
        }
        public void SetMateGuid(long value) {
            hasMateGuid = true;
            mateGuid_ = value;
        }
        /// <summary>
        /// Field 72 is read back under tag 576.
        /// </summary>
        public const int betIntegralFieldNumber = 72;
        private bool hasBetIntegral;
        public bool HasBetIntegral {
            get {
                return hasBetIntegral;
            }
        }
        private int betIntegral_ = 0;
        public int BetIntegral {
            get {
                return betIntegral_;
            }
            set {
                SetBetIntegral(value);
            }
        }
        public void SetBetIntegral(int value) {
            hasBetIntegral = true;
            betIntegral_ = value;
        }
        /// <summary>
        /// Field 73 is read back under tag 584.
        /// </summary>
        public const int mateCareerFieldNumber = 73;
        private bool hasMateCareer;
        public bool HasMateCareer {
            get {
                return hasMateCareer;
            }
        }
        private int mateCareer_ = 0;
        public int MateCareer {
            get {
                return mateCareer_;
            }
            set {
                SetMateCareer(value);
            }
        }
        public void SetMateCareer(int value) {
            hasMateCareer = true;
            mateCareer_ = value;
        }
        /// <summary>
        /// Fields 74 and 75 are read back under tags 592 and 600.
        /// </summary>
        public const int soulEssenceFieldNumber = 74;
        private bool hasSoulEssence;
        public bool HasSoulEssence {
            get {
                return hasSoulEssence;
            }
        }
        private int soulEssence_ = 0;
        public int SoulEssence {
            get {
                return soulEssence_;
            }
            set {
                SetSoulEssence(value);
            }
        }
        public void SetSoulEssence(int value) {
            hasSoulEssence = true;
            soulEssence_ = value;
        }
        public const int cardEssenceFieldNumber = 75;
        private bool hasCardEssence;
        public bool HasCardEssence {
            get {
                return hasCardEssence;
            }
        }
        private int cardEssence_ = 0;
        public int CardEssence {
            get {
                return cardEssence_;
            }
            set {
                SetCardEssence(value);
            }
        }
        public void SetCardEssence(int value) {
            hasCardEssence = true;
            cardEssence_ = value;
        }
        /// <summary>
        /// Field 76 is a repeated int list with tag 608 for each element.
        /// </summary>
        public const int cardDataFieldNumber = 76;
        private pbc::PopsicleList<int> cardData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> cardDataList {
            get {
                return pbc::Lists.AsReadOnly(cardData_);
            }
        }
        public int cardDataCount {
            get {
                return cardData_.Count;
            }
        }
        public int GetCardData(int index) {
            return cardData_[index];
        }
        public void AddCardData(int value) {
            cardData_.Add(value);
        }
        /// <summary>
        /// Field 77 uses tag 616. It is a single int kept apart from the fashionData list at field
        /// 78.
        /// </summary>
        public const int fashionIdFieldNumber = 77;
        private bool hasFashionId;
        public bool HasFashionId {
            get {
                return hasFashionId;
            }
        }
        private int fashionId_ = 0;
        public int FashionId {
            get {
                return fashionId_;
            }
            set {
                SetFashionId(value);
            }
        }
        public void SetFashionId(int value) {
            hasFashionId = true;
            fashionId_ = value;
        }
        /// <summary>
        /// Field 78 is a repeated int list with tag 624 for each element.
        /// </summary>
        public const int fashionDataFieldNumber = 78;
        private pbc::PopsicleList<int> fashionData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> fashionDataList {
            get {
                return pbc::Lists.AsReadOnly(fashionData_);
            }
        }
        public int fashionDataCount {
            get {
                return fashionData_.Count;
            }
        }
        public int GetFashionData(int index) {
            return fashionData_[index];
        }
        public void AddFashionData(int value) {
            fashionData_.Add(value);
        }
        /// <summary>
        /// Field 79 is a repeated int list with tag 632 for each element.
        /// </summary>
        public const int timecutDataFieldNumber = 79;
        private pbc::PopsicleList<int> timecutData_ = new pbc::PopsicleList<int>();
        public scg::IList<int> timecutDataList {
            get {
                return pbc::Lists.AsReadOnly(timecutData_);
            }
        }
        public int timecutDataCount {
            get {
                return timecutData_.Count;
            }
        }
        public int GetTimecutData(int index) {
            return timecutData_[index];
        }
        public void AddTimecutData(int value) {
            timecutData_.Add(value);
        }
        /// <summary>
        /// Highest field number, 80. It is a string, so it is written with wire type 2.
        /// </summary>
        public const int appIdFieldNumber = 80;
        private bool hasAppId;
        public bool HasAppId {
            get {
                return hasAppId;
            }
        }
        private string appId_ = "";
        public string AppId {
            get {
                return appId_;
            }
            set {
                SetAppId(value);
            }
        }
        /// <summary>
        /// Stores the reference as given and raises HasAppId. Field 80's tag, 642, takes two varint
        /// bytes on the wire.
        /// </summary>
        public void SetAppId(string value) {
            hasAppId = true;
            appId_ = value;
        }
        /// <summary>
        /// Returns the number of bytes WriteTo emits. Only fields whose has-flag is set are
        /// counted, and each repeated list is counted element by element. The result is stored in
        /// memoizedSerializedSize, and once it is computed it is returned on every later call
        /// without being worked out again.
        /// </summary>
        public override int SerializedSize() {
            // A stored value of -1 means the size has not been computed yet. Any other value is
            // returned as is.
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            // Starts the running total at zero. Every block below only adds to it, so a message
            // with no flags set and only empty lists ends at 0.
            size = 0;
            if (HasPlayerId) {
                // ComputeInt32Size counts the tag plus the value's varint. For example, PlayerId =
                // 1 takes 1 byte of tag and 1 byte of value, 2 in total. PlayerId = 300 takes 1 +
                // 2 = 3 bytes. A negative int32 is sign-extended to 64 bits and always takes 10
                // value bytes.
                size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
            }
            if (HasAccountId) {
                // ComputeInt64Size counts the tag plus a varint of up to 10 bytes. AccountId = 1
                // costs 2 bytes, and AccountId = 2^32 costs 1 + 5 = 6 bytes.
                size += pb::CodedOutputStream.ComputeInt64Size(2, AccountId);
            }
            if (HasGuid) {
                size += pb::CodedOutputStream.ComputeInt64Size(3, Guid);
            }
            if (HasRoleIndex) {
                size += pb::CodedOutputStream.ComputeInt32Size(4, RoleIndex);
            }
            if (HasRoleName) {
                // String size is the tag, plus a varint length, plus the UTF-8 byte count. For
                // example, a 4-byte name takes 1 + 1 + 4 = 6 bytes.
                size += pb::CodedOutputStream.ComputeStringSize(5, RoleName);
            }
            if (HasAccountname) {
                size += pb::CodedOutputStream.ComputeStringSize(6, Accountname);
            }
            if (HasMoney) {
                size += pb::CodedOutputStream.ComputeInt32Size(7, Money);
            }
            if (HasSkillPoint) {
                size += pb::CodedOutputStream.ComputeInt32Size(8, SkillPoint);
            }
            if (HasBankMoney) {
                size += pb::CodedOutputStream.ComputeInt32Size(9, BankMoney);
            }
            if (HasBindBankMoney) {
                size += pb::CodedOutputStream.ComputeInt32Size(10, BindBankMoney);
            }
            if (HasEquipEssence) {
                size += pb::CodedOutputStream.ComputeInt32Size(11, EquipEssence);
            }
            if (HasXianyuan) {
                size += pb::CodedOutputStream.ComputeInt32Size(12, Xianyuan);
            }
            if (HasGmIngot) {
                size += pb::CodedOutputStream.ComputeInt32Size(13, GmIngot);
            }
            if (HasCreateTime) {
                // Field 14 is a long, so it is sized with the int64 helper. This matches the
                // WriteInt64 call for it in WriteTo.
                size += pb::CodedOutputStream.ComputeInt64Size(14, CreateTime);
            }
            if (HasCareerId) {
                // Field 15 still has a one-byte tag (120), so CareerId = 5 costs 1 + 1 = 2 bytes.
                size += pb::CodedOutputStream.ComputeInt32Size(15, CareerId);
            }
            if (HasRoleLevel) {
                // From field 16 on, the tag itself needs two bytes, because 16*8 = 128 no longer
                // fits in one varint byte. So RoleLevel = 5 takes 2 + 1 = 3 bytes.
                size += pb::CodedOutputStream.ComputeInt32Size(16, RoleLevel);
            }
            if (HasPlayerexp) {
                size += pb::CodedOutputStream.ComputeInt32Size(17, Playerexp);
            }
            if (HasPosX) {
                size += pb::CodedOutputStream.ComputeInt32Size(18, PosX);
            }
            if (HasPosY) {
                size += pb::CodedOutputStream.ComputeInt32Size(19, PosY);
            }
            if (HasPosZ) {
                size += pb::CodedOutputStream.ComputeInt32Size(20, PosZ);
            }
            if (HasDirection) {
                size += pb::CodedOutputStream.ComputeInt32Size(21, Direction);
            }
            if (HasSceneId) {
                // SceneId = 1000 needs 10 bits, so 2 value bytes, plus 2 tag bytes, for 4 bytes in
                // total.
                size += pb::CodedOutputStream.ComputeInt32Size(22, SceneId);
            }
            if (HasHp) {
                size += pb::CodedOutputStream.ComputeInt32Size(23, Hp);
            }
            if (HasMp) {
                size += pb::CodedOutputStream.ComputeInt32Size(24, Mp);
            }
            if (HasBagNum) {
                size += pb::CodedOutputStream.ComputeInt32Size(25, BagNum);
            }
            if (HasStoreNum) {
                size += pb::CodedOutputStream.ComputeInt32Size(26, StoreNum);
            }
            if (HasWeaId) {
                size += pb::CodedOutputStream.ComputeInt32Size(27, WeaId);
            }
            if (HasWeaStarLevel) {
                size += pb::CodedOutputStream.ComputeInt32Size(28, WeaStarLevel);
            }
            if (HasCloId) {
                size += pb::CodedOutputStream.ComputeInt32Size(29, CloId);
            }
            if (HasStatus) {
                size += pb::CodedOutputStream.ComputeInt32Size(30, Status);
            }
            if (HasBackSceneID) {
                size += pb::CodedOutputStream.ComputeInt32Size(31, BackSceneID);
            }
            if (HasBackposX) {
                size += pb::CodedOutputStream.ComputeInt32Size(32, BackposX);
            }
            if (HasBackposY) {
                size += pb::CodedOutputStream.ComputeInt32Size(33, BackposY);
            }
            if (HasBackposZ) {
                size += pb::CodedOutputStream.ComputeInt32Size(34, BackposZ);
            }
            {
                // Sums the varint length of each element without its tag. An empty list adds
                // nothing here.
                int dataSize = 0;
                foreach (int element in missionDataList) {
                    // For missionData {1, 300}, this adds 1 + 2 = 3 bytes of values.
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                // Adds the tag cost for each element. Tag 280 takes two varint bytes, so {1, 300}
                // adds 4 more, for 7 in all. The factor 2 is correct for any field number from 16
                // to 2047.
                size += 2 * missionData_.Count;
            }
            {
                int dataSize = 0;
                foreach (int element in skillDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                // Field 36's tag, 288, also takes two bytes, so each skillData element costs 2
                // plus its varint length.
                size += 2 * skillData_.Count;
            }
            if (HasGangId) {
                // GangId = 2^40 needs 41 bits, so 6 varint bytes, plus 2 tag bytes, for 8 bytes in
                // total.
                size += pb::CodedOutputStream.ComputeInt64Size(37, GangId);
            }
            if (HasLogintime) {
                // Field 39 is counted right after 37. This follows the same order WriteTo uses.
                size += pb::CodedOutputStream.ComputeInt64Size(39, Logintime);
            }
            if (HasLogoutTime) {
                size += pb::CodedOutputStream.ComputeInt64Size(40, LogoutTime);
            }
            if (HasCampId) {
                size += pb::CodedOutputStream.ComputeInt32Size(41, CampId);
            }
            if (HasKillPoint) {
                size += pb::CodedOutputStream.ComputeInt32Size(42, KillPoint);
            }
            if (HasKillPointTime) {
                size += pb::CodedOutputStream.ComputeInt32Size(43, KillPointTime);
            }
            if (HasChangeSceneTime) {
                size += pb::CodedOutputStream.ComputeInt64Size(44, ChangeSceneTime);
            }
            if (HasChatTime) {
                size += pb::CodedOutputStream.ComputeInt64Size(45, ChatTime);
            }
            if (HasDeleteRoleTime) {
                size += pb::CodedOutputStream.ComputeInt64Size(46, DeleteRoleTime);
            }
            if (HasFabaoId) {
                size += pb::CodedOutputStream.ComputeInt32Size(47, FabaoId);
            }
            if (HasWingId) {
                size += pb::CodedOutputStream.ComputeInt32Size(48, WingId);
            }
            {
                int dataSize = 0;
                foreach (int element in titleDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                // Tag 392 for field 49 is two bytes, so each title element adds 2 before its value
                // bytes.
                size += 2 * titleData_.Count;
            }
            if (HasTitleId) {
                size += pb::CodedOutputStream.ComputeInt32Size(50, TitleId);
            }
            if (HasLastIp) {
                // A 9-byte LastIp costs 2 + 1 + 9 = 12 bytes, because from field 16 on the tag
                // takes two bytes.
                size += pb::CodedOutputStream.ComputeStringSize(51, LastIp);
            }
            if (HasServerMailTime) {
                size += pb::CodedOutputStream.ComputeInt64Size(52, ServerMailTime);
            }
            if (HasChannelId) {
                size += pb::CodedOutputStream.ComputeStringSize(53, ChannelId);
            }
            {
                int dataSize = 0;
                foreach (int element in ingotShopDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += 2 * ingotShopData_.Count;
            }
            if (HasArenaMoney) {
                size += pb::CodedOutputStream.ComputeInt32Size(55, ArenaMoney);
            }
            if (HasJieYiName) {
                // Sized like every string here: a two-byte tag for field 56, a varint length, and
                // the UTF-8 bytes.
                size += pb::CodedOutputStream.ComputeStringSize(56, JieYiName);
            }
            if (HasJieYiSubName) {
                size += pb::CodedOutputStream.ComputeStringSize(57, JieYiSubName);
            }
            if (HasJieYiTime) {
                size += pb::CodedOutputStream.ComputeInt64Size(58, JieYiTime);
            }
            if (HasSexId) {
                size += pb::CodedOutputStream.ComputeInt32Size(59, SexId);
            }
            if (HasMateName) {
                size += pb::CodedOutputStream.ComputeStringSize(60, MateName);
            }
            if (HasMarriageTime) {
                size += pb::CodedOutputStream.ComputeInt64Size(61, MarriageTime);
            }
            if (HasPrestige) {
                size += pb::CodedOutputStream.ComputeInt32Size(62, Prestige);
            }
            if (HasWeddingState) {
                size += pb::CodedOutputStream.ComputeInt32Size(63, WeddingState);
            }
            if (HasWeddingOrderTime) {
                size += pb::CodedOutputStream.ComputeInt64Size(64, WeddingOrderTime);
            }
            {
                int dataSize = 0;
                foreach (int element in weddingInvitationDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += 2 * weddingInvitationData_.Count;
            }
            {
                int dataSize = 0;
                foreach (int element in activityDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += 2 * activityData_.Count;
            }
            {
                int dataSize = 0;
                foreach (int element in chargeActivityDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += 2 * chargeActivityData_.Count;
            }
            {
                int dataSize = 0;
                foreach (int element in betFunDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += 2 * betFunData_.Count;
            }
            {
                int dataSize = 0;
                foreach (int element in wingDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                // Tag 552 for wingData takes two bytes. A list of three elements, each below 128,
                // adds 3 + 6 = 9 bytes.
                size += 2 * wingData_.Count;
            }
            {
                int dataSize = 0;
                foreach (int element in sevenDayActDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += 2 * sevenDayActData_.Count;
            }
            if (HasMateGuid) {
                size += pb::CodedOutputStream.ComputeInt64Size(71, MateGuid);
            }
            if (HasBetIntegral) {
                size += pb::CodedOutputStream.ComputeInt32Size(72, BetIntegral);
            }
            if (HasMateCareer) {
                size += pb::CodedOutputStream.ComputeInt32Size(73, MateCareer);
            }
            if (HasSoulEssence) {
                size += pb::CodedOutputStream.ComputeInt32Size(74, SoulEssence);
            }
            if (HasCardEssence) {
                size += pb::CodedOutputStream.ComputeInt32Size(75, CardEssence);
            }
            {
                int dataSize = 0;
                foreach (int element in cardDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += 2 * cardData_.Count;
            }
            if (HasFashionId) {
                size += pb::CodedOutputStream.ComputeInt32Size(77, FashionId);
            }
            {
                int dataSize = 0;
                foreach (int element in fashionDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += 2 * fashionData_.Count;
            }
            {
                int dataSize = 0;
                foreach (int element in timecutDataList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += 2 * timecutData_.Count;
            }
            if (HasAppId) {
                // Tag 642 takes two varint bytes, so AppId "ab" costs 2 + 1 + 2 = 5 bytes.
                size += pb::CodedOutputStream.ComputeStringSize(80, AppId);
            }
            // Caches the total so that WriteTo and later callers reuse it.
            memoizedSerializedSize = size;
            // The value returned here is the same number that later calls read back from
            // memoizedSerializedSize.
            return size;
        }
        /// <summary>
        /// Writes every present field in ascending field-number order. A scalar is written only
        /// when its has-flag is set, which happens through its setter or through MergeFrom. A field
        /// set explicitly to 0 or to an empty string is still written, while a field that was never
        /// set is left out.
        /// </summary>
        public override void WriteTo(pb::CodedOutputStream output) {
            // Computes and caches the size before writing. The local variable is not read
            // afterwards.
            int size = SerializedSize();
            // The presence checks in this method follow those in SerializedSize field by field. If
            // a field is written but not counted, or counted but not written, the stored size no
            // longer matches the bytes produced.
            if (HasPlayerId) {
                output.WriteInt32(1, PlayerId);
            }
            if (HasAccountId) {
                output.WriteInt64(2, AccountId);
            }
            if (HasGuid) {
                output.WriteInt64(3, Guid);
            }
            if (HasRoleIndex) {
                output.WriteInt32(4, RoleIndex);
            }
            if (HasRoleName) {
                // WriteString emits tag 42, the UTF-8 length, and then the bytes.
                // ComputeStringSize counted the same three parts.
                output.WriteString(5, RoleName);
            }
            if (HasAccountname) {
                output.WriteString(6, Accountname);
            }
            if (HasMoney) {
                output.WriteInt32(7, Money);
            }
            if (HasSkillPoint) {
                output.WriteInt32(8, SkillPoint);
            }
            if (HasBankMoney) {
                output.WriteInt32(9, BankMoney);
            }
            if (HasBindBankMoney) {
                output.WriteInt32(10, BindBankMoney);
            }
            if (HasEquipEssence) {
                output.WriteInt32(11, EquipEssence);
            }
            if (HasXianyuan) {
                output.WriteInt32(12, Xianyuan);
            }
            if (HasGmIngot) {
                output.WriteInt32(13, GmIngot);
            }
            if (HasCreateTime) {
                output.WriteInt64(14, CreateTime);
            }
            if (HasCareerId) {
                output.WriteInt32(15, CareerId);
            }
            if (HasRoleLevel) {
                // From here on, each tag is two bytes. RoleLevel's tag, 128, goes out as 0x80
                // 0x01.
                output.WriteInt32(16, RoleLevel);
            }
            if (HasPlayerexp) {
                output.WriteInt32(17, Playerexp);
            }
            if (HasPosX) {
                output.WriteInt32(18, PosX);
            }
            if (HasPosY) {
                output.WriteInt32(19, PosY);
            }
            if (HasPosZ) {
                output.WriteInt32(20, PosZ);
            }
            if (HasDirection) {
                output.WriteInt32(21, Direction);
            }
            if (HasSceneId) {
                output.WriteInt32(22, SceneId);
            }
            if (HasHp) {
                output.WriteInt32(23, Hp);
            }
            if (HasMp) {
                output.WriteInt32(24, Mp);
            }
            if (HasBagNum) {
                output.WriteInt32(25, BagNum);
            }
            if (HasStoreNum) {
                output.WriteInt32(26, StoreNum);
            }
            if (HasWeaId) {
                output.WriteInt32(27, WeaId);
            }
            if (HasWeaStarLevel) {
                output.WriteInt32(28, WeaStarLevel);
            }
            if (HasCloId) {
                output.WriteInt32(29, CloId);
            }
            if (HasStatus) {
                output.WriteInt32(30, Status);
            }
            if (HasBackSceneID) {
                output.WriteInt32(31, BackSceneID);
            }
            if (HasBackposX) {
                output.WriteInt32(32, BackposX);
            }
            if (HasBackposY) {
                output.WriteInt32(33, BackposY);
            }
            if (HasBackposZ) {
                output.WriteInt32(34, BackposZ);
            }
            // Writes one tag and value pair per element, in list order. An empty list writes
            // nothing, so a reader sees an empty list.
            if (missionData_.Count > 0) {
                foreach (int element in missionDataList) {
                    // Each element is written as tag 280 followed by its varint. A list {1, 300}
                    // produces 2+1+2+2 = 7 bytes, the same figure SerializedSize added for it.
                    output.WriteInt32(35, element);
                }
            }
            if (skillData_.Count > 0) {
                foreach (int element in skillDataList) {
                    // One tag 288 is written per element, in list order, so MergeFrom rebuilds the
                    // list in the same order.
                    output.WriteInt32(36, element);
                }
            }
            // Field 37 is followed by field 39. Field number 38 is never written by this message.
            if (HasGangId) {
                output.WriteInt64(37, GangId);
            }
            if (HasLogintime) {
                output.WriteInt64(39, Logintime);
            }
            if (HasLogoutTime) {
                output.WriteInt64(40, LogoutTime);
            }
            if (HasCampId) {
                output.WriteInt32(41, CampId);
            }
            if (HasKillPoint) {
                output.WriteInt32(42, KillPoint);
            }
            if (HasKillPointTime) {
                output.WriteInt32(43, KillPointTime);
            }
            if (HasChangeSceneTime) {
                output.WriteInt64(44, ChangeSceneTime);
            }
            if (HasChatTime) {
                output.WriteInt64(45, ChatTime);
            }
            if (HasDeleteRoleTime) {
                output.WriteInt64(46, DeleteRoleTime);
            }
            if (HasFabaoId) {
                output.WriteInt32(47, FabaoId);
            }
            if (HasWingId) {
                output.WriteInt32(48, WingId);
            }
            if (titleData_.Count > 0) {
                foreach (int element in titleDataList) {
                    // Elements go out as tag 392 pairs. Between them and field 48 come no other
                    // fields, because the lists are placed by field number.
                    output.WriteInt32(49, element);
                }
            }
            if (HasTitleId) {
                output.WriteInt32(50, TitleId);
            }
            if (HasLastIp) {
                // Field 51 is written only when HasLastIp is true, even though LastIp starts as
                // the empty string.
                output.WriteString(51, LastIp);
            }
            if (HasServerMailTime) {
                output.WriteInt64(52, ServerMailTime);
            }
            if (HasChannelId) {
                output.WriteString(53, ChannelId);
            }
            if (ingotShopData_.Count > 0) {
                foreach (int element in ingotShopDataList) {
                    output.WriteInt32(54, element);
                }
            }
            if (HasArenaMoney) {
                output.WriteInt32(55, ArenaMoney);
            }
            if (HasJieYiName) {
                output.WriteString(56, JieYiName);
            }
            if (HasJieYiSubName) {
                output.WriteString(57, JieYiSubName);
            }
            if (HasJieYiTime) {
                output.WriteInt64(58, JieYiTime);
            }
            if (HasSexId) {
                output.WriteInt32(59, SexId);
            }
            if (HasMateName) {
                output.WriteString(60, MateName);
            }
            if (HasMarriageTime) {
                output.WriteInt64(61, MarriageTime);
            }
            if (HasPrestige) {
                output.WriteInt32(62, Prestige);
            }
            if (HasWeddingState) {
                output.WriteInt32(63, WeddingState);
            }
            if (HasWeddingOrderTime) {
                output.WriteInt64(64, WeddingOrderTime);
            }
            if (weddingInvitationData_.Count > 0) {
                foreach (int element in weddingInvitationDataList) {
                    // Writes tag 520 before every element. Elements of 0 are still written, one
                    // byte each.
                    output.WriteInt32(65, element);
                }
            }
            if (activityData_.Count > 0) {
                foreach (int element in activityDataList) {
                    output.WriteInt32(66, element);
                }
            }
            if (chargeActivityData_.Count > 0) {
                foreach (int element in chargeActivityDataList) {
                    output.WriteInt32(67, element);
                }
            }
            if (betFunData_.Count > 0) {
                foreach (int element in betFunDataList) {
                    output.WriteInt32(68, element);
                }
            }
            if (wingData_.Count > 0) {
                foreach (int element in wingDataList) {
                    output.WriteInt32(69, element);
                }
            }
            if (sevenDayActData_.Count > 0) {
                foreach (int element in sevenDayActDataList) {
                    output.WriteInt32(70, element);
                }
            }
            if (HasMateGuid) {
                output.WriteInt64(71, MateGuid);
            }
            if (HasBetIntegral) {
                output.WriteInt32(72, BetIntegral);
            }
            if (HasMateCareer) {
                output.WriteInt32(73, MateCareer);
            }
            if (HasSoulEssence) {
                output.WriteInt32(74, SoulEssence);
            }
            if (HasCardEssence) {
                output.WriteInt32(75, CardEssence);
            }
            if (cardData_.Count > 0) {
                foreach (int element in cardDataList) {
                    // Each element is written under tag 608 and read back by case 608, which calls
                    // AddCardData.
                    output.WriteInt32(76, element);
                }
            }
            if (HasFashionId) {
                output.WriteInt32(77, FashionId);
            }
            if (fashionData_.Count > 0) {
                foreach (int element in fashionDataList) {
                    output.WriteInt32(78, element);
                }
            }
            if (timecutData_.Count > 0) {
                foreach (int element in timecutDataList) {
                    output.WriteInt32(79, element);
                }
            }
            if (HasAppId) {
                // AppId is the final field written. Because field numbers rise through the whole
                // method, a reader going through tags in order meets it last.
                output.WriteString(80, AppId);
            }
        }
        /// <summary>
        /// Reads fields from the input and fills the message given as the base argument, then
        /// returns that same object. The base must be a Msg_PlayerData, or the cast below throws
        /// InvalidCastException. Scalar fields are overwritten, so when a field number appears
        /// twice the last value wins. Repeated fields are appended, so merging into a message that
        /// already holds list entries keeps the old entries and adds the new ones after them.
        /// </summary>
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            // The cast uses the caller's object as the target, and no new message is created.
            // Flags, values and list entries already in it are kept unless a tag overwrites a
            // scalar or appends to a list.
            Msg_PlayerData _builder = (Msg_PlayerData)_base;
            // Handles one tag per pass. The number of passes equals the number of tags read before
            // the terminating zero.
            while (true) {
                // A tag is the field number shifted left by three, with the wire type in the low
                // three bits. Varint fields use type 0 and strings use type 2. For example, field
                // 1 gives 1*8+0 = 8, field 5 (RoleName) gives 5*8+2 = 42, and field 80 (AppId)
                // gives 80*8+2 = 642.
                uint tag = input.ReadTag();
                switch (tag) {
                    // A tag of 0 ends the loop. This is the only exit from the while loop, so
                    // reading stops only when ReadTag yields 0.
                    case 0: {
                        // Returns the same object that came in as _base, now filled.
                        return _builder;
                    }
                    // Any tag not listed below falls through to here and the loop goes straight on
                    // to read the next tag.
                    default: {
                        break;
                    }
                    // Each case value must equal fieldNumber*8 plus the wire type used in WriteTo.
                    // If a field number or its type changes, update SerializedSize, WriteTo and
                    // the matching case here together, or the field will be read as unknown.
                    case 8: {
                        // Goes through the PlayerId setter, so a decoded 0 still raises
                        // HasPlayerId, and WriteTo will write it again.
                        _builder.PlayerId = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        // Field 2 is read with ReadInt64 to match the WriteInt64 call for it in
                        // WriteTo.
                        _builder.AccountId = input.ReadInt64();
                        break;
                    }
                    case 24: {
                        _builder.Guid = input.ReadInt64();
                        break;
                    }
                    case 32: {
                        _builder.RoleIndex = input.ReadInt32();
                        break;
                    }
                    // Wire type 2, length-delimited: 5*8+2 = 42.
                    case 42: {
                        // The string replaces any earlier RoleName and raises HasRoleName, even
                        // when the decoded text is empty.
                        _builder.RoleName = input.ReadString();
                        break;
                    }
                    case 50: {
                        // Tag 50 = 6*8+2. Accountname is read as a length-delimited string.
                        _builder.Accountname = input.ReadString();
                        break;
                    }
                    case 56: {
                        _builder.Money = input.ReadInt32();
                        break;
                    }
                    case 64: {
                        _builder.SkillPoint = input.ReadInt32();
                        break;
                    }
                    case 72: {
                        _builder.BankMoney = input.ReadInt32();
                        break;
                    }
                    case 80: {
                        _builder.BindBankMoney = input.ReadInt32();
                        break;
                    }
                    case 88: {
                        _builder.EquipEssence = input.ReadInt32();
                        break;
                    }
                    case 96: {
                        _builder.Xianyuan = input.ReadInt32();
                        break;
                    }
                    case 104: {
                        _builder.GmIngot = input.ReadInt32();
                        break;
                    }
                    case 112: {
                        _builder.CreateTime = input.ReadInt64();
                        break;
                    }
                    case 120: {
                        _builder.CareerId = input.ReadInt32();
                        break;
                    }
                    case 128: {
                        // Tag 128 is RoleLevel (16*8). ReadTag returns the decoded number, so the
                        // two-byte form is already folded into this value.
                        _builder.RoleLevel = input.ReadInt32();
                        break;
                    }
                    case 136: {
                        _builder.Playerexp = input.ReadInt32();
                        break;
                    }
                    case 144: {
                        _builder.PosX = input.ReadInt32();
                        break;
                    }
                    case 152: {
                        _builder.PosY = input.ReadInt32();
                        break;
                    }
                    case 160: {
                        _builder.PosZ = input.ReadInt32();
                        break;
                    }
                    case 168: {
                        _builder.Direction = input.ReadInt32();
                        break;
                    }
                    case 176: {
                        _builder.SceneId = input.ReadInt32();
                        break;
                    }
                    case 184: {
                        _builder.Hp = input.ReadInt32();
                        break;
                    }
                    case 192: {
                        _builder.Mp = input.ReadInt32();
                        break;
                    }
                    case 200: {
                        _builder.BagNum = input.ReadInt32();
                        break;
                    }
                    case 208: {
                        _builder.StoreNum = input.ReadInt32();
                        break;
                    }
                    case 216: {
                        _builder.WeaId = input.ReadInt32();
                        break;
                    }
                    case 224: {
                        _builder.WeaStarLevel = input.ReadInt32();
                        break;
                    }
                    case 232: {
                        _builder.CloId = input.ReadInt32();
                        break;
                    }
                    case 240: {
                        _builder.Status = input.ReadInt32();
                        break;
                    }
                    case 248: {
                        _builder.BackSceneID = input.ReadInt32();
                        break;
                    }
                    case 256: {
                        // Tag 256 = 32*8 selects BackposX. The three back-position cases 256, 264
                        // and 272 are eight apart, like all varint tags here.
                        _builder.BackposX = input.ReadInt32();
                        break;
                    }
                    case 264: {
                        _builder.BackposY = input.ReadInt32();
                        break;
                    }
                    case 272: {
                        _builder.BackposZ = input.ReadInt32();
                        break;
                    }
                    // Repeated field 35: 35*8 = 280. Each list element arrives under its own tag,
                    // so one call adds one entry, and many entries mean many passes through this
                    // case.
                    case 280: {
                        _builder.AddMissionData(input.ReadInt32());
                        break;
                    }
                    case 288: {
                        // Tag 288 = 36*8. Each time it appears, one element is appended to
                        // skillData.
                        _builder.AddSkillData(input.ReadInt32());
                        break;
                    }
                    // Field 37 gives 296. The next case is field 39 (312), because field number 38
                    // is not used by this message.
                    case 296: {
                        _builder.GangId = input.ReadInt64();
                        break;
                    }
                    case 312: {
                        // Tag 312 = 39*8. Logintime is a long and is read with ReadInt64.
                        _builder.Logintime = input.ReadInt64();
                        break;
                    }
                    case 320: {
                        _builder.LogoutTime = input.ReadInt64();
                        break;
                    }
                    case 328: {
                        _builder.CampId = input.ReadInt32();
                        break;
                    }
                    case 336: {
                        _builder.KillPoint = input.ReadInt32();
                        break;
                    }
                    case 344: {
                        _builder.KillPointTime = input.ReadInt32();
                        break;
                    }
                    case 352: {
                        _builder.ChangeSceneTime = input.ReadInt64();
                        break;
                    }
                    case 360: {
                        _builder.ChatTime = input.ReadInt64();
                        break;
                    }
                    case 368: {
                        _builder.DeleteRoleTime = input.ReadInt64();
                        break;
                    }
                    case 376: {
                        _builder.FabaoId = input.ReadInt32();
                        break;
                    }
                    case 384: {
                        _builder.WingId = input.ReadInt32();
                        break;
                    }
                    case 392: {
                        // Tag 392 = 49*8 appends to titleData. It does not touch TitleId, which
                        // comes under tag 400.
                        _builder.AddTitleData(input.ReadInt32());
                        break;
                    }
                    case 400: {
                        // Tag 400 = 50*8. Overwrites TitleId and raises its flag.
                        _builder.TitleId = input.ReadInt32();
                        break;
                    }
                    // String field 51: 51*8+2 = 410.
                    case 410: {
                        _builder.LastIp = input.ReadString();
                        break;
                    }
                    case 416: {
                        _builder.ServerMailTime = input.ReadInt64();
                        break;
                    }
                    // String field 53: 53*8+2 = 426.
                    case 426: {
                        _builder.ChannelId = input.ReadString();
                        break;
                    }
                    case 432: {
                        // Tag 432 = 54*8 appends one ingotShopData element for each occurrence.
                        _builder.AddIngotShopData(input.ReadInt32());
                        break;
                    }
                    case 440: {
                        _builder.ArenaMoney = input.ReadInt32();
                        break;
                    }
                    case 450: {
                        // Tag 450 = 56*8+2. Reads a length-delimited string into JieYiName.
                        _builder.JieYiName = input.ReadString();
                        break;
                    }
                    case 458: {
                        _builder.JieYiSubName = input.ReadString();
                        break;
                    }
                    case 464: {
                        _builder.JieYiTime = input.ReadInt64();
                        break;
                    }
                    case 472: {
                        _builder.SexId = input.ReadInt32();
                        break;
                    }
                    case 482: {
                        // Tag 482 = 60*8+2. Reads a length-delimited string into MateName.
                        _builder.MateName = input.ReadString();
                        break;
                    }
                    case 488: {
                        _builder.MarriageTime = input.ReadInt64();
                        break;
                    }
                    case 496: {
                        _builder.Prestige = input.ReadInt32();
                        break;
                    }
                    case 504: {
                        _builder.WeddingState = input.ReadInt32();
                        break;
                    }
                    case 512: {
                        _builder.WeddingOrderTime = input.ReadInt64();
                        break;
                    }
                    case 520: {
                        // Tag 520 = 65*8. Each occurrence appends one element to
                        // weddingInvitationData.
                        _builder.AddWeddingInvitationData(input.ReadInt32());
                        break;
                    }
                    case 528: {
                        _builder.AddActivityData(input.ReadInt32());
                        break;
                    }
                    case 536: {
                        _builder.AddChargeActivityData(input.ReadInt32());
                        break;
                    }
                    case 544: {
                        _builder.AddBetFunData(input.ReadInt32());
                        break;
                    }
                    case 552: {
                        _builder.AddWingData(input.ReadInt32());
                        break;
                    }
                    case 560: {
                        _builder.AddSevenDayActData(input.ReadInt32());
                        break;
                    }
                    case 568: {
                        // Tag 568 = 71*8. MateGuid is a long and is read with ReadInt64.
                        _builder.MateGuid = input.ReadInt64();
                        break;
                    }
                    case 576: {
                        _builder.BetIntegral = input.ReadInt32();
                        break;
                    }
                    case 584: {
                        _builder.MateCareer = input.ReadInt32();
                        break;
                    }
                    case 592: {
                        _builder.SoulEssence = input.ReadInt32();
                        break;
                    }
                    case 600: {
                        _builder.CardEssence = input.ReadInt32();
                        break;
                    }
                    case 608: {
                        // Tag 608 = 76*8 appends to cardData. The scalar CardEssence comes under
                        // tag 600.
                        _builder.AddCardData(input.ReadInt32());
                        break;
                    }
                    case 616: {
                        _builder.FashionId = input.ReadInt32();
                        break;
                    }
                    case 624: {
                        _builder.AddFashionData(input.ReadInt32());
                        break;
                    }
                    case 632: {
                        // Tag 632 = 79*8 appends to timecutData, the last list in field order.
                        _builder.AddTimecutData(input.ReadInt32());
                        break;
                    }
                    // String field 80: 80*8+2 = 642, the highest tag this message reads.
                    case 642: {
                        // Replaces any earlier AppId. The loop then carries on, so any tags after
                        // field 80 are still read until the zero tag.
                        _builder.AppId = input.ReadString();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// This message declares no required fields, so it always reports itself as initialized,
        /// whatever is set.
        /// </summary>
        public override bool IsInitialized() {
            // WriteTo and MergeFrom therefore make no presence checks. A caller that needs a
            // particular field must test its Has property itself.
            return true;
        }

        /// <summary>
        /// Starts with every has-flag false and every list empty, so an unpopulated message
        /// serializes to zero bytes.
        /// </summary>
        public Msg_PlayerData() {
        }

        /// <summary>
        /// -1 marks "not yet computed" for SerializedSize. It is set only once, when the size is
        /// first calculated.
        /// </summary>
        private int memoizedSerializedSize = -1;
    }
}
