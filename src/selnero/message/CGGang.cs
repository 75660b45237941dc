/*
 * Implements client-to-server gang packet classes that derive from PacketDistributed and
 * hand-encode the protobuf wire format through Google.ProtocolBuffers coded streams. Each optional
 * field is kept as a private value plus a has-flag, and its setter turns the flag on.
 * SerializedSize adds up tag and payload sizes for the fields it includes and caches the sum in
 * memoizedSerializedSize. WriteTo emits those same fields in field-number order. MergeFrom reads
 * tags until the stream yields 0 and stores each recognised field onto the instance passed as
 * _base. Several classes have no fields at all and encode to an empty body.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;   
namespace selnero.message {
    
    
    /// <summary>
    /// Message with no fields: its encoded body is always zero bytes, and decoding simply reads
    /// until the end of input.
    /// </summary>
    [global::System.Serializable]
    public class CGClearGangCd : PacketDistributed {

        /// <summary>
        /// The cache uses -1 as "not yet computed"; real sizes are never negative. The first call
        /// stores 0 here, and every later call returns the stored value without recomputing it.
        /// </summary>
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// Calling SerializedSize fills memoizedSerializedSize; the returned value is not needed
        /// because there is nothing to write for a message without fields.
        /// </summary>
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
        }
        
        /// <summary>
        /// Casts _base to the concrete type, so passing any other PacketDistributed subclass throws
        /// InvalidCastException. The method returns that same instance rather than this. ReadTag
        /// yields 0 at the end of input, which is the only exit from the loop.
        /// </summary>
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGClearGangCd input_ = (CGClearGangCd)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                }
            }
        }
        
        /// <summary>
        /// There are no required or nested fields to check, so a message of this type is always
        /// complete.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
        
        /// <summary>
        /// Starts at -1 so the first SerializedSize call knows it must compute the size.
        /// </summary>
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Wraps a single embedded Msg_TreeBubble as field 1, encoded length-delimited: a tag byte,
    /// then a varint length, then the nested message bytes.
    /// </summary>
    [global::System.Serializable]
    public class CGClickGangTreeBubble : PacketDistributed {

        public const int treeBubbleFieldNumber = 1;
        private bool hasTreeBubble;
        public bool HasTreeBubble { get { return hasTreeBubble; } }
        /// <summary>
        /// Starts as a fresh empty Msg_TreeBubble, so TreeBubble is non-null even while
        /// HasTreeBubble is still false.
        /// </summary>
        private Msg_TreeBubble treeBubble_ = new Msg_TreeBubble();
        public Msg_TreeBubble TreeBubble {
            get { return treeBubble_; }
            set { SetTreeBubble(value); }
        }
        /// <summary>
        /// Stores the reference it is given and marks the field present; later changes to that same
        /// Msg_TreeBubble object are seen through TreeBubble.
        /// </summary>
        public void SetTreeBubble(Msg_TreeBubble value) {
            hasTreeBubble = true;
            treeBubble_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            {
                // This block runs whether or not HasTreeBubble is set, so the default empty bubble
                // is counted too. The size is 1 tag byte, plus the varint length, plus the body. A
                // 5-byte body gives 1+1+5 = 7; a 200-byte body needs a 2-byte length varint,
                // giving 1+2+200 = 203.
                int size_treeBubble = TreeBubble.SerializedSize();
                size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) size_treeBubble) + size_treeBubble;
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            // Field 1 with the LengthDelimited wire type produces tag byte 10, which is the value
            // MergeFrom's case 10 matches. Like SerializedSize, this write does not depend on
            // HasTreeBubble.
            output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
            // The length prefix must come before the nested bytes so a reader knows where the
            // embedded message ends and the outer fields resume.
            output.WriteRawVarint32((uint) TreeBubble.SerializedSize());
            TreeBubble.WriteTo(output);
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGClickGangTreeBubble input_ = (CGClickGangTreeBubble)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    // 10 = (field 1 << 3) | wire type 2 (length-delimited).
                    case 10: {
                        // A new sub-message is built for each occurrence and assigned through the
                        // setter. If field 1 appears twice, the later bubble replaces the earlier
                        // one rather than being merged into it.
                        Msg_TreeBubble subBuilder = new Msg_TreeBubble();
                        input.ReadMessage(subBuilder);
                        input_.TreeBubble = subBuilder;
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Nested validity is only checked once the field was marked present; the untouched default
        /// bubble is not inspected.
        /// </summary>
        public override bool IsInitialized() {
            if (HasTreeBubble) {
                if (!TreeBubble.IsInitialized()) return false;
            }
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries two optional int32 fields, ClearBuff (field 1) and AddScore (field 2), each written
    /// only when its has-flag is set.
    /// </summary>
    [global::System.Serializable]
    public class CGCommitCollectionItem : PacketDistributed {

        public const int clearBuffFieldNumber = 1;
        private bool hasClearBuff;
        private int clearBuff_ = 0;
        public bool HasClearBuff { get { return hasClearBuff; } }
        public int ClearBuff {
            get { return clearBuff_; }
            set { SetClearBuff(value); }
        }
        /// <summary>
        /// Setting any value, 0 included, marks the field present. An explicit 0 is therefore still
        /// written and costs 2 bytes: tag 8 plus varint 0.
        /// </summary>
        public void SetClearBuff(int value) {
            hasClearBuff = true;
            clearBuff_ = value;
        }
        public const int addScoreFieldNumber = 2;
        private bool hasAddScore;
        private int addScore_ = 0;
        public bool HasAddScore { get { return hasAddScore; } }
        public int AddScore {
            get { return addScore_; }
            set { SetAddScore(value); }
        }
        public void SetAddScore(int value) {
            hasAddScore = true;
            addScore_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            // Each field adds 1 tag byte plus its varint payload. For example, ClearBuff=1 and
            // AddScore=300 give (1+1) + (1+2) = 5 bytes. A negative int32 is sign-extended to a
            // 10-byte varint, so -1 costs 11 bytes.
            if (HasClearBuff) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, ClearBuff);
            }
            if (HasAddScore) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, AddScore);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            // Fields are written in the same order and under the same flags that SerializedSize
            // counted, so the byte count it cached matches what is emitted.
            if (HasClearBuff) {
                output.WriteInt32(1, ClearBuff);
            }
            if (HasAddScore) {
                output.WriteInt32(2, AddScore);
            }
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGCommitCollectionItem input_ = (CGCommitCollectionItem)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    // 8 and 16 are fields 1 and 2 with the varint wire type. The property setter
                    // raises the has-flag, and a field that appears more than once keeps its last
                    // value.
                    case 8: {
                        input_.ClearBuff = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        input_.AddScore = input.ReadInt32();
                        break;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Field-less request: its only content is its type, and it writes zero bytes.
    /// </summary>
    [global::System.Serializable]
    public class CGContendPrize : PacketDistributed {

        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGContendPrize input_ = (CGContendPrize)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries a string name as field 1 plus two int32 fields, ConsumeType (field 2) and CampId
    /// (field 3).
    /// </summary>
    [global::System.Serializable]
    public class CGCreateGang : PacketDistributed {

        public const int gangNMFieldNumber = 1;
        private bool hasGangNM;
        /// <summary>
        /// Defaults to the empty string while unset; it is not written until SetGangNM or the
        /// GangNM setter runs.
        /// </summary>
        private string gangNM_ = "";
        public bool HasGangNM { get { return hasGangNM; } }
        public string GangNM {
            get { return gangNM_; }
            set { SetGangNM(value); }
        }
        /// <summary>
        /// Assigning any string, including "", marks the field present. An empty name is then still
        /// encoded as tag 10 plus length 0, which is 2 bytes.
        /// </summary>
        public void SetGangNM(string value) {
            hasGangNM = true;
            gangNM_ = value;
        }
        public const int consumeTypeFieldNumber = 2;
        private bool hasConsumeType;
        private int consumeType_ = 0;
        public bool HasConsumeType { get { return hasConsumeType; } }
        public int ConsumeType {
            get { return consumeType_; }
            set { SetConsumeType(value); }
        }
        public void SetConsumeType(int value) {
            hasConsumeType = true;
            consumeType_ = value;
        }
        public const int campIdFieldNumber = 3;
        private bool hasCampId;
        private int campId_ = 0;
        public bool HasCampId { get { return hasCampId; } }
        public int CampId {
            get { return campId_; }
            set { SetCampId(value); }
        }
        public void SetCampId(int value) {
            hasCampId = true;
            campId_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasGangNM) {
                // String size is 1 tag byte, plus a varint of the UTF-8 byte length, plus those
                // bytes. "Ab" gives 1+1+2 = 4. A character outside ASCII adds 2 to 4 bytes, so the
                // size follows the UTF-8 byte count, not string.Length.
                size += pb::CodedOutputStream.ComputeStringSize(1, GangNM);
            }
            if (HasConsumeType) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, ConsumeType);
            }
            if (HasCampId) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, CampId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            if (HasGangNM) {
                output.WriteString(1, GangNM);
            }
            if (HasConsumeType) {
                output.WriteInt32(2, ConsumeType);
            }
            if (HasCampId) {
                output.WriteInt32(3, CampId);
            }
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGCreateGang input_ = (CGCreateGang)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    // 10 is field 1 length-delimited, read as a UTF-8 string; 16 and 24 are fields
                    // 2 and 3 as varints.
                    case 10: {
                        input_.GangNM = input.ReadString();
                        break;
                    }
                    case 16: {
                        input_.ConsumeType = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        input_.CampId = input.ReadInt32();
                        break;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries an int64 FriendGuid as field 1 and two int32 values, Type (field 2) and SubType
    /// (field 3).
    /// </summary>
    [global::System.Serializable]
    public class CGDeleteFriend : PacketDistributed {

        public const int friendGuidFieldNumber = 1;
        private bool hasFriendGuid;
        private long friendGuid_ = 0L;
        public bool HasFriendGuid { get { return hasFriendGuid; } }
        public long FriendGuid {
            get { return friendGuid_; }
            set { SetFriendGuid(value); }
        }
        public void SetFriendGuid(long value) {
            hasFriendGuid = true;
            friendGuid_ = value;
        }
        public const int typeFieldNumber = 2;
        private bool hasType;
        private int type_ = 0;
        public bool HasType { get { return hasType; } }
        public int Type {
            get { return type_; }
            set { SetType(value); }
        }
        public void SetType(int value) {
            hasType = true;
            type_ = value;
        }
        public const int subTypeFieldNumber = 3;
        private bool hasSubType;
        private int subType_ = 0;
        public bool HasSubType { get { return hasSubType; } }
        public int SubType {
            get { return subType_; }
            set { SetSubType(value); }
        }
        public void SetSubType(int value) {
            hasSubType = true;
            subType_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasFriendGuid) {
                // Int64 is encoded as a plain varint. A guid of 1 costs 1+1 = 2 bytes, a guid of
                // 300 costs 1+2 = 3, and a negative or very large value can take up to 10 payload
                // bytes.
                size += pb::CodedOutputStream.ComputeInt64Size(1, FriendGuid);
            }
            if (HasType) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, Type);
            }
            if (HasSubType) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, SubType);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            if (HasFriendGuid) {
                output.WriteInt64(1, FriendGuid);
            }
            if (HasType) {
                output.WriteInt32(2, Type);
            }
            if (HasSubType) {
                output.WriteInt32(3, SubType);
            }
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGDeleteFriend input_ = (CGDeleteFriend)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    case 8: {
                        // Read with ReadInt64 to match the WriteInt64 used for field 1, so the
                        // full 64-bit range round-trips.
                        input_.FriendGuid = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        input_.Type = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        input_.SubType = input.ReadInt32();
                        break;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries a single optional int64 Userid as field 1.
    /// </summary>
    [global::System.Serializable]
    public class CGDestoryGang : PacketDistributed {

        public const int useridFieldNumber = 1;
        private bool hasUserid;
        private long userid_ = 0L;
        public bool HasUserid { get { return hasUserid; } }
        public long Userid {
            get { return userid_; }
            set { SetUserid(value); }
        }
        public void SetUserid(long value) {
            hasUserid = true;
            userid_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasUserid) {
                // If Userid was never set, the size is 0 and the body is empty, the same as a
                // field-less message.
                size += pb::CodedOutputStream.ComputeInt64Size(1, Userid);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            if (HasUserid) {
                output.WriteInt64(1, Userid);
            }
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGDestoryGang input_ = (CGDestoryGang)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    case 8: {
                        input_.Userid = input.ReadInt64();
                        break;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries a repeated int64 field 1 holding any number of target guids, each written with its
    /// own tag.
    /// </summary>
    [global::System.Serializable]
    public class CGDistributeGangGift : PacketDistributed {

        public const int targetGuidFieldNumber = 1;
        /// <summary>
        /// Backing list that keeps insertion order and allows duplicates; AddTargetGuid and
        /// MergeFrom are the only members shown that append to it.
        /// </summary>
        private pbc::PopsicleList<long> targetGuid_ = new pbc::PopsicleList<long>();
        /// <summary>
        /// Callers get a read-only view of the list, so entries can only be added through
        /// AddTargetGuid.
        /// </summary>
        public scg::IList<long> targetGuidList {
            get { return pbc::Lists.AsReadOnly(targetGuid_); }
        }
        public int targetGuidCount {
            get { return targetGuid_.Count; }
        }
        /// <summary>
        /// The index must be in 0..targetGuidCount-1.
        /// </summary>
        public long GetTargetGuid(int index) {
            return targetGuid_[index];
        }
        public void AddTargetGuid(long value) {
            targetGuid_.Add(value);
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            {
                // The encoding is unpacked, so every element carries its own tag. dataSize sums
                // the varint payloads, and 1 * Count adds one tag byte per element because tag 8
                // (field 1, varint) fits in a single byte. For example, [1, 300] gives (1+2) + 2 =
                // 5 bytes.
                int dataSize = 0;
                foreach (long element in targetGuidList) {
                    dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
                }
                size += dataSize;
                size += 1 * targetGuid_.Count;
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            // An empty list writes nothing. Otherwise each element goes out as tag 8 plus its
            // varint, matching the one tag byte per element counted in SerializedSize.
            if (targetGuid_.Count > 0) {
                foreach (long element in targetGuidList) {
                    output.WriteInt64(1, element);
                }
            }
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGDistributeGangGift input_ = (CGDistributeGangGift)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    // Each tag 8 appends one guid. Merging into an instance that already holds
                    // entries adds to them instead of replacing them.
                    case 8: {
                        input_.AddTargetGuid(input.ReadInt64());
                        break;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// No fields, so SerializedSize caches 0 and WriteTo emits nothing.
    /// </summary>
    [global::System.Serializable]
    public class CGEnterFight : PacketDistributed {

        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGEnterFight input_ = (CGEnterFight)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries a single optional int32 BeastId as field 1; for example, BeastId 7 encodes as 2
    /// bytes (tag 8, value 7).
    /// </summary>
    [global::System.Serializable]
    public class CGGangActiveBeast : PacketDistributed {

        public const int beastIdFieldNumber = 1;
        private bool hasBeastId;
        private int beastId_ = 0;
        public bool HasBeastId { get { return hasBeastId; } }
        public int BeastId {
            get { return beastId_; }
            set { SetBeastId(value); }
        }
        public void SetBeastId(int value) {
            hasBeastId = true;
            beastId_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasBeastId) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, BeastId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            if (HasBeastId) {
                output.WriteInt32(1, BeastId);
            }
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangActiveBeast input_ = (CGGangActiveBeast)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    case 8: {
                        input_.BeastId = input.ReadInt32();
                        break;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Empty-bodied message: both encoding and decoding involve only the end of input.
    /// </summary>
    [global::System.Serializable]
    public class CGGangActivityStatus : PacketDistributed {

        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangActivityStatus input_ = (CGGangActivityStatus)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries one optional Enum_GangMenuType field, ActivityType, as field 1.
    /// </summary>
    [global::System.Serializable]
    public class CGGangActivityTask : PacketDistributed {

        public const int activityTypeFieldNumber = 1;
        private bool hasActivityType;
        /// <summary>
        /// Reads as GANG_MENU_TYPE_DAILY while unset, but that default is not written unless the
        /// setter has run.
        /// </summary>
        private Enum_GangMenuType activityType_ = Enum_GangMenuType.GANG_MENU_TYPE_DAILY;
        public bool HasActivityType { get { return hasActivityType; } }
        public Enum_GangMenuType ActivityType {
            get { return activityType_; }
            set { SetActivityType(value); }
        }
        public void SetActivityType(Enum_GangMenuType value) {
            hasActivityType = true;
            activityType_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasActivityType) {
                // The enum is converted to its int value and encoded as an int32 varint, so its
                // size follows that underlying number.
                size += pb::CodedOutputStream.ComputeInt32Size(1, (int) ActivityType);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            if (HasActivityType) {
                output.WriteInt32(1, (int) ActivityType);
            }
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangActivityTask input_ = (CGGangActivityTask)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    case 8: {
                        // The int read from the wire is cast straight to Enum_GangMenuType. A
                        // number with no named member is kept as that raw value, since C# enum
                        // casts do not range-check.
                        input_.ActivityType = (Enum_GangMenuType) input.ReadInt32();
                        break;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Field-less message whose serialized body is always zero bytes.
    /// </summary>
    [global::System.Serializable]
    public class CGGangAskBeastInfo : PacketDistributed {

        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangAskBeastInfo input_ = (CGGangAskBeastInfo)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries an int64 GrassId (field 1) and an int32 GrassNum (field 2).
    /// </summary>
    [global::System.Serializable]
    public class CGGangBeastFeed : PacketDistributed {

        public const int grassIdFieldNumber = 1;
        private bool hasGrassId;
        private long grassId_ = 0L;
        public bool HasGrassId { get { return hasGrassId; } }
        public long GrassId {
            get { return grassId_; }
            set { SetGrassId(value); }
        }
        public void SetGrassId(long value) {
            hasGrassId = true;
            grassId_ = value;
        }
        public const int grassNumFieldNumber = 2;
        private bool hasGrassNum;
        private int grassNum_ = 0;
        public bool HasGrassNum { get { return hasGrassNum; } }
        public int GrassNum {
            get { return grassNum_; }
            set { SetGrassNum(value); }
        }
        public void SetGrassNum(int value) {
            hasGrassNum = true;
            grassNum_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            // For example, GrassId 1001 needs a 2-byte varint, giving 1+2 = 3, and GrassNum 3
            // gives 1+1 = 2, for a total of 5 bytes. An unset field adds nothing.
            if (HasGrassId) {
                size += pb::CodedOutputStream.ComputeInt64Size(1, GrassId);
            }
            if (HasGrassNum) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, GrassNum);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            if (HasGrassId) {
                output.WriteInt64(1, GrassId);
            }
            if (HasGrassNum) {
                output.WriteInt32(2, GrassNum);
            }
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangBeastFeed input_ = (CGGangBeastFeed)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    case 8: {
                        // Tag 8 is field 1 read as int64, and tag 16 below is field 2 read as
                        // int32, matching the WriteInt64 and WriteInt32 calls in WriteTo.
                        input_.GrassId = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        input_.GrassNum = input.ReadInt32();
                        break;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// No fields: SerializedSize is 0, and MergeFrom returns as soon as ReadTag reports the end.
    /// </summary>
    [global::System.Serializable]
    public class CGGangCircleMission : PacketDistributed {

        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangCircleMission input_ = (CGGangCircleMission)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries no data; its encoded body is empty.
    /// </summary>
    [global::System.Serializable]
    public class CGGangClearDevil : PacketDistributed {

        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangClearDevil input_ = (CGGangClearDevil)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries an int32 ActivityType (field 1) and an int64 Temp (field 2); unlike
    /// CGGangActivityTask, ActivityType here is a plain int.
    /// </summary>
    [global::System.Serializable]
    public class CGGangCopyEnter : PacketDistributed {

        public const int activityTypeFieldNumber = 1;
        private bool hasActivityType;
        private int activityType_ = 0;
        public bool HasActivityType { get { return hasActivityType; } }
        public int ActivityType {
            get { return activityType_; }
            set { SetActivityType(value); }
        }
        public void SetActivityType(int value) {
            hasActivityType = true;
            activityType_ = value;
        }
        public const int tempFieldNumber = 2;
        private bool hasTemp;
        private long temp_ = 0L;
        public bool HasTemp { get { return hasTemp; } }
        public long Temp {
            get { return temp_; }
            set { SetTemp(value); }
        }
        public void SetTemp(long value) {
            hasTemp = true;
            temp_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasActivityType) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, ActivityType);
            }
            if (HasTemp) {
                // Temp is a 64-bit varint. A value of 2^32 needs 5 payload bytes, giving 1+5 = 6,
                // which an int32 field could not hold.
                size += pb::CodedOutputStream.ComputeInt64Size(2, Temp);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            if (HasActivityType) {
                output.WriteInt32(1, ActivityType);
            }
            if (HasTemp) {
                output.WriteInt64(2, Temp);
            }
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangCopyEnter input_ = (CGGangCopyEnter)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    case 8: {
                        input_.ActivityType = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        // Tag 16 is field 2 with the varint wire type, read as int64 to match
                        // WriteInt64(2, Temp).
                        input_.Temp = input.ReadInt64();
                        break;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Zero-field message: writing produces no bytes, and reading stops at the first 0 tag.
    /// </summary>
    [global::System.Serializable]
    public class CGGangCopyStatus : PacketDistributed {

        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangCopyStatus input_ = (CGGangCopyStatus)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Carries a single optional int32 XiangType as field 1. The backing field XiangType_ holds the
    /// value and hasXiangType records whether it was set.
    /// </summary>
    [global::System.Serializable]
    public class CGGangDazuoOpen : PacketDistributed {

        public const int XiangTypeFieldNumber = 1;
        private bool hasXiangType;
        private int XiangType_ = 0;
        public bool HasXiangType { get { return hasXiangType; } }
        public int XiangType {
            get { return XiangType_; }
            set { SetXiangType(value); }
        }
        public void SetXiangType(int value) {
            hasXiangType = true;
            XiangType_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            // XiangType is counted only once the setter has run. A value of 2 costs 1+1 = 2 bytes,
            // and a negative value costs 11.
            if (HasXiangType) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, XiangType);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
            if (HasXiangType) {
                output.WriteInt32(1, XiangType);
            }
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangDazuoOpen input_ = (CGGangDazuoOpen)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                    case 8: {
                        // Tag 8 is field 1 as a varint. Assigning through the property also sets
                        // hasXiangType, so a decoded 0 is written again on re-encode.
                        input_.XiangType = input.ReadInt32();
                        break;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Has no fields; its encoded body is zero bytes, and IsInitialized is always true.
    /// </summary>
    [global::System.Serializable]
    public class CGGangDazuoOpenAsk : PacketDistributed {

        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangDazuoOpenAsk input_ = (CGGangDazuoOpenAsk)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
    /// <summary>
    /// Field-less message; SerializedSize caches 0 on its first call, and WriteTo writes nothing.
    /// </summary>
    [global::System.Serializable]
    public class CGGangDefenceOpen : PacketDistributed {

        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(pb::CodedOutputStream output) {
            int size = SerializedSize();
        }
        
        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
            CGGangDefenceOpen input_ = (CGGangDefenceOpen)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return input_;
                    }
                }
            }
        }
        
        public override bool IsInitialized() {
            return true;
        }
        
        private int memoizedSerializedSize = -1;
    }
    
}

#endregion Designer generated code
