/*
 * Sends a player id with a list of Msg_MailAttachments records as a protocol-buffer message on
 * PacketDistributed. The id is emitted only when set, and each list record is emitted as its own
 * length-delimited field 2, in list order. MergeFrom decodes into the instance passed in,
 * overwriting the id and appending records. IsInitialized fails as soon as one record is not
 * initialized.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Collections.Generic;
namespace selnero.message
{    
    [Serializable]
    public class MGTakeAttachment : PacketDistributed {
        public const int playerGuIdFieldNumber = 1;
        /// <summary>
        /// Set only by SetPlayerGuId; it decides whether field 1 is sized and written.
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
        public const int mailAttachmentFieldNumber = 2;
        /// <summary>
        /// Records enter only through AddMailAttachment; mailAttachmentList is a read-only view
        /// over this list.
        /// </summary>
        private PopsicleList<Msg_MailAttachments> mailAttachment_ = new PopsicleList<Msg_MailAttachments>();
        public IList<Msg_MailAttachments> mailAttachmentList {
            get {
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(mailAttachment_);
            }
        }
        public int mailAttachmentCount {
            get {
                return mailAttachment_.Count;
            }
        }
        /// <summary>
        /// The index must lie in 0..mailAttachmentCount-1.
        /// </summary>
        public Msg_MailAttachments GetMailAttachment(int index) {
            return mailAttachment_[index];
        }
        public void AddMailAttachment(Msg_MailAttachments value) {
            mailAttachment_.Add(value);
        }
        /// <summary>
        /// -1 marks the size as not yet computed; the first result is stored and reused.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasPlayerGuId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
            }
            // Each record adds the field 2 tag (1 byte), the varint of its length and the length
            // itself, so a 40-byte record adds 42.
            foreach (Msg_MailAttachments element in mailAttachmentList) {
                int msgSize = element.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Called first so that the size is computed and cached before any bytes are written.
            int size = SerializedSize();
            if (HasPlayerGuId) {
                output.WriteInt64(1, PlayerGuId);
            }
            foreach (Msg_MailAttachments element in mailAttachmentList) {
                output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint) element.SerializedSize());
                element.WriteTo(output);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed	_base)
        {
            MGTakeAttachment packet = (MGTakeAttachment)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    case 8: {
                        packet.PlayerGuId = input.ReadInt64();
                        break;
                    }
                    // Tag 18 is field 2 with wire type 2. A new Msg_MailAttachments is read from
                    // the delimited bytes and appended.
                    case 18: {
                        Msg_MailAttachments subBuilder = new Msg_MailAttachments();
                        input.ReadMessage(subBuilder);
                        packet.AddMailAttachment(subBuilder);
                        break;
                    }
                }
            }
            return packet;
        }
        public override bool IsInitialized() {
			foreach (Msg_MailAttachments element in mailAttachmentList) {
				if (!element.IsInitialized()) return false;
			}
			return true;
		}
		
    }
    
}
