/*
 * A protobuf message with no fields: its size is always 0 and WriteTo writes nothing. MergeFrom
 * only reads tags until ReadTag returns 0 at end of input, then returns the passed instance
 * unchanged.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGOnKeyLevelUpTreasure : PacketDistributed 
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
            // The cast still throws InvalidCastException if _base is another type.
            CGOnKeyLevelUpTreasure h = (CGOnKeyLevelUpTreasure) _base;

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
            // With no fields, there is nothing to check.
            return true;
        }  
    }
}
