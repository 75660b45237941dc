/*
 * Describes two sides, each with a 64-bit id and a name, plus an int32 result, as protobuf fields
 * 1 to 5. Every field has a presence flag raised by its setter, and SerializedSize and WriteTo
 * include only flagged fields, in number order. Ids use int64 varints and names are
 * length-delimited strings. MergeFrom decodes tags until 0 into the given instance, with later
 * values overwriting earlier ones.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class Msg_DailyFightInfo : PacketDistributed {
    
        public Msg_DailyFightInfo (){}

        public const int leftGuidFieldNumber = 1;
        private bool hasLeftGuid;
        /// <summary>
        /// 64-bit value encoded as a varint, so an id of 1 takes 1 byte, one near 2^62 takes 9, and
        /// a negative one takes 10.
        /// </summary>
        private long leftGuid_ = 0L;
        public bool HasLeftGuid {
            get { return hasLeftGuid; }
        }
        public long LeftGuid {
            get { return leftGuid_; }
            set { SetLeftGuid(value); }
        }
        public void SetLeftGuid(long value) {
            hasLeftGuid = true;
            leftGuid_ = value;
        }

        public const int leftNameFieldNumber = 2;
        private bool hasLeftName;
        private string leftName_ = "";
        public bool HasLeftName {
            get { return hasLeftName; }
        }
        public string LeftName {
            get { return leftName_; }
            set { SetLeftName(value); }
        }
        public void SetLeftName(string value) {
            hasLeftName = true;
            leftName_ = value;
        }

        public const int rightGuidFieldNumber = 3;
        private bool hasRightGuid;
        private long rightGuid_ = 0L;
        public bool HasRightGuid {
            get { return hasRightGuid; }
        }
        public long RightGuid {
            get { return rightGuid_; }
            set { SetRightGuid(value); }
        }
        public void SetRightGuid(long value) {
            hasRightGuid = true;
            rightGuid_ = value;
        }

        public const int rightNameFieldNumber = 4;
        private bool hasRightName;
        private string rightName_ = "";
        public bool HasRightName {
            get { return hasRightName; }
        }
        public string RightName {
            get { return rightName_; }
            set { SetRightName(value); }
        }
        public void SetRightName(string value) {
            hasRightName = true;
            rightName_ = value;
        }

        public const int fightResultFieldNumber = 5;
        private bool hasFightResult;
        private int fightResult_ = 0;
        public bool HasFightResult {
            get { return hasFightResult; }
        }
        public int FightResult {
            get { return fightResult_; }
            set { SetFightResult(value); }
        }
        public void SetFightResult(int value) {
            hasFightResult = true;
            fightResult_ = value;
        }


        /// <summary>
        /// -1 until the first SerializedSize call. The stored size then covers whichever of the
        /// five fields were flagged at that time.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize(){
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if(HasLeftGuid) {
                // Tag byte plus a varint of the id. An id of 1000 gives 1 + 2 = 3 bytes.
                size += CodedOutputStream.ComputeInt64Size(1, LeftGuid);
            }
            if(HasLeftName) {
                // String fields count a tag, a varint length and the UTF-8 bytes. A 4-letter ASCII
                // name costs 1 + 1 + 4 = 6.
                size += CodedOutputStream.ComputeStringSize(2, LeftName);
            }
            if(HasRightGuid) {
                size += CodedOutputStream.ComputeInt64Size(3, RightGuid);
            }
            if(HasRightName) {
                size += CodedOutputStream.ComputeStringSize(4, RightName);
            }
            if(HasFightResult) {
                size += CodedOutputStream.ComputeInt32Size(5, FightResult);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            // Emits the flagged fields as left id, left name, right id, right name, then result,
            // the same order used by the size sum.
            if (HasLeftGuid) {
                output.WriteInt64(1, LeftGuid);
            }
            if (HasLeftName) {
                output.WriteString(2, LeftName);
            }
            if (HasRightGuid) {
                output.WriteInt64(3, RightGuid);
            }
            if (HasRightName) {
                output.WriteString(4, RightName);
            }
            if (HasFightResult) {
                output.WriteInt32(5, FightResult);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            Msg_DailyFightInfo _this = (Msg_DailyFightInfo)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return _this;
                    }
                    // Tag 8 is field 1 as a varint, read as int64. Tag 24 below is field 3, the
                    // right id.
                    case 8: {
                        _this.LeftGuid = input.ReadInt64();
                        break;
                    }
                    // Tags 18 and 34 are fields 2 and 4, both length-delimited strings: (2 << 3) |
                    // 2 and (4 << 3) | 2.
                    case 18: {
                        _this.LeftName = input.ReadString();
                        break;
                    }
                    case 24: {
                        _this.RightGuid = input.ReadInt64();
                        break;
                    }
                    case 34: {
                        _this.RightName = input.ReadString();
                        break;
                    }
                    // Tag 40 is (5 << 3) | 0, the int32 result.
                    case 40: {
                        _this.FightResult = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// No required or nested fields, so every instance reports true.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    } // class
} // namespace
