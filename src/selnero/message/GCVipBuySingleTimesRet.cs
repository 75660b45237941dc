/*
 * Holds three optional int32 values (a return code, a copy activity type and a single-times count)
 * as fields 1 to 3. Setters raise a presence flag, and only flagged values are counted and
 * written, so an instance with nothing set encodes to zero bytes. MergeFrom reads tags 8, 16 and
 * 24 into the supplied instance until the end tag 0, overwriting any value already there.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class GCVipBuySingleTimesRet : PacketDistributed {
    
        public GCVipBuySingleTimesRet (){}

        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        private int retCode_ = 0;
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

        public const int copyActivityTypeFieldNumber = 2;
        private bool hasCopyActivityType;
        private int copyActivityType_ = 0;
        public bool HasCopyActivityType {
            get { return hasCopyActivityType; }
        }
        public int CopyActivityType {
            get { return copyActivityType_; }
            set { SetCopyActivityType(value); }
        }
        public void SetCopyActivityType(int value) {
            hasCopyActivityType = true;
            copyActivityType_ = value;
        }

        public const int vipSingleTimesFieldNumber = 3;
        private bool hasVipSingleTimes;
        private int vipSingleTimes_ = 0;
        public bool HasVipSingleTimes {
            get { return hasVipSingleTimes; }
        }
        public int VipSingleTimes {
            get { return vipSingleTimes_; }
            set { SetVipSingleTimes(value); }
        }
        public void SetVipSingleTimes(int value) {
            hasVipSingleTimes = true;
            vipSingleTimes_ = value;
        }


        /// <summary>
        /// Cache for SerializedSize. -1 means not yet computed; the first call stores the real byte
        /// count.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize(){
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if(HasRetCode) {
                // One tag byte plus a varint. A return code of 0 set explicitly still costs 1 + 1
                // = 2 bytes, while a negative code costs 1 + 10 = 11.
                size += CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if(HasCopyActivityType) {
                size += CodedOutputStream.ComputeInt32Size(2, CopyActivityType);
            }
            if(HasVipSingleTimes) {
                size += CodedOutputStream.ComputeInt32Size(3, VipSingleTimes);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            // Writes fields in order 1, 2, 3. Each is skipped when its flag is unset, which keeps
            // the output length equal to SerializedSize.
            if (HasRetCode) {
                output.WriteInt32(1, RetCode);
            }
            if (HasCopyActivityType) {
                output.WriteInt32(2, CopyActivityType);
            }
            if (HasVipSingleTimes) {
                output.WriteInt32(3, VipSingleTimes);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            GCVipBuySingleTimesRet _this = (GCVipBuySingleTimesRet)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return _this;
                    }
                    case 8: {
                        _this.RetCode = input.ReadInt32();
                        break;
                    }
                    // Tag 16 is (2 << 3) | 0, field 2 as a varint. Tag 8 above is field 1 and tag
                    // 24 below is field 3.
                    case 16: {
                        _this.CopyActivityType = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        _this.VipSingleTimes = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// All three fields are optional ints, so there is nothing to validate and the result is
        /// always true.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    } // class
} // namespace
