/*
 * Carries four optional integers, RetCode, CopyId, StartLv and EndLv, and converts them to and
 * from the protocol buffers wire format. Each value is written only after its setter has raised
 * its presence flag, in field-number order. MergeFrom maps varint tags 8, 16, 24 and 32 to fields
 * 1 to 4 until the input ends. The encoded size is cached on the first SerializedSize call, which
 * WriteTo also makes, so all values should be set first.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCQuickJoinTeamRet : PacketDistributed {
        /// <summary>
        /// Separates a RetCode of 0 that was set, and so is sent, from one that was never set and
        /// is omitted.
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
        
        /// <summary>
        /// Field 2 in this message, so its tag is 16, while CopyId is field 1 in
        /// GCQuickJoinNewPublish; the two layouts are not interchangeable.
        /// </summary>
        private bool hasCopyId;
        public const int copyIdFieldNumber = 2;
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
        
        private bool hasStartLv;
        public const int startLvFieldNumber = 3;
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
        public const int endLvFieldNumber = 4;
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
        
        /// <summary>
        /// -1 marks that no size has been computed yet.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            // For example, RetCode 0, CopyId 1001, StartLv 10 and EndLv 20 give 2 + 3 + 2 + 2 = 9
            // bytes, since 1001 needs a 2-byte varint.
            if (HasRetCode) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasCopyId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, CopyId);
            }
            if (HasStartLv) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, StartLv);
            }
            if (HasEndLv) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, EndLv);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Fills the cache before writing; the local is unused.
            int size = SerializedSize();
            if (HasRetCode) {
                output.WriteInt32(1, RetCode);
            }
            if (HasCopyId) {
                output.WriteInt32(2, CopyId);
            }
            if (HasStartLv) {
                output.WriteInt32(3, StartLv);
            }
            if (HasEndLv) {
                output.WriteInt32(4, EndLv);
            }
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCQuickJoinTeamRet ret = (GCQuickJoinTeamRet)_base;
            uint tag;
            while (true) {
               tag = input.ReadTag();
               if (tag == 0) {
                   return ret;
               }
               switch(tag) {
                // A repeated tag overwrites the earlier value, so the last one in the input wins.
                case 8: {
                    ret.SetRetCode(input.ReadInt32());
                    break;
                }
                case 16: {
                    ret.SetCopyId(input.ReadInt32());
                    break;
                }
                case 24: {
                    ret.SetStartLv(input.ReadInt32());
                    break;
                }
                case 32: {
                    ret.SetEndLv(input.ReadInt32());
                    break;
                }
              }
            }
        }
        
        /// <summary>
        /// With no required or nested fields, any state passes.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
    
}
