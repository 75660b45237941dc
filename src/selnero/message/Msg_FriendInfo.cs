/*
 * Holds one friend record as thirteen optional protobuf fields and converts it to and from the
 * protobuf wire format through Google.ProtocolBuffers coded streams. Each field pairs a value with
 * a presence flag. The property setter and the Set method both raise that flag, so only assigned
 * fields are counted, written or reported by the Has properties. SerializedSize adds up the
 * encoded length of the present fields and caches it. WriteTo emits the present fields in
 * field-number order. MergeFrom reads tags until the end marker and assigns the matching
 * properties on the instance passed in. IsInitialized reports true without any checks.
 */
using System;

using Google.ProtocolBuffers;

namespace selnero.message
{
    /// <summary>
    /// 好友对象
    /// 服务端发送
    /// </summary>
    [System.Serializable]
    public  class Msg_FriendInfo : PacketDistributed
    {
        #region property
        //好友ID
        public const int friendGuidFieldNumber = 1;
        /// <summary>
        /// Presence flag that stays false until SetFriendGuid runs, and both the FriendGuid setter
        /// and MergeFrom call it. The flag alone decides whether the field goes on the wire, so a
        /// guid of 0 that was set is still written.
        /// </summary>
        private bool hasFriendGuid = false;
        /// <summary>
        /// Stored as a long and encoded as a varint by ComputeInt64Size and WriteInt64. A value of
        /// 300 takes 2 bytes plus the 1-byte tag, which is 3 bytes in total.
        /// </summary>
        private long friendGuid_;

        //好友姓名
        public const int friendNameFieldNumber = 2;
        private bool hasFriendName = false;
        /// <summary>
        /// FriendName returns this default while HasFriendName is false, and serialization ignores
        /// it until a set happens.
        /// </summary>
        private string friendName_ = "";

        //等级
        public const int roleLevelFieldNumber = 3;
        private bool hasRoleLevel = false;
        private int roleLevel_ = 0;

        //职业
        public const int careerIdFieldNumber = 4;
        private bool hasCareerId = false;
        private int careerId_ = 0;

        //性别
        public const int sexIdFieldNumber = 5;
        private bool hasSexId = false;
        private int sexId_ = 0;

        //好友是否在线，1在线，0不在线
        public const int isOnlineFieldNumber = 6;
        private bool hasIsOnline = false;
        /// <summary>
        /// Kept as an int rather than a bool and encoded as an int32 varint. Once HasIsOnline is
        /// true, any value is written, including 0.
        /// </summary>
        private int isOnline_ = 0;

        //亲密度
        public const int intimacyFieldNumber = 7;
        private bool hasIntimacy = false;
        private int intimacy_ = 0;

        //关系类型，0好友，1结义
        public const int relationTypeFieldNumber = 8;
        private bool hasRelationType = false;
        private int relationType_ = 0;

        //关系子类型，若是结义则，1结拜兄弟，2金兰姐妹，3八拜之交
        public const int relationSubTypeFieldNumber = 9;
        private bool hasRelationSubType = false;
        /// <summary>
        /// Has its own flag, separate from relationType_, so each of the two is counted and written
        /// on its own.
        /// </summary>
        private int relationSubType_ = 0;

        //战力
        public const int combatPowerFieldNumber = 10;
        private bool hasCombatPower = false;
        private int combatPower_ = 0;

        //帮会名
        public const int gangNameFieldNumber = 11;
        private bool hasGangName = false;
        private string gangName_ = "";

        //该周魅力值
        public const int weekCharmFieldNumber = 12;
        private bool hasWeekCharm = false;
        private int weekCharm_ = 0;

        //结义称号
        public const int jieYiSubNameFieldNumber = 13;
        private bool hasJieYiSubName = false;
        private string jieYiSubName_ = "";

        public bool HasFriendGuid
        {
            get { return hasFriendGuid; }
        }
        public long FriendGuid
        {
            get { return friendGuid_; }
            // Routes through SetFriendGuid, so any assignment, including those made in MergeFrom,
            // also marks the field present.
            set { SetFriendGuid(value); }
        }
        /// <summary>
        /// Every Set method follows this pattern: raise the flag, then store the value. No method
        /// here clears a flag again.
        /// </summary>
        public void SetFriendGuid(long value)
        {
            hasFriendGuid = true;
            friendGuid_ = value;
        }
        public bool HasFriendName
        {
            get { return hasFriendName; }
        }
        public string FriendName
        {
            get { return friendName_; }
            set { SetFriendName(value); }
        }
        /// <summary>
        /// Stores the reference as given without any check. Setting "" still marks the field
        /// present and writes a tag plus a zero length prefix, which is 2 bytes.
        /// </summary>
        public void SetFriendName(string value)
        {
            hasFriendName = true;
            friendName_ = value;
        }
        public bool HasRoleLevel
        {
            get { return hasRoleLevel; }
        }
        public int RoleLevel
        {
            get { return roleLevel_; }
            set { SetRoleLevel(value); }
        }
        public void SetRoleLevel(int value)
        {
            hasRoleLevel = true;
            roleLevel_ = value;
        }
        public bool HasCareerId
        {
            get { return hasCareerId; }
        }
        public int CareerId
        {
            get { return careerId_; }
            set { SetCareerId(value); }
        }
        public void SetCareerId(int value)
        {
            hasCareerId = true;
            careerId_ = value;
        }
        public bool HasSexId
        {
            get { return hasSexId; }
        }
        public int SexId
        {
            get { return sexId_; }
            set { SetSexId(value); }
        }
        public void SetSexId(int value)
        {
            hasSexId = true;
            sexId_ = value;
        }
        public bool HasIsOnline
        {
            get { return hasIsOnline; }
        }
        public int IsOnline
        {
            get { return isOnline_; }
            set { SetIsOnline(value); }
        }
        public void SetIsOnline(int value)
        {
            hasIsOnline = true;
            isOnline_ = value;
        }
        public bool HasIntimacy
        {
            get { return hasIntimacy; }
        }
        public int Intimacy
        {
            get { return intimacy_; }
            set { SetIntimacy(value); }
        }
        public void SetIntimacy(int value)
        {
            hasIntimacy = true;
            intimacy_ = value;
        }
        public bool HasRelationType
        {
            get { return hasRelationType; }
        }
        public int RelationType
        {
            get { return relationType_; }
            set { SetRelationType(value); }
        }
        public void SetRelationType(int value)
        {
            hasRelationType = true;
            relationType_ = value;
        }
        public bool HasRelationSubType
        {
            get { return hasRelationSubType; }
        }
        public int RelationSubType
        {
            get { return relationSubType_; }
            set { SetRelationSubType(value); }
        }
        public void SetRelationSubType(int value)
        {
            hasRelationSubType = true;
            relationSubType_ = value;
        }
        public bool HasCombatPower
        {
            get { return hasCombatPower; }
        }
        public int CombatPower
        {
            get { return combatPower_; }
            set { SetCombatPower(value); }
        }
        public void SetCombatPower(int value)
        {
            hasCombatPower = true;
            combatPower_ = value;
        }
        public bool HasGangName
        {
            get { return hasGangName; }
        }
        public string GangName
        {
            get { return gangName_; }
            set { SetGangName(value); }
        }
        public void SetGangName(string value)
        {
            hasGangName = true;
            gangName_ = value;
        }
        public bool HasWeekCharm
        {
            get { return hasWeekCharm; }
        }
        public int WeekCharm
        {
            get { return weekCharm_; }
            set { SetWeekCharm(value); }
        }
        public void SetWeekCharm(int value)
        {
            hasWeekCharm = true;
            weekCharm_ = value;
        }
        public bool HasJieYiSubName
        {
            get { return hasJieYiSubName; }
        }
        public string JieYiSubName
        {
            get { return jieYiSubName_; }
            set { SetJieYiSubName(value); }
        }
        public void SetJieYiSubName(string value)
        {
            hasJieYiSubName = true;
            jieYiSubName_ = value;
        }

        /// <summary>
        /// A value of -1 means the size has not been computed. The first SerializedSize call
        /// replaces it with the real byte count, and every later call returns that stored count
        /// without recounting.
        /// </summary>
        private int memoizedSerializedSize = -1;


        #endregion

        #region  Serializer
        /// <summary>
        /// Adds, for each present field, the bytes of its tag plus its encoded value. For example,
        /// FriendGuid = 300, FriendName = "abc" and RoleLevel = 5 give 3 + (1 tag + 1 length + 3) +
        /// 2 = 10 bytes.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;
            size = 0;
            if (HasFriendGuid)
            {
                // Field number 1 is given as a literal here; it matches friendGuidFieldNumber, and
                // the literals 2 through 9 below match their constants in the same way.
                size += CodedOutputStream.ComputeInt64Size(1, FriendGuid);
            }
            if (HasFriendName)
            {
                size += CodedOutputStream.ComputeStringSize(2, FriendName);
            }
            if (HasRoleLevel)
            {
                // Int32 sizes are varint lengths: values from 0 to 127 take one byte, while a
                // negative value is sign-extended to 64 bits and takes ten bytes.
                size += CodedOutputStream.ComputeInt32Size(3, RoleLevel);
            }
            if (HasCareerId)
            {
                size += CodedOutputStream.ComputeInt32Size(4, CareerId);
            }
            if (HasSexId)
            {
                size += CodedOutputStream.ComputeInt32Size(5, SexId);
            }
            if (HasIsOnline)
            {
                size += CodedOutputStream.ComputeInt32Size(6, IsOnline);
            }
            if (HasIntimacy)
            {
                size += CodedOutputStream.ComputeInt32Size(7, Intimacy);
            }
            if (HasRelationType)
            {
                size += CodedOutputStream.ComputeInt32Size(8, RelationType);
            }
            if (HasRelationSubType)
            {
                size += CodedOutputStream.ComputeInt32Size(9, RelationSubType);
            }
            if (HasCombatPower)
            {
                // From field 10 onward the constants replace the literals. Every field number here
                // is below 16, so each tag fits in a single byte.
                size += CodedOutputStream.ComputeInt32Size(combatPowerFieldNumber, CombatPower);
            }
            if (HasGangName)
            {
                size += CodedOutputStream.ComputeStringSize(gangNameFieldNumber, GangName);
            }
            if (HasWeekCharm)
            {
                size += CodedOutputStream.ComputeInt32Size(weekCharmFieldNumber, WeekCharm);
            }
            if (HasJieYiSubName)
            {
                size += CodedOutputStream.ComputeStringSize(jieYiSubNameFieldNumber, JieYiSubName);
            }

            // Stores the total so that later calls skip the recount.
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// 写至流
        /// </summary>
        /// <param name="output"></param>
        public override void WriteTo(CodedOutputStream output)
        {
            // Calls SerializedSize first, which fills memoizedSerializedSize if it still holds -1.
            int size = SerializedSize();
            // Writes fields in ascending field-number order and only when their flag is set, so an
            // object with no fields set writes nothing.
            if (HasFriendGuid)
            {
                output.WriteInt64(1, FriendGuid);
            }
            if (HasFriendName)
            {
                output.WriteString(2, FriendName);
            }
            if (HasRoleLevel)
            {
                output.WriteInt32(3, RoleLevel);
            }
            if (HasCareerId)
            {
                output.WriteInt32(4, CareerId);
            }
            if (HasSexId)
            {
                output.WriteInt32(5, SexId);
            }
            if (HasIsOnline)
            {
                output.WriteInt32(6, IsOnline);
            }
            if (HasIntimacy)
            {
                output.WriteInt32(7, Intimacy);
            }
            if (HasRelationType)
            {
                output.WriteInt32(8, RelationType);
            }
            if (HasRelationSubType)
            {
                output.WriteInt32(9, RelationSubType);
            }
            if (HasCombatPower)
            {
                output.WriteInt32(combatPowerFieldNumber, CombatPower);
            }
            if (HasGangName)
            {
                output.WriteString(gangNameFieldNumber, GangName);
            }
            if (HasWeekCharm)
            {
                output.WriteInt32(weekCharmFieldNumber, WeekCharm);
            }
            if (HasJieYiSubName)
            {
                output.WriteString(jieYiSubNameFieldNumber, JieYiSubName);
            }

        }

        /// <summary>
        /// 从流反序列化
        /// </summary>
        /// <param name="input"></param>
        /// <param name="_base"></param>
        /// <returns></returns>
        public override PacketDistributed 
            MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Fills _base rather than the instance the method is called on, and returns that same
            // object. If _base is of another type, this cast throws InvalidCastException.
            Msg_FriendInfo _target_ = (Msg_FriendInfo)_base;

            // Each pass reads one tag and handles one field. The loop ends only when ReadTag
            // returns 0 at the end of input.
            while (true)
            {
                // Each tag is (field number << 3) | wire type. So 8 is field 1 as a varint, and 18
                // is field 2 length-delimited (2 << 3 | 2).
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // This is the only exit from the loop. The object is returned with only the
                    // fields seen in the input marked present.
                    case 0:
                        return _target_;
                    case 8:
                        {
                            // Assigning through the property raises the has flag. If the same tag
                            // appears twice, the later value overwrites the earlier one.
                            _target_.FriendGuid = input.ReadInt64();
                            break;
                        }
                    case 18:
                        {
                            _target_.FriendName = input.ReadString();
                            break;
                        }
                    case 24:
                        {
                            _target_.RoleLevel = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            _target_.CareerId = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            _target_.SexId = input.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            _target_.IsOnline = input.ReadInt32();
                            break;
                        }
                    case 56:
                        {
                            _target_.Intimacy = input.ReadInt32();
                            break;
                        }
                    case 64:
                        {
                            _target_.RelationType = input.ReadInt32();
                            break;
                        }
                    case 72:
                        {
                            _target_.RelationSubType = input.ReadInt32();
                            break;
                        }
                    case 80:
                        {
                            _target_.CombatPower = input.ReadInt32();
                            break;
                        }
                    // 90 = 11 << 3 | 2, the length-delimited tag for gangName. Tags 96 and 106
                    // below decode the same way, to field 12 as a varint and field 13 as a string.
                    case 90:
                        {
                            _target_.GangName = input.ReadString();
                            break;
                        }
                    case 96:
                        {
                            _target_.WeekCharm = input.ReadInt32();
                            break;
                        }
                    case 106:
                        {
                            _target_.JieYiSubName = input.ReadString();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// No field is required, so an object with no fields set still counts as initialized.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
