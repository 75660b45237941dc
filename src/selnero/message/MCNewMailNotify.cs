/*
 * Wraps a player id and one nested Msg_MailInfo as a protocol-buffer message on PacketDistributed.
 * The id is sent only when set. The nested mail is sized and written in every case, using the
 * default-constructed Msg_MailInfo when nothing was assigned. MergeFrom decodes into the instance
 * passed in. IsInitialized defers to the nested mail only once HasPlayerMail is true.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System;
namespace selnero.message
{    
    [Serializable]
    public class MCNewMailNotify : PacketDistributed {
        public const int playerGuIdFieldNumber = 1;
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
        public const int playerMailFieldNumber = 2;
        private bool hasPlayerMail;
        public bool HasPlayerMail {
            get {
                return hasPlayerMail;
            }
        }
        public Msg_MailInfo PlayerMail {
            get {
                return playerMail_;
            }
            set {
                SetPlayerMail(value);
            }
        }
        public void SetPlayerMail(Msg_MailInfo value) {
            hasPlayerMail = true;
            playerMail_ = value;
        }
        /// <summary>
        /// Starts as a new Msg_MailInfo, so PlayerMail is not null even before SetPlayerMail runs.
        /// </summary>
        private Msg_MailInfo playerMail_ = new Msg_MailInfo();
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasPlayerGuId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
            }
            {
                // Field 2 is length-delimited: a tag byte, a varint length, then the mail's own
                // bytes, so a 200-byte mail adds 1 + 2 + 200 = 203. It is counted without a
                // HasPlayerMail check, matching WriteTo.
                int msgSize = PlayerMail.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasPlayerGuId) {
                output.WriteInt64(1, PlayerGuId);
            }
            {
                // The length prefix must equal the size counted in SerializedSize, so both take it
                // from PlayerMail.SerializedSize().
                output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint) PlayerMail.SerializedSize());
                PlayerMail.WriteTo(output);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed	_base)
        {
            MCNewMailNotify packet = (MCNewMailNotify)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    case 8: {
                        packet.PlayerGuId = input.ReadInt64();
                        break;
                    }
                    // Tag 18 is field 2 with wire type 2 (length-delimited). A fresh Msg_MailInfo
                    // is filled and then replaces PlayerMail, so a later occurrence overrides an
                    // earlier one.
                    case 18: {
                        Msg_MailInfo subBuilder = new Msg_MailInfo();
                        input.ReadMessage(subBuilder);
                        packet.PlayerMail = subBuilder;
                        break;
                    }
                }
            }
            return packet;
        }
        public override bool IsInitialized() {
			if (HasPlayerMail) {
				if (!PlayerMail.IsInitialized()) return false;
			}
			return true;
		}
		
    }
    
}
