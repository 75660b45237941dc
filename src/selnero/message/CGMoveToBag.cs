/*
 * Carries one optional 64-bit Guid as protobuf field 1. SerializedSize counts the field only when
 * it is set and caches the total, and WriteTo follows the same condition. MergeFrom reads tags
 * into the instance given as _base and returns it once ReadTag yields 0.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGMoveToBag : PacketDistributed 
    {

        public const int guidFieldNumber = 1;
        private bool hasGuid;
        public bool HasGuid
        {
            get { return hasGuid; }
        }
        public long Guid
        {
            get { return guid_; }
            set { SetGuid (value); }
        }
        public void SetGuid(long value)
        {
            // Presence is recorded here, so even a Guid of 0 is sent once assigned.
            hasGuid = true;
            guid_ = value;
        }
        private long guid_ = 0L;

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            // A stored -1 means not yet computed; once computed, the value stays fixed.
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasGuid) {
                // Guid 70000 needs a 3-byte varint, so the field costs 1 + 3 = 4 bytes.
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, Guid);
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            if (HasGuid) {
                output.WriteInt64 (1, Guid);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            // A _base of another type throws InvalidCastException here.
            CGMoveToBag h = (CGMoveToBag) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    case 8:
                        { 
                            h.Guid = input.ReadInt64 ();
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
