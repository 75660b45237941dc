/*
 * Carries two optional integers, RetCode and State, and converts them to and from the protocol
 * buffers wire format. Each is emitted only after its setter has raised its presence flag.
 * MergeFrom maps tag 8 to field 1 and tag 16 to field 2, both varints, until the input ends. The
 * size is cached on first computation, so both values should be set before SerializedSize or
 * WriteTo is called.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCIsInTeamPublishRet : PacketDistributed {
        /// <summary>
        /// Lets a stored 0 be told apart from a field that was never set; only set fields reach the
        /// wire.
        /// </summary>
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
        
        private bool hasState;
        public const int stateFieldNumber = 2;
        private int state_ = 0;
        public bool HasState {
            get { return hasState; }
        }
        public int State {
            get { return state_; }
            set { SetState(value); }
        }
        public void SetState(int value) {
            hasState = true;
            state_ = value;
        }
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasRetCode) {
                // Each field costs one tag byte plus its varint: a RetCode of 0 takes 2 bytes,
                // while a negative one takes 11 because a negative int32 varint is sign-extended
                // to 10 bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasState) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, State);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // The local is unused; the call exists so the cached size is in place before writing.
            int size = SerializedSize();
            if (HasRetCode) {
                output.WriteInt32(1, RetCode);
            }
            if (HasState) {
                output.WriteInt32(2, State);
            }
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCIsInTeamPublishRet ret = (GCIsInTeamPublishRet)_base;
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
                // 16 is field 2 with wire type 0 (2 << 3).
                case 16: {
                    ret.SetState(input.ReadInt32());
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
