/*
 * Carries three optional integers, CopyId, StartLv and EndLv, and converts them to and from the
 * protocol buffers wire format. Each has a presence flag that only its setter raises, and
 * SerializedSize and WriteTo skip any field whose flag is down. MergeFrom reads varint tags 8, 16
 * and 24 into fields 1 to 3 of the instance passed in until the input ends. The size is cached on
 * the first call, so values should be set before sizing or writing.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCQuickJoinNewPublish : PacketDistributed {
        /// <summary>
        /// Raised only by SetCopyId; a message that never sets it omits field 1 entirely, and
        /// CopyId then reads back as 0.
        /// </summary>
        private bool hasCopyId;
        public const int copyIdFieldNumber = 1;
        private int copyId_ = 0;
        public bool HasCopyId {
            get { return hasCopyId; }
        }
        public int CopyId {
            get { return copyId_; }
            set { SetCopyId(value); }
        }
        public void SetCopyId(int value) {
            hasCopyId = true;
            copyId_ = value;
        }
        
        /// <summary>
        /// Nothing here relates StartLv to EndLv; each is stored and sent as given.
        /// </summary>
        private bool hasStartLv;
        public const int startLvFieldNumber = 2;
        private int startLv_ = 0;
        public bool HasStartLv {
            get { return hasStartLv; }
        }
        public int StartLv {
            get { return startLv_; }
            set { SetStartLv(value); }
        }
        public void SetStartLv(int value) {
            hasStartLv = true;
            startLv_ = value;
        }
        
        private bool hasEndLv;
        public const int endLvFieldNumber = 3;
        private int endLv_ = 0;
        public bool HasEndLv {
            get { return hasEndLv; }
        }
        public int EndLv {
            get { return endLv_; }
            set { SetEndLv(value); }
        }
        public void SetEndLv(int value) {
            hasEndLv = true;
            endLv_ = value;
        }
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            // With all three set to values below 128, each field costs 2 bytes and the total is 6;
            // leaving EndLv unset gives 4.
            size = 0;
            if (HasCopyId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CopyId);
            }
            if (HasStartLv) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, StartLv);
            }
            if (HasEndLv) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, EndLv);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Only fills the size cache; the local is not read.
            int size = SerializedSize();
            if (HasCopyId) {
                output.WriteInt32(1, CopyId);
            }
            if (HasStartLv) {
                output.WriteInt32(2, StartLv);
            }
            if (HasEndLv) {
                output.WriteInt32(3, EndLv);
            }
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCQuickJoinNewPublish ret = (GCQuickJoinNewPublish)_base;
            uint tag;
            while (true) {
               tag = input.ReadTag();
               if (tag == 0) {
                   return ret;
               }
               switch(tag) {
                // Tags 8, 16 and 24 are fields 1, 2 and 3 with wire type 0; a repeated tag
                // overwrites the earlier value.
                case 8: {
                    ret.SetCopyId(input.ReadInt32());
                    break;
                }
                case 16: {
                    ret.SetStartLv(input.ReadInt32());
                    break;
                }
                case 24: {
                    ret.SetEndLv(input.ReadInt32());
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
