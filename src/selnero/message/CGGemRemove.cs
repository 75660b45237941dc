/*
 * Encodes and decodes a request that carries one int32 gem index in field 1. WriteTo sizes the
 * message first, then writes the index only when it has been set. MergeFrom reads tags from the
 * input into the instance passed as _base until it reaches the end, then returns that instance.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGGemRemove : PacketDistributed 
    {

        public const int gemIndexFieldNumber = 1;
        private bool hasGemIndex;
        public bool HasGemIndex
        {
            get { return hasGemIndex; }
        }
        public int GemIndex
        {
            get { return gemIndex_; }
            set { SetGemIndex (value); }
        }
        public void SetGemIndex(int value)
        {
            hasGemIndex = true;
            gemIndex_ = value;
        }
        private int gemIndex_ = 0;

        /// <summary>
        /// -1 means the size is not yet computed, and the first result is kept even if GemIndex is
        /// set later.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasGemIndex) {
                // One tag byte plus a varint, so an index of 3 gives 2 bytes and a negative index
                // gives 11.
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, GemIndex);
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            // An unset index is left out, so the reader keeps its default of 0.
            if (HasGemIndex) {
                output.WriteInt32 (1, GemIndex);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            CGGemRemove h = (CGGemRemove) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    // ReadTag returns 0 at the end of the input.
                    case 0:
                        {
                            return h;
                        }
                    // Tag 8 is field 1 as a varint (1 << 3 | 0).
                    case 8:
                        { 
                            h.GemIndex = input.ReadInt32 ();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized ()
        {
            return true;
        }  
    }
}
