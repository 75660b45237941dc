/*
 * Packs a 64-bit sync message id together with an opaque byte payload as a protocol-buffer message
 * on PacketDistributed. The payload is kept as a ByteString and passed through as raw bytes;
 * nothing here parses it. Both fields follow the has-flag pattern: they are sized and written only
 * after their setter has run. MergeFrom sets them from tags 8 and 18.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System;
namespace selnero.message
{    
    [Serializable]
    public class MGSyncGetInnerPacket : PacketDistributed {
        public const int syncMessageIdFieldNumber = 1;
        private bool hasSyncMessageId;
        public bool HasSyncMessageId {
            get {
                return hasSyncMessageId;
            }
        }
        public long SyncMessageId {
            get {
                return syncMessageId_;
            }
            set {
                SetSyncMessageId(value);
            }
        }
        public void SetSyncMessageId(long value) {
            hasSyncMessageId = true;
            syncMessageId_ = value;
        }
        private long syncMessageId_ = 0L;
        public const int innerPacketFieldNumber = 2;
        /// <summary>
        /// Set by SetInnerPacket. Once assigned, even ByteString.Empty is written, as a tag plus a
        /// zero length (2 bytes).
        /// </summary>
        private bool hasInnerPacket;
        public bool HasInnerPacket {
            get {
                return hasInnerPacket;
            }
        }
        public Google.ProtocolBuffers.ByteString InnerPacket {
            get {
                return innerPacket_;
            }
            set {
                SetInnerPacket(value);
            }
        }
        public void SetInnerPacket(Google.ProtocolBuffers.ByteString value) {
            hasInnerPacket = true;
            innerPacket_ = value;
        }
        /// <summary>
        /// Used when no payload has been set, so the getter returns an empty ByteString rather than
        /// null.
        /// </summary>
        private Google.ProtocolBuffers.ByteString innerPacket_ = Google.ProtocolBuffers.ByteString.Empty;
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasSyncMessageId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, SyncMessageId);
            }
            if (HasInnerPacket) {
                // A bytes field takes a tag byte, a varint length, then the data, so a 300-byte
                // payload gives 1 + 2 + 300 = 303.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeBytesSize(2, InnerPacket);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasSyncMessageId) {
                output.WriteInt64(1, SyncMessageId);
            }
            if (HasInnerPacket) {
                output.WriteBytes(2, InnerPacket);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed	_base)
        {
            MGSyncGetInnerPacket packet = (MGSyncGetInnerPacket)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    case 8: {
                        packet.SyncMessageId = input.ReadInt64();
                        break;
                    }
                    case 18: {
                        // Tag 18 is field 2, length-delimited. A repeated occurrence replaces the
                        // earlier payload.
                        packet.InnerPacket = input.ReadBytes();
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
