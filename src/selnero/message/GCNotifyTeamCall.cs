/*
 * Carries an optional name string, an optional scene id and a nested Msg_Pos, and converts them to
 * and from the protocol buffers wire format. The string and the integer are emitted only once
 * their setters have run. ToPos defaults to an empty instance and is always written as a
 * length-prefixed field 3. MergeFrom reads tags 10, 16 and 26 into the instance passed in, and
 * IsInitialized checks the nested position only if it was assigned. The total size is cached on
 * first use, so fields should be set before sizing or writing.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCNotifyTeamCall : PacketDistributed {
        private bool hasLeaderName;
        public const int leaderNameFieldNumber = 1;
        /// <summary>
        /// Empty until set; an empty string that was set is still written, as a tag and a zero
        /// length.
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
        
        private bool hasSceneId;
        public const int sceneIdFieldNumber = 2;
        private int sceneId_ = 0;
        public bool HasSceneId {
            get { return hasSceneId; }
        }
        public int SceneId {
            get { return sceneId_; }
            set { SetSceneId(value); }
        }
        public void SetSceneId(int value) {
            hasSceneId = true;
            sceneId_ = value;
        }
        
        private bool hasToPos;
        public const int toPosFieldNumber = 3;
        /// <summary>
        /// Created at construction so the unconditional nested write below always has an object.
        /// </summary>
        private Msg_Pos toPos_ = new Msg_Pos();
        public bool HasToPos {
            get { return hasToPos; }
        }
        public Msg_Pos ToPos {
            get { return toPos_ ; }
            set { SetToPos(value); }
        }
        public void SetToPos(Msg_Pos value) {
            hasToPos = true;
            toPos_ = value;
        }
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasLeaderName) {
                // Tag, then varint length, then UTF-8 bytes: "abc" costs 1 + 1 + 3 = 5 bytes, and
                // a non-ASCII character counts as two or more bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, LeaderName);
            }
            if (HasSceneId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, SceneId);
            }
            int msgSize3 = ToPos.SerializedSize();
            // Unlike the two fields above, this one is added with no presence check.
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) msgSize3) + msgSize3;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Fills the size cache; the local is not used.
            int size = SerializedSize();
            if (HasLeaderName) {
                output.WriteString(1, LeaderName);
            }
            if (HasSceneId) {
                output.WriteInt32(2, SceneId);
            }
            output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint) ToPos.SerializedSize());
            ToPos.WriteTo(output);
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCNotifyTeamCall ret = (GCNotifyTeamCall)_base;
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
                case 16: {
                    ret.SetSceneId(input.ReadInt32());
                    break;
                }
                // 26 is field 3, length-delimited (3 << 3 | 2); each occurrence builds a new
                // Msg_Pos that replaces the stored one.
                case 26: {
                    Msg_Pos subBuilder3 = new Msg_Pos();
                    input.ReadMessage(subBuilder3);
                    ret.SetToPos(subBuilder3);
                    break;
                }
              }
            }
        }
        
        public override bool IsInitialized() {
            if (HasToPos) {
                if (!ToPos.IsInitialized()) return false;
            }
            return true;
        }
    }
    
}
