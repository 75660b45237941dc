/*
 * Defines a field-less message whose size is fixed at zero and whose WriteTo produces no output.
 * MergeFrom only needs to find the end-of-input tag 0 before returning the supplied instance.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class CGDailyMissionList : PacketDistributed {
    
        public CGDailyMissionList (){}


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
        /// Loops on ReadTag until it returns 0, which marks the end of input. With no field cases,
        /// tag 0 is the only way out.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            CGDailyMissionList _this = (CGDailyMissionList)_base;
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
