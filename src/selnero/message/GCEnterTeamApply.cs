/*
 * Carries six optional player fields (an id, a name, a level, a career id, a fight value and a
 * 64-bit id) and converts them to and from the protocol buffers wire format through the
 * PacketDistributed overrides. Each field has a private flag that only its setter raises.
 * SerializedSize and WriteTo emit a field only when that flag is set, so an unset field is left
 * out rather than sent as zero. MergeFrom reads tags until the input ends and sends each one to
 * the matching setter. SerializedSize caches its result on the first call, so every field should
 * be set before the message is sized or written.
 */
namespace selnero.message {
    
    [global::System.Serializable]
    public class GCEnterTeamApply : PacketDistributed {
        /// <summary>
        /// Stays false until SetPlayerId runs, even if the value set is 0; the wire code tests this
        /// flag, not the value.
        /// </summary>
        private bool hasPlayerId;
        /// <summary>
        /// Field number 1 on the wire; the literal 1 and tag 8 used below must agree with it.
        /// </summary>
        public const int playerIdFieldNumber = 1;
        private int playerId_ = 0;
        public bool HasPlayerId {
            get { return hasPlayerId; }
        }
        public int PlayerId {
            get { return playerId_; }
            set { SetPlayerId(value); }
        }
        /// <summary>
        /// The property setter routes here, so both assignment and a direct call mark the field
        /// present.
        /// </summary>
        public void SetPlayerId(int value) {
            hasPlayerId = true;
            playerId_ = value;
        }
        
        private bool hasPlayerName;
        public const int playerNameFieldNumber = 2;
        /// <summary>
        /// Empty until set; HasPlayerName, not an empty value, decides whether the field is
        /// written.
        /// </summary>
        private string playerName_ = "";
        public bool HasPlayerName {
            get { return hasPlayerName; }
        }
        public string PlayerName {
            get { return playerName_; }
            set { SetPlayerName(value); }
        }
        public void SetPlayerName(string value) {
            hasPlayerName = true;
            playerName_ = value;
        }
        
        private bool hasRoleLevel;
        public const int roleLevelFieldNumber = 3;
        private int roleLevel_ = 0;
        public bool HasRoleLevel {
            get { return hasRoleLevel; }
        }
        public int RoleLevel {
            get { return roleLevel_; }
            set { SetRoleLevel(value); }
        }
        public void SetRoleLevel(int value) {
            hasRoleLevel = true;
            roleLevel_ = value;
        }
        
        private bool hasCareerId;
        public const int careerIdFieldNumber = 4;
        private int careerId_ = 0;
        public bool HasCareerId {
            get { return hasCareerId; }
        }
        public int CareerId {
            get { return careerId_; }
            set { SetCareerId(value); }
        }
        public void SetCareerId(int value) {
            hasCareerId = true;
            careerId_ = value;
        }
        
        private bool hasFightValue;
        public const int fightValueFieldNumber = 5;
        private int fightValue_ = 0;
        public bool HasFightValue {
            get { return hasFightValue; }
        }
        public int FightValue {
            get { return fightValue_; }
            set { SetFightValue(value); }
        }
        public void SetFightValue(int value) {
            hasFightValue = true;
            fightValue_ = value;
        }
        
        private bool hasPlayerGuId;
        public const int playerGuIdFieldNumber = 6;
        /// <summary>
        /// A long, so it is sized and written as a 64-bit varint, unlike the 32-bit fields above.
        /// </summary>
        private long playerGuId_ = 0L;
        public bool HasPlayerGuId {
            get { return hasPlayerGuId; }
        }
        public long PlayerGuId {
            get { return playerGuId_; }
            set { SetPlayerGuId(value); }
        }
        public void SetPlayerGuId(long value) {
            hasPlayerGuId = true;
            playerGuId_ = value;
        }
        
        /// <summary>
        /// -1 means not yet computed, since any real size is 0 or more; the setters leave it
        /// untouched, so a size computed earlier is returned as is.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            // Each present field adds its tag byte plus its varint, or for a string a length
            // prefix plus the UTF-8 bytes; for example, a PlayerId of 5 adds 2 bytes and a
            // PlayerName of "abc" adds 5 (tag, length 3, three bytes).
            size = 0;
            if (HasPlayerId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PlayerId);
            }
            if (HasPlayerName) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, PlayerName);
            }
            if (HasRoleLevel) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, RoleLevel);
            }
            if (HasCareerId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, CareerId);
            }
            if (HasFightValue) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, FightValue);
            }
            if (HasPlayerGuId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(6, PlayerGuId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // The result is not used here; the call fills the cached size before any bytes are
            // written.
            int size = SerializedSize();
            if (HasPlayerId) {
                output.WriteInt32(1, PlayerId);
            }
            if (HasPlayerName) {
                output.WriteString(2, PlayerName);
            }
            if (HasRoleLevel) {
                output.WriteInt32(3, RoleLevel);
            }
            if (HasCareerId) {
                output.WriteInt32(4, CareerId);
            }
            if (HasFightValue) {
                output.WriteInt32(5, FightValue);
            }
            if (HasPlayerGuId) {
                output.WriteInt64(6, PlayerGuId);
            }
        }
        
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            // The caller passes the instance to fill; a _base of any other type throws
            // InvalidCastException at this cast.
            GCEnterTeamApply ret = (GCEnterTeamApply)_base;
            uint tag;
            while (true) {
               // ReadTag returns 0 at the end of the input, which ends the loop and returns the
               // filled message.
               tag = input.ReadTag();
               if (tag == 0) {
                   return ret;
               }
               // Each tag is the field number shifted left by 3, plus the wire type: 8 is field 1
               // as a varint (1<<3|0), 18 is field 2 length-delimited (2<<3|2), and 48 is field 6
               // as a varint.
               switch(tag) {
                case 8: {
                    // A repeated tag overwrites the earlier value, so the last occurrence in the
                    // input wins.
                    ret.SetPlayerId(input.ReadInt32());
                    break;
                }
                case 18: {
                    ret.SetPlayerName(input.ReadString());
                    break;
                }
                case 24: {
                    ret.SetRoleLevel(input.ReadInt32());
                    break;
                }
                case 32: {
                    ret.SetCareerId(input.ReadInt32());
                    break;
                }
                case 40: {
                    ret.SetFightValue(input.ReadInt32());
                    break;
                }
                case 48: {
                    ret.SetPlayerGuId(input.ReadInt64());
                    break;
                }
              }
            }
        }
        
        /// <summary>
        /// No field is required and none is a nested message, so every state counts as initialized.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
    
}
