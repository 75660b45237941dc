/*
 * Holds a repeated list of Msg_AttrInfo messages on field 1, appended through AddNewInfo and read
 * back through a read-only view, a count or an index. SerializedSize totals one length-delimited
 * record per element and caches the sum. WriteTo fills that cache, then emits the records in list
 * order. MergeFrom decodes each tag-10 record into a new Msg_AttrInfo and appends it to the
 * caller-supplied instance.
 */
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
    [System.Serializable]
    public class GCUpdatePlayerCurInfo : PacketDistributed {
        public const int newInfoFieldNumber = 1;
        public System.Collections.Generic.IList<Msg_AttrInfo> newInfoList {
            get {
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly<Msg_AttrInfo>(newInfo_);
            }
        }
        public int newInfoCount {
            get {
                return newInfo_.Count;
            }
        }
        /// <summary>
        /// index must fall between 0 and newInfoCount - 1.
        /// </summary>
        public Msg_AttrInfo GetNewInfo(int index) {
            return newInfo_[index];
        }
        public void AddNewInfo(Msg_AttrInfo value) {
            newInfo_.Add(value);
        }
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (!(size == -1)) return size; else {
                size = 0;
                foreach (Msg_AttrInfo element in newInfoList) {
                    int elementSize = element.SerializedSize();
                    // Each element costs 1 tag byte, the varint length and the body; a 130-byte
                    // body needs a 2-byte length, so 133.
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)elementSize) + elementSize;
                }
                memoizedSerializedSize = size;
                return size;
            }
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            foreach (Msg_AttrInfo element in newInfoList) {
                output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCUpdatePlayerCurInfo result = (GCUpdatePlayerCurInfo)(object)_base;
            while (true) {
                switch (input.ReadTag()) {
                case 0:
                    return result;
                // Tag 10 is field 1, length-delimited. Records are appended, never replaced.
                case 10:
                    Msg_AttrInfo attrInfo = new Msg_AttrInfo();
                    input.ReadMessage(attrInfo);
                    result.AddNewInfo(attrInfo);
                    break;
                }
            }
        }
        public override bool IsInitialized() {
            // Returns false at the first element that reports itself uninitialized; an empty list
            // is valid.
            foreach (Msg_AttrInfo element in newInfoList) {
                if (!element.IsInitialized()) return false;
            }
            return true;
        }
        private PopsicleList<Msg_AttrInfo> newInfo_ = new PopsicleList<Msg_AttrInfo>();
        private int memoizedSerializedSize = -1;
        public GCUpdatePlayerCurInfo() {
        }
    }
}
