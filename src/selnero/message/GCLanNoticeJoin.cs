/*
 * Carries a repeated list of Msg_RankData records and one Msg_TeamInfo, and converts them to and
 * from the protocol buffers wire format. List items are added one at a time and exposed only
 * through a read-only view. Each item is written as its own length-prefixed field 1 entry, in list
 * order. TeamInfo defaults to an empty instance and is always written as field 2. MergeFrom
 * appends every field 1 record it meets and replaces TeamInfo on each field 2 record, while
 * IsInitialized checks every list item and then TeamInfo if it was set.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCLanNoticeJoin : PacketDistributed {
        /// <summary>
        /// The backing list; outside code reaches it only through AddLansquenet, GetLansquenet and
        /// the read-only lansquenetList.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<Msg_RankData> lansquenet_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_RankData>();
        public const int lansquenetFieldNumber = 1;
        public System.Collections.Generic.IList<Msg_RankData> lansquenetList {
            get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(lansquenet_); }
        }
        public int lansquenetCount {
            get { return lansquenet_.Count; }
        }
        public Msg_RankData GetLansquenet(int index) {
            // Plain list indexing, so an index outside 0 to lansquenetCount-1 throws.
            return lansquenet_[index];
        }
        public void AddLansquenet(Msg_RankData value) {
            lansquenet_.Add(value);
        }
        
        private bool hasTeamInfo;
        public const int teamInfoFieldNumber = 2;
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
            // Each item pays its own tag and length prefix: two items of 3 and 4 bytes add (1+1+3)
            // + (1+1+4) = 11 bytes, and an empty list adds nothing.
            foreach(Msg_RankData element in lansquenetList) {
                int msgSize2 = element.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) msgSize2) + msgSize2;
            }
            int msgSize5 = TeamInfo.SerializedSize();
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) msgSize5) + msgSize5;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            // Items are written in list order, the same order in which MergeFrom appends them.
            foreach(Msg_RankData element in lansquenetList) {
                output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint) element.SerializedSize());
                element.WriteTo(output);
            }
            output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint) TeamInfo.SerializedSize());
            TeamInfo.WriteTo(output);
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCLanNoticeJoin ret = (GCLanNoticeJoin)_base;
            uint tag;
            while (true) {
               tag = input.ReadTag();
               if (tag == 0) {
                   return ret;
               }
               switch(tag) {
                case 10: {
                    // Each record is read into a new object and appended, so repeated field 1
                    // entries accumulate rather than overwrite one another.
                    Msg_RankData subBuilder3 = new Msg_RankData();
                    input.ReadMessage(subBuilder3);
                    ret.AddLansquenet(subBuilder3);
                    break;
                }
                case 18: {
                    Msg_TeamInfo subBuilder7 = new Msg_TeamInfo();
                    input.ReadMessage(subBuilder7);
                    ret.SetTeamInfo(subBuilder7);
                    break;
                }
              }
            }
        }
        
        public override bool IsInitialized() {
            // A single uninitialized item makes the whole message report false.
            foreach (Msg_RankData element in lansquenetList) {
                if (!element.IsInitialized()) return false;
            }
            if (HasTeamInfo) {
                if (!TeamInfo.IsInitialized()) return false;
            }
            return true;
        }
    }
    
}
