/*
 * Carries a single optional string, LeaderName, and converts it to and from the protocol buffers
 * wire format. It is written as field 1 only after its setter has marked it present, and MergeFrom
 * stores each tag-10 string it reads, so the last one wins.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCNotifyTeamFollow : PacketDistributed {
        private bool hasLeaderName;
        public const int leaderNameFieldNumber = 1;
        /// <summary>
        /// Empty until set; presence, not content, decides whether it is serialized.
        /// </summary>
        private string leaderName_ = "";
        public bool HasLeaderName {
            get { return hasLeaderName; }
        }
        public string LeaderName {
            get { return leaderName_; }
            set { SetLeaderName(value); }
        }
        public void SetLeaderName(string value) {
            hasLeaderName = true;
            leaderName_ = value;
        }
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            // A 10-character ASCII name adds 1 tag byte, 1 length byte and 10 data bytes, 12 bytes
            // in all.
            if (HasLeaderName) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, LeaderName);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Fills the cached size first; the value itself is unused.
            int size = SerializedSize();
            if (HasLeaderName) {
                output.WriteString(1, LeaderName);
            }
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCNotifyTeamFollow ret = (GCNotifyTeamFollow)_base;
            uint tag;
            while (true) {
               tag = input.ReadTag();
               if (tag == 0) {
                   return ret;
               }
               switch(tag) {
                case 10: {
                    ret.SetLeaderName(input.ReadString());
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
