/*
 * Holds one message describing another player and converts it to and from the protocol buffer wire
 * format using the CodedOutputStream and CodedInputStream classes of the Google.ProtocolBuffers
 * library. Each of the 36 singular fields pairs a value with a presence flag that its Set method
 * turns on. SerializedSize and WriteTo emit a field only when its flag is true, so unset fields
 * cost no bytes, while the repeated buffList field is emitted once per element. MergeFrom reads
 * tags until tag 0 and routes each value through the property setters, so every parsed field comes
 * out flagged as present. SerializedSize caches its total in memoizedSerializedSize, which WriteTo
 * fills by calling it before writing.
 */
namespace selnero.message {
    /// <summary>
    /// Marks the type for .NET runtime serialization, which works on the instance fields, so the
    /// presence flags and the size cache travel along with the values.
    /// </summary>
    [System.Serializable]
    public class Msg_OtherPlayerInfo : PacketDistributed {
        // fields
        public const int playerGuidFieldNumber = 1;
        /// <summary>
        /// Presence flag: false until SetPlayerGuid runs, and nothing in the class sets it back to
        /// false. While it is false, SerializedSize and WriteTo skip field 1 entirely.
        /// </summary>
        private bool hasPlayerGuid;
        /// <summary>
        /// This value is returned while the flag is false, so reading PlayerGuid gives 0 both when
        /// the field was never set and when it was set to 0. Only HasPlayerGuid tells the two cases
        /// apart.
        /// </summary>
        private long playerGuid_ = 0L;
        public bool HasPlayerGuid { get { return hasPlayerGuid; } }
        /// <summary>
        /// The setter goes through SetPlayerGuid, so a plain property assignment also raises the
        /// flag. MergeFrom relies on this when it assigns parsed values.
        /// </summary>
        public long PlayerGuid { get { return playerGuid_; } set { SetPlayerGuid(value); } }
        /// <summary>
        /// Setting the default value still marks the field present. SetPlayerGuid(0) makes WriteTo
        /// emit tag 8 plus a one-byte zero, which is two bytes in all.
        /// </summary>
        public void SetPlayerGuid(long value) {
            hasPlayerGuid = true;
            playerGuid_ = value;
        }

        public const int playerIdFieldNumber = 2;
        /// <summary>
        /// Every singular field below follows the same pattern of flag, value and setter. Only the
        /// value type changes: int for int32 fields, long for int64 fields, string for string
        /// fields.
        /// </summary>
        private bool hasPlayerId;
        private int playerId_ = 0;
        public bool HasPlayerId { get { return hasPlayerId; } }
        public int PlayerId { get { return playerId_; } set { SetPlayerId(value); } }
        public void SetPlayerId(int value) {
            hasPlayerId = true;
            playerId_ = value;
        }

        public const int charNameFieldNumber = 3;
        private bool hasCharName;
        /// <summary>
        /// While unset, the value is an empty string rather than null, with HasCharName false.
        /// </summary>
        private string charName_ = "";
        public bool HasCharName { get { return hasCharName; } }
        public string CharName { get { return charName_; } set { SetCharName(value); } }
        /// <summary>
        /// Stores the reference as given. On the wire it becomes a length-delimited UTF-8 field
        /// with tag 26, which is field 3 with wire type 2.
        /// </summary>
        public void SetCharName(string value) {
            hasCharName = true;
            charName_ = value;
        }

        public const int careerIdFieldNumber = 4;
        private bool hasCareerId;
        private int careerId_ = 0;
        public bool HasCareerId { get { return hasCareerId; } }
        public int CareerId { get { return careerId_; } set { SetCareerId(value); } }
        public void SetCareerId(int value) {
            hasCareerId = true;
            careerId_ = value;
        }

        public const int sexIdFieldNumber = 5;
        private bool hasSexId;
        private int sexId_ = 0;
        public bool HasSexId { get { return hasSexId; } }
        public int SexId { get { return sexId_; } set { SetSexId(value); } }
        public void SetSexId(int value) {
            hasSexId = true;
            sexId_ = value;
        }

        public const int levelFieldNumber = 6;
        private bool hasLevel;
        private int level_ = 0;
        public bool HasLevel { get { return hasLevel; } }
        public int Level { get { return level_; } set { SetLevel(value); } }
        public void SetLevel(int value) {
            hasLevel = true;
            level_ = value;
        }

        public const int maxHpFieldNumber = 7;
        private bool hasMaxHp;
        private int maxHp_ = 0;
        public bool HasMaxHp { get { return hasMaxHp; } }
        public int MaxHp { get { return maxHp_; } set { SetMaxHp(value); } }
        public void SetMaxHp(int value) {
            hasMaxHp = true;
            maxHp_ = value;
        }

        public const int curHpFieldNumber = 8;
        private bool hasCurHp;
        private int curHp_ = 0;
        public bool HasCurHp { get { return hasCurHp; } }
        public int CurHp { get { return curHp_; } set { SetCurHp(value); } }
        public void SetCurHp(int value) {
            hasCurHp = true;
            curHp_ = value;
        }

        public const int maxMpFieldNumber = 9;
        private bool hasMaxMp;
        private int maxMp_ = 0;
        public bool HasMaxMp { get { return hasMaxMp; } }
        public int MaxMp { get { return maxMp_; } set { SetMaxMp(value); } }
        public void SetMaxMp(int value) {
            hasMaxMp = true;
            maxMp_ = value;
        }

        public const int curMpFieldNumber = 10;
        private bool hasCurMp;
        private int curMp_ = 0;
        public bool HasCurMp { get { return hasCurMp; } }
        public int CurMp { get { return curMp_; } set { SetCurMp(value); } }
        public void SetCurMp(int value) {
            hasCurMp = true;
            curMp_ = value;
        }

        public const int weaponIdFieldNumber = 11;
        private bool hasWeaponId;
        private int weaponId_ = 0;
        public bool HasWeaponId { get { return hasWeaponId; } }
        public int WeaponId { get { return weaponId_; } set { SetWeaponId(value); } }
        public void SetWeaponId(int value) {
            hasWeaponId = true;
            weaponId_ = value;
        }

        public const int weaponStarLevelFieldNumber = 12;
        private bool hasWeaponStarLevel;
        private int weaponStarLevel_ = 0;
        public bool HasWeaponStarLevel { get { return hasWeaponStarLevel; } }
        public int WeaponStarLevel { get { return weaponStarLevel_; } set { SetWeaponStarLevel(value); } }
        public void SetWeaponStarLevel(int value) {
            hasWeaponStarLevel = true;
            weaponStarLevel_ = value;
        }

        public const int clothesIdFieldNumber = 13;
        private bool hasClothesId;
        private int clothesId_ = 0;
        public bool HasClothesId { get { return hasClothesId; } }
        public int ClothesId { get { return clothesId_; } set { SetClothesId(value); } }
        public void SetClothesId(int value) {
            hasClothesId = true;
            clothesId_ = value;
        }

        public const int gangIdFieldNumber = 14;
        private bool hasGangId;
        /// <summary>
        /// This is one of three int64 fields, along with PlayerGuid and MarriageTime. They are
        /// sized and written with the Int64 calls rather than the Int32 ones.
        /// </summary>
        private long gangId_ = 0L;
        public bool HasGangId { get { return hasGangId; } }
        public long GangId { get { return gangId_; } set { SetGangId(value); } }
        public void SetGangId(long value) {
            hasGangId = true;
            gangId_ = value;
        }

        public const int gangNameFieldNumber = 15;
        private bool hasGangName;
        private string gangName_ = "";
        public bool HasGangName { get { return hasGangName; } }
        public string GangName { get { return gangName_; } set { SetGangName(value); } }
        public void SetGangName(string value) {
            hasGangName = true;
            gangName_ = value;
        }

        public const int moveSpeedFieldNumber = 16;
        private bool hasMoveSpeed;
        private int moveSpeed_ = 0;
        public bool HasMoveSpeed { get { return hasMoveSpeed; } }
        public int MoveSpeed { get { return moveSpeed_; } set { SetMoveSpeed(value); } }
        public void SetMoveSpeed(int value) {
            hasMoveSpeed = true;
            moveSpeed_ = value;
        }

        public const int fabaoIdFieldNumber = 17;
        private bool hasFabaoId;
        private int fabaoId_ = 0;
        public bool HasFabaoId { get { return hasFabaoId; } }
        public int FabaoId { get { return fabaoId_; } set { SetFabaoId(value); } }
        public void SetFabaoId(int value) {
            hasFabaoId = true;
            fabaoId_ = value;
        }

        public const int pkModeFieldNumber = 18;
        private bool hasPkMode;
        private int pkMode_ = 0;
        public bool HasPkMode { get { return hasPkMode; } }
        public int PkMode { get { return pkMode_; } set { SetPkMode(value); } }
        public void SetPkMode(int value) {
            hasPkMode = true;
            pkMode_ = value;
        }

        public const int wingIdFieldNumber = 19;
        private bool hasWingId;
        private int wingId_ = 0;
        public bool HasWingId { get { return hasWingId; } }
        public int WingId { get { return wingId_; } set { SetWingId(value); } }
        public void SetWingId(int value) {
            hasWingId = true;
            wingId_ = value;
        }

        public const int vipLevelFieldNumber = 20;
        private bool hasVipLevel;
        private int vipLevel_ = 0;
        public bool HasVipLevel { get { return hasVipLevel; } }
        public int VipLevel { get { return vipLevel_; } set { SetVipLevel(value); } }
        public void SetVipLevel(int value) {
            hasVipLevel = true;
            vipLevel_ = value;
        }

        public const int campIdFieldNumber = 21;
        private bool hasCampId;
        private int campId_ = 0;
        public bool HasCampId { get { return hasCampId; } }
        public int CampId { get { return campId_; } set { SetCampId(value); } }
        public void SetCampId(int value) {
            hasCampId = true;
            campId_ = value;
        }

        public const int killPointFieldNumber = 22;
        private bool hasKillPoint;
        private int killPoint_ = 0;
        public bool HasKillPoint { get { return hasKillPoint; } }
        public int KillPoint { get { return killPoint_; } set { SetKillPoint(value); } }
        public void SetKillPoint(int value) {
            hasKillPoint = true;
            killPoint_ = value;
        }

        public const int titleShowIdFieldNumber = 23;
        private bool hasTitleShowId;
        private int titleShowId_ = 0;
        public bool HasTitleShowId { get { return hasTitleShowId; } }
        public int TitleShowId { get { return titleShowId_; } set { SetTitleShowId(value); } }
        public void SetTitleShowId(int value) {
            hasTitleShowId = true;
            titleShowId_ = value;
        }

        public const int teamIdFieldNumber = 24;
        private bool hasTeamId;
        private int teamId_ = 0;
        public bool HasTeamId { get { return hasTeamId; } }
        public int TeamId { get { return teamId_; } set { SetTeamId(value); } }
        public void SetTeamId(int value) {
            hasTeamId = true;
            teamId_ = value;
        }

        public const int isLeaderFieldNumber = 25;
        private bool hasIsLeader;
        /// <summary>
        /// The value is stored as an int rather than a bool, so it is encoded as an int32 varint
        /// and any integer is accepted.
        /// </summary>
        private int isLeader_ = 0;
        public bool HasIsLeader { get { return hasIsLeader; } }
        public int IsLeader { get { return isLeader_; } set { SetIsLeader(value); } }
        public void SetIsLeader(int value) {
            hasIsLeader = true;
            isLeader_ = value;
        }

        public const int fightCampFieldNumber = 26;
        private bool hasFightCamp;
        private int fightCamp_ = 0;
        public bool HasFightCamp { get { return hasFightCamp; } }
        public int FightCamp { get { return fightCamp_; } set { SetFightCamp(value); } }
        public void SetFightCamp(int value) {
            hasFightCamp = true;
            fightCamp_ = value;
        }

        public const int gangCampFieldNumber = 27;
        private bool hasGangCamp;
        private int gangCamp_ = 0;
        public bool HasGangCamp { get { return hasGangCamp; } }
        public int GangCamp { get { return gangCamp_; } set { SetGangCamp(value); } }
        public void SetGangCamp(int value) {
            hasGangCamp = true;
            gangCamp_ = value;
        }

        public const int activeSoulFieldNumber = 28;
        private bool hasActiveSoul;
        private int activeSoul_ = 0;
        public bool HasActiveSoul { get { return hasActiveSoul; } }
        public int ActiveSoul { get { return activeSoul_; } set { SetActiveSoul(value); } }
        public void SetActiveSoul(int value) {
            hasActiveSoul = true;
            activeSoul_ = value;
        }

        public const int weekCharmFieldNumber = 29;
        private bool hasWeekCharm;
        private int weekCharm_ = 0;
        public bool HasWeekCharm { get { return hasWeekCharm; } }
        public int WeekCharm { get { return weekCharm_; } set { SetWeekCharm(value); } }
        public void SetWeekCharm(int value) {
            hasWeekCharm = true;
            weekCharm_ = value;
        }

        public const int flowerCountFieldNumber = 30;
        private bool hasFlowerCount;
        private int flowerCount_ = 0;
        public bool HasFlowerCount { get { return hasFlowerCount; } }
        public int FlowerCount { get { return flowerCount_; } set { SetFlowerCount(value); } }
        public void SetFlowerCount(int value) {
            hasFlowerCount = true;
            flowerCount_ = value;
        }

        public const int rideIdFieldNumber = 31;
        private bool hasRideId;
        private int rideId_ = 0;
        public bool HasRideId { get { return hasRideId; } }
        public int RideId { get { return rideId_; } set { SetRideId(value); } }
        public void SetRideId(int value) {
            hasRideId = true;
            rideId_ = value;
        }

        public const int jieYiNameFieldNumber = 32;
        private bool hasJieYiName;
        /// <summary>
        /// JieYiName, JieYiSubName and MateName (fields 32 to 34) are strings like CharName. Their
        /// field numbers are above 15, so each needs a two-byte tag.
        /// </summary>
        private string jieYiName_ = "";
        public bool HasJieYiName { get { return hasJieYiName; } }
        public string JieYiName { get { return jieYiName_; } set { SetJieYiName(value); } }
        public void SetJieYiName(string value) {
            hasJieYiName = true;
            jieYiName_ = value;
        }

        public const int jieYiSubNameFieldNumber = 33;
        private bool hasJieYiSubName;
        private string jieYiSubName_ = "";
        public bool HasJieYiSubName { get { return hasJieYiSubName; } }
        public string JieYiSubName { get { return jieYiSubName_; } set { SetJieYiSubName(value); } }
        public void SetJieYiSubName(string value) {
            hasJieYiSubName = true;
            jieYiSubName_ = value;
        }

        public const int mateNameFieldNumber = 34;
        private bool hasMateName;
        private string mateName_ = "";
        public bool HasMateName { get { return hasMateName; } }
        public string MateName { get { return mateName_; } set { SetMateName(value); } }
        public void SetMateName(string value) {
            hasMateName = true;
            mateName_ = value;
        }

        public const int marriageTimeFieldNumber = 35;
        private bool hasMarriageTime;
        /// <summary>
        /// This int64 value has no presence-free shortcut: a time of 0 is written whenever
        /// HasMarriageTime is true.
        /// </summary>
        private long marriageTime_ = 0L;
        public bool HasMarriageTime { get { return hasMarriageTime; } }
        public long MarriageTime { get { return marriageTime_; } set { SetMarriageTime(value); } }
        public void SetMarriageTime(long value) {
            hasMarriageTime = true;
            marriageTime_ = value;
        }

        public const int buffListFieldNumber = 36;
        /// <summary>
        /// The repeated field has no presence flag; an empty list is its unset state. Elements are
        /// kept in insertion order, and that order is the order on the wire.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<int> buffList_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
        /// <summary>
        /// Returns a read-only view, so callers cannot change the list through it; AddBuffList is
        /// the only mutator shown.
        /// </summary>
        public System.Collections.Generic.IList<int> buffListList {
            get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(buffList_); }
        }
        public int buffListCount { get { return buffList_.Count; } }
        /// <summary>
        /// Valid indexes run from 0 to buffListCount - 1.
        /// </summary>
        public int GetBuffList(int index) {
            return buffList_[index];
        }
        /// <summary>
        /// Appends without checking for duplicates. Adding the same buff twice writes it twice.
        /// </summary>
        public void AddBuffList(int value) {
            buffList_.Add(value);
        }

        public const int fashionIdFieldNumber = 37;
        private bool hasFashionId;
        private int fashionId_ = 0;
        public bool HasFashionId { get { return hasFashionId; } }
        public int FashionId { get { return fashionId_; } set { SetFashionId(value); } }
        public void SetFashionId(int value) {
            hasFashionId = true;
            fashionId_ = value;
        }

        // methods

        public override int SerializedSize() {
            // A cached value other than -1 is returned at once; the computation below runs only
            // while the cache holds -1.
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPlayerGuid) {
                // Counts a one-byte tag for field 1 plus the varint of the value. For example,
                // PlayerGuid = 300 takes 1 + 2 = 3 bytes, and any negative value takes 1 + 10 = 11
                // bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
            }
            if (HasPlayerId) {
                // A negative int32 is sign-extended to 64 bits before varint encoding, so PlayerId
                // = -1 costs 1 + 10 = 11 bytes, while PlayerId = 5 costs 2 bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, PlayerId);
            }
            if (HasCharName) {
                // Counts the tag, a varint length prefix and the UTF-8 bytes. For example, "abc"
                // gives 1 + 1 + 3 = 5 bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, CharName);
            }
            if (HasCareerId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, CareerId);
            }
            if (HasSexId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, SexId);
            }
            if (HasLevel) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, Level);
            }
            if (HasMaxHp) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(7, MaxHp);
            }
            if (HasCurHp) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(8, CurHp);
            }
            if (HasMaxMp) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(9, MaxMp);
            }
            if (HasCurMp) {
                // From field 10 on, the number is passed through its named constant instead of a
                // literal. The value is the same either way, and SerializedSize, WriteTo and the
                // MergeFrom tags must all agree on it.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(curMpFieldNumber, CurMp);
            }
            if (HasWeaponId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(weaponIdFieldNumber, WeaponId);
            }
            if (HasWeaponStarLevel) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(weaponStarLevelFieldNumber, WeaponStarLevel);
            }
            if (HasClothesId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(clothesIdFieldNumber, ClothesId);
            }
            if (HasGangId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(gangIdFieldNumber, GangId);
            }
            if (HasGangName) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(gangNameFieldNumber, GangName);
            }
            if (HasMoveSpeed) {
                // Field numbers of 16 and above need a two-byte tag. MoveSpeed = 5 costs 2 + 1 = 3
                // bytes, where the same value in any of fields 1 to 15 costs 2.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(moveSpeedFieldNumber, MoveSpeed);
            }
            if (HasFabaoId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(fabaoIdFieldNumber, FabaoId);
            }
            if (HasPkMode) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(pkModeFieldNumber, PkMode);
            }
            if (HasWingId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(wingIdFieldNumber, WingId);
            }
            if (HasVipLevel) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(vipLevelFieldNumber, VipLevel);
            }
            if (HasCampId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(campIdFieldNumber, CampId);
            }
            if (HasKillPoint) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(killPointFieldNumber, KillPoint);
            }
            if (HasTitleShowId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(titleShowIdFieldNumber, TitleShowId);
            }
            if (HasTeamId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(teamIdFieldNumber, TeamId);
            }
            if (HasIsLeader) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(isLeaderFieldNumber, IsLeader);
            }
            if (HasFightCamp) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(fightCampFieldNumber, FightCamp);
            }
            if (HasGangCamp) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(gangCampFieldNumber, GangCamp);
            }
            if (HasActiveSoul) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(activeSoulFieldNumber, ActiveSoul);
            }
            if (HasWeekCharm) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(weekCharmFieldNumber, WeekCharm);
            }
            if (HasFlowerCount) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(flowerCountFieldNumber, FlowerCount);
            }
            if (HasRideId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(rideIdFieldNumber, RideId);
            }
            if (HasJieYiName) {
                // Each string field is sized by the same tag-plus-length-plus-bytes rule, using
                // two-byte tags from field 32 on.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(jieYiNameFieldNumber, JieYiName);
            }
            if (HasJieYiSubName) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(jieYiSubNameFieldNumber, JieYiSubName);
            }
            if (HasMateName) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(mateNameFieldNumber, MateName);
            }
            if (HasMarriageTime) {
                // The int64 rule applies here as for PlayerGuid, but with a two-byte tag.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(marriageTimeFieldNumber, MarriageTime);
            }
            {
                // dataSize sums only the varint lengths of the elements; the tags are added
                // separately below.
                int dataSize = 0;
                foreach (int element in buffListList) {
                    // The element size excludes the tag: 5 takes 1 byte, 200 takes 2 bytes, and -1
                    // takes 10 bytes.
                    dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                // Every element carries its own tag because WriteTo writes the list unpacked. Tag
                // 288 (field 36, wire type 0) needs two varint bytes. For example, buffs {5, 200}
                // give dataSize 3 plus 2 * 2 = 4, so 7 bytes in total, and an empty list adds 0.
                size += 2 * buffList_.Count;
            }
            if (HasFashionId) {
                // FashionId (field 37) comes after the list in both SerializedSize and WriteTo,
                // keeping both in field-number order.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(fashionIdFieldNumber, FashionId);
            }
            // Stores the total so later calls return it directly; WriteTo is one of those callers.
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            // The fields are written in ascending field-number order, with the same presence
            // checks and the same Int32, Int64 and String choices as SerializedSize, branch for
            // branch.
            if (HasPlayerGuid) {
                output.WriteInt64(1, PlayerGuid);
            }
            if (HasPlayerId) {
                output.WriteInt32(2, PlayerId);
            }
            if (HasCharName) {
                output.WriteString(3, CharName);
            }
            if (HasCareerId) {
                output.WriteInt32(4, CareerId);
            }
            if (HasSexId) {
                output.WriteInt32(5, SexId);
            }
            if (HasLevel) {
                output.WriteInt32(6, Level);
            }
            if (HasMaxHp) {
                output.WriteInt32(7, MaxHp);
            }
            if (HasCurHp) {
                output.WriteInt32(8, CurHp);
            }
            if (HasMaxMp) {
                output.WriteInt32(9, MaxMp);
            }
            if (HasCurMp) {
                output.WriteInt32(curMpFieldNumber, CurMp);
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
            if (HasGangId) {
                output.WriteInt64(gangIdFieldNumber, GangId);
            }
            if (HasGangName) {
                output.WriteString(gangNameFieldNumber, GangName);
            }
            if (HasMoveSpeed) {
                output.WriteInt32(moveSpeedFieldNumber, MoveSpeed);
            }
            if (HasFabaoId) {
                output.WriteInt32(fabaoIdFieldNumber, FabaoId);
            }
            if (HasPkMode) {
                output.WriteInt32(pkModeFieldNumber, PkMode);
            }
            if (HasWingId) {
                output.WriteInt32(wingIdFieldNumber, WingId);
            }
            if (HasVipLevel) {
                output.WriteInt32(vipLevelFieldNumber, VipLevel);
            }
            if (HasCampId) {
                output.WriteInt32(campIdFieldNumber, CampId);
            }
            if (HasKillPoint) {
                output.WriteInt32(killPointFieldNumber, KillPoint);
            }
            if (HasTitleShowId) {
                output.WriteInt32(titleShowIdFieldNumber, TitleShowId);
            }
            if (HasTeamId) {
                output.WriteInt32(teamIdFieldNumber, TeamId);
            }
            if (HasIsLeader) {
                output.WriteInt32(isLeaderFieldNumber, IsLeader);
            }
            if (HasFightCamp) {
                output.WriteInt32(fightCampFieldNumber, FightCamp);
            }
            if (HasGangCamp) {
                output.WriteInt32(gangCampFieldNumber, GangCamp);
            }
            if (HasActiveSoul) {
                output.WriteInt32(activeSoulFieldNumber, ActiveSoul);
            }
            if (HasWeekCharm) {
                output.WriteInt32(weekCharmFieldNumber, WeekCharm);
            }
            if (HasFlowerCount) {
                output.WriteInt32(flowerCountFieldNumber, FlowerCount);
            }
            if (HasRideId) {
                output.WriteInt32(rideIdFieldNumber, RideId);
            }
            if (HasJieYiName) {
                output.WriteString(jieYiNameFieldNumber, JieYiName);
            }
            if (HasJieYiSubName) {
                output.WriteString(jieYiSubNameFieldNumber, JieYiSubName);
            }
            if (HasMateName) {
                output.WriteString(mateNameFieldNumber, MateName);
            }
            if (HasMarriageTime) {
                output.WriteInt64(marriageTimeFieldNumber, MarriageTime);
            }
            // Each element is written with its own tag and varint, matching the 2 bytes per
            // element counted in SerializedSize. An empty list writes nothing.
            if (buffList_.Count > 0) {
                foreach (int element in buffListList) {
                    // Writes elements in list order, so a reader that appends them, as MergeFrom
                    // does, rebuilds the same sequence.
                    output.WriteInt32(buffListFieldNumber, element);
                }
            }
            if (HasFashionId) {
                output.WriteInt32(fashionIdFieldNumber, FashionId);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            // Fills the instance passed in as _base, cast to this type; passing another
            // PacketDistributed subclass throws InvalidCastException. Fields already set stay
            // unless the input carries them: a singular field is overwritten, and buffList is
            // appended to.
            Msg_OtherPlayerInfo _this = (Msg_OtherPlayerInfo)_base;
            while (true) {
                // Each tag equals field number * 8 + wire type, where varint fields use wire type
                // 0 and strings use wire type 2. A returned 0 means the input is exhausted and is
                // handled by case 0.
                uint tag = input.ReadTag();
                switch (tag) {
                    // Tag 8 is field 1 with wire type 0. Assigning through the property also sets
                    // HasPlayerGuid.
                    case 8: {
                        _this.PlayerGuid = (long)input.ReadInt64();
                        break;
                    }
                    case 16: {
                        _this.PlayerId = (int)input.ReadInt32();
                        break;
                    }
                    // Tag 26 is 3 * 8 + 2, so CharName arrives length-delimited.
                    case 26: {
                        _this.CharName = (string)input.ReadString();
                        break;
                    }
                    case 32: {
                        _this.CareerId = (int)input.ReadInt32();
                        break;
                    }
                    case 40: {
                        _this.SexId = (int)input.ReadInt32();
                        break;
                    }
                    case 48: {
                        _this.Level = (int)input.ReadInt32();
                        break;
                    }
                    case 56: {
                        _this.MaxHp = (int)input.ReadInt32();
                        break;
                    }
                    case 64: {
                        _this.CurHp = (int)input.ReadInt32();
                        break;
                    }
                    case 72: {
                        _this.MaxMp = (int)input.ReadInt32();
                        break;
                    }
                    case 80: {
                        _this.CurMp = (int)input.ReadInt32();
                        break;
                    }
                    case 88: {
                        _this.WeaponId = (int)input.ReadInt32();
                        break;
                    }
                    case 96: {
                        _this.WeaponStarLevel = (int)input.ReadInt32();
                        break;
                    }
                    case 104: {
                        _this.ClothesId = (int)input.ReadInt32();
                        break;
                    }
                    case 112: {
                        _this.GangId = (long)input.ReadInt64();
                        break;
                    }
                    // Tag 122 is 15 * 8 + 2 for GangName, the last string field with a one-byte
                    // tag.
                    case 122: {
                        _this.GangName = (string)input.ReadString();
                        break;
                    }
                    // Tag 128 is 16 * 8. From here on, tags take two bytes on the wire, but
                    // ReadTag returns the decoded number, so the case labels are still plain field
                    // * 8 + wire type values.
                    case 128: {
                        _this.MoveSpeed = (int)input.ReadInt32();
                        break;
                    }
                    case 136: {
                        _this.FabaoId = (int)input.ReadInt32();
                        break;
                    }
                    case 144: {
                        _this.PkMode = (int)input.ReadInt32();
                        break;
                    }
                    case 152: {
                        _this.WingId = (int)input.ReadInt32();
                        break;
                    }
                    case 160: {
                        _this.VipLevel = (int)input.ReadInt32();
                        break;
                    }
                    case 168: {
                        _this.CampId = (int)input.ReadInt32();
                        break;
                    }
                    case 176: {
                        _this.KillPoint = (int)input.ReadInt32();
                        break;
                    }
                    case 184: {
                        _this.TitleShowId = (int)input.ReadInt32();
                        break;
                    }
                    case 192: {
                        _this.TeamId = (int)input.ReadInt32();
                        break;
                    }
                    case 200: {
                        _this.IsLeader = (int)input.ReadInt32();
                        break;
                    }
                    case 208: {
                        _this.FightCamp = (int)input.ReadInt32();
                        break;
                    }
                    case 216: {
                        _this.GangCamp = (int)input.ReadInt32();
                        break;
                    }
                    case 224: {
                        _this.ActiveSoul = (int)input.ReadInt32();
                        break;
                    }
                    case 232: {
                        _this.WeekCharm = (int)input.ReadInt32();
                        break;
                    }
                    case 240: {
                        _this.FlowerCount = (int)input.ReadInt32();
                        break;
                    }
                    case 248: {
                        _this.RideId = (int)input.ReadInt32();
                        break;
                    }
                    // Tag 258 is 32 * 8 + 2 for JieYiName. Tags 266 and 274 follow the same rule
                    // for fields 33 and 34.
                    case 258: {
                        _this.JieYiName = (string)input.ReadString();
                        break;
                    }
                    case 266: {
                        _this.JieYiSubName = (string)input.ReadString();
                        break;
                    }
                    case 274: {
                        _this.MateName = (string)input.ReadString();
                        break;
                    }
                    case 280: {
                        // Tag 280 is 35 * 8; the value is read as a varint int64.
                        _this.MarriageTime = (long)input.ReadInt64();
                        break;
                    }
                    // Tag 288 is 36 * 8. Each occurrence appends one element, so repeated tags
                    // rebuild the list in wire order, and merging into a message that already has
                    // buffs extends the list rather than replacing it.
                    case 288: {
                        _this.AddBuffList((int)input.ReadInt32());
                        break;
                    }
                    case 296: {
                        // Tag 296 is 37 * 8 for FashionId, the highest field number handled.
                        _this.FashionId = (int)input.ReadInt32();
                        break;
                    }
                    // At the end of input the method returns the merged instance, which is the
                    // same object that was passed in as _base.
                    case 0: {
                        return _this;
                    }
                    default: {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This size cache is shared by SerializedSize and WriteTo; -1 means not yet computed.
        /// </summary>
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// No field is required, so there is nothing to check and the message always reports itself
        /// as initialized.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }        
}
