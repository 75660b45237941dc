/*
 * Holds one optional 32-bit combat power value, encoded as protocol buffer field 1. The value and
 * its has flag change only through SetCombatPower. SerializedSize caches the encoded length for
 * WriteTo. MergeFrom decodes into the instance passed as _base, not into this one.
 */
namespace selnero.message {
    [System.Serializable]
    public class GCCombatPowerRet : PacketDistributed {
        public const int combatPowerFieldNumber = 1;
        private bool hasCombatPower;
        public bool HasCombatPower {
            get {
                return hasCombatPower;
            }
        }
        public int CombatPower {
            get {
                return combatPower_;
            }
            set {
                SetCombatPower(value);
            }
        }
        public void SetCombatPower(int value) {
            hasCombatPower = true;
            combatPower_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (!(size == -1)) return size; else {
                size = 0;
                if (HasCombatPower) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CombatPower);
                }
                memoizedSerializedSize = size;
                return size;
            }
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Calling SerializedSize first fills the memoized size before any bytes are written.
            // The field is written only when its has flag is set, so an explicitly set 0 is still
            // sent while an unset value is left out.
            int size = SerializedSize();
            if (HasCombatPower) {
                output.WriteInt32(1, CombatPower);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCCombatPowerRet result = (GCCombatPowerRet)(object)_base;
            while (true) {
                switch (input.ReadTag()) {
                case 0:
                    return result;
                // Repeated occurrences of tag 8 overwrite each other, so the last one read wins.
                case 8:
                    result.CombatPower = input.ReadInt32();
                    break;
                }
            }
        }
        public override bool IsInitialized() {
            return true;
        }
        private int combatPower_ = 0;
        private int memoizedSerializedSize = -1;
        public GCCombatPowerRet() {
        }
    }
}
