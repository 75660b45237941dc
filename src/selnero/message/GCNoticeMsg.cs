/*
 * Protocol buffer message with an optional int32 type as field 1 and an optional string content as
 * field 2, each emitted only when its presence flag is set.
 */
namespace selnero.message {

  [System.Serializable]
  public class GCNoticeMsg : PacketDistributed {
        public GCNoticeMsg() { }

        public const int typeFieldNumber = 1;
        private bool hasType;
        private int type_ = 0;

        public const int contentFieldNumber = 2;
        private bool hasContent;
        /// <summary>
        /// HasContent starts false, so content that was never set is not written.
        /// </summary>
        private string content_ = "";

        public bool HasType {
          get { return hasType; }
        }
        public int Type {
          get { return type_; }
          set { SetType(value); }
        }
        public void SetType(int value) {
          hasType = true;
          type_ = value;
        }

        public bool HasContent {
          get { return hasContent; }
        }
        public string Content {
          get { return content_; }
          set { SetContent(value); }
        }
        public void SetContent(string value) {
          hasContent = true;
          content_ = value;
        }

        private int memoizedSerializedSize = -1;

        /// <summary>
        /// The string costs its tag byte, a varint of its UTF-8 byte length, and the bytes
        /// themselves. Type 2 and Content "abc" give (1 + 1) + (1 + 1 + 3) = 7, and the total is
        /// cached after the first call.
        /// </summary>
        public override int SerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (HasType) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Type);
          }
          if (HasContent) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, Content);
          }
          memoizedSerializedSize = size;
          return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
          int size = SerializedSize();
          if (HasType) {
            output.WriteInt32(1, Type);
          }
          if (HasContent) {
            output.WriteString(2, Content);
          }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
          var builder = (global::selnero.message.GCNoticeMsg)_base;
          while (true) {
            uint tag = input.ReadTag();
            switch (tag) {
              case 0: {
return builder;
              }
              case 8: {
                builder.Type = input.ReadInt32();
                break;
              }
              // 18 is field 2 with the length-delimited wire type (2 << 3 | 2).
              case 18: {
                builder.Content = input.ReadString();
                break;
              }
            }
          }

        }

        /// <summary>
        /// Neither field is required, so every instance counts as initialized.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }

  }

}
