/*
 * Carries one optional int32 return code as field 1 of a protocol buffer message.
 */
namespace selnero.message {

  [System.Serializable]
  public class GCIsChatGmRet : PacketDistributed {
        public GCIsChatGmRet() { }

        public const int retCodeFieldNumber = 1;
        /// <summary>
        /// Controls emission: while the flag is false, the message encodes to zero bytes.
        /// </summary>
        private bool hasRetCode;
        private int retCode_ = 0;

        public bool HasRetCode {
          get { return hasRetCode; }
        }
        public int RetCode {
          get { return retCode_; }
          set { SetRetCode(value); }
        }
        public void SetRetCode(int value) {
          hasRetCode = true;
          retCode_ = value;
        }

        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Cached on the first call. A RetCode of 1 gives tag 8 plus one byte = 2, while a negative
        /// code takes 11, because int32 varints are sign-extended to 10 bytes.
        /// </summary>
        public override int SerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (HasRetCode) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
          }
          memoizedSerializedSize = size;
          return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
          int size = SerializedSize();
          if (HasRetCode) {
            output.WriteInt32(1, RetCode);
          }
        }

        /// <summary>
        /// Reads into the passed GCIsChatGmRet and returns it when tag 0 is reached; a later tag 8
        /// overwrites an earlier value.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
          var builder = (global::selnero.message.GCIsChatGmRet)_base;
          while (true) {
            uint tag = input.ReadTag();
            switch (tag) {
              case 0: {
return builder;
              }
              case 8: {
                builder.RetCode = input.ReadInt32();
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
