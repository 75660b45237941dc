/*
 * An empty protobuf message with no fields: SerializedSize is always 0, WriteTo emits nothing, and
 * MergeFrom just reads tags until ReadTag returns 0 at end of input.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGExpandStore : PacketDistributed 
    {

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            // The cast still requires a CGExpandStore, even though nothing is stored into it.
            CGExpandStore h = (CGExpandStore) _base;

            // An empty input returns at once, since its first tag read is 0.
            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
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
