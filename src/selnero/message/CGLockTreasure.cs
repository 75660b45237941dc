/*
 * Encodes an optional 64-bit TreasureGuid as field 1 and an optional 32-bit Lock as field 2 in
 * protobuf wire format. Each field has its own presence flag, so either, both or neither can be
 * sent. SerializedSize sums the present fields and caches the result, and WriteTo writes them in
 * field order. MergeFrom fills the passed instance from tags 8 and 16 until the input ends.
 * Setters leave the cached size alone, so set both fields before the first size or write call.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGLockTreasure : PacketDistributed 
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

        public const int lockFieldNumber = 2;
        private bool hasLock;
        public bool HasLock
        {
            get { return hasLock; }
        }
        public int Lock
        {
            get { return lock_; }
            set { SetLock (value); }
        }
        public void SetLock(int value)
        {
            // Presence comes from this flag, so a Lock of 0 assigned explicitly is still written,
            // while an unassigned Lock is omitted.
            hasLock = true;
            lock_ = value;
        }
        private int lock_ = 0;

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasTreasureGuid) {
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, TreasureGuid);
            }
            if (HasLock) {
                // Lock 1 costs 2 bytes and a negative Lock costs 11, because int32 varints are
                // sign-extended to 64 bits.
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Lock);
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            if (HasTreasureGuid) {
                output.WriteInt64 (1, TreasureGuid);
            }
            if (HasLock) {
                output.WriteInt32 (2, Lock);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            CGLockTreasure h = (CGLockTreasure) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    case 8:
                        { 
                            h.TreasureGuid = input.ReadInt64 ();
                            break;
                        }
                    // Tag 16 is (2 << 3) | 0; a repeated field 2 overwrites the earlier Lock.
                    case 16:
                        { 
                            h.Lock = input.ReadInt32 ();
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
