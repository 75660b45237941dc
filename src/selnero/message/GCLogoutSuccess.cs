/*
 * Protocol buffer message with an optional int32 player ID as field 1 and an optional int32 result
 * as field 2, each sent only once its setter has run.
 */
namespace selnero.message {

  [System.Serializable]
  public class GCLogoutSuccess : PacketDistributed {
        public GCLogoutSuccess() { }

        public const int playerIdFieldNumber = 1;
        /// <summary>
        /// The presence flags start false, so a default-constructed instance serializes to nothing.
        /// </summary>
        private bool hasPlayerId;
        private int playerId_ = 0;

        public const int resultFieldNumber = 2;
        private bool hasResult;
        private int result_ = 0;

        public bool HasPlayerId {
          get { return hasPlayerId; }
        }
        public int PlayerId {
          get { return playerId_; }
          set { SetPlayerId(value); }
        }
        public void SetPlayerId(int value) {
          hasPlayerId = true;
          playerId_ = value;
        }

        public bool HasResult {
          get { return hasResult; }
        }
        public int Result {
          get { return result_; }
          set { SetResult(value); }
        }
        public void SetResult(int value) {
          hasResult = true;
          result_ = value;
        }

        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Adds a tag plus a varint for each present field; PlayerId 200 and Result 1 give (1 + 2)
        /// + (1 + 1) = 5. The value is cached, and the setters do not clear the cache.
        /// </summary>
        public override int SerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (HasPlayerId) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PlayerId);
          }
          if (HasResult) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Result);
          }
          memoizedSerializedSize = size;
          return size;
        }

        /// <summary>
        /// Writes field 1 before field 2, the same order SerializedSize counted.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
          int size = SerializedSize();
          if (HasPlayerId) {
            output.WriteInt32(1, PlayerId);
          }
          if (HasResult) {
            output.WriteInt32(2, Result);
          }
        }

        /// <summary>
        /// Overwrites fields into _base from tags 8 and 16 and returns it. If _base is another
        /// message type, the cast throws InvalidCastException.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
          var builder = (global::selnero.message.GCLogoutSuccess)_base;
          while (true) {
            uint tag = input.ReadTag();
            switch (tag) {
              case 0: {
return builder;
              }
              case 8: {
                builder.PlayerId = input.ReadInt32();
                break;
              }
              case 16: {
                builder.Result = input.ReadInt32();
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
