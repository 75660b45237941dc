/*
 * Encodes one optional 64-bit ItemGuid as protobuf field 1. SerializedSize counts the field only
 * when SetItemGuid has run and caches the total, and WriteTo follows the same condition. MergeFrom
 * reads tags into the instance given as _base until ReadTag returns 0.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGPutOffSale : PacketDistributed 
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
            // Any assignment, 0 included, marks the field present and makes it part of the output.
            hasItemGuid = true;
            itemGuid_ = value;
        }
        private long itemGuid_ = 0L;

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            // The cached value is returned unchanged even if ItemGuid is set later.
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasItemGuid) {
                // ItemGuid 100 fits in one varint byte, making the field 2 bytes; values from 128
                // up to 16383 take 3.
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
            CGPutOffSale h = (CGPutOffSale) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    // Tag 8 is (1 << 3) | 0, meaning field 1 as a varint.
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
