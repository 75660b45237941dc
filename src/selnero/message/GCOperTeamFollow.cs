/*
 * Carries an optional integer Follow and a repeated list of integer member ids, and converts them
 * to and from the protocol buffers wire format. Member ids are written unpacked, each with its own
 * field 2 tag, in list order, and MergeFrom appends one id for each tag 16 it meets. The list is
 * changed only through AddMemberId and is read through a read-only view or by index.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCOperTeamFollow : PacketDistributed {
        private bool hasFollow;
        public const int followFieldNumber = 1;
        private int follow_ = 0;
        public bool HasFollow {
            get { return hasFollow; }
        }
        public int Follow {
            get { return follow_; }
            set { SetFollow(value); }
        }
        public void SetFollow(int value) {
            hasFollow = true;
            follow_ = value;
        }
        
        /// <summary>
        /// Backing storage for the ids; memberIdList wraps it read-only, and AddMemberId is the way
        /// to append.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<int> memberId_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
        public const int memberIdFieldNumber = 2;
        public System.Collections.Generic.IList<int> memberIdList {
            get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(memberId_); }
        }
        public int memberIdCount {
            get { return memberId_.Count; }
        }
        public int GetMemberId(int index) {
            return memberId_[index];
        }
        public void AddMemberId(int value) {
            memberId_.Add(value);
        }
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasFollow) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Follow);
            }
            {
                // Sums the varint bytes of each id, then adds one byte per id for its field 2 tag,
                // since tag 16 fits in one byte: ids 5 and 300 give 1 + 2 + 2 = 5 bytes, and an
                // empty list adds 0.
                int dataSize = 0;
                foreach (int element in memberIdList) {
                    dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += memberId_.Count;
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasFollow) {
                output.WriteInt32(1, Follow);
            }
            // Each id goes out as a separate tagged varint rather than as one packed block, which
            // matches the per-element tag bytes counted in SerializedSize.
            if (memberId_.Count > 0) {
                foreach (int element in memberIdList) {
                    output.WriteInt32(2, element);
                }
            }
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCOperTeamFollow ret = (GCOperTeamFollow)_base;
            uint tag;
            while (true) {
               tag = input.ReadTag();
               if (tag == 0) {
                   return ret;
               }
               switch(tag) {
                case 8: {
                    ret.SetFollow(input.ReadInt32());
                    break;
                }
                case 16: {
                    // Appends, so ids accumulate in the order they appear in the input.
                    ret.AddMemberId(input.ReadInt32());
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
