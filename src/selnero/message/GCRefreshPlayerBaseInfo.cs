/*
 * Carries a repeated list of Msg_AttrInfo messages as field 1, held in a PopsicleList that callers
 * extend only through AddBaseInfo. Readers get a read-only view, a count, or one element by index.
 * SerializedSize and WriteTo walk the list in order and emit one length-delimited record per
 * element. MergeFrom appends each decoded record to the caller-supplied instance.
 */
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
    [System.Serializable]
    public class GCRefreshPlayerBaseInfo : PacketDistributed {
        public const int baseInfoFieldNumber = 1;
        public System.Collections.Generic.IList<Msg_AttrInfo> baseInfoList {
            get {
                // Returns a read-only wrapper over the backing list rather than the list itself,
                // so additions must go through AddBaseInfo.
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly<Msg_AttrInfo>(baseInfo_);
            }
        }
        public int baseInfoCount {
            get {
                return baseInfo_.Count;
            }
        }
        /// <summary>
        /// index must be between 0 and baseInfoCount - 1.
        /// </summary>
        public Msg_AttrInfo GetBaseInfo(int index) {
            return baseInfo_[index];
        }
        public void AddBaseInfo(Msg_AttrInfo value) {
            baseInfo_.Add(value);
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (!(size == -1)) return size; else {
                size = 0;
                // An empty list contributes 0 bytes. Each element costs a 1-byte tag, a varint
                // length and its body, so three 5-byte elements give 3 × (1 + 1 + 5) = 21.
                foreach (Msg_AttrInfo element in baseInfoList) {
                    int elementSize = element.SerializedSize();
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)elementSize) + elementSize;
                }
                memoizedSerializedSize = size;
                return size;
            }
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            foreach (Msg_AttrInfo element in baseInfoList) {
                output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCRefreshPlayerBaseInfo result = (GCRefreshPlayerBaseInfo)(object)_base;
            while (true) {
                switch (input.ReadTag()) {
                case 0:
                    return result;
                // Merging appends rather than replaces, so decoding into an instance that already
                // holds elements keeps them.
                case 10:
                    Msg_AttrInfo attrInfo = new Msg_AttrInfo();
                    input.ReadMessage(attrInfo);
                    result.AddBaseInfo(attrInfo);
                    break;
                }
            }
        }
        public override bool IsInitialized() {
            foreach (Msg_AttrInfo element in baseInfoList) {
                if (!element.IsInitialized()) return false;
            }
            return true;
        }
        private PopsicleList<Msg_AttrInfo> baseInfo_ = new PopsicleList<Msg_AttrInfo>();
        private int memoizedSerializedSize = -1;
        public GCRefreshPlayerBaseInfo() {
        }
    }
}
