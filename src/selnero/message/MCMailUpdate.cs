/*
 * Carries a player id, a mail status and a list of 64-bit ids as a protocol-buffer message on the
 * PacketDistributed base. Scalar setters record a has-flag, so SerializedSize and WriteTo emit
 * only the fields that were set. The id list is emitted as one tagged entry per element. MergeFrom
 * reads tags until the stream returns 0 and fills the instance it was handed, so repeated calls
 * append to the list rather than replacing it.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Collections.Generic;
namespace selnero.message
{    
    [Serializable]
    public class MCMailUpdate : PacketDistributed {
        public const int playerGuIdFieldNumber = 1;
        /// <summary>
        /// Set by SetPlayerGuId and never cleared. This flag, not the value, decides whether field
        /// 1 is written, so an explicit 0 is still sent: 1 tag byte plus 1 value byte makes 2
        /// bytes.
        /// </summary>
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
        public const int mailStatusFieldNumber = 2;
        private bool hasMailStatus;
        public bool HasMailStatus {
            get {
                return hasMailStatus;
            }
        }
        public int MailStatus {
            get {
                return mailStatus_;
            }
            set {
                SetMailStatus(value);
            }
        }
        public void SetMailStatus(int value) {
            hasMailStatus = true;
            mailStatus_ = value;
        }
        private int mailStatus_ = 0;
        public const int guidFieldNumber = 3;
        /// <summary>
        /// Ids enter only through AddGuid; guidList hands out a read-only view of this list.
        /// </summary>
        private PopsicleList<long> guid_ = new PopsicleList<long>();
        public IList<long> guidList {
            get {
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(guid_);
            }
        }
        public int guidCount {
            get {
                return guid_.Count;
            }
        }
        public long GetGuid(int index) {
            return guid_[index];
        }
        public void AddGuid(long value) {
            guid_.Add(value);
        }
        /// <summary>
        /// -1 means the size is not yet computed. The first SerializedSize call stores its result
        /// here, and later calls return it as is.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasPlayerGuId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
            }
            if (HasMailStatus) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, MailStatus);
            }
            {
                int dataSize = 0;
                // Field 3 is not packed, so each id costs its varint length plus one tag byte,
                // which is added below. For ids 5 and 300: 1 + 2 data bytes plus 2 tag bytes = 5.
                foreach (long element in guidList) {
                    dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64SizeNoTag(element);
                }
                size += dataSize;
                size += 1 * guid_.Count;
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Computes and caches the size before any bytes are written; the local is not read
            // again.
            int size = SerializedSize();
            if (HasPlayerGuId) {
                output.WriteInt64(1, PlayerGuId);
            }
            if (HasMailStatus) {
                output.WriteInt32(2, MailStatus);
            }
            if (guid_.Count > 0) {
                foreach (long element in guidList) {
                    output.WriteInt64(3, element);
                }
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed	_base)
        {
            MCMailUpdate packet = (MCMailUpdate)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    // A tag is the field number << 3 combined with the wire type. Here 8 is field
                    // 1 as a varint, 16 is field 2 as a varint and 24 is field 3 as a varint.
                    case 8: {
                        packet.PlayerGuId = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        packet.MailStatus = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        // Each occurrence appends, so ids already in the list are kept.
                        packet.AddGuid(input.ReadInt64());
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
