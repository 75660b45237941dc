/*
 * Pairs a nested Msg_BodyGemData message (field 1) with an optional 32-bit player id (field 2).
 * The nested field starts as a fresh empty instance, so sizing and writing always include it as a
 * length-delimited record. The player id appears only when set. MergeFrom builds a new
 * Msg_BodyGemData for each field-1 record, reads it through ReadMessage and stores it in the
 * caller-supplied instance. IsInitialized consults the nested message only when HasGemData is set.
 */
namespace selnero.message {
    [System.Serializable]
    public class GCOtherPlayerGemInfo : PacketDistributed {
        public const int gemDataFieldNumber = 1;
        private bool hasGemData;
        public const int playerIdFieldNumber = 2;
        private bool hasPlayerId;
        public bool HasGemData {
            get {
                return hasGemData;
            }
        }
        public Msg_BodyGemData GemData {
            get {
                return gemData_;
            }
            set {
                SetGemData(value);
            }
        }
        public void SetGemData(Msg_BodyGemData value) {
            hasGemData = true;
            gemData_ = value;
        }
        public bool HasPlayerId {
            get {
                return hasPlayerId;
            }
        }
        public int PlayerId {
            get {
                return playerId_;
            }
            set {
                SetPlayerId(value);
            }
        }
        public void SetPlayerId(int value) {
            hasPlayerId = true;
            playerId_ = value;
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (!(size == -1)) return size; else {
                size = 0;
                // GemData must be non-null here and in WriteTo, since both call into it. The
                // record costs tag plus length prefix plus body: a 200-byte body gives 1 + 2 + 200
                // = 203.
                int gemDataSize = GemData.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)gemDataSize) + gemDataSize;
                if (HasPlayerId) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, PlayerId);
                }
                memoizedSerializedSize = size;
                return size;
            }
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            // Written as tag, then byte length, then body. The length written must match the bytes
            // the nested WriteTo produces.
            output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)GemData.SerializedSize());
            GemData.WriteTo(output);
            if (HasPlayerId) {
                output.WriteInt32(2, PlayerId);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCOtherPlayerGemInfo result = (GCOtherPlayerGemInfo)(object)_base;
            while (true) {
                switch (input.ReadTag()) {
                case 0:
                    return result;
                // Tag 10 is field 1 with length-delimited wire type (1 << 3 | 2). A later
                // occurrence replaces the stored GemData rather than merging into it.
                case 10:
                    Msg_BodyGemData gemData = new Msg_BodyGemData();
                    input.ReadMessage(gemData);
                    result.GemData = gemData;
                    break;
                case 16:
                    result.PlayerId = input.ReadInt32();
                    break;
                }
            }
        }
        public override bool IsInitialized() {
            if (HasGemData) {
                if (!GemData.IsInitialized()) return false;
            }
            return true;
        }
        private Msg_BodyGemData gemData_ = new Msg_BodyGemData();
        private int playerId_ = 0;
        private int memoizedSerializedSize = -1;
        public GCOtherPlayerGemInfo() {
        }
    }
}
