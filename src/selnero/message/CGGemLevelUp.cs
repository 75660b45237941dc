/*
 * Encodes one optional 64-bit ItemGuid as protobuf field 1. The flag set by SetItemGuid decides
 * whether the field is counted in the memoized size and whether it is written. MergeFrom copies
 * each field-1 varint into the instance passed as _base until the input ends.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGGemLevelUp : PacketDistributed 
    {

        public const int itemGuidFieldNumber = 1;
        private bool hasItemGuid;
        public bool HasItemGuid
        {
            get { return hasItemGuid; }
        }
        public long ItemGuid
        {
            get { return itemGuid_; }
            set { SetItemGuid (value); }
        }
        public void SetItemGuid(long value)
        {
            hasItemGuid = true;
            itemGuid_ = value;
        }
        private long itemGuid_ = 0L;

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// The first result is cached and returned on every later call, so change ItemGuid only
        /// before sizing or writing.
        /// </summary>
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasItemGuid) {
                // A 64-bit varint takes 1 to 10 bytes; ItemGuid 1000 gives 1 + 2 = 3 bytes.
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, ItemGuid);
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            if (HasItemGuid) {
                output.WriteInt64 (1, ItemGuid);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            CGGemLevelUp h = (CGGemLevelUp) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            // ReadTag returns 0 at end of input, which ends the loop.
                            return h;
                        }
                    case 8:
                        { 
                            h.ItemGuid = input.ReadInt64 ();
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
