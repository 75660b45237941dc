/*
 * Describes one record as a protocol-buffer message on PacketDistributed: two 64-bit ids, a list
 * of command strings and two integer type codes. MGRespExcuteMailList nests these records. Scalars
 * follow the has-flag pattern and are written only after their setter has run, while commands are
 * written once per string. Fields are sized and written in ascending order, 1 to 5. MergeFrom maps
 * each varint or string tag back to its setter, or to AddCommands, on the instance passed in.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Collections.Generic;
namespace selnero.message
{    
    [Serializable]
    public class Msg_ExcuteMailInfo : PacketDistributed {
        public const int guidFieldNumber = 1;
        /// <summary>
        /// Set only by SetGuid; it decides whether field 1 is sized and written.
        /// </summary>
        private bool hasGuid;
        public bool HasGuid {
            get {
                return hasGuid;
            }
        }
        public long Guid {
            get {
                return guid_;
            }
            set {
                SetGuid(value);
            }
        }
        public void SetGuid(long value) {
            hasGuid = true;
            guid_ = value;
        }
        private long guid_ = 0L;
        public const int playerGuIdFieldNumber = 2;
        private bool hasPlayerGuId;
        public bool HasPlayerGuId {
            get {
                return hasPlayerGuId;
            }
        }
        public long PlayerGuId {
            get {
                return playerGuId_;
            }
            set {
                SetPlayerGuId(value);
            }
        }
        public void SetPlayerGuId(long value) {
            hasPlayerGuId = true;
            playerGuId_ = value;
        }
        private long playerGuId_ = 0L;
        public const int commandsFieldNumber = 3;
        /// <summary>
        /// Strings are appended by AddCommands and read back through commandsList, a read-only
        /// view, or through GetCommands.
        /// </summary>
        private PopsicleList<string> commands_ = new PopsicleList<string>();
        public IList<string> commandsList {
            get {
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(commands_);
            }
        }
        public int commandsCount {
            get {
                return commands_.Count;
            }
        }
        /// <summary>
        /// The index must lie in 0..commandsCount-1.
        /// </summary>
        public string GetCommands(int index) {
            return commands_[index];
        }
        public void AddCommands(string value) {
            commands_.Add(value);
        }
        public const int moduleTypeFieldNumber = 4;
        private bool hasModuleType;
        public bool HasModuleType {
            get {
                return hasModuleType;
            }
        }
        public int ModuleType {
            get {
                return moduleType_;
            }
            set {
                SetModuleType(value);
            }
        }
        public void SetModuleType(int value) {
            hasModuleType = true;
            moduleType_ = value;
        }
        private int moduleType_ = 0;
        public const int cmmandTypeFieldNumber = 5;
        private bool hasCmmandType;
        public bool HasCmmandType {
            get {
                return hasCmmandType;
            }
        }
        public int CmmandType {
            get {
                return cmmandType_;
            }
            set {
                SetCmmandType(value);
            }
        }
        public void SetCmmandType(int value) {
            hasCmmandType = true;
            cmmandType_ = value;
        }
        private int cmmandType_ = 0;
        /// <summary>
        /// -1 marks the size as not yet computed; once stored, it is returned unchanged.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasGuid) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, Guid);
            }
            if (HasPlayerGuId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, PlayerGuId);
            }
            {
                int dataSize = 0;
                // Field 3 is not packed. Each string counts its varint length prefix plus its
                // UTF-8 bytes, and one tag byte per string is added after the loop. Commands "ab"
                // and "xyz" give (1+2)+(1+3) = 7, plus 2 tag bytes = 9.
                foreach (string element in commandsList) {
                    dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(element);
                }
                size += dataSize;
                size += 1 * commands_.Count;
            }
            if (HasModuleType) {
                // A negative ModuleType is sign-extended and costs 10 bytes plus the tag.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, ModuleType);
            }
            if (HasCmmandType) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, CmmandType);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasGuid) {
                output.WriteInt64(1, Guid);
            }
            if (HasPlayerGuId) {
                output.WriteInt64(2, PlayerGuId);
            }
            // Each command gets its own field 3 tag, in list order.
            if (commands_.Count > 0) {
                foreach (string element in commandsList) {
                    output.WriteString(3, element);
                }
            }
            if (HasModuleType) {
                output.WriteInt32(4, ModuleType);
            }
            if (HasCmmandType) {
                output.WriteInt32(5, CmmandType);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed	_base)
        {
            Msg_ExcuteMailInfo packet = (Msg_ExcuteMailInfo)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0) {
                // Each tag is field << 3 combined with the wire type. 8, 16, 32 and 40 are varint
                // fields 1, 2, 4 and 5; 26 is field 3 as a length-delimited string.
                switch (tag) {
                    case 8: {
                        packet.Guid = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        packet.PlayerGuId = input.ReadInt64();
                        break;
                    }
                    case 26: {
                        // Appends, so commands from several occurrences accumulate in arrival
                        // order.
                        packet.AddCommands(input.ReadString());
                        break;
                    }
                    case 32: {
                        packet.ModuleType = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        packet.CmmandType = input.ReadInt32();
                        break;
                    }
                }
            }
            return packet;
        }
        public override bool IsInitialized() {
			return true;
		}
		
    }
    
}
