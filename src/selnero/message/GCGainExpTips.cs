/*
 * Carries two optional 32-bit experience amounts, each with its own has flag: Addexp as field 1
 * and Offlineexp as field 2. Setters record presence, and SerializedSize adds up only the present
 * fields and caches the sum. WriteTo emits the present fields in field-number order. MergeFrom
 * reads tags into a caller-supplied instance until the stream ends.
 */
namespace selnero.message {
    [System.Serializable]
    public class GCGainExpTips : PacketDistributed {
        public const int addexpFieldNumber = 1;
        private bool hasAddexp;
        public const int offlineexpFieldNumber = 2;
        private bool hasOfflineexp;
        public bool HasAddexp {
            get {
                return hasAddexp;
            }
        }
        public int Addexp {
            get {
                return addexp_;
            }
            set {
                SetAddexp(value);
            }
        }
        public void SetAddexp(int value) {
            hasAddexp = true;
            addexp_ = value;
        }
        public bool HasOfflineexp {
            get {
                return hasOfflineexp;
            }
        }
        public int Offlineexp {
            get {
                return offlineexp_;
            }
            set {
                SetOfflineexp(value);
            }
        }
        public void SetOfflineexp(int value) {
            hasOfflineexp = true;
            offlineexp_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            // Example: Addexp 150 with Offlineexp unset gives 1 tag byte plus 2 varint bytes for
            // 150, so 3 in all. A negative int32 value is encoded in 10 bytes, which makes that
            // field 11.
            if (!(size == -1)) return size; else {
                size = 0;
                if (HasAddexp) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Addexp);
                }
                if (HasOfflineexp) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Offlineexp);
                }
                memoizedSerializedSize = size;
                return size;
            }
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasAddexp) {
                output.WriteInt32(1, Addexp);
            }
            if (HasOfflineexp) {
                output.WriteInt32(2, Offlineexp);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            // The cast requires _base to be a GCGainExpTips; any other PacketDistributed throws
            // InvalidCastException.
            GCGainExpTips result = (GCGainExpTips)(object)_base;
            while (true) {
                switch (input.ReadTag()) {
                case 0:
                    return result;
                case 8:
                    result.Addexp = input.ReadInt32();
                    break;
                // Tag 16 is field 2 with varint wire type (2 << 3 | 0); tag 8 above is field 1.
                case 16:
                    result.Offlineexp = input.ReadInt32();
                    break;
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
        private int addexp_ = 0;
        private int offlineexp_ = 0;
        private int memoizedSerializedSize = -1;
        public GCGainExpTips() {
        }
    }
}
