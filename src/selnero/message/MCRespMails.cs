/*
 * Holds a player id and a list of Msg_MailInfo entries as a protocol-buffer message on
 * PacketDistributed. Each list entry is sized, written and read as its own length-delimited field
 * 2 record, in list order. The id appears only after its setter has run. MergeFrom appends decoded
 * entries to the instance passed in, and IsInitialized is true only when every entry reports
 * itself initialized.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Collections.Generic;
namespace selnero.message
{    
    [Serializable]
    public class MCRespMails : PacketDistributed {
        public const int playerGuidFieldNumber = 1;
        private bool hasPlayerGuid;
        public bool HasPlayerGuid {
            get {
                return hasPlayerGuid;
            }
        }
        public long PlayerGuid {
            get {
                return playerGuid_;
            }
            set {
                SetPlayerGuid(value);
            }
        }
        public void SetPlayerGuid(long value) {
            hasPlayerGuid = true;
            playerGuid_ = value;
        }
        private long playerGuid_ = 0L;
        public const int mailInfoListFieldNumber = 2;
        /// <summary>
        /// Entries enter only through AddMailInfoList; mailInfoListList wraps this list read-only.
        /// </summary>
        private PopsicleList<Msg_MailInfo> mailInfoList_ = new PopsicleList<Msg_MailInfo>();
        public IList<Msg_MailInfo> mailInfoListList {
            get {
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(mailInfoList_);
            }
        }
        public int mailInfoListCount {
            get {
                return mailInfoList_.Count;
            }
        }
        /// <summary>
        /// The index must lie in 0..mailInfoListCount-1.
        /// </summary>
        public Msg_MailInfo GetMailInfoList(int index) {
            return mailInfoList_[index];
        }
        public void AddMailInfoList(Msg_MailInfo value) {
            mailInfoList_.Add(value);
        }
        /// <summary>
        /// -1 marks the size as not yet computed; once set, it is returned unchanged.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasPlayerGuid) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
            }
            // Each entry costs one tag byte, a varint length and its body. Two entries of 10 and
            // 150 bytes give (1+1+10) + (1+2+150) = 165. An empty list adds nothing.
            foreach (Msg_MailInfo element in mailInfoListList) {
                int msgSize = element.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasPlayerGuid) {
                output.WriteInt64(1, PlayerGuid);
            }
            foreach (Msg_MailInfo element in mailInfoListList) {
                output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint) element.SerializedSize());
                element.WriteTo(output);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed	_base)
        {
            MCRespMails packet = (MCRespMails)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    case 8: {
                        packet.PlayerGuid = input.ReadInt64();
                        break;
                    }
                    // Tag 18 is field 2, length-delimited. Each record becomes a new Msg_MailInfo
                    // that is appended to the list.
                    case 18: {
                        Msg_MailInfo subBuilder = new Msg_MailInfo();
                        input.ReadMessage(subBuilder);
                        packet.AddMailInfoList(subBuilder);
                        break;
                    }
                }
            }
            return packet;
        }
        public override bool IsInitialized() {
			// Stops at the first entry that is not initialized; an empty list yields true.
			foreach (Msg_MailInfo element in mailInfoListList) {
				if (!element.IsInitialized()) return false;
			}
			return true;
		}
		
    }
    
}
