/*
 * Carries a single optional int32 logout reason as field 1 of a protocol buffer message, written
 * only when it has been set.
 */
namespace selnero.message {

  [System.Serializable]
  public class GCForceLogout : PacketDistributed {
        public GCForceLogout() { }

        public const int logoutReasonFieldNumber = 1;
        /// <summary>
        /// False until SetLogoutReason runs; without it, the message serializes to zero bytes.
        /// </summary>
        private bool hasLogoutReason;
        private int logoutReason_ = 0;

        public bool HasLogoutReason {
          get { return hasLogoutReason; }
        }
        public int LogoutReason {
          get { return logoutReason_; }
          set { SetLogoutReason(value); }
        }
        public void SetLogoutReason(int value) {
          hasLogoutReason = true;
          logoutReason_ = value;
        }

        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Caches the size on the first call; a reason of 3 gives tag 8 plus one value byte = 2.
        /// SetLogoutReason does not reset the cache, so set the reason before the first call.
        /// </summary>
        public override int SerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (HasLogoutReason) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, LogoutReason);
          }
          memoizedSerializedSize = size;
          return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
          int size = SerializedSize();
          if (HasLogoutReason) {
            output.WriteInt32(1, LogoutReason);
          }
        }

        /// <summary>
        /// Fills _base in place and returns it. Tag 8 is field 1 as a varint, and if tag 8 appears
        /// twice the last value wins.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
          var builder = (global::selnero.message.GCForceLogout)_base;
          while (true) {
            uint tag = input.ReadTag();
            switch (tag) {
              case 0: {
return builder;
              }
              case 8: {
                builder.LogoutReason = input.ReadInt32();
                break;
              }
            }
          }

        }

        /// <summary>
        /// Nothing is required, so every instance counts as initialized.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }

  }

}
