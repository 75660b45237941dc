/*
 * Holds one character's state and converts it to and from protocol buffer wire format using
 * CodedOutputStream and CodedInputStream. Each scalar is kept in a private backing field next to a
 * has-flag. Setters set both, whether they are called directly, through a property, or from
 * MergeFrom. SerializedSize and WriteTo read only the flags to decide what goes on the wire. The
 * repeated status parameter list has no flag and counts as present when it is non-empty. MergeFrom
 * decodes tags into an existing instance through the same setters, so a decoded message can be
 * written out again. Because SerializedSize caches its first result, all fields should be set
 * before the size is first requested or WriteTo is called.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using NET;

namespace selnero.message
{
    /// <summary>
    /// Message carrying one character's state. Each scalar field has a has-flag that is set only
    /// through its setter, so only fields assigned since construction or read from input are sized
    /// and written.
    /// </summary>
    [global::System.Serializable]
    public class Msg_CharInfo : PacketDistributed
    {
        #region Fields
        /// <summary>
        /// Field numbers are the wire identity of each field. Changing one breaks peers built
        /// against the old numbering, and the literal numbers in SerializedSize, WriteTo and the
        /// tag cases in MergeFrom must be kept in step by hand.
        /// </summary>
        public const int CharIdFieldNumber = 1;
        /// <summary>
        /// Each has-flag starts false and only its setter changes it. Nothing in this class clears
        /// a flag, so once a field is present it stays present for the life of the object.
        /// </summary>
        private bool hasCharId;
        
        public const int ObjTypeFieldNumber = 2;
        private bool hasObjType;
        
        public const int posXFieldNumber = 3;
        private bool hasPosX;
        
        public const int posYFieldNumber = 4;
        private bool hasPosY;
        
        public const int posZFieldNumber = 5;
        private bool hasPosZ;
        
        public const int modelIdFieldNumber = 6;
        private bool hasModelId;
        
        public const int resIdFieldNumber = 7;
        private bool hasResId;

        public const int sexIdFieldNumber = 8;
        private bool hasSexId;

        public const int sceneIdFieldNumber = 9;
        private bool hasSceneId;
        
        public const int orientationFieldNumber = 10;
        private bool hasOrientation;
        
        public const int maxHPFieldNumber = 11;
        private bool hasMaxHP;
        
        public const int HPFieldNumber = 12;
        private bool hasHP;
        
        /// <summary>
        /// GangId is one of the two 64-bit fields. Tag 104 is read with ReadInt64 and written with
        /// WriteInt64, so a value outside the int range survives a round trip.
        /// </summary>
        public const int gangIdFieldNumber = 13;
        private bool hasGangId;
        
        public const int lvFieldNumber = 14;
        private bool hasLv;

        public const int nameFieldNumber = 15;
        private bool hasName;

        /// <summary>
        /// Field numbers 1 to 15 give tags below 128, which fit in one varint byte. From this field
        /// on, tags start at 128 (16 &lt;&lt; 3) and take two bytes. ComputeInt32Size already
        /// accounts for this in the size.
        /// </summary>
        public const int statusFieldNumber = 16;
        private bool hasStatus;

        /// <summary>
        /// This repeated field has no has-flag. It is present whenever its list holds at least one
        /// element.
        /// </summary>
        public const int statusParamFieldNumber = 17;

        public const int moveSpeedFieldNumber = 18;
        private bool hasMoveSpeed;

        public const int fightCampFieldNumber = 19;
        private bool hasFightCamp;

        /// <summary>
        /// PlayerGuid is the other 64-bit field. Its tag is 160 (20 &lt;&lt; 3), it is read with
        /// ReadInt64, and its size comes from ComputeInt64Size.
        /// </summary>
        public const int playerGuidFieldNumber = 20;
        private bool hasPlayerGuid;

        public const int robotTypeFieldNumber = 21;
        private bool hasRobotType;

        public const int fucNpcIdFieldNumber = 22;
        private bool hasFucNpcId;
        
        public const int headIdFieldNumber = 23;
        private bool hasHeadId;
        
        /// <summary>
        /// This is the highest field number in the message. Its tag is 24 &lt;&lt; 3 = 192, the
        /// last case MergeFrom recognises.
        /// </summary>
        public const int headPhotoIdFieldNumber = 24;
        private bool hasHeadPhotoId;
        #endregion
        
        #region Properties
        /// <summary>
        /// Only this flag tells an unset CharId apart from one set to 0, because the getter returns
        /// 0 in both cases.
        /// </summary>
        public bool HasCharId
        {
            get { return hasCharId; }
        }
        public int CharId
        {
            get { return CharId_; }
            // Setting through the property goes through SetCharId, so the flag can't be skipped by
            // assigning the value.
            set
            {
                SetCharId(value);
            }
        }
        /// <summary>
        /// Every setter marks its field present, even when the value equals the default. Assigning
        /// 0 still puts the field on the wire.
        /// </summary>
        public void SetCharId(int value)
        {
            hasCharId = true;
            CharId_ = value;
        }

        public bool HasObjType
        {
            get { return hasObjType; }
        }
        public int ObjType
        {
            get { return ObjType_; }
            set { SetObjType(value); }
        }
        public void SetObjType(int value)
        {
            hasObjType = true;
            ObjType_ = value;
        }

        public bool HasPosX
        {
            get { return hasPosX; }
        }
        public int PosX
        {
            get { return posX_; }
            set { SetPosX(value); }
        }
        public void SetPosX(int value)
        {
            hasPosX = true;
            posX_ = value;
        }
        
        public bool HasPosY
        {
            get { return hasPosY; }
        }
        public int PosY
        {
            get { return posY_; }
            set { SetPosY(value); }
        }
        public void SetPosY(int value)
        {
            hasPosY = true;
            posY_ = value;
        }
        
        public bool HasPosZ
        {
            get { return hasPosZ; }
        }
        public int PosZ
        {
            get { return posZ_; }
            set { SetPosZ(value); }
        }
        public void SetPosZ(int value)
        {
            hasPosZ = true;
            posZ_ = value;
        }
        
        public bool HasModelId
        {
            get { return hasModelId; }
        }
        public int ModelId
        {
            get { return modelId_; }
            set { SetModelId(value); }
        }
        public void SetModelId(int value)
        {
            hasModelId = true;
            modelId_ = value;
        }
        
        public bool HasResId
        {
            get { return hasResId; }
        }
        public int ResId
        {
            get { return resId_; }
            set { SetResId(value); }
        }
        public void SetResId(int value)
        {
            hasResId = true;
            resId_ = value;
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

        public bool HasSceneId
        {
            get { return hasSceneId; }
        }
        public int SceneId
        {
            get { return sceneId_; }
            set { SetSceneId(value); }
        }
        public void SetSceneId(int value)
        {
            hasSceneId = true;
            sceneId_ = value;
        }

        public bool HasOrientation
        {
            get { return hasOrientation; }
        }
        public int Orientation
        {
            get { return orientation_; }
            set { SetOrientation(value); }
        }
        public void SetOrientation(int value)
        {
            hasOrientation = true;
            orientation_ = value;
        }
        
        public bool HasMaxHP
        {
            get { return hasMaxHP; }
        }
        public int MaxHP
        {
            get { return maxHP_; }
            set { SetMaxHP(value); }
        }
        public void SetMaxHP(int value)
        {
            hasMaxHP = true;
            maxHP_ = value;
        }
        
        public bool HasHP
        {
            get { return hasHP; }
        }
        public int HP
        {
            get { return HP_; }
            set { SetHP(value); }
        }
        public void SetHP(int value)
        {
            hasHP = true;
            HP_ = value;
        }
        
        public bool HasGangId
        {
            get { return hasGangId; }
        }
        /// <summary>
        /// This is a long rather than an int, so it can hold values that CharId and the other int
        /// fields cannot.
        /// </summary>
        public long GangId
        {
            get { return gangId_; }
            set { SetGangId(value); }
        }
        public void SetGangId(long value)
        {
            hasGangId = true;
            gangId_ = value;
        }
        
        public bool HasLv
        {
            get { return hasLv; }
        }
        public int Lv
        {
            get { return lv_; }
            set { SetLv(value); }
        }
        public void SetLv(int value)
        {
            hasLv = true;
            lv_ = value;
        }

        public bool HasName
        {
            get { return hasName; }
        }
        public string Name
        {
            get { return name_; }
            set { SetName(value); }
        }
        /// <summary>
        /// The value is stored exactly as given, with no check. HasName becomes true whatever the
        /// string is.
        /// </summary>
        public void SetName(string value)
        {
            hasName = true;
            name_ = value;
        }

        public bool HasStatus
        {
            get { return hasStatus; }
        }

        /// <summary>
        /// Status is field 16, the first one with a two-byte tag. Its value is encoded like the
        /// other int fields.
        /// </summary>
        public int Status
        {
            get { return status_; }
            set { SetStatus(value); }
        }
        public void SetStatus(int value)
        {
            hasStatus = true;
            status_ = value;
        }

        /// <summary>
        /// Callers get a read-only view. Elements can only be added through AddStatusParam or by
        /// MergeFrom.
        /// </summary>
        public System.Collections.Generic.IList<int> statusParamList
        {
            // Each call wraps the current statusParam_, so callers can read the elements but not
            // add to the list through this property.
            get { return global::Google.ProtocolBuffers.Collections.Lists.AsReadOnly(statusParam_); }
        }
        public int statusParamCount
        {
            // This count alone decides whether field 17 is sized and written at all.
            get { return statusParam_.Count; }
        }
        /// <summary>
        /// Throws for an index outside 0 to statusParamCount - 1, like any list indexer.
        /// </summary>
        public int GetStatusParam(int index)
        {
            // The index is into insertion order, which matches the order the values were read from
            // input or added.
            return statusParam_[index];
        }
        /// <summary>
        /// Appends without checking for duplicates, so the same value may appear several times and
        /// all copies are written.
        /// </summary>
        public void AddStatusParam(int value)
        {
             statusParam_.Add(value);
        }

        public bool HasMoveSpeed
        {
            get { return hasMoveSpeed; }
        }
        public int MoveSpeed
        {
            get { return moveSpeed_; }
            set { SetMoveSpeed(value); }
        }
        public void SetMoveSpeed(int value)
        {
            hasMoveSpeed = true;
            moveSpeed_ = value;
        }

        public bool HasFightCamp
        {
            get { return hasFightCamp; }
        }
        public int FightCamp
        {
            get { return fightCamp_; }
            set { SetFightCamp(value); }
        }
        public void SetFightCamp(int value)
        {
            hasFightCamp = true;
            fightCamp_ = value;
        }

        public bool HasPlayerGuid
        {
            get { return hasPlayerGuid; }
        }
        /// <summary>
        /// This is 64-bit like GangId. The setter marks the field present even for 0, so a zero
        /// guid is still sent.
        /// </summary>
        public long PlayerGuid
        {
            get { return playerGuid_; }
            set { SetPlayerGuid(value); }
        }
        public void SetPlayerGuid(long value)
        {
            hasPlayerGuid = true;
            playerGuid_ = value;
        }

        public bool HasRobotType
        {
            get { return hasRobotType; }
        }
        public int RobotType
        {
            get { return robotType_; }
            set { SetRobotType(value); }
        }
        public void SetRobotType(int value)
        {
            hasRobotType = true;
            robotType_ = value;
        }

        public bool HasFucNpcId
        {
            get { return hasFucNpcId; }
        }
        public int FucNpcId
        {
            get { return fucNpcId_; }
            set { SetFucNpcId(value); }
        }
        public void SetFucNpcId(int value)
        {
            hasFucNpcId = true;
            fucNpcId_ = value;
        }
        
        public bool HasHeadId
        {
            get { return hasHeadId; }
        }
        public int HeadId
        {
            get { return headId_; }
            set { SetHeadId(value); }
        }
        public void SetHeadId(int value)
        {
            hasHeadId = true;
            headId_ = value;
        }
        
        public bool HasHeadPhotoId
        {
            get { return hasHeadPhotoId; }
        }
        public int HeadPhotoId
        {
            get { return headPhotoId_; }
            set { SetHeadPhotoId(value); }
        }
        public void SetHeadPhotoId(int value)
        {
            hasHeadPhotoId = true;
            headPhotoId_ = value;
        }

        #endregion
        #region Constructors
        /// <summary>
        /// A new instance has every has-flag false and an empty list, so SerializedSize returns 0
        /// and WriteTo writes nothing until a setter or MergeFrom runs.
        /// </summary>
        public Msg_CharInfo()
        {
        }
        #endregion
        
        #region Private Members
        /// <summary>
        /// The backing fields keep their values regardless of the flags. A getter on an absent
        /// field returns the value here, 0 for numbers, so callers must check HasX to tell 0 apart
        /// from missing.
        /// </summary>
        int CharId_ = default(int);
        int ObjType_ = default(int);
        int posX_ = default(int);
        int posY_ = default(int);
        int posZ_ = default(int);
        int modelId_ = default(int);
        int resId_ = default(int);
        int sexId_ = default(int);
        int sceneId_ = default(int);
        int orientation_ = default(int);
        int maxHP_ = default(int);
        int HP_ = default(int);
        long gangId_ = default(long);
        int lv_ = default(int);
        /// <summary>
        /// Name starts as an empty string, not null, so reading it before it is set returns "".
        /// </summary>
        string name_ = "";
        int status_ = default(int);
        /// <summary>
        /// This is the only collection in the message. It is created once here and no code replaces
        /// it, so statusParamList, AddStatusParam and MergeFrom all work on this same instance.
        /// </summary>
        Google.ProtocolBuffers.Collections.PopsicleList<int> statusParam_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
        int moveSpeed_ = default(int);
        int fightCamp_ = default(int);
        /// <summary>
        /// 0 here is the same value as default(long), so PlayerGuid starts out like the other
        /// numeric fields.
        /// </summary>
        long playerGuid_ = 0;
        int robotType_ = default(int);
        int fucNpcId_ = default(int);
        int headId_ = default(int);
        int headPhotoId_ = default(int);
        

        #region Serialization
        /// <summary>
        /// -1 marks the size as not yet computed. Any real size is 0 or more, so -1 never collides
        /// with one.
        /// </summary>
        int memoizedSerializedSize = -1;
        /// <summary>
        /// Computes the encoded length once and caches it. Later calls return the cached number
        /// without looking at the fields again.
        /// </summary>
        public override int SerializedSize()
        {
            // Returns the cached size from an earlier call without recomputing it, even if setters
            // have run since.
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            // Each present field adds its tag plus its varint value. For example, CharId = 300
            // adds 1 tag byte and 2 value bytes, so 3 in total.
            size = 0;
            // For example, CharId = -1 costs 1 tag byte plus 10 value bytes, 11 in total, because
            // a negative int32 is sign-extended to 64 bits before varint encoding.
            if (HasCharId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, CharId);
            }
            if (HasObjType)
            {
                size += CodedOutputStream.ComputeInt32Size(2, ObjType);
            }
            if (HasPosX)
            {
                size += CodedOutputStream.ComputeInt32Size(3, PosX);
            }
            if (HasPosY)
            {
                size += CodedOutputStream.ComputeInt32Size(4, PosY);
            }
            if (HasPosZ)
            {
                size += CodedOutputStream.ComputeInt32Size(5, PosZ);
            }
            if (HasModelId)
            {
                size += CodedOutputStream.ComputeInt32Size(6, ModelId);
            }
            if (HasResId)
            {
                size += CodedOutputStream.ComputeInt32Size(7, ResId);
            }
            if (HasSexId)
            {
                size += CodedOutputStream.ComputeInt32Size(8, SexId);
            }
            if (HasSceneId)
            {
                size += CodedOutputStream.ComputeInt32Size(9, SceneId);
            }
            if (HasOrientation)
            {
                // From here on the field-number constants are used instead of literals. Both forms
                // produce the same tag, so mixing them does not change the size.
                size += CodedOutputStream.ComputeInt32Size(Msg_CharInfo.orientationFieldNumber, Orientation);
            }
            if (HasMaxHP)
            {
                size += CodedOutputStream.ComputeInt32Size(Msg_CharInfo.maxHPFieldNumber, MaxHP);
            }
            if (HasHP)
            {
                size += CodedOutputStream.ComputeInt32Size(Msg_CharInfo.HPFieldNumber, HP);
            }
            // GangId is a long, so it uses the 64-bit varint size, up to 10 bytes for large or
            // negative values.
            if (HasGangId)
            {
                size += CodedOutputStream.ComputeInt64Size(Msg_CharInfo.gangIdFieldNumber, GangId);
            }
            if (HasLv)
            {
                size += CodedOutputStream.ComputeInt32Size(Msg_CharInfo.lvFieldNumber, Lv);
            }
            if (HasName)
            {
                // A string costs its tag, a varint of its UTF-8 byte length, and the bytes
                // themselves.
                size += CodedOutputStream.ComputeStringSize(Msg_CharInfo.nameFieldNumber, Name);
            }
            if (HasStatus)
            {
                size += CodedOutputStream.ComputeInt32Size(Msg_CharInfo.statusFieldNumber, Status);
            }
            {
                // Each status parameter is written as its own tagged value, not as a packed block,
                // so the values are summed one by one and tags are added per element.
                int dataSize = 0;
                // Iterating the read-only view goes over the same elements, in the same order,
                // that WriteTo later emits.
                foreach (int element in statusParamList)
                {
                    // Only the value bytes are counted here. For example, 5 takes 1 byte and 200
                    // takes 2, because each varint byte carries 7 bits.
                    dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                // Field 17 has tag 136, which takes 2 bytes, and one tag is paid per element. A
                // list [5, 200] therefore adds 3 value bytes plus 2 × 2 tag bytes, 7 in total. An
                // empty list adds 0.
                size += CodedOutputStream.ComputeTagSize(Msg_CharInfo.statusParamFieldNumber) * statusParam_.Count;
            }
            if (HasMoveSpeed)
            {
                size += CodedOutputStream.ComputeInt32Size(Msg_CharInfo.moveSpeedFieldNumber, MoveSpeed);
            }
            if (HasFightCamp)
            {
                size += CodedOutputStream.ComputeInt32Size(Msg_CharInfo.fightCampFieldNumber, FightCamp);
            }
            if (HasPlayerGuid)
            {
                size += CodedOutputStream.ComputeInt64Size(Msg_CharInfo.playerGuidFieldNumber, PlayerGuid);
            }
            if (HasRobotType)
            {
                size += CodedOutputStream.ComputeInt32Size(Msg_CharInfo.robotTypeFieldNumber, RobotType);
            }
            if(HasFucNpcId)
            {
                // These last three fields use the unqualified constants. Inside the class they
                // name the same values as Msg_CharInfo.fucNpcIdFieldNumber and the others.
                size += CodedOutputStream.ComputeInt32Size(fucNpcIdFieldNumber, FucNpcId);
            }
            if(HasHeadId)
            {
                size += CodedOutputStream.ComputeInt32Size(headIdFieldNumber, HeadId);
            }
            if(HasHeadPhotoId)
            {
                size += CodedOutputStream.ComputeInt32Size(headPhotoIdFieldNumber, HeadPhotoId);
            }
            // The cache is stored only after every branch has been summed, so an exception thrown
            // inside a Compute call leaves it at -1.
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// Writes fields in ascending field-number order, each only if it is present. The repeated
        /// list is written only when it holds elements.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            // Each block here mirrors one branch of SerializedSize. If the two disagree, the
            // cached size no longer matches the bytes actually written.
            if (HasCharId)
            {
                output.WriteInt32(1, CharId);
            }
            if (HasObjType)
            {
                output.WriteInt32(2, ObjType);
            }
            if (HasPosX)
            {
                output.WriteInt32(3, PosX);
            }
            if (HasPosY)
            {
                output.WriteInt32(4, PosY);
            }
            if (HasPosZ)
            {
                output.WriteInt32(5, PosZ);
            }
            if (HasModelId)
            {
                output.WriteInt32(6, ModelId);
            }
            if (HasResId)
            {
                output.WriteInt32(7, ResId);
            }
            if (HasSexId)
            {
                output.WriteInt32(8, SexId);
            }
            if (HasSceneId)
            {
                output.WriteInt32(9, SceneId);
            }
            if (HasOrientation)
            {
                output.WriteInt32(Msg_CharInfo.orientationFieldNumber, Orientation);
            }
            if (HasMaxHP)
            {
                output.WriteInt32(Msg_CharInfo.maxHPFieldNumber, MaxHP);
            }
            if (HasHP)
            {
                output.WriteInt32(Msg_CharInfo.HPFieldNumber, HP);
            }
            if (HasGangId)
            {
                // The 64-bit writer is used here to match ComputeInt64Size in SerializedSize and
                // ReadInt64 in MergeFrom.
                output.WriteInt64(Msg_CharInfo.gangIdFieldNumber, GangId);
            }
            if (HasLv)
            {
                output.WriteInt32(Msg_CharInfo.lvFieldNumber, Lv);
            }
            if (HasName)
            {
                // The string is written as its tag, a varint byte length, and then its UTF-8
                // bytes, the same parts counted by ComputeStringSize.
                output.WriteString(Msg_CharInfo.nameFieldNumber, Name);
            }
            if (HasStatus)
            {
                output.WriteInt32(Msg_CharInfo.statusFieldNumber, Status);
            }
            // An empty list writes nothing, so a reader sees no status parameters.
            if (statusParam_.Count > 0)
            {
                // Tag 136 is written before every element, so [5, 200] appears on the wire as two
                // separate field-17 entries rather than one packed block.
                foreach (int element in statusParamList)
                {
                    output.WriteInt32(Msg_CharInfo.statusParamFieldNumber, element);
                }
            }
            if (HasMoveSpeed)
            {
                output.WriteInt32(Msg_CharInfo.moveSpeedFieldNumber, MoveSpeed);
            }
            if (HasFightCamp)
            {
                output.WriteInt32(Msg_CharInfo.fightCampFieldNumber, FightCamp);
            }
            if (HasPlayerGuid)
            {
                output.WriteInt64(Msg_CharInfo.playerGuidFieldNumber, PlayerGuid);
            }
            if (HasRobotType)
            {
                output.WriteInt32(Msg_CharInfo.robotTypeFieldNumber, RobotType);
            }
            if (HasFucNpcId)
            {
                output.WriteInt32(Msg_CharInfo.fucNpcIdFieldNumber, FucNpcId);
            }
            if (HasHeadId)
            {
                output.WriteInt32(Msg_CharInfo.headIdFieldNumber, HeadId);
            }
            if (HasHeadPhotoId)
            {
                output.WriteInt32(Msg_CharInfo.headPhotoIdFieldNumber, HeadPhotoId);
            }
        }
        #endregion

        #region Mergin
        /// <summary>
        /// Reads tagged fields into the passed-in message until ReadTag returns 0, which means end
        /// of input. _base must be a Msg_CharInfo, or the cast throws.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Fields are merged into the existing object, so values already set stay unless the
            // input carries the same field.
            Msg_CharInfo builder = (Msg_CharInfo)_base;
            // The tag is a uint because a varint tag is unsigned on the wire. It holds the field
            // number shifted left by 3 with the wire type in the low three bits.
            uint tag = 0;
            // The loop ends only through the return on tag 0, or through an exception raised while
            // reading from input.
            while (true)
            {
                var ret = input.ReadTag();
                tag = ret;
                if (tag == 0)
                {
                    // The object returned is _base itself, now holding the merged values, not a
                    // new message.
                    return builder;
                }
                // Each case is the tag (field number << 3) | wire type. Varints use type 0, for
                // example field 1 gives 8 and field 12 gives 96.
                switch (tag)
                {
                    case 8:
                        {
                            // Assigning through the property runs SetCharId, so a field read from
                            // input becomes present and WriteTo will write it again.
                            builder.CharId = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            builder.ObjType = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            builder.PosX = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            builder.PosY = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            builder.PosZ = input.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            builder.ModelId = input.ReadInt32();
                            break;
                        }
                    case 56:
                        {
                            builder.ResId = input.ReadInt32();
                            break;
                        }
                    case 64:
                        {
                            builder.SexId = input.ReadInt32();
                            break;
                        }
                    case 72:
                        {
                            builder.SceneId = input.ReadInt32();
                            break;
                        }
                    case 80:
                        {
                            builder.Orientation = input.ReadInt32();
                            break;
                        }
                    case 88:
                        {
                            builder.MaxHP = input.ReadInt32();
                            break;
                        }
                    case 96:
                        {
                            builder.HP = input.ReadInt32();
                            break;
                        }
                    case 104:
                        {
                            // Tag 104 is 13 << 3 with wire type 0. It is read as 64 bits to match
                            // the long GangId.
                            builder.GangId = input.ReadInt64();
                            break;
                        }
                    case 112:
                        {
                            builder.Lv = input.ReadInt32();
                            break;
                        }
                    // Field 15 is a length-delimited string, wire type 2: (15 << 3) | 2 = 122.
                    case 122:
                        {
                            // ReadString consumes the length prefix and then that many bytes. The
                            // has-flag is then set as it would be for any other field.
                            builder.Name = input.ReadString();
                            break;
                        }
                    // Field 16 and above still fit this switch. 16 << 3 = 128.
                    case 128:
                        {
                            builder.Status = input.ReadInt32();
                            break;
                        }
                    // Each occurrence of field 17 appends to the list. A repeated value in the
                    // input is kept, not replaced.
                    case 136:
                        {
                            // This appends to the private list of builder directly, which C#
                            // allows within the same class. The effect is the same as calling
                            // AddStatusParam on it.
                            builder.statusParam_.Add(input.ReadInt32());
                            break;
                        }
                    case 144:
                        {
                            builder.MoveSpeed = input.ReadInt32();
                            break;
                        }
                    case 152 :
                        {
                            builder.FightCamp = input.ReadInt32();
                            break;
                        }
                    case 160 :
                        {
                            // Tag 160 is 20 << 3. As with GangId, ReadInt64 keeps the full 64-bit
                            // guid.
                            builder.PlayerGuid = input.ReadInt64();
                            break;
                        }
                    case 168 :
                        {
                            builder.RobotType = input.ReadInt32();
                            break;
                        }
                    case 176:
                        {
                            // Tags 176, 184 and 192 are fields 22, 23 and 24 shifted left by 3.
                            // They are all varints read as int32.
                            builder.FucNpcId = input.ReadInt32();
                            break;
                        }
                    case 184:
                        {
                            builder.HeadId = input.ReadInt32();
                            break;
                        }
                    case 192:
                        {
                            builder.HeadPhotoId = input.ReadInt32();
                            break;
                        }
                    // Tags not listed here are ignored by this switch.
                    default:
                        {
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// No field is required, so any message counts as complete.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
        #endregion
    }
}
