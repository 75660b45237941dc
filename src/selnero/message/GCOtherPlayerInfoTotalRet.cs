/*
 * Encodes an optional 32-bit return code as field 1 and a nested Msg_PlayerBaseInfo as field 2.
 * Only the return code depends on a has flag for output. The nested message defaults to a new
 * empty instance and is sized and written every time. MergeFrom reads into the instance passed as
 * _base, decodes each field-2 record into a fresh Msg_PlayerBaseInfo through ReadMessage, and
 * returns that instance at end of input.
 */
namespace selnero.message {
    [System.Serializable]
    public class GCOtherPlayerInfoTotalRet : PacketDistributed {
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
        public Msg_PlayerBaseInfo BaseInfo {
            get {
                return baseInfo_;
            }
            set {
                SetBaseInfo(value);
            }
        }
        public void SetBaseInfo(Msg_PlayerBaseInfo value) {
            hasBaseInfo = true;
            baseInfo_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            // Cached after the first call, where -1 means not yet computed. Example: RetCode set
            // to 0 plus a 10-byte BaseInfo gives 2 + (1 + 1 + 10) = 14.
            if (!(size == -1)) return size; else {
                size = 0;
                if (HasRetCode) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
                }
                int baseInfoSize = BaseInfo.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)baseInfoSize) + baseInfoSize;
                memoizedSerializedSize = size;
                return size;
            }
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasRetCode) {
                output.WriteInt32(1, RetCode);
            }
            // The length prefix comes from BaseInfo.SerializedSize, so it has to agree with what
            // BaseInfo.WriteTo emits next.
            output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)BaseInfo.SerializedSize());
            BaseInfo.WriteTo(output);
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCOtherPlayerInfoTotalRet result = (GCOtherPlayerInfoTotalRet)(object)_base;
            while (true) {
                switch (input.ReadTag()) {
                // ReadTag returns 0 at end of input, which ends the loop and hands back the filled
                // instance.
                case 0:
                    return result;
                case 8:
                    result.RetCode = input.ReadInt32();
                    break;
                case 18:
                    Msg_PlayerBaseInfo baseInfo = new Msg_PlayerBaseInfo();
                    input.ReadMessage(baseInfo);
                    result.BaseInfo = baseInfo;
                    break;
                }
            }
        }
        public override bool IsInitialized() {
            // Validity depends only on the nested message, and only once it has been assigned.
            if (HasBaseInfo) {
                if (!BaseInfo.IsInitialized()) return false;
            }
            return true;
        }
        private int retCode_ = 0;
        private Msg_PlayerBaseInfo baseInfo_ = new Msg_PlayerBaseInfo();
        private int memoizedSerializedSize = -1;
        public GCOtherPlayerInfoTotalRet() {
        }
    }
}
