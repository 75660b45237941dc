/*
 * Defines message classes that each hold zero to four optional int32 values and convert them to
 * and from the protocol buffer wire format using the Google.ProtocolBuffers coded streams. Every
 * class follows the same pattern. Assigning a field also sets its presence flag. SerializedSize
 * adds up the encoded size of the present fields and caches the total. WriteTo emits the present
 * fields in field-number order. MergeFrom reads tags until the stream yields tag 0 and sends each
 * known tag to the matching setter on the instance it was given, then returns that instance.
 */
using System;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{
# pragma warning disable 1591, 0612, 3021
    /// <summary>
    /// Carries no fields, so its encoded form is empty and decoding it only consumes input up to
    /// the end marker.
    /// </summary>
    [global::System.Serializable] 
    public class CGDailyRefreshAllTask : PacketDistributed {
        /// <summary>
        /// The value -1 marks the size as not yet computed. A real size is zero or more, so the
        /// marker cannot be confused with a result.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            // Once the size is cached it is returned without recomputation. For this class the
            // computed value is always 0.
            if (size != -1) return size;
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            // Writes nothing because the message has no fields. The size call only fills the
            // cache.
            int size = this.SerializedSize();
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // The cast requires _base to be this type or a subclass of it. Any other packet type
            // throws InvalidCastException before anything is read.
            CGDailyRefreshAllTask CGDailyRefreshAllTask = (CGDailyRefreshAllTask)_base;
            while (true) {
                uint tag;
                // ReadTag returns 0 when the input is exhausted, and that is the only case that
                // returns from this loop.
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGDailyRefreshAllTask;
                }
            }
        }
        /// <summary>
        /// No field is required, so the message counts as complete even when empty.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds two optional int32 values, Index as field 1 and QualityType as field 2, each with its
    /// own presence flag.
    /// </summary>
    [global::System.Serializable] 
    public class CGDailyRefreshMissionQuality : PacketDistributed {
        /// <summary>
        /// Starts false and becomes true on any assignment, including 0. This flag, not the value,
        /// decides whether Index is counted and sent.
        /// </summary>
        private bool hasIndex;
        /// <summary>
        /// The field number is packed into the wire tag as (number &lt;&lt; 3) | wire type. Field 1
        /// with varint type 0 gives the tag 8 that MergeFrom matches.
        /// </summary>
        public const int indexFieldNumber = 1;
        private int index_ = 0;
        ///<summary>
        /// 任务ID
        ///</summary>
        public bool HasIndex {
        get { return hasIndex; }
    }
    public int Index {
        get { return index_; }
        set { SetIndex(value); }
    }
    /// <summary>
    /// The property setter and this method both mark the field present. This class has no member
    /// that clears the flag again.
    /// </summary>
    public void SetIndex(int value) {
        hasIndex = true;
        index_ = value;
    }
        private bool hasQualityType;
        /// <summary>
        /// Field number 2 with varint type 0 gives wire tag (2 &lt;&lt; 3) | 0 = 16.
        /// </summary>
        public const int qualityTypeFieldNumber = 2;
        private int qualityType_ = 0;
        ///<summary>
        /// 品质类型
        ///</summary>
        public bool HasQualityType {
        get { return hasQualityType; }
    }
    public int QualityType {
        get { return qualityType_; }
        set { SetQualityType(value); }
    }
    public void SetQualityType(int value) {
        hasQualityType = true;
        qualityType_ = value;
    }
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// For field numbers below 16 each tag takes one byte. The value takes one varint byte per
        /// seven bits, and a negative int32 is sign-extended to ten bytes.
        /// </summary>
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            if (HasIndex) {
                // Example: Index = 5 costs 1 tag byte plus 1 value byte, 2 in all. Index = 300
                // costs 1 + 2 = 3. Index = -1 costs 1 + 10 = 11.
                size += pb::CodedOutputStream.ComputeInt32Size(1, Index);
            }
            if (HasQualityType) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, QualityType);
            }
            // The total is stored on the first call, and later calls return it without looking at
            // the fields again.
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            // A field is emitted only when its flag is set. An unset field adds no bytes, while
            // one explicitly set to 0 still writes a tag and a value byte.
            if (HasIndex) {
                output.WriteInt32(1, Index);
            }
            if (HasQualityType) {
                output.WriteInt32(2, QualityType);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // Decoded values go into the passed-in instance, and that same instance is returned. A
            // field absent from the input keeps the value and flag it already had.
            CGDailyRefreshMissionQuality CGDailyRefreshMissionQuality = (CGDailyRefreshMissionQuality)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGDailyRefreshMissionQuality;
                // Tag 8 is field 1 as a varint. Assigning through the property sets the presence
                // flag, and if tag 8 appears twice the later value overwrites the earlier one.
                case 8: {
                    CGDailyRefreshMissionQuality.Index = input.ReadInt32();
                    break;
                }
                // Tag 16 is field 2 as a varint, stored through the QualityType setter.
                case 16: {
                    CGDailyRefreshMissionQuality.QualityType = input.ReadInt32();
                    break;
                }
                }
            }
        }
        /// <summary>
        /// Both fields are optional, so no combination of flags makes the message incomplete.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds two optional int32 values, OgType as field 1 and OgId as field 2. Their presence flags
    /// and size rules work as in the other two-field messages here.
    /// </summary>
    [global::System.Serializable] 
    public class CGGetOnlineGift : PacketDistributed {
        /// <summary>
        /// Only fields whose flag is true are counted by SerializedSize and written by WriteTo.
        /// </summary>
        private bool hasOgType;
        public const int ogTypeFieldNumber = 1;
        private int ogType_ = 0;
        ///<summary>
        /// 类型
        ///</summary>
        public bool HasOgType {
        get { return hasOgType; }
    }
    public int OgType {
        get { return ogType_; }
        set { SetOgType(value); }
    }
    public void SetOgType(int value) {
        hasOgType = true;
        ogType_ = value;
    }
        private bool hasOgId;
        public const int ogIdFieldNumber = 2;
        private int ogId_ = 0;
        ///<summary>
        /// ID
        ///</summary>
        public bool HasOgId {
        get { return hasOgId; }
    }
    public int OgId {
        get { return ogId_; }
        set { SetOgId(value); }
    }
    public void SetOgId(int value) {
        hasOgId = true;
        ogId_ = value;
    }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            // A message with both fields unset sizes to 0, and that 0 is cached and returned here
            // like any other result.
            if (size != -1) return size;
            size = 0;
            if (HasOgType) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, OgType);
            }
            if (HasOgId) {
                // Example: OgType = 2 and OgId = 1001 give (1 + 1) + (1 + 2) = 5 bytes, since 1001
                // is above 127 and needs two varint bytes.
                size += pb::CodedOutputStream.ComputeInt32Size(2, OgId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            // Field 1 precedes field 2 on the wire, which is the same order SerializedSize counts
            // them.
            if (HasOgType) {
                output.WriteInt32(1, OgType);
            }
            if (HasOgId) {
                output.WriteInt32(2, OgId);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // Reading merges into the given object rather than a new one. Reusing an instance
            // across reads carries earlier values forward when a later input omits a field.
            CGGetOnlineGift CGGetOnlineGift = (CGGetOnlineGift)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGGetOnlineGift;
                // Tag 8 carries OgType and tag 16 carries OgId, both as varints. They may arrive
                // in either order.
                case 8: {
                    CGGetOnlineGift.OgType = input.ReadInt32();
                    break;
                }
                case 16: {
                    CGGetOnlineGift.OgId = input.ReadInt32();
                    break;
                }
                }
            }
        }
        /// <summary>
        /// Completeness does not depend on either field being set.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Has no fields. It encodes to zero bytes, and decoding only reads tags until the end marker.
    /// </summary>
    [global::System.Serializable] 
    public class CGJDQXEnterCopy : PacketDistributed {
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            // The cache now holds 0, so every later call returns at the check above.
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // _base must be a CGJDQXEnterCopy. The method returns it unchanged once tag 0 is read.
            CGJDQXEnterCopy CGJDQXEnterCopy = (CGJDQXEnterCopy)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGJDQXEnterCopy;
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds InvateType as field 1 and MissionId as field 2, both optional int32 values.
    /// </summary>
    [global::System.Serializable] 
    public class CGJDQXInvate : PacketDistributed {
        /// <summary>
        /// Only two values are described for InvateType, but the setter and the decoder accept any
        /// int32 and send it unchanged.
        /// </summary>
        private bool hasInvateType;
        public const int invateTypeFieldNumber = 1;
        private int invateType_ = 0;
        ///<summary>
        /// 队伍邀请类型（1是需要组队通知，2直接进入）
        ///</summary>
        public bool HasInvateType {
        get { return hasInvateType; }
    }
    public int InvateType {
        get { return invateType_; }
        set { SetInvateType(value); }
    }
    public void SetInvateType(int value) {
        hasInvateType = true;
        invateType_ = value;
    }
        private bool hasMissionId;
        public const int missionIdFieldNumber = 2;
        /// <summary>
        /// MissionId defaults to 0 with its flag false. Reading 0 from the property cannot tell an
        /// unset field from a set zero unless HasMissionId is checked.
        /// </summary>
        private int missionId_ = 0;
        ///<summary>
        /// 任务ID
        ///</summary>
        public bool HasMissionId {
        get { return hasMissionId; }
    }
    public int MissionId {
        get { return missionId_; }
        set { SetMissionId(value); }
    }
    public void SetMissionId(int value) {
        hasMissionId = true;
        missionId_ = value;
    }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            if (HasInvateType) {
                // Example: InvateType = 1 and MissionId = 0, both set, give 2 + 2 = 4 bytes,
                // because a set zero still costs a tag byte and one value byte.
                size += pb::CodedOutputStream.ComputeInt32Size(1, InvateType);
            }
            if (HasMissionId) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, MissionId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            // WriteInt32 writes the tag built from the field number and then the varint value,
            // mirroring the two parts SerializedSize counted.
            if (HasInvateType) {
                output.WriteInt32(1, InvateType);
            }
            if (HasMissionId) {
                output.WriteInt32(2, MissionId);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // The cast ties this method to CGJDQXInvate instances. Values read below are stored
            // into the caller's object.
            CGJDQXInvate CGJDQXInvate = (CGJDQXInvate)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGJDQXInvate;
                // Tag 8 is InvateType and tag 16 is MissionId. Each assignment also sets the
                // matching presence flag.
                case 8: {
                    CGJDQXInvate.InvateType = input.ReadInt32();
                    break;
                }
                case 16: {
                    CGJDQXInvate.MissionId = input.ReadInt32();
                    break;
                }
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Has no fields, so its size is 0 and its encoded form is empty.
    /// </summary>
    [global::System.Serializable] 
    public class CGJDQXPersonalChat : PacketDistributed {
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // _base must be a CGJDQXPersonalChat. It is returned as given when the end-of-input
            // tag 0 arrives.
            CGJDQXPersonalChat CGJDQXPersonalChat = (CGJDQXPersonalChat)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGJDQXPersonalChat;
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds three optional int32 values: Agree as field 1, LeaderId as field 2 and MissionId as
    /// field 3.
    /// </summary>
    [global::System.Serializable] 
    public class CGJDQXReplyInvate : PacketDistributed {
        /// <summary>
        /// Agree is described with two codes, yet any int32 is stored and sent. With the flag
        /// unset, Agree reads as 0, which matches neither code.
        /// </summary>
        private bool hasAgree;
        public const int agreeFieldNumber = 1;
        private int agree_ = 0;
        ///<summary>
        /// 是否同意（1同意，2拒绝）
        ///</summary>
        public bool HasAgree {
        get { return hasAgree; }
    }
    public int Agree {
        get { return agree_; }
        set { SetAgree(value); }
    }
    public void SetAgree(int value) {
        hasAgree = true;
        agree_ = value;
    }
        private bool hasLeaderId;
        public const int leaderIdFieldNumber = 2;
        /// <summary>
        /// LeaderId is an int32 like the other identifiers in this file. It is counted and written
        /// only when HasLeaderId is true.
        /// </summary>
        private int leaderId_ = 0;
        ///<summary>
        /// 队长角色ID
        ///</summary>
        public bool HasLeaderId {
        get { return hasLeaderId; }
    }
    public int LeaderId {
        get { return leaderId_; }
        set { SetLeaderId(value); }
    }
    public void SetLeaderId(int value) {
        hasLeaderId = true;
        leaderId_ = value;
    }
        private bool hasMissionId;
        /// <summary>
        /// Field number 3 gives wire tag (3 &lt;&lt; 3) | 0 = 24.
        /// </summary>
        public const int missionIdFieldNumber = 3;
        private int missionId_ = 0;
        ///<summary>
        /// 任务ID
        ///</summary>
        public bool HasMissionId {
        get { return hasMissionId; }
    }
    public int MissionId {
        get { return missionId_; }
        set { SetMissionId(value); }
    }
    public void SetMissionId(int value) {
        hasMissionId = true;
        missionId_ = value;
    }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            // Example: Agree = 1, LeaderId = 70000 and MissionId = 12 give (1 + 1) + (1 + 3) + (1
            // + 1) = 8 bytes, since 70000 exceeds 16383 and needs three varint bytes.
            if (HasAgree) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, Agree);
            }
            if (HasLeaderId) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, LeaderId);
            }
            if (HasMissionId) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, MissionId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            // The fields are written in the order 1, 2, 3, the same order used to compute the
            // size.
            if (HasAgree) {
                output.WriteInt32(1, Agree);
            }
            if (HasLeaderId) {
                output.WriteInt32(2, LeaderId);
            }
            if (HasMissionId) {
                output.WriteInt32(3, MissionId);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            CGJDQXReplyInvate CGJDQXReplyInvate = (CGJDQXReplyInvate)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGJDQXReplyInvate;
                case 8: {
                    CGJDQXReplyInvate.Agree = input.ReadInt32();
                    break;
                }
                case 16: {
                    CGJDQXReplyInvate.LeaderId = input.ReadInt32();
                    break;
                }
                // Tag 24 is field 3. Fields may arrive in any order, and each goes to its own
                // setter independently of the others.
                case 24: {
                    CGJDQXReplyInvate.MissionId = input.ReadInt32();
                    break;
                }
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Has no fields. SerializedSize yields 0 and WriteTo emits no bytes.
    /// </summary>
    [global::System.Serializable] 
    public class CGJuQingDone : PacketDistributed {
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // _base must be a CGJuQingDone. The loop ends and returns it when ReadTag yields 0.
            CGJuQingDone CGJuQingDone = (CGJuQingDone)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGJuQingDone;
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds a single optional int32, CharID, as field 1.
    /// </summary>
    [global::System.Serializable] 
    public class CGMissionList : PacketDistributed {
        private bool hasCharID;
        public const int charIDFieldNumber = 1;
        private int charID_ = 0;
        ///<summary>
        /// 角色ｉｄ
        ///</summary>
        public bool HasCharID {
        get { return hasCharID; }
    }
    public int CharID {
        get { return charID_; }
        set { SetCharID(value); }
    }
    public void SetCharID(int value) {
        hasCharID = true;
        charID_ = value;
    }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            // Example: CharID = 100000 costs 1 tag byte plus 3 value bytes, 4 in all. With CharID
            // unset the size is 0 and WriteTo writes nothing.
            if (HasCharID) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, CharID);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            if (HasCharID) {
                output.WriteInt32(1, CharID);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // Values are merged into the caller's instance, and that instance is the result.
            CGMissionList CGMissionList = (CGMissionList)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGMissionList;
                // Tag 8 is field 1 as a varint. A repeated tag 8 leaves the last value read.
                case 8: {
                    CGMissionList.CharID = input.ReadInt32();
                    break;
                }
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds TaskIndex as field 1 and OperId as field 2. Its field numbers and types match
    /// CGMissionUpdate, so the two classes produce identical bytes for identical values.
    /// </summary>
    [global::System.Serializable] 
    public class CGMissionQuickGo : PacketDistributed {
        private bool hasTaskIndex;
        public const int taskIndexFieldNumber = 1;
        private int taskIndex_ = 0;
        ///<summary>
        /// 任务ID
        ///</summary>
        public bool HasTaskIndex {
        get { return hasTaskIndex; }
    }
    public int TaskIndex {
        get { return taskIndex_; }
        set { SetTaskIndex(value); }
    }
    public void SetTaskIndex(int value) {
        hasTaskIndex = true;
        taskIndex_ = value;
    }
        /// <summary>
        /// OperId's flag starts false. Only a set OperId adds its tag 16 and value to the output.
        /// </summary>
        private bool hasOperId;
        public const int operIdFieldNumber = 2;
        private int operId_ = 0;
        ///<summary>
        /// 操作ID
        ///</summary>
        public bool HasOperId {
        get { return hasOperId; }
    }
    public int OperId {
        get { return operId_; }
        set { SetOperId(value); }
    }
    public void SetOperId(int value) {
        hasOperId = true;
        operId_ = value;
    }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            // Example: TaskIndex = 250 and OperId = 1 give (1 + 2) + (1 + 1) = 5 bytes, since 250
            // is above 127.
            if (HasTaskIndex) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, TaskIndex);
            }
            if (HasOperId) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, OperId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            if (HasTaskIndex) {
                output.WriteInt32(1, TaskIndex);
            }
            if (HasOperId) {
                output.WriteInt32(2, OperId);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // The cast requires a CGMissionQuickGo. Decoded values are stored on it through the
            // property setters.
            CGMissionQuickGo CGMissionQuickGo = (CGMissionQuickGo)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGMissionQuickGo;
                // Tag 8 carries TaskIndex and tag 16 carries OperId, both as varints.
                case 8: {
                    CGMissionQuickGo.TaskIndex = input.ReadInt32();
                    break;
                }
                case 16: {
                    CGMissionQuickGo.OperId = input.ReadInt32();
                    break;
                }
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds four optional int32 values: SceneID as field 1, then XPOS, YPOS and ZPOS as fields 2
    /// to 4.
    /// </summary>
    [global::System.Serializable] 
    public class CGMissionTransfer : PacketDistributed {
        private bool hasSceneID;
        /// <summary>
        /// The constant and backing field use the capitalised SceneID spelling. Field number 1
        /// still maps to wire tag 8.
        /// </summary>
        public const int SceneIDFieldNumber = 1;
        private int SceneID_ = 0;
        ///<summary>
        /// 场景ID
        ///</summary>
        public bool HasSceneID {
        get { return hasSceneID; }
    }
    public int SceneID {
        get { return SceneID_; }
        set { SetSceneID(value); }
    }
    public void SetSceneID(int value) {
        hasSceneID = true;
        SceneID_ = value;
    }
        private bool hasXPOS;
        public const int xPOSFieldNumber = 2;
        /// <summary>
        /// Coordinates are stored as whole int32 values, so a floating-point position needs an
        /// explicit conversion before it is assigned.
        /// </summary>
        private int xPOS_ = 0;
        ///<summary>
        /// X坐标
        ///</summary>
        public bool HasXPOS {
        get { return hasXPOS; }
    }
    public int XPOS {
        get { return xPOS_; }
        set { SetXPOS(value); }
    }
    public void SetXPOS(int value) {
        hasXPOS = true;
        xPOS_ = value;
    }
        private bool hasYPOS;
        public const int yPOSFieldNumber = 3;
        private int yPOS_ = 0;
        ///<summary>
        /// Y坐标
        ///</summary>
        public bool HasYPOS {
        get { return hasYPOS; }
    }
    public int YPOS {
        get { return yPOS_; }
        set { SetYPOS(value); }
    }
    public void SetYPOS(int value) {
        hasYPOS = true;
        yPOS_ = value;
    }
        private bool hasZPOS;
        /// <summary>
        /// Field number 4 gives wire tag (4 &lt;&lt; 3) | 0 = 32.
        /// </summary>
        public const int zPOSFieldNumber = 4;
        private int zPOS_ = 0;
        ///<summary>
        /// Z坐标
        ///</summary>
        public bool HasZPOS {
        get { return hasZPOS; }
    }
    public int ZPOS {
        get { return zPOS_; }
        set { SetZPOS(value); }
    }
    public void SetZPOS(int value) {
        hasZPOS = true;
        zPOS_ = value;
    }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            // Example: SceneID = 3, XPOS = 120, YPOS = 0 (set) and ZPOS = 200 give 2 + 2 + 2 + 3 =
            // 9 bytes. The value 120 fits in one varint byte, while 200 needs two.
            if (HasSceneID) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, SceneID);
            }
            if (HasXPOS) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, XPOS);
            }
            if (HasYPOS) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, YPOS);
            }
            if (HasZPOS) {
                // A negative coordinate is sign-extended to ten varint bytes, so ZPOS = -1 on its
                // own costs 11 bytes.
                size += pb::CodedOutputStream.ComputeInt32Size(4, ZPOS);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            // The four fields are emitted in order 1 to 4, each only when its flag is set. A
            // message carrying just a scene therefore writes only tag 8 and its value.
            if (HasSceneID) {
                output.WriteInt32(1, SceneID);
            }
            if (HasXPOS) {
                output.WriteInt32(2, XPOS);
            }
            if (HasYPOS) {
                output.WriteInt32(3, YPOS);
            }
            if (HasZPOS) {
                output.WriteInt32(4, ZPOS);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // The cast requires a CGMissionTransfer. Coordinates missing from the input leave the
            // existing property values and flags untouched.
            CGMissionTransfer CGMissionTransfer = (CGMissionTransfer)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGMissionTransfer;
                case 8: {
                    CGMissionTransfer.SceneID = input.ReadInt32();
                    break;
                }
                case 16: {
                    CGMissionTransfer.XPOS = input.ReadInt32();
                    break;
                }
                case 24: {
                    CGMissionTransfer.YPOS = input.ReadInt32();
                    break;
                }
                // Tag 32 is field 4, ZPOS. Tags 8, 16 and 24 above map to SceneID, XPOS and YPOS
                // in the same way.
                case 32: {
                    CGMissionTransfer.ZPOS = input.ReadInt32();
                    break;
                }
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds TaskIndex as field 1 and OperId as field 2, both optional int32 values.
    /// </summary>
    [global::System.Serializable] 
    public class CGMissionUpdate : PacketDistributed {
        private bool hasTaskIndex;
        public const int taskIndexFieldNumber = 1;
        private int taskIndex_ = 0;
        ///<summary>
        /// 任务ID
        ///</summary>
        public bool HasTaskIndex {
        get { return hasTaskIndex; }
    }
    public int TaskIndex {
        get { return taskIndex_; }
        set { SetTaskIndex(value); }
    }
    public void SetTaskIndex(int value) {
        hasTaskIndex = true;
        taskIndex_ = value;
    }
        /// <summary>
        /// OperId is documented with three codes, but this class stores and sends any int32 without
        /// checking it.
        /// </summary>
        private bool hasOperId;
        public const int operIdFieldNumber = 2;
        private int operId_ = 0;
        ///<summary>
        /// 操作ID 1.请求任务 2.完成任务 3.无视条件完成任务
        ///</summary>
        public bool HasOperId {
        get { return hasOperId; }
    }
    public int OperId {
        get { return operId_; }
        set { SetOperId(value); }
    }
    public void SetOperId(int value) {
        hasOperId = true;
        operId_ = value;
    }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            if (HasTaskIndex) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, TaskIndex);
            }
            // Example: TaskIndex = 1 and OperId = 3 give 2 + 2 = 4 bytes. With only TaskIndex set,
            // the size is 2.
            if (HasOperId) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, OperId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            if (HasTaskIndex) {
                output.WriteInt32(1, TaskIndex);
            }
            if (HasOperId) {
                output.WriteInt32(2, OperId);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // _base must be a CGMissionUpdate. It receives the decoded values and is returned at
            // tag 0.
            CGMissionUpdate CGMissionUpdate = (CGMissionUpdate)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGMissionUpdate;
                case 8: {
                    CGMissionUpdate.TaskIndex = input.ReadInt32();
                    break;
                }
                // Tag 16 is field 2, OperId. Reading it sets HasOperId, so a decoded message
                // re-encodes the same fields it was read with.
                case 16: {
                    CGMissionUpdate.OperId = input.ReadInt32();
                    break;
                }
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds a single optional int32, BoxIndex, as field 1.
    /// </summary>
    [global::System.Serializable] 
    public class CGOpenActivityBox : PacketDistributed {
        private bool hasBoxIndex;
        public const int boxIndexFieldNumber = 1;
        private int boxIndex_ = 0;
        ///<summary>
        /// 宝箱ID
        ///</summary>
        public bool HasBoxIndex {
        get { return hasBoxIndex; }
    }
    public int BoxIndex {
        get { return boxIndex_; }
        set { SetBoxIndex(value); }
    }
    public void SetBoxIndex(int value) {
        hasBoxIndex = true;
        boxIndex_ = value;
    }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            // Example: BoxIndex = 7 gives 2 bytes, tag 8 followed by the value 7. BoxIndex = 128
            // gives 3 bytes, because 128 needs two varint bytes.
            if (HasBoxIndex) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, BoxIndex);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            if (HasBoxIndex) {
                output.WriteInt32(1, BoxIndex);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // The cast requires a CGOpenActivityBox. BoxIndex is set only if tag 8 appears before
            // the end of input.
            CGOpenActivityBox CGOpenActivityBox = (CGOpenActivityBox)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGOpenActivityBox;
                case 8: {
                    CGOpenActivityBox.BoxIndex = input.ReadInt32();
                    break;
                }
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Has no fields. It encodes to zero bytes, and its size is cached as 0 on the first call.
    /// </summary>
    [global::System.Serializable] 
    public class CGStoryStop : PacketDistributed {
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // _base must be a CGStoryStop. It is returned unchanged when ReadTag yields 0.
            CGStoryStop CGStoryStop = (CGStoryStop)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGStoryStop;
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds a single optional int32, MissionIndex, as field 1.
    /// </summary>
    [global::System.Serializable] 
    public class CGWeeklyMissionFinishImmediately : PacketDistributed {
        private bool hasMissionIndex;
        public const int missionIndexFieldNumber = 1;
        private int missionIndex_ = 0;
        ///<summary>
        /// 周常任务Index
        ///</summary>
        public bool HasMissionIndex {
        get { return hasMissionIndex; }
    }
    public int MissionIndex {
        get { return missionIndex_; }
        set { SetMissionIndex(value); }
    }
    public void SetMissionIndex(int value) {
        hasMissionIndex = true;
        missionIndex_ = value;
    }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            // Example: MissionIndex = 20 costs 1 tag byte plus 1 value byte, 2 in all. Left unset,
            // it adds nothing and the cached size is 0.
            if (HasMissionIndex) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, MissionIndex);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            if (HasMissionIndex) {
                output.WriteInt32(1, MissionIndex);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // Decoding writes into this instance. If tag 8 is absent, MissionIndex and its flag
            // keep their previous state.
            CGWeeklyMissionFinishImmediately CGWeeklyMissionFinishImmediately = (CGWeeklyMissionFinishImmediately)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGWeeklyMissionFinishImmediately;
                case 8: {
                    CGWeeklyMissionFinishImmediately.MissionIndex = input.ReadInt32();
                    break;
                }
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Has no fields. SerializedSize yields 0, and WriteTo emits nothing beyond filling the cache.
    /// </summary>
    [global::System.Serializable] 
    public class CGWeeklyMissionInfo : PacketDistributed {
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // _base must be a CGWeeklyMissionInfo. It is returned as given once the end-of-input
            // tag arrives.
            CGWeeklyMissionInfo CGWeeklyMissionInfo = (CGWeeklyMissionInfo)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGWeeklyMissionInfo;
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Has no fields, so encoding produces no bytes and decoding only reads to the end marker.
    /// </summary>
    [global::System.Serializable] 
    public class CGWeeklyMissionRefresh : PacketDistributed {
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // _base must be a CGWeeklyMissionRefresh. It is returned when ReadTag yields 0.
            CGWeeklyMissionRefresh CGWeeklyMissionRefresh = (CGWeeklyMissionRefresh)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return CGWeeklyMissionRefresh;
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
    }
    /// <summary>
    /// Holds RetCode as field 1 and MissionId as field 2. Like every class here, it both encodes
    /// and decodes, so the same type is used on either side of the wire.
    /// </summary>
    [global::System.Serializable] 
    public class GCAskGangCircleMissionIdRet : PacketDistributed {
        /// <summary>
        /// A missing code reads as 0 with HasRetCode false. Callers must check the flag to tell an
        /// absent code from a sent 0.
        /// </summary>
        private bool hasRetCode;
        public const int retCodeFieldNumber = 1;
        private int retCode_ = 0;
        ///<summary>
        /// 返回code
        ///</summary>
        public bool HasRetCode {
        get { return hasRetCode; }
    }
    public int RetCode {
        get { return retCode_; }
        set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
        hasRetCode = true;
        retCode_ = value;
    }
        private bool hasMissionId;
        public const int missionIdFieldNumber = 2;
        private int missionId_ = 0;
        ///<summary>
        /// 任务id
        ///</summary>
        public bool HasMissionId {
        get { return hasMissionId; }
    }
    public int MissionId {
        get { return missionId_; }
        set { SetMissionId(value); }
    }
    public void SetMissionId(int value) {
        hasMissionId = true;
        missionId_ = value;
    }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            size = 0;
            // Example: RetCode = 0 (set) and MissionId = 5001 give (1 + 1) + (1 + 2) = 5 bytes,
            // since 5001 needs two varint bytes.
            if (HasRetCode) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasMissionId) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, MissionId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = this.SerializedSize();
            // RetCode is written before MissionId, matching the field numbers and the order the
            // size was counted.
            if (HasRetCode) {
                output.WriteInt32(1, RetCode);
            }
            if (HasMissionId) {
                output.WriteInt32(2, MissionId);
            }
        }
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
            // The cast requires a GCAskGangCircleMissionIdRet. Decoded values are merged into it,
            // and the same object is returned.
            GCAskGangCircleMissionIdRet GCAskGangCircleMissionIdRet = (GCAskGangCircleMissionIdRet)_base;
            while (true) {
                uint tag;
                tag = input.ReadTag();
                switch(tag) {
                case 0:
                    return GCAskGangCircleMissionIdRet;
                // Tag 8 is RetCode and tag 16 is MissionId, both varints stored through setters
                // that also set the presence flags.
                case 8: {
                    GCAskGangCircleMissionIdRet.RetCode = input.ReadInt32();
                    break;
                }
                case 16: {
                    GCAskGangCircleMissionIdRet.MissionId = input.ReadInt32();
                    break;
                }
                }
            }
        }
        /// <summary>
        /// Neither field is required, so a reply with no fields still counts as complete.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
}
