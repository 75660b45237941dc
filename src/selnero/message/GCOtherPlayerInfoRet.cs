/*
 * Pairs an optional 32-bit return code (field 1) with a nested Msg_OtherPlayerInfo message (field
 * 2). The return code is counted and written only when its has flag is set. The nested message is
 * always counted and written as a length-delimited record, because baseInfo_ starts as an empty
 * instance rather than null. MergeFrom fills the caller-supplied instance and creates a fresh
 * Msg_OtherPlayerInfo for each field-2 record.
 */
namespace selnero.message {
    [System.Serializable]
    public class GCOtherPlayerInfoRet : PacketDistributed {
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public const int baseInfoFieldNumber = 2;
        private bool hasBaseInfo;
        public bool HasRetCode {
            get {
                return hasRetCode;
            }
        }
        public int RetCode {
            get {
                return retCode_;
            }
            set {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value) {
            hasRetCode = true;
            retCode_ = value;
        }
        public bool HasBaseInfo {
            get {
                return hasBaseInfo;
            }
        }
        public Msg_OtherPlayerInfo BaseInfo {
            get {
                return baseInfo_;
            }
            set {
                SetBaseInfo(value);
            }
        }
        public void SetBaseInfo(Msg_OtherPlayerInfo value) {
            hasBaseInfo = true;
            baseInfo_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (!(size == -1)) return size; else {
                size = 0;
                if (HasRetCode) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
                }
                // The nested record is counted whether or not HasBaseInfo is true. An empty body
                // still adds a tag byte and a 1-byte length of 0, so at least 2 bytes. BaseInfo
                // must be non-null here.
                int baseInfoSize = BaseInfo.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)baseInfoSize) + baseInfoSize;
                memoizedSerializedSize = size;
                return size;
            }
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Order matches SerializedSize: field 1 first if present, then field 2 in every case.
            int size = SerializedSize();
            if (HasRetCode) {
                output.WriteInt32(1, RetCode);
            }
            output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)BaseInfo.SerializedSize());
            BaseInfo.WriteTo(output);
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCOtherPlayerInfoRet result = (GCOtherPlayerInfoRet)(object)_base;
            while (true) {
                switch (input.ReadTag()) {
                case 0:
                    return result;
                case 8:
                    result.RetCode = input.ReadInt32();
                    break;
                // Tag 18 is field 2, length-delimited (2 << 3 | 2). A repeat replaces the stored
                // BaseInfo.
                case 18:
                    Msg_OtherPlayerInfo baseInfo = new Msg_OtherPlayerInfo();
                    input.ReadMessage(baseInfo);
                    result.BaseInfo = baseInfo;
                    break;
                }
            }
        }
        public override bool IsInitialized() {
            // An unset BaseInfo is skipped, so only a message assigned through SetBaseInfo or
            // MergeFrom is checked.
            if (HasBaseInfo) {
                if (!BaseInfo.IsInitialized()) return false;
            }
            return true;
        }
        private int retCode_ = 0;
        private Msg_OtherPlayerInfo baseInfo_ = new Msg_OtherPlayerInfo();
        private int memoizedSerializedSize = -1;
        public GCOtherPlayerInfoRet() {
        }
    }
}
