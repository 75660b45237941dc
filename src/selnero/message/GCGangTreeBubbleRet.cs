/*
 * Holds a repeated list of Msg_TreeBubble messages as field 1, its only content, encoded through
 * PacketDistributed's protocol buffer methods. Entries are appended with AddTreeBubble and read
 * through treeBubbleList, GetTreeBubble and treeBubbleCount. Each entry is written as a tag, a
 * length and the nested body. MergeFrom builds a new Msg_TreeBubble for each tag 10 it meets and
 * appends it, so the list keeps the order the entries had on the wire.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers.Collections;

namespace selnero.message {

      [System.Serializable]
      public class GCGangTreeBubbleRet : PacketDistributed {

            public const int treeBubbleFieldNumber  = 1;
            /// <summary>
            /// Returns a read-only view, so additions must go through AddTreeBubble.
            /// </summary>
            public IList<selnero.message.Msg_TreeBubble> treeBubbleList {
                  get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(treeBubble_); }
            }
            public int treeBubbleCount {
                  get { return treeBubble_.Count; }
            }
            public selnero.message.Msg_TreeBubble GetTreeBubble(int index) {
                  return treeBubble_[index];
            }

            public void AddTreeBubble(selnero.message.Msg_TreeBubble value) {
                  treeBubble_.Add(value);
            }
            /// <summary>
            /// An empty list gives 0. An entry whose body is 12 bytes adds 1 tag byte, 1 length
            /// byte and the 12 body bytes, 14 in all.
            /// </summary>
            public override int SerializedSize() {
                  int size = memoizedSerializedSize;
                  if (size != -1) return size;

                  size = 0;
                  foreach (selnero.message.Msg_TreeBubble element in treeBubbleList) {
                        int msgSize = element.SerializedSize();
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
                  }
                  memoizedSerializedSize = size;
                  return size;
            }
            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                  int size = SerializedSize();
                  foreach (selnero.message.Msg_TreeBubble element in treeBubbleList) {
                        output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                        // The length prefix must match the bytes the following element.WriteTo
                        // emits, or the reader would look for the next tag in the wrong place.
                        output.WriteRawVarint32((uint)element.SerializedSize());
                        element.WriteTo(output);
                  }
            }
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                  GCGangTreeBubbleRet _it = (GCGangTreeBubbleRet)_base;
                  while (true) {
                        uint tag = input.ReadTag();
                        switch (tag) {
                        case 0: {
                              return _it;
                        }
                        // Tag 10 is field 1 with wire type 2, the length-delimited form that
                        // WriteTo produces.
                        case 10: {
                              selnero.message.Msg_TreeBubble subBuilder = new global::selnero.message.Msg_TreeBubble();
                              input.ReadMessage(subBuilder);
                              _it.AddTreeBubble(subBuilder);
                              break;
                        }
                        }
                  }
            }
            /// <summary>
            /// Returns true only when every bubble reports itself initialized. An empty list counts
            /// as initialized.
            /// </summary>
            public override bool IsInitialized() {
                  foreach (Msg_TreeBubble item in treeBubbleList) {
                        if (!item.IsInitialized()) return false;
                  }
                  return true;
            }

            private PopsicleList<selnero.message.Msg_TreeBubble> treeBubble_ = new PopsicleList<selnero.message.Msg_TreeBubble>();
            private int memoizedSerializedSize = -1;

            public GCGangTreeBubbleRet() {
            }
      }
}
