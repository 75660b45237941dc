/*
 * Carries one optional 32-bit value, CharId, as protocol buffer field 1, and a has flag that
 * records whether it was ever set. SerializedSize computes and caches the encoded length, and
 * WriteTo emits the field only when it is set. MergeFrom fills a caller-supplied instance from a
 * coded input stream until the stream ends.
 */
namespace selnero.message {
    [System.Serializable]
    public class CGAskMonsterOwner : PacketDistributed {
        public const int charIdFieldNumber = 1;
        private bool hasCharId;
        public bool HasCharId {
            get {
                return hasCharId;
            }
        }
        public int CharId {
            get {
                return charId_;
            }
            set {
                SetCharId(value);
            }
        }
        public void SetCharId(int value) {
            hasCharId = true;
            charId_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            // A cached value of -1 means the size is not yet computed. After the first call the
            // stored size is reused, so it reflects the field as it was then. Example: CharId 300
            // gives 1 tag byte plus 2 varint bytes, 3 in all.
            if (!(size == -1)) return size; else {
                size = 0;
                if (HasCharId) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CharId);
                }
                memoizedSerializedSize = size;
                return size;
            }
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasCharId) {
                output.WriteInt32(1, CharId);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            CGAskMonsterOwner result = (CGAskMonsterOwner)(object)_base;
            while (true) {
                switch (input.ReadTag()) {
                case 0:
                    return result;
                // Tag 8 is field 1 with varint wire type (1 << 3 | 0).
                case 8:
                    result.CharId = input.ReadInt32();
                    break;
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
        private int charId_ = 0;
        private int memoizedSerializedSize = -1;
        public CGAskMonsterOwner() {
        }
    }
}
