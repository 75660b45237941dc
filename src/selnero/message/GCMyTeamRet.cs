/*
 * Wraps one Msg_TeamInfo and converts it to and from the protocol buffers wire format as field 1.
 * The nested message starts as an empty instance and is always sized and written with its length
 * prefix, even before SetTeamInfo runs. HasTeamInfo affects only IsInitialized. MergeFrom replaces
 * the nested instance on every tag 10 it reads.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCMyTeamRet : PacketDistributed {
        private bool hasTeamInfo;
        public const int teamInfoFieldNumber = 1;
        /// <summary>
        /// Non-null from construction; assigning null through SetTeamInfo would make SerializedSize
        /// and WriteTo throw a NullReferenceException.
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
            int msgSize1 = TeamInfo.SerializedSize();
            // Field 1 tag (1 byte), plus the varint length, plus the body; a 200-byte body needs a
            // 2-byte length, giving 203 bytes.
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) msgSize1) + msgSize1;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint) TeamInfo.SerializedSize());
            TeamInfo.WriteTo(output);
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCMyTeamRet ret = (GCMyTeamRet)_base;
            uint tag;
            while (true) {
               tag = input.ReadTag();
               if (tag == 0) {
                   return ret;
               }
               switch(tag) {
                // 10 is field 1 with wire type 2, length-delimited (1 << 3 | 2).
                case 10: {
                    Msg_TeamInfo subBuilder2 = new Msg_TeamInfo();
                    input.ReadMessage(subBuilder2);
                    ret.SetTeamInfo(subBuilder2);
                    break;
                }
              }
            }
        }
        
        public override bool IsInitialized() {
            // The nested check is skipped while TeamInfo is still the default instance.
            if (HasTeamInfo) {
                if (!TeamInfo.IsInitialized()) return false;
            }
            return true;
        }
    }
    
}
