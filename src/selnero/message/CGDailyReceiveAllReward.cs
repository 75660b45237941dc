/*
 * Has no fields at all, so its encoded form is empty. MergeFrom scans tags until it reads 0 and
 * then hands back the object passed in as _base, cast to this type.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class CGDailyReceiveAllReward : PacketDistributed {
    
        public CGDailyReceiveAllReward (){}


        private int memoizedSerializedSize = -1;
        public override int SerializedSize(){
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
        }

        /// <summary>
        /// A _base of any other PacketDistributed type makes the cast throw before any input is
        /// read.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            CGDailyReceiveAllReward _this = (CGDailyReceiveAllReward)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return _this;
                    }
                }
            }
        }

        public override bool IsInitialized() {
            return true;
        }
    } // class
} // namespace
