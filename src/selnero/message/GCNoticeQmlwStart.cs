/*
 * Carries one optional int32 open level as field 1 of a protocol buffer message.
 */
namespace selnero.message {

  [System.Serializable]
  public class GCNoticeQmlwStart : PacketDistributed {
        public GCNoticeQmlwStart() { }

        public const int openLevelFieldNumber = 1;
        /// <summary>
        /// Until SetOpenLevel runs, the field is absent and the encoded message is empty.
        /// </summary>
        private bool hasOpenLevel;
        private int openLevel_ = 0;

        public bool HasOpenLevel {
          get { return hasOpenLevel; }
        }
        public int OpenLevel {
          get { return openLevel_; }
          set { SetOpenLevel(value); }
        }
        public void SetOpenLevel(int value) {
          hasOpenLevel = true;
          openLevel_ = value;
        }

        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Cached after the first call. OpenLevel 30 gives tag 8 plus one value byte = 2, while 150
        /// needs two value bytes, for 3.
        /// </summary>
        public override int SerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (HasOpenLevel) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, OpenLevel);
          }
          memoizedSerializedSize = size;
          return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
          int size = SerializedSize();
          if (HasOpenLevel) {
            output.WriteInt32(1, OpenLevel);
          }
        }

        /// <summary>
        /// Tag 8 sets OpenLevel on the given instance, and a later tag 8 overwrites it; tag 0
        /// returns the instance.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
          var builder = (global::selnero.message.GCNoticeQmlwStart)_base;
          while (true) {
            uint tag = input.ReadTag();
            switch (tag) {
              case 0: {
return builder;
              }
              case 8: {
                builder.OpenLevel = input.ReadInt32();
                break;
              }
            }
          }

        }

        public override bool IsInitialized() {
            return true;
        }

  }

}
