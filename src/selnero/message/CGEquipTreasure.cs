/*
 * Serializes a message holding one optional 64-bit TreasureGuid as protobuf field 1. The presence
 * flag decides whether SerializedSize counts the field and whether WriteTo writes it. MergeFrom
 * reads tags into the instance it is given and returns it when ReadTag yields 0 at end of input.
 * The size is memoized on the first call and setters don't reset it, so finish setting fields
 * before sizing or writing.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGEquipTreasure : PacketDistributed 
    {

        public const int treasureGuidFieldNumber = 1;
        private bool hasTreasureGuid;
        public bool HasTreasureGuid
        {
            get { return hasTreasureGuid; }
        }
        public long TreasureGuid
        {
            get { return treasureGuid_; }
            set { SetTreasureGuid (value); }
        }
        public void SetTreasureGuid(long value)
        {
            hasTreasureGuid = true;
            treasureGuid_ = value;
        }
        private long treasureGuid_ = 0L;

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasTreasureGuid) {
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, TreasureGuid);
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            if (HasTreasureGuid) {
                output.WriteInt64 (1, TreasureGuid);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            // Decoded values land in _base, not in this; a _base of another type throws
            // InvalidCastException.
            CGEquipTreasure h = (CGEquipTreasure) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    // Tag 8 is field 1 with varint wire type, (1 << 3) | 0.
                    case 8:
                        { 
                            h.TreasureGuid = input.ReadInt64 ();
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
