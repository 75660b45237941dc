/*
 * Holds two optional int32 values as fields 1 and 2, each with a presence flag raised by its
 * setter. Only flagged values are sized and written, and MergeFrom reads tags 8 and 16 until tag 0
 * into the given instance.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class Msg_LivenessInfo : PacketDistributed {
    
        public Msg_LivenessInfo (){}

        public const int curExpFieldNumber = 1;
        private bool hasCurExp;
        private int curExp_ = 0;
        public bool HasCurExp {
            get { return hasCurExp; }
        }
        public int CurExp {
            get { return curExp_; }
            set { SetCurExp(value); }
        }
        public void SetCurExp(int value) {
            hasCurExp = true;
            curExp_ = value;
        }

        public const int infoIdFieldNumber = 2;
        private bool hasInfoId;
        private int infoId_ = 0;
        public bool HasInfoId {
            get { return hasInfoId; }
        }
        public int InfoId {
            get { return infoId_; }
            set { SetInfoId(value); }
        }
        public void SetInfoId(int value) {
            hasInfoId = true;
            infoId_ = value;
        }


        /// <summary>
        /// -1 until SerializedSize first runs; afterwards it holds the byte count of the flagged
        /// fields.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize(){
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if(HasCurExp) {
                // An exp of 200 needs two varint bytes, so with the tag it costs 3; an id of 7
                // costs 2, for 5 in total.
                size += CodedOutputStream.ComputeInt32Size(1, CurExp);
            }
            if(HasInfoId) {
                size += CodedOutputStream.ComputeInt32Size(2, InfoId);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasCurExp) {
                output.WriteInt32(1, CurExp);
            }
            if (HasInfoId) {
                output.WriteInt32(2, InfoId);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            Msg_LivenessInfo _this = (Msg_LivenessInfo)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return _this;
                    }
                    case 8: {
                        _this.CurExp = input.ReadInt32();
                        break;
                    }
                    // Tag 16 is (2 << 3) | 0, field 2 as a varint, read into InfoId.
                    case 16: {
                        _this.InfoId = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        public override bool IsInitialized() {
            return true;
        }
    } // class
} // namespace
