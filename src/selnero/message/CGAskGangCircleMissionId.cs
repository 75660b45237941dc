/*
 * A message with no fields. Its encoded size is always zero and WriteTo emits no bytes. MergeFrom
 * consumes tags until the stream reports tag 0, then returns the instance it was given, so every
 * instance encodes the same way.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class CGAskGangCircleMissionId : PacketDistributed {
    
        public CGAskGangCircleMissionId (){}


        /// <summary>
        /// Holds -1 until SerializedSize first runs. After that, the cached value is returned
        /// without recounting.
        /// </summary>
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

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            CGAskGangCircleMissionId _this = (CGAskGangCircleMissionId)_base;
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
