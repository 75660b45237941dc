/*
 * Carries one optional 32-bit OpenBag value as protobuf field 1 and converts it to and from wire
 * bytes. The size is computed on first request and cached, and WriteTo writes the field only when
 * it is set. MergeFrom stores each field-1 varint into the passed instance and returns it at end
 * of input.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGExpandBag : PacketDistributed 
    {

        public const int openBagFieldNumber = 1;
        private bool hasOpenBag;
        public bool HasOpenBag
        {
            get { return hasOpenBag; }
        }
        public int OpenBag
        {
            get { return openBag_; }
            set { SetOpenBag (value); }
        }
        public void SetOpenBag(int value)
        {
            hasOpenBag = true;
            openBag_ = value;
        }
        private int openBag_ = 0;

        /// <summary>
        /// The value -1 means not yet computed; because setters don't reset it, set OpenBag before
        /// any size or write call.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasOpenBag) {
                // OpenBag 5 encodes as tag byte 0x08 followed by 0x05, for 2 bytes.
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, OpenBag);
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            if (HasOpenBag) {
                output.WriteInt32 (1, OpenBag);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            CGExpandBag h = (CGExpandBag) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    // Tag 8 is (1 << 3) | 0, meaning field 1 as a varint; a repeat overwrites the
                    // earlier value.
                    case 8:
                        { 
                            h.OpenBag = input.ReadInt32 ();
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
