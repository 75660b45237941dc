/*
 * Holds three optional int32 values (a base id, a difficulty type and a remaining time) as
 * protobuf fields 1, 2 and 3. Each setter raises a presence flag, and SerializedSize counts and
 * WriteTo emits only flagged fields, in field order. MergeFrom fills the given instance from the
 * stream until tag 0, and the size is computed once and kept in memoizedSerializedSize.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class GCSyncCopyBaseData : PacketDistributed {
    
        public GCSyncCopyBaseData (){}

        public const int copyBaseIdFieldNumber = 1;
        private bool hasCopyBaseId;
        private int copyBaseId_ = 0;
        public bool HasCopyBaseId {
            get { return hasCopyBaseId; }
        }
        public int CopyBaseId {
            get { return copyBaseId_; }
            set { SetCopyBaseId(value); }
        }
        public void SetCopyBaseId(int value) {
            hasCopyBaseId = true;
            copyBaseId_ = value;
        }

        public const int difficultTypeFieldNumber = 2;
        private bool hasDifficultType;
        private int difficultType_ = 0;
        public bool HasDifficultType {
            get { return hasDifficultType; }
        }
        public int DifficultType {
            get { return difficultType_; }
            set { SetDifficultType(value); }
        }
        public void SetDifficultType(int value) {
            hasDifficultType = true;
            difficultType_ = value;
        }

        public const int copyRemainTimeFieldNumber = 3;
        private bool hasCopyRemainTime;
        private int copyRemainTime_ = 0;
        public bool HasCopyRemainTime {
            get { return hasCopyRemainTime; }
        }
        public int CopyRemainTime {
            get { return copyRemainTime_; }
            set { SetCopyRemainTime(value); }
        }
        public void SetCopyRemainTime(int value) {
            hasCopyRemainTime = true;
            copyRemainTime_ = value;
        }


        /// <summary>
        /// -1 marks a size not yet computed. The first SerializedSize call replaces it, and later
        /// calls return the stored number.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize(){
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if(HasCopyBaseId) {
                // With all three set to small values such as 1, 2 and 60, each field costs one tag
                // byte plus one varint byte, so the total is 6.
                size += CodedOutputStream.ComputeInt32Size(1, CopyBaseId);
            }
            if(HasDifficultType) {
                size += CodedOutputStream.ComputeInt32Size(2, DifficultType);
            }
            if(HasCopyRemainTime) {
                size += CodedOutputStream.ComputeInt32Size(3, CopyRemainTime);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            // Written in field-number order 1, 2, 3, matching the order of the size sum. A field
            // whose flag is unset writes nothing.
            if (HasCopyBaseId) {
                output.WriteInt32(1, CopyBaseId);
            }
            if (HasDifficultType) {
                output.WriteInt32(2, DifficultType);
            }
            if (HasCopyRemainTime) {
                output.WriteInt32(3, CopyRemainTime);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            GCSyncCopyBaseData _this = (GCSyncCopyBaseData)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return _this;
                    }
                    case 8: {
                        _this.CopyBaseId = input.ReadInt32();
                        break;
                    }
                    // Tag 16 is (2 << 3) | 0, field 2 as a varint. Tag 24 below is field 3.
                    case 16: {
                        _this.DifficultType = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        _this.CopyRemainTime = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// No field is required and none is a nested message, so every instance passes.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    } // class
} // namespace
