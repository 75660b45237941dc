/*
 * Encodes two optional fields, a 64-bit Guid as field 1 and a 32-bit LockState as field 2, in
 * protobuf wire format. Each field has its own presence flag. SerializedSize sums only the present
 * fields and caches the total, and WriteTo emits the present fields in field-number order.
 * MergeFrom reads tags into the passed instance until the input ends. The cached size is not reset
 * by setters, so assign both fields before the first size or write call.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGEquipWash : PacketDistributed 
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

        public const int lockStateFieldNumber = 2;
        private bool hasLockState;
        public bool HasLockState
        {
            get { return hasLockState; }
        }
        public int LockState
        {
            get { return lockState_; }
            set { SetLockState (value); }
        }
        public void SetLockState(int value)
        {
            hasLockState = true;
            lockState_ = value;
        }
        private int lockState_ = 0;

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            // The value -1 marks a size not yet computed; a message with nothing set caches 0 and
            // returns it thereafter.
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasGuid) {
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, Guid);
            }
            if (HasLockState) {
                // Int32 values are sign-extended: LockState 1 costs 1 + 1 = 2 bytes, but -1 costs
                // 1 + 10 = 11.
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, LockState);
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            if (HasGuid) {
                output.WriteInt64 (1, Guid);
            }
            if (HasLockState) {
                output.WriteInt32 (2, LockState);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            CGEquipWash h = (CGEquipWash) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    // Tag 8 is field 1 and tag 16 is field 2, both varint; a field seen twice
                    // keeps the last value.
                    case 8:
                        { 
                            h.Guid = input.ReadInt64 ();
                            break;
                        }
                    case 16:
                        { 
                            h.LockState = input.ReadInt32 ();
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
