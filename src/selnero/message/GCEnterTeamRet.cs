/*
 * Pairs an optional integer Type with a nested Msg_TeamInfo and converts both to and from the
 * protocol buffers wire format. Type is written only after its setter runs. TeamInfo starts as a
 * new empty instance and is always sized and written, with a length prefix, whether or not it was
 * set. MergeFrom fills the instance passed in, and IsInitialized checks the nested message only
 * when it was assigned.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCEnterTeamRet : PacketDistributed {
        private bool hasType;
        public const int typeFieldNumber = 1;
        private int type_ = 0;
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
        
        private bool hasTeamInfo;
        public const int teamInfoFieldNumber = 2;
        /// <summary>
        /// Non-null by default, which lets SerializedSize and WriteTo call into it without a
        /// presence check.
        /// </summary>
        private Msg_TeamInfo teamInfo_ = new Msg_TeamInfo();
        public bool HasTeamInfo {
            get { return hasTeamInfo; }
        }
        public Msg_TeamInfo TeamInfo {
            get { return teamInfo_ ; }
            set { SetTeamInfo(value); }
        }
        public void SetTeamInfo(Msg_TeamInfo value) {
            hasTeamInfo = true;
            teamInfo_ = value;
        }
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasType) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Type);
            }
            int msgSize1 = TeamInfo.SerializedSize();
            // Tag byte, then the varint length of the body, then the body; for example, a 5-byte
            // body costs 1 + 1 + 5 = 7 bytes.
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) msgSize1) + msgSize1;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasType) {
                output.WriteInt32(1, Type);
            }
            // The length written here must equal the bytes TeamInfo.WriteTo emits next, so
            // TeamInfo must not change between sizing and writing.
            output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint) TeamInfo.SerializedSize());
            TeamInfo.WriteTo(output);
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCEnterTeamRet ret = (GCEnterTeamRet)_base;
            uint tag;
            while (true) {
               tag = input.ReadTag();
               if (tag == 0) {
                   return ret;
               }
               switch(tag) {
                case 8: {
                    ret.SetType(input.ReadInt32());
                    break;
                }
                case 18: {
                    // A fresh instance is built for each occurrence, so a second field-2 record
                    // replaces the first instead of merging into it.
                    Msg_TeamInfo subBuilder2 = new Msg_TeamInfo();
                    input.ReadMessage(subBuilder2);
                    ret.SetTeamInfo(subBuilder2);
                    break;
                }
              }
            }
        }
        
        public override bool IsInitialized() {
            if (HasTeamInfo) {
                if (!TeamInfo.IsInitialized()) return false;
            }
            return true;
        }
    }
    
}
