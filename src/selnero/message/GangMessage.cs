/*
 * Defines four gang-related messages that encode and decode themselves in the protocol buffers
 * wire format through Google.ProtocolBuffers streams. Each message holds scalar and string fields,
 * and each field is paired with a has-flag that only its Set method turns on. Only flagged fields
 * are counted or written. SerializedSize computes the encoded length and caches it per instance,
 * and WriteTo emits the flagged fields in ascending field-number order. MergeFrom reads tags from
 * an input stream into an existing instance until the stream reports tag 0. No mutable state is
 * shared between the classes or between instances.
 */
namespace selnero.message
{
    using System;
    using Google.ProtocolBuffers;

    /// <summary>
    /// Carries a gang's summary as eleven optional fields numbered 1 to 11. A field that was never
    /// set is neither counted nor written, and its getter returns the initializer value, either 0
    /// or the empty string.
    /// </summary>
    [global::System.Serializable]
    public class Msg_GangBaseInfo : PacketDistributed
    {
        /// <summary>
        /// Field numbers are the wire identifiers. Each must stay unique within the message and
        /// must match the numbers used in SerializedSize, WriteTo and the tag cases of MergeFrom.
        /// Several of those places use literals rather than these constants, so renumbering means
        /// editing each of them.
        /// </summary>
        public const int gangIdFieldNumber = 1;
        /// <summary>
        /// The has-flag records whether the field was ever assigned. A gang id explicitly set to 0
        /// is still written, while an untouched one is left out.
        /// </summary>
        private bool hasGangId;
        /// <summary>
        /// This is the only 64-bit field in this message. It goes through ComputeInt64Size,
        /// WriteInt64 and ReadInt64, while the other numeric fields use the int32 calls.
        /// </summary>
        private long gangId_ = 0L;

        public const int gangRankFieldNumber = 2;
        private bool hasGangRank;
        private int gangRank_ = 0;

        public const int gangNmFieldNumber = 3;
        private bool hasGangNm;
        /// <summary>
        /// Starts as the empty string, not null, so GangNm stays non-null unless a caller assigns
        /// null.
        /// </summary>
        private string gangNm_ = "";

        public const int gangHonorFieldNumber = 4;
        private bool hasGangHonor;
        private int gangHonor_ = 0;

        public const int gangLevelFieldNumber = 5;
        private bool hasGangLevel;
        private int gangLevel_ = 0;

        public const int nowMembersFieldNumber = 6;
        private bool hasNowMembers;
        private int nowMembers_ = 0;

        public const int maxMembersFieldNumber = 7;
        private bool hasMaxMembers;
        private int maxMembers_ = 0;

        public const int gangMasterFieldNumber = 8;
        private bool hasGangMaster;
        private string gangMaster_ = "";

        /// <summary>
        /// The wire field is named hasApply, its property is HasApply and its presence flag is
        /// HasHasApply. HasApply therefore returns the stored int, not whether the field was set.
        /// </summary>
        public const int hasApplyFieldNumber = 9;
        private bool hasHasApply;
        private int hasApply_ = 0;

        public const int campIdFieldNumber = 10;
        private bool hasCampId;
        /// <summary>
        /// This field and acceptJoinFlag_ have no initializer, so they hold the int default 0 until
        /// set, matching the explicit zeros above.
        /// </summary>
        private int campId_;

        public const int acceptJoinFlagFieldNumber = 11;
        private bool hasAcceptJoinFlag;
        private int acceptJoinFlag_;

        /// <summary>
        /// Read-only. The flag can be turned on only through SetGangId or the GangId setter, and
        /// none of the code here clears it again.
        /// </summary>
        public bool HasGangId
        {
            get
            {
                return this.hasGangId;
            }
        }

        /// <summary>
        /// Returns 0 when the field was never set. Check HasGangId to tell an absent id from a real
        /// 0.
        /// </summary>
        public long GangId
        {
            get
            {
                return this.gangId_;
            }
            set
            {
                this.SetGangId(value);
            }
        }

        /// <summary>
        /// Raises the flag and stores the value. Both the property setter and MergeFrom go through
        /// this method, so decoded fields end up flagged as well.
        /// </summary>
        public void SetGangId(long value)
        {
            this.hasGangId = true;
            this.gangId_ = value;
        }

        public bool HasGangRank
        {
            get
            {
                return this.hasGangRank;
            }
        }

        public int GangRank
        {
            get
            {
                return this.gangRank_;
            }
            set
            {
                this.SetGangRank(value);
            }
        }

        public void SetGangRank(int value)
        {
            this.hasGangRank = true;
            this.gangRank_ = value;
        }

        /// <summary>
        /// Mirrors the other presence flags. It is true after any assignment, including an
        /// assignment of the empty string.
        /// </summary>
        public bool HasGangNm
        {
            get
            {
                return this.hasGangNm;
            }
        }

        public string GangNm
        {
            get
            {
                return this.gangNm_;
            }
            set
            {
                this.SetGangNm(value);
            }
        }

        /// <summary>
        /// Accepts any string, including an empty one. An empty name still counts as present and
        /// encodes as a tag byte plus a zero length byte, 2 bytes in total for field 3.
        /// </summary>
        public void SetGangNm(string value)
        {
            this.hasGangNm = true;
            this.gangNm_ = value;
        }

        public bool HasGangHonor
        {
            get
            {
                return this.hasGangHonor;
            }
        }

        public int GangHonor
        {
            get
            {
                return this.gangHonor_;
            }
            set
            {
                this.SetGangHonor(value);
            }
        }

        public void SetGangHonor(int value)
        {
            this.hasGangHonor = true;
            this.gangHonor_ = value;
        }

        public bool HasGangLevel
        {
            get
            {
                return this.hasGangLevel;
            }
        }

        public int GangLevel
        {
            get
            {
                return this.gangLevel_;
            }
            set
            {
                this.SetGangLevel(value);
            }
        }

        public void SetGangLevel(int value)
        {
            this.hasGangLevel = true;
            this.gangLevel_ = value;
        }

        public bool HasNowMembers
        {
            get
            {
                return this.hasNowMembers;
            }
        }

        public int NowMembers
        {
            get
            {
                return this.nowMembers_;
            }
            set
            {
                this.SetNowMembers(value);
            }
        }

        /// <summary>
        /// Stores the value as given. Nothing here compares it with MaxMembers or limits its range.
        /// </summary>
        public void SetNowMembers(int value)
        {
            this.hasNowMembers = true;
            this.nowMembers_ = value;
        }

        public bool HasMaxMembers
        {
            get
            {
                return this.hasMaxMembers;
            }
        }

        public int MaxMembers
        {
            get
            {
                return this.maxMembers_;
            }
            set
            {
                this.SetMaxMembers(value);
            }
        }

        public void SetMaxMembers(int value)
        {
            this.hasMaxMembers = true;
            this.maxMembers_ = value;
        }

        public bool HasGangMaster
        {
            get
            {
                return this.hasGangMaster;
            }
        }

        public string GangMaster
        {
            get
            {
                return this.gangMaster_;
            }
            set
            {
                this.SetGangMaster(value);
            }
        }

        public void SetGangMaster(string value)
        {
            this.hasGangMaster = true;
            this.gangMaster_ = value;
        }

        public bool HasHasApply
        {
            get
            {
                return this.hasHasApply;
            }
        }

        public int HasApply
        {
            get
            {
                return this.hasApply_;
            }
            set
            {
                this.SetHasApply(value);
            }
        }

        public void SetHasApply(int value)
        {
            this.hasHasApply = true;
            this.hasApply_ = value;
        }

        public bool HasCampId
        {
            get
            {
                return this.hasCampId;
            }
        }

        public int CampId
        {
            get
            {
                return this.campId_;
            }
            set
            {
                this.SetCampId(value);
            }
        }

        public void SetCampId(int value)
        {
            this.hasCampId = true;
            this.campId_ = value;
        }

        public bool HasAcceptJoinFlag
        {
            get
            {
                return this.hasAcceptJoinFlag;
            }
        }

        public int AcceptJoinFlag
        {
            get
            {
                return this.acceptJoinFlag_;
            }
            set
            {
                this.SetAcceptJoinFlag(value);
            }
        }

        public void SetAcceptJoinFlag(int value)
        {
            this.hasAcceptJoinFlag = true;
            this.acceptJoinFlag_ = value;
        }

        /// <summary>
        /// Caches the encoded length. -1 means not yet computed, which cannot be confused with a
        /// real size because a size is never negative.
        /// </summary>
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Adds up, for each flagged field, the bytes of its tag and value as the library computes
        /// them, then stores the total. For example, with only GangId = 300 and GangRank = 5 set,
        /// field 1 costs 1 + 2 and field 2 costs 1 + 1, giving 5 bytes.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            // Once cached, the total is returned without looking at the fields again. It reflects
            // the values present at the first call.
            if (num != -1)
            {
                return num;
            }
            // With no field set the sum stays 0, the size of an empty message.
            num = 0;
            if (this.HasGangId)
            {
                num += CodedOutputStream.ComputeInt64Size(1, this.GangId);
            }
            if (this.HasGangRank)
            {
                // ComputeInt32Size encodes a negative int as a ten-byte varint. A negative rank
                // therefore costs 11 bytes here instead of 2.
                num += CodedOutputStream.ComputeInt32Size(2, this.GangRank);
            }
            if (this.HasGangNm)
            {
                // String size is one tag byte, a varint length and the UTF-8 byte count. GangNm =
                // "abc" gives 1 + 1 + 3 = 5.
                num += CodedOutputStream.ComputeStringSize(3, this.GangNm);
            }
            if (this.HasGangHonor)
            {
                num += CodedOutputStream.ComputeInt32Size(4, this.GangHonor);
            }
            if (this.HasGangLevel)
            {
                num += CodedOutputStream.ComputeInt32Size(5, this.GangLevel);
            }
            if (this.HasNowMembers)
            {
                num += CodedOutputStream.ComputeInt32Size(6, this.NowMembers);
            }
            if (this.HasMaxMembers)
            {
                num += CodedOutputStream.ComputeInt32Size(7, this.MaxMembers);
            }
            if (this.HasGangMaster)
            {
                num += CodedOutputStream.ComputeStringSize(8, this.GangMaster);
            }
            if (this.HasHasApply)
            {
                num += CodedOutputStream.ComputeInt32Size(9, this.HasApply);
            }
            if (this.HasCampId)
            {
                // Uses the constant instead of a literal, but the value is the same 10. Any field
                // number up to 15 still fits in a one-byte tag.
                num += CodedOutputStream.ComputeInt32Size(Msg_GangBaseInfo.campIdFieldNumber, this.CampId);
            }
            if (this.HasAcceptJoinFlag)
            {
                num += CodedOutputStream.ComputeInt32Size(Msg_GangBaseInfo.acceptJoinFlagFieldNumber, this.AcceptJoinFlag);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        /// <summary>
        /// Writes each flagged field as a tag followed by its value, in the same ascending order
        /// that SerializedSize counts. The size call runs first, so the cache is filled before any
        /// bytes are written.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasGangId)
            {
                // WriteInt64 emits tag byte 8 (field 1, varint wire type) before the value, which
                // is what case 8 in MergeFrom expects.
                output.WriteInt64(1, this.GangId);
            }
            if (this.HasGangRank)
            {
                output.WriteInt32(2, this.GangRank);
            }
            if (this.HasGangNm)
            {
                // Written as tag 26 (3 shifted left by 3, plus wire type 2 for length-delimited),
                // followed by the length and the string bytes.
                output.WriteString(3, this.GangNm);
            }
            if (this.HasGangHonor)
            {
                output.WriteInt32(4, this.GangHonor);
            }
            if (this.HasGangLevel)
            {
                output.WriteInt32(5, this.GangLevel);
            }
            if (this.HasNowMembers)
            {
                output.WriteInt32(6, this.NowMembers);
            }
            if (this.HasMaxMembers)
            {
                output.WriteInt32(7, this.MaxMembers);
            }
            if (this.HasGangMaster)
            {
                output.WriteString(8, this.GangMaster);
            }
            if (this.HasHasApply)
            {
                output.WriteInt32(9, this.HasApply);
            }
            if (this.HasCampId)
            {
                output.WriteInt32(Msg_GangBaseInfo.campIdFieldNumber, this.CampId);
            }
            if (this.HasAcceptJoinFlag)
            {
                output.WriteInt32(Msg_GangBaseInfo.acceptJoinFlagFieldNumber, this.AcceptJoinFlag);
            }
        }

        /// <summary>
        /// Decodes into the instance passed as _base and returns that same instance. A _base of
        /// another type throws InvalidCastException at the cast. Fields absent from the input keep
        /// whatever values and flags they already had.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_GangBaseInfo msg = (Msg_GangBaseInfo)_base;
            while (true)
            {
                // Each tag equals the field number times 8 plus the wire type. A tag of 0 means
                // the stream has no more data, and that ends the loop.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                    {
                        return msg;
                    }
                    // Tag 8 is field 1 with wire type 0 (varint). The cases below step through
                    // fields 2 to 11 in the same way.
                    case 8:
                    {
                        {
                            // Assigning through the property sets the has-flag. If the same field
                            // appears twice in the input, the later value overwrites the earlier
                            // one.
                            msg.GangId = input.ReadInt64();
                            break;
                        }
                    }
                    case 16:
                    {
                        {
                            msg.GangRank = input.ReadInt32();
                            break;
                        }
                    }
                    // Tag 26 = 3 * 8 + 2, field 3 read as a length-delimited string.
                    case 26:
                    {
                        {
                            msg.GangNm = input.ReadString();
                            break;
                        }
                    }
                    case 32:
                    {
                        {
                            msg.GangHonor = input.ReadInt32();
                            break;
                        }
                    }
                    case 40:
                    {
                        {
                            msg.GangLevel = input.ReadInt32();
                            break;
                        }
                    }
                    case 48:
                    {
                        {
                            msg.NowMembers = input.ReadInt32();
                            break;
                        }
                    }
                    case 56:
                    {
                        {
                            msg.MaxMembers = input.ReadInt32();
                            break;
                        }
                    }
                    // Tag 66 = 8 * 8 + 2, the gang master name as a length-delimited string.
                    case 66:
                    {
                        {
                            msg.GangMaster = input.ReadString();
                            break;
                        }
                    }
                    case 72:
                    {
                        {
                            msg.HasApply = input.ReadInt32();
                            break;
                        }
                    }
                    // Tag 80 = 10 * 8 + 0 carries CampId, and 88 below is field 11,
                    // AcceptJoinFlag.
                    case 80:
                    {
                        {
                            msg.CampId = input.ReadInt32();
                            break;
                        }
                    }
                    case 88:
                    {
                        {
                            msg.AcceptJoinFlag = input.ReadInt32();
                            break;
                        }
                    }
                    default:
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// No required fields are checked. Every instance, even an empty one, reports true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }

    /// <summary>
    /// Holds a pairing of two sides, each with an id, a name and a score, plus a result value.
    /// These are seven optional fields numbered 1 to 7.
    /// </summary>
    [global::System.Serializable]
    public class Msg_GangDailyFightInfo : PacketDistributed
    {
        /// <summary>
        /// Left-side fields use numbers 1 to 3 and right-side fields 4 to 6. Moving declarations
        /// around must keep these numbers, because the wire format depends on them.
        /// </summary>
        public const int leftGuidFieldNumber = 1;
        private bool hasLeftGuid;
        /// <summary>
        /// Ids are 64-bit and encoded as int64 varints. An id of 0 takes 1 value byte, while a
        /// large id can take up to 10.
        /// </summary>
        private long leftGuid_ = 0L;

        public const int leftNameFieldNumber = 2;
        private bool hasLeftName;
        private string leftName_ = "";

        public const int leftScoreFieldNumber = 3;
        private bool hasLeftScore;
        private int leftScore_ = 0;

        public const int rightGuidFieldNumber = 4;
        private bool hasRightGuid;
        private long rightGuid_ = 0L;

        public const int rightNameFieldNumber = 5;
        private bool hasRightName;
        private string rightName_ = "";

        public const int rightScoreFieldNumber = 6;
        private bool hasRightScore;
        private int rightScore_ = 0;

        /// <summary>
        /// Field 7 holds the result as a plain int. The code here gives its values no meaning and
        /// applies no range check.
        /// </summary>
        public const int fightResultFieldNumber = 7;
        private bool hasFightResult;
        private int fightResult_ = 0;

        /// <summary>
        /// Presence flag for field 1. Only SetLeftGuid turns it on, and both the LeftGuid setter
        /// and MergeFrom call that method.
        /// </summary>
        public bool HasLeftGuid
        {
            get
            {
                return this.hasLeftGuid;
            }
        }

        public long LeftGuid
        {
            get
            {
                return this.leftGuid_;
            }
            set
            {
                this.SetLeftGuid(value);
            }
        }

        public void SetLeftGuid(long value)
        {
            this.hasLeftGuid = true;
            this.leftGuid_ = value;
        }

        public bool HasLeftName
        {
            get
            {
                return this.hasLeftName;
            }
        }

        public string LeftName
        {
            get
            {
                return this.leftName_;
            }
            set
            {
                this.SetLeftName(value);
            }
        }

        /// <summary>
        /// The name is stored exactly as given, including the empty string, and the field is then
        /// marked present.
        /// </summary>
        public void SetLeftName(string value)
        {
            this.hasLeftName = true;
            this.leftName_ = value;
        }

        public bool HasLeftScore
        {
            get
            {
                return this.hasLeftScore;
            }
        }

        public int LeftScore
        {
            get
            {
                return this.leftScore_;
            }
            set
            {
                this.SetLeftScore(value);
            }
        }

        public void SetLeftScore(int value)
        {
            this.hasLeftScore = true;
            this.leftScore_ = value;
        }

        public bool HasRightGuid
        {
            get
            {
                return this.hasRightGuid;
            }
        }

        public long RightGuid
        {
            get
            {
                return this.rightGuid_;
            }
            set
            {
                this.SetRightGuid(value);
            }
        }

        public void SetRightGuid(long value)
        {
            this.hasRightGuid = true;
            this.rightGuid_ = value;
        }

        public bool HasRightName
        {
            get
            {
                return this.hasRightName;
            }
        }

        public string RightName
        {
            get
            {
                return this.rightName_;
            }
            set
            {
                this.SetRightName(value);
            }
        }

        public void SetRightName(string value)
        {
            this.hasRightName = true;
            this.rightName_ = value;
        }

        public bool HasRightScore
        {
            get
            {
                return this.hasRightScore;
            }
        }

        public int RightScore
        {
            get
            {
                return this.rightScore_;
            }
            set
            {
                this.SetRightScore(value);
            }
        }

        public void SetRightScore(int value)
        {
            this.hasRightScore = true;
            this.rightScore_ = value;
        }

        public bool HasFightResult
        {
            get
            {
                return this.hasFightResult;
            }
        }

        public int FightResult
        {
            get
            {
                return this.fightResult_;
            }
            set
            {
                this.SetFightResult(value);
            }
        }

        public void SetFightResult(int value)
        {
            this.hasFightResult = true;
            this.fightResult_ = value;
        }

        /// <summary>
        /// -1 marks the size as not yet computed. Each instance keeps its own cache.
        /// </summary>
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// For example, LeftGuid = 1, LeftName = "ab" and FightResult = 2 give (1 + 1) + (1 + 1 +
        /// 2) + (1 + 1) = 8 bytes, with unset fields adding nothing.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            // Any cached value is returned at once, so later field changes do not alter the
            // result.
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasLeftGuid)
            {
                num += CodedOutputStream.ComputeInt64Size(1, this.LeftGuid);
            }
            if (this.HasLeftName)
            {
                num += CodedOutputStream.ComputeStringSize(2, this.LeftName);
            }
            if (this.HasLeftScore)
            {
                // A negative score costs 11 bytes: one tag byte plus a ten-byte varint.
                num += CodedOutputStream.ComputeInt32Size(3, this.LeftScore);
            }
            if (this.HasRightGuid)
            {
                num += CodedOutputStream.ComputeInt64Size(4, this.RightGuid);
            }
            if (this.HasRightName)
            {
                num += CodedOutputStream.ComputeStringSize(5, this.RightName);
            }
            if (this.HasRightScore)
            {
                num += CodedOutputStream.ComputeInt32Size(6, this.RightScore);
            }
            if (this.HasFightResult)
            {
                num += CodedOutputStream.ComputeInt32Size(7, this.FightResult);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        /// <summary>
        /// Emits exactly the fields that SerializedSize counted, in field order 1 to 7, skipping
        /// any whose flag is false.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasLeftGuid)
            {
                output.WriteInt64(1, this.LeftGuid);
            }
            if (this.HasLeftName)
            {
                output.WriteString(2, this.LeftName);
            }
            if (this.HasLeftScore)
            {
                output.WriteInt32(3, this.LeftScore);
            }
            if (this.HasRightGuid)
            {
                output.WriteInt64(4, this.RightGuid);
            }
            if (this.HasRightName)
            {
                output.WriteString(5, this.RightName);
            }
            if (this.HasRightScore)
            {
                output.WriteInt32(6, this.RightScore);
            }
            if (this.HasFightResult)
            {
                output.WriteInt32(7, this.FightResult);
            }
        }

        /// <summary>
        /// Reads tag after tag into the given instance until ReadTag returns 0. Fields that are
        /// already set but missing from the input stay as they were, so reusing an instance mixes
        /// old and new values.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_GangDailyFightInfo msg = (Msg_GangDailyFightInfo)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                    {
                        return msg;
                    }
                    case 8:
                    {
                        {
                            msg.LeftGuid = input.ReadInt64();
                            break;
                        }
                    }
                    // Tag 18 = 2 * 8 + 2 is the left name as a length-delimited string. Case 42
                    // below is field 5, the right name, encoded the same way.
                    case 18:
                    {
                        {
                            msg.LeftName = input.ReadString();
                            break;
                        }
                    }
                    case 24:
                    {
                        {
                            msg.LeftScore = input.ReadInt32();
                            break;
                        }
                    }
                    // Tag 32 = 4 * 8 + 0 is the right guid, read as int64.
                    case 32:
                    {
                        {
                            msg.RightGuid = input.ReadInt64();
                            break;
                        }
                    }
                    case 42:
                    {
                        {
                            msg.RightName = input.ReadString();
                            break;
                        }
                    }
                    case 48:
                    {
                        {
                            msg.RightScore = input.ReadInt32();
                            break;
                        }
                    }
                    case 56:
                    {
                        {
                            msg.FightResult = input.ReadInt32();
                            break;
                        }
                    }
                    default:
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// There are no required fields, so this returns true for every instance.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }

    /// <summary>
    /// Carries a 64-bit player id and five int values numbered 2 to 6, each optional and written
    /// only when set.
    /// </summary>
    [global::System.Serializable]
    public class Msg_GangFightEndRewardInfo : PacketDistributed
    {
        /// <summary>
        /// Field 1 is the only 64-bit field in this message. All the others use int32 encoding.
        /// </summary>
        public const int playerGuidFieldNumber = 1;
        private bool hasPlayerGuid;
        private long playerGuid_ = 0L;

        public const int gangContriFieldNumber = 2;
        private bool hasGangContri;
        private int gangContri_ = 0;

        public const int firstCountFieldNumber = 3;
        private bool hasFirstCount;
        private int firstCount_ = 0;

        public const int secondCountFieldNumber = 4;
        private bool hasSecondCount;
        private int secondCount_ = 0;

        public const int roundFieldNumber = 5;
        private bool hasRound;
        private int round_ = 0;

        /// <summary>
        /// Win is an int rather than a bool, so any value is kept and encoded as given.
        /// </summary>
        public const int winFieldNumber = 6;
        private bool hasWin;
        private int win_ = 0;

        public bool HasPlayerGuid
        {
            get
            {
                return this.hasPlayerGuid;
            }
        }

        public long PlayerGuid
        {
            get
            {
                return this.playerGuid_;
            }
            set
            {
                this.SetPlayerGuid(value);
            }
        }

        /// <summary>
        /// Marks the player id present even when the value is 0, so a zero id still goes on the
        /// wire.
        /// </summary>
        public void SetPlayerGuid(long value)
        {
            this.hasPlayerGuid = true;
            this.playerGuid_ = value;
        }

        public bool HasGangContri
        {
            get
            {
                return this.hasGangContri;
            }
        }

        public int GangContri
        {
            get
            {
                return this.gangContri_;
            }
            set
            {
                this.SetGangContri(value);
            }
        }

        public void SetGangContri(int value)
        {
            this.hasGangContri = true;
            this.gangContri_ = value;
        }

        public bool HasFirstCount
        {
            get
            {
                return this.hasFirstCount;
            }
        }

        public int FirstCount
        {
            get
            {
                return this.firstCount_;
            }
            set
            {
                this.SetFirstCount(value);
            }
        }

        public void SetFirstCount(int value)
        {
            this.hasFirstCount = true;
            this.firstCount_ = value;
        }

        public bool HasSecondCount
        {
            get
            {
                return this.hasSecondCount;
            }
        }

        public int SecondCount
        {
            get
            {
                return this.secondCount_;
            }
            set
            {
                this.SetSecondCount(value);
            }
        }

        public void SetSecondCount(int value)
        {
            this.hasSecondCount = true;
            this.secondCount_ = value;
        }

        public bool HasRound
        {
            get
            {
                return this.hasRound;
            }
        }

        public int Round
        {
            get
            {
                return this.round_;
            }
            set
            {
                this.SetRound(value);
            }
        }

        public void SetRound(int value)
        {
            this.hasRound = true;
            this.round_ = value;
        }

        public bool HasWin
        {
            get
            {
                return this.hasWin;
            }
        }

        public int Win
        {
            get
            {
                return this.win_;
            }
            set
            {
                this.SetWin(value);
            }
        }

        public void SetWin(int value)
        {
            this.hasWin = true;
            this.win_ = value;
        }

        /// <summary>
        /// Size cache for this message. -1 means it has not been computed yet.
        /// </summary>
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// For example, PlayerGuid = 1000, GangContri = 50 and Win = 1 give (1 + 2) + (1 + 1) + (1
        /// + 1) = 7 bytes, because 1000 needs a two-byte varint.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasPlayerGuid)
            {
                num += CodedOutputStream.ComputeInt64Size(1, this.PlayerGuid);
            }
            if (this.HasGangContri)
            {
                num += CodedOutputStream.ComputeInt32Size(2, this.GangContri);
            }
            if (this.HasFirstCount)
            {
                num += CodedOutputStream.ComputeInt32Size(3, this.FirstCount);
            }
            if (this.HasSecondCount)
            {
                num += CodedOutputStream.ComputeInt32Size(4, this.SecondCount);
            }
            if (this.HasRound)
            {
                num += CodedOutputStream.ComputeInt32Size(5, this.Round);
            }
            if (this.HasWin)
            {
                num += CodedOutputStream.ComputeInt32Size(6, this.Win);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        /// <summary>
        /// Writes fields 1 to 6 in order, skipping any field whose has-flag is false.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasPlayerGuid)
            {
                output.WriteInt64(1, this.PlayerGuid);
            }
            if (this.HasGangContri)
            {
                output.WriteInt32(2, this.GangContri);
            }
            if (this.HasFirstCount)
            {
                output.WriteInt32(3, this.FirstCount);
            }
            if (this.HasSecondCount)
            {
                output.WriteInt32(4, this.SecondCount);
            }
            if (this.HasRound)
            {
                output.WriteInt32(5, this.Round);
            }
            if (this.HasWin)
            {
                output.WriteInt32(6, this.Win);
            }
        }

        /// <summary>
        /// Handles tags 8 through 48 in steps of 8, all of them varint fields 1 to 6. When decoding
        /// into a fresh instance, any field not found in the input stays flagged absent.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_GangFightEndRewardInfo msg = (Msg_GangFightEndRewardInfo)_base;
            while (true)
            {
                // A zero tag marks the end of input, and the filled instance is returned.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                    {
                        return msg;
                    }
                    case 8:
                    {
                        {
                            msg.PlayerGuid = input.ReadInt64();
                            break;
                        }
                    }
                    case 16:
                    {
                        {
                            msg.GangContri = input.ReadInt32();
                            break;
                        }
                    }
                    case 24:
                    {
                        {
                            msg.FirstCount = input.ReadInt32();
                            break;
                        }
                    }
                    case 32:
                    {
                        {
                            msg.SecondCount = input.ReadInt32();
                            break;
                        }
                    }
                    case 40:
                    {
                        {
                            msg.Round = input.ReadInt32();
                            break;
                        }
                    }
                    case 48:
                    {
                        {
                            msg.Win = input.ReadInt32();
                            break;
                        }
                    }
                    default:
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true unconditionally, since no field is required.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }

    /// <summary>
    /// Describes two sides, each with a position, id, name, attack and score, plus a winner id and
    /// an mvp name. These are twelve optional fields numbered 1 to 12.
    /// </summary>
    [global::System.Serializable]
    public class Msg_GangFightInfo : PacketDistributed
    {
        /// <summary>
        /// Left fields are numbered 1 to 5 and right fields 6 to 10 in the same order, so each
        /// right field number is the matching left one plus 5.
        /// </summary>
        public const int leftPosFieldNumber = 1;
        private bool hasLeftPos;
        private int leftPos_ = 0;

        public const int leftGuidFieldNumber = 2;
        private bool hasLeftGuid;
        private long leftGuid_ = 0L;

        public const int leftNameFieldNumber = 3;
        private bool hasLeftName;
        private string leftName_ = "";

        public const int leftAtkFieldNumber = 4;
        private bool hasLeftAtk;
        private int leftAtk_ = 0;

        public const int leftScoreFieldNumber = 5;
        private bool hasLeftScore;
        private int leftScore_ = 0;

        public const int rightPosFieldNumber = 6;
        private bool hasRightPos;
        private int rightPos_ = 0;

        public const int rightGuidFieldNumber = 7;
        private bool hasRightGuid;
        private long rightGuid_ = 0L;

        public const int rightNameFieldNumber = 8;
        private bool hasRightName;
        private string rightName_ = "";

        public const int rightAtkFieldNumber = 9;
        private bool hasRightAtk;
        private int rightAtk_ = 0;

        public const int rightScoreFieldNumber = 10;
        private bool hasRightScore;
        private int rightScore_ = 0;

        /// <summary>
        /// WinnerId is 64-bit like the guids. Nothing here checks that it matches LeftGuid or
        /// RightGuid.
        /// </summary>
        public const int winnerIdFieldNumber = 11;
        private bool hasWinnerId;
        private long winnerId_ = 0L;

        public const int mvpNameFieldNumber = 12;
        private bool hasMvpName;
        private string mvpName_ = "";

        /// <summary>
        /// Presence flag for field 1. It stays false until SetLeftPos runs, either directly,
        /// through the property or during MergeFrom.
        /// </summary>
        public bool HasLeftPos
        {
            get
            {
                return this.hasLeftPos;
            }
        }

        public int LeftPos
        {
            get
            {
                return this.leftPos_;
            }
            set
            {
                this.SetLeftPos(value);
            }
        }

        /// <summary>
        /// A position of 0 set here is written to the wire, unlike an unset position, which is left
        /// out.
        /// </summary>
        public void SetLeftPos(int value)
        {
            this.hasLeftPos = true;
            this.leftPos_ = value;
        }

        public bool HasLeftGuid
        {
            get
            {
                return this.hasLeftGuid;
            }
        }

        public long LeftGuid
        {
            get
            {
                return this.leftGuid_;
            }
            set
            {
                this.SetLeftGuid(value);
            }
        }

        public void SetLeftGuid(long value)
        {
            this.hasLeftGuid = true;
            this.leftGuid_ = value;
        }

        public bool HasLeftName
        {
            get
            {
                return this.hasLeftName;
            }
        }

        public string LeftName
        {
            get
            {
                return this.leftName_;
            }
            set
            {
                this.SetLeftName(value);
            }
        }

        public void SetLeftName(string value)
        {
            this.hasLeftName = true;
            this.leftName_ = value;
        }

        public bool HasLeftAtk
        {
            get
            {
                return this.hasLeftAtk;
            }
        }

        public int LeftAtk
        {
            get
            {
                return this.leftAtk_;
            }
            set
            {
                this.SetLeftAtk(value);
            }
        }

        public void SetLeftAtk(int value)
        {
            this.hasLeftAtk = true;
            this.leftAtk_ = value;
        }

        public bool HasLeftScore
        {
            get
            {
                return this.hasLeftScore;
            }
        }

        public int LeftScore
        {
            get
            {
                return this.leftScore_;
            }
            set
            {
                this.SetLeftScore(value);
            }
        }

        public void SetLeftScore(int value)
        {
            this.hasLeftScore = true;
            this.leftScore_ = value;
        }

        public bool HasRightPos
        {
            get
            {
                return this.hasRightPos;
            }
        }

        public int RightPos
        {
            get
            {
                return this.rightPos_;
            }
            set
            {
                this.SetRightPos(value);
            }
        }

        public void SetRightPos(int value)
        {
            this.hasRightPos = true;
            this.rightPos_ = value;
        }

        public bool HasRightGuid
        {
            get
            {
                return this.hasRightGuid;
            }
        }

        public long RightGuid
        {
            get
            {
                return this.rightGuid_;
            }
            set
            {
                this.SetRightGuid(value);
            }
        }

        public void SetRightGuid(long value)
        {
            this.hasRightGuid = true;
            this.rightGuid_ = value;
        }

        public bool HasRightName
        {
            get
            {
                return this.hasRightName;
            }
        }

        public string RightName
        {
            get
            {
                return this.rightName_;
            }
            set
            {
                this.SetRightName(value);
            }
        }

        public void SetRightName(string value)
        {
            this.hasRightName = true;
            this.rightName_ = value;
        }

        public bool HasRightAtk
        {
            get
            {
                return this.hasRightAtk;
            }
        }

        public int RightAtk
        {
            get
            {
                return this.rightAtk_;
            }
            set
            {
                this.SetRightAtk(value);
            }
        }

        public void SetRightAtk(int value)
        {
            this.hasRightAtk = true;
            this.rightAtk_ = value;
        }

        public bool HasRightScore
        {
            get
            {
                return this.hasRightScore;
            }
        }

        public int RightScore
        {
            get
            {
                return this.rightScore_;
            }
            set
            {
                this.SetRightScore(value);
            }
        }

        public void SetRightScore(int value)
        {
            this.hasRightScore = true;
            this.rightScore_ = value;
        }

        public bool HasWinnerId
        {
            get
            {
                return this.hasWinnerId;
            }
        }

        public long WinnerId
        {
            get
            {
                return this.winnerId_;
            }
            set
            {
                this.SetWinnerId(value);
            }
        }

        public void SetWinnerId(long value)
        {
            this.hasWinnerId = true;
            this.winnerId_ = value;
        }

        public bool HasMvpName
        {
            get
            {
                return this.hasMvpName;
            }
        }

        public string MvpName
        {
            get
            {
                return this.mvpName_;
            }
            set
            {
                this.SetMvpName(value);
            }
        }

        public void SetMvpName(string value)
        {
            this.hasMvpName = true;
            this.mvpName_ = value;
        }

        /// <summary>
        /// Size cache. -1 marks it as not yet computed.
        /// </summary>
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// For example, LeftPos = 1, LeftName = "x", WinnerId = 7 and MvpName = "" give 2 + 3 + 2 +
        /// 2 = 9 bytes. The empty mvp name still costs its tag byte and a zero length byte.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasLeftPos)
            {
                num += CodedOutputStream.ComputeInt32Size(1, this.LeftPos);
            }
            if (this.HasLeftGuid)
            {
                num += CodedOutputStream.ComputeInt64Size(2, this.LeftGuid);
            }
            if (this.HasLeftName)
            {
                num += CodedOutputStream.ComputeStringSize(3, this.LeftName);
            }
            if (this.HasLeftAtk)
            {
                num += CodedOutputStream.ComputeInt32Size(4, this.LeftAtk);
            }
            if (this.HasLeftScore)
            {
                num += CodedOutputStream.ComputeInt32Size(5, this.LeftScore);
            }
            if (this.HasRightPos)
            {
                num += CodedOutputStream.ComputeInt32Size(6, this.RightPos);
            }
            if (this.HasRightGuid)
            {
                num += CodedOutputStream.ComputeInt64Size(7, this.RightGuid);
            }
            if (this.HasRightName)
            {
                num += CodedOutputStream.ComputeStringSize(8, this.RightName);
            }
            if (this.HasRightAtk)
            {
                num += CodedOutputStream.ComputeInt32Size(9, this.RightAtk);
            }
            if (this.HasRightScore)
            {
                // Fields 10 to 12 use the named constants. At numbers up to 15 each tag is still a
                // single byte.
                num += CodedOutputStream.ComputeInt32Size(Msg_GangFightInfo.rightScoreFieldNumber, this.RightScore);
            }
            if (this.HasWinnerId)
            {
                num += CodedOutputStream.ComputeInt64Size(Msg_GangFightInfo.winnerIdFieldNumber, this.WinnerId);
            }
            if (this.HasMvpName)
            {
                num += CodedOutputStream.ComputeStringSize(Msg_GangFightInfo.mvpNameFieldNumber, this.MvpName);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        /// <summary>
        /// Writes the twelve fields in number order, each only if its flag is set, so the output
        /// length matches SerializedSize.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasLeftPos)
            {
                output.WriteInt32(1, this.LeftPos);
            }
            if (this.HasLeftGuid)
            {
                output.WriteInt64(2, this.LeftGuid);
            }
            if (this.HasLeftName)
            {
                output.WriteString(3, this.LeftName);
            }
            if (this.HasLeftAtk)
            {
                output.WriteInt32(4, this.LeftAtk);
            }
            if (this.HasLeftScore)
            {
                output.WriteInt32(5, this.LeftScore);
            }
            if (this.HasRightPos)
            {
                output.WriteInt32(6, this.RightPos);
            }
            if (this.HasRightGuid)
            {
                output.WriteInt64(7, this.RightGuid);
            }
            if (this.HasRightName)
            {
                output.WriteString(8, this.RightName);
            }
            if (this.HasRightAtk)
            {
                output.WriteInt32(9, this.RightAtk);
            }
            if (this.HasRightScore)
            {
                output.WriteInt32(Msg_GangFightInfo.rightScoreFieldNumber, this.RightScore);
            }
            if (this.HasWinnerId)
            {
                output.WriteInt64(Msg_GangFightInfo.winnerIdFieldNumber, this.WinnerId);
            }
            if (this.HasMvpName)
            {
                output.WriteString(Msg_GangFightInfo.mvpNameFieldNumber, this.MvpName);
            }
        }

        /// <summary>
        /// Fills the given instance from the stream and returns it when ReadTag yields 0. Each
        /// recognized tag sets its field through the property, which also raises the has-flag.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_GangFightInfo msg = (Msg_GangFightInfo)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                    {
                        return msg;
                    }
                    // Tag 8 is field 1, the left position, as a varint. Varint tags step by 8 per
                    // field number.
                    case 8:
                    {
                        {
                            msg.LeftPos = input.ReadInt32();
                            break;
                        }
                    }
                    case 16:
                    {
                        {
                            msg.LeftGuid = input.ReadInt64();
                            break;
                        }
                    }
                    case 26:
                    {
                        {
                            msg.LeftName = input.ReadString();
                            break;
                        }
                    }
                    case 32:
                    {
                        {
                            msg.LeftAtk = input.ReadInt32();
                            break;
                        }
                    }
                    case 40:
                    {
                        {
                            msg.LeftScore = input.ReadInt32();
                            break;
                        }
                    }
                    case 48:
                    {
                        {
                            msg.RightPos = input.ReadInt32();
                            break;
                        }
                    }
                    case 56:
                    {
                        {
                            msg.RightGuid = input.ReadInt64();
                            break;
                        }
                    }
                    // Tag 66 = 8 * 8 + 2 is the right name, and 98 = 12 * 8 + 2 below is the mvp
                    // name, both length-delimited.
                    case 66:
                    {
                        {
                            msg.RightName = input.ReadString();
                            break;
                        }
                    }
                    case 72:
                    {
                        {
                            msg.RightAtk = input.ReadInt32();
                            break;
                        }
                    }
                    case 80:
                    {
                        {
                            msg.RightScore = input.ReadInt32();
                            break;
                        }
                    }
                    // Tag 88 = 11 * 8 + 0 is the winner id, read as int64.
                    case 88:
                    {
                        {
                            msg.WinnerId = input.ReadInt64();
                            break;
                        }
                    }
                    case 98:
                    {
                        {
                            msg.MvpName = input.ReadString();
                            break;
                        }
                    }
                    default:
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for any instance, since there are no required fields to verify.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
