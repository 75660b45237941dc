/*
 * Wraps a repeated list of Msg_CopyInfo entries as field 1 of a protocol buffer message. Callers
 * add entries, SerializedSize caches the summed length, WriteTo emits each entry length-prefixed,
 * and MergeFrom appends the entries it reads from a stream. The cache is not cleared by
 * AddCopyList, so all entries should be added before the first size or write call.
 */
namespace selnero.message {

  [System.Serializable]
  public class GCGetCopyListRet : PacketDistributed {
        public GCGetCopyListRet() { }

        public const int copyListFieldNumber = 1;
        private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_CopyInfo> copyList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_CopyInfo>();

        /// <summary>
        /// Read-only view; AddCopyList is the only way to grow the list.
        /// </summary>
        public System.Collections.Generic.IList<global::selnero.message.Msg_CopyInfo> copyListList {
          get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(copyList_); }
        }
        public int copyListCount {
          get { return copyList_.Count; }
        }
        public global::selnero.message.Msg_CopyInfo GetCopyList(int index) {
          return copyList_[index];
        }
        public void AddCopyList(global::selnero.message.Msg_CopyInfo value) {
          copyList_.Add(value);
        }

        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Each entry costs one tag byte (1 &lt;&lt; 3 | 2 = 10), a varint length and its body. Two
        /// 4-byte entries give 2 × (1 + 1 + 4) = 12, and an empty list gives 0.
        /// </summary>
        public override int SerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          foreach (global::selnero.message.Msg_CopyInfo element in copyListList) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) element.SerializedSize()) + element.SerializedSize();
        }
          memoizedSerializedSize = size;
          return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
          int size = SerializedSize();
          // Same order and layout as counted above: tag, body length, then body.
          foreach (global::selnero.message.Msg_CopyInfo element in copyListList) {
output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
output.WriteRawVarint32((uint) element.SerializedSize());
element.WriteTo(output);
          }
        }

        /// <summary>
        /// Appends each tag-10 entry to _base, which must be a GCGetCopyListRet. Entries already
        /// present stay, so repeated merges accumulate.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
          var builder = (global::selnero.message.GCGetCopyListRet)_base;
          while (true) {
            uint tag = input.ReadTag();
            switch (tag) {
              case 0: {
return builder;
              }
              case 10: {
                  global::selnero.message.Msg_CopyInfo subBuilder = new global::selnero.message.Msg_CopyInfo();
                  input.ReadMessage(subBuilder);
                  builder.AddCopyList(subBuilder);
                break;
              }
            }
          }

        }

        /// <summary>
        /// False if any entry is not initialized; true for an empty list.
        /// </summary>
        public override bool IsInitialized() {
          foreach (global::selnero.message.Msg_CopyInfo element in copyListList)
            if (!element.IsInitialized()) return false;
            return true;
        }

  }

}
