/*
 * Encodes one optional 64-bit Guid as protobuf field 1, counting and writing it only when its flag
 * is set. The byte count is worked out once and memoized. MergeFrom copies every tag-8 varint into
 * the passed instance until end of input, and the last one wins.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGMoveToStore : PacketDistributed 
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
            hasGuid = true;
            guid_ = value;
        }
        private long guid_ = 0L;

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            // The size is cached after the first call; changing Guid afterward does not update it.
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasGuid) {
                // Guid -1 is encoded as ten varint bytes, so the field costs 1 + 10 = 11 bytes.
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
            // Results are stored in _base, which must be a CGMoveToStore.
            CGMoveToStore h = (CGMoveToStore) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            // ReadTag yields 0 at end of input.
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
