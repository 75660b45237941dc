/*
 * An empty message: SerializedSize is always 0, WriteTo writes nothing, and MergeFrom reads until
 * tag 0 and returns the passed instance unchanged.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class CGChaoDuEnterCopy : PacketDistributed {
    
        public CGChaoDuEnterCopy (){}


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
        /// _base must be a CGChaoDuEnterCopy or the cast throws InvalidCastException. The same
        /// object is returned, not a copy.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            CGChaoDuEnterCopy _this = (CGChaoDuEnterCopy)_base;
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
