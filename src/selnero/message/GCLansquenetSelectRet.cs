/*
 * Carries a single optional integer RetCode and converts it to and from the protocol buffers wire
 * format. It is written only after SetRetCode or the property setter has marked it present, and
 * MergeFrom reads tag 8 (field 1, varint) until the input ends.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCLansquenetSelectRet : PacketDistributed {
        private bool hasRetCode;
        public const int retCodeFieldNumber = 1;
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
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            // Stays 0 when RetCode was never set, so such a message serializes to no bytes; with a
            // RetCode of 1 it is 2 bytes.
            size = 0;
            if (HasRetCode) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Called only so the cached size is filled before writing.
            int size = SerializedSize();
            if (HasRetCode) {
                output.WriteInt32(1, RetCode);
            }
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCLansquenetSelectRet ret = (GCLansquenetSelectRet)_base;
            uint tag;
            while (true) {
               tag = input.ReadTag();
               if (tag == 0) {
                   return ret;
               }
               switch(tag) {
                case 8: {
                    ret.SetRetCode(input.ReadInt32());
                    break;
                }
              }
            }
        }
        
        /// <summary>
        /// Nothing is required, so this always reports true.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
    
}
