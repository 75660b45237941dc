/*
 * Holds one attachment record as a protocol-buffer message on PacketDistributed: two 64-bit ids
 * and two string fields, one named for attachments and one for their counts, both kept as text.
 * MGTakeAttachment carries lists of these records. Each field has a has-flag set by its setter,
 * and only flagged fields are sized and written, in field order 1 to 4. MergeFrom routes tags 8,
 * 16, 26 and 34 to the matching setters on the instance passed in, and IsInitialized always
 * returns true.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System;
namespace selnero.message
{    
    [Serializable]
    public class Msg_MailAttachments : PacketDistributed {
        public const int guidFieldNumber = 1;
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
        public const int fromPlayerguIdFieldNumber = 2;
        private bool hasFromPlayerguId;
        public bool HasFromPlayerguId {
            get {
                return hasFromPlayerguId;
            }
        }
        public long FromPlayerguId {
            get {
                return fromPlayerguId_;
            }
            set {
                SetFromPlayerguId(value);
            }
        }
        public void SetFromPlayerguId(long value) {
            hasFromPlayerguId = true;
            fromPlayerguId_ = value;
        }
        private long fromPlayerguId_ = 0L;
        public const int attachmentsFieldNumber = 3;
        private bool hasAttachments;
        public bool HasAttachments {
            get {
                return hasAttachments;
            }
        }
        public string Attachments {
            get {
                return attachments_;
            }
            set {
                SetAttachments(value);
            }
        }
        public void SetAttachments(string value) {
            hasAttachments = true;
            attachments_ = value;
        }
        /// <summary>
        /// The empty-string default keeps the getter from yielding null before a value is set.
        /// While unset, the field is still left off the wire.
        /// </summary>
        private string attachments_ = "";
        public const int attachmentsCountFieldNumber = 4;
        private bool hasAttachmentsCount;
        public bool HasAttachmentsCount {
            get {
                return hasAttachmentsCount;
            }
        }
        public string AttachmentsCount {
            get {
                return attachmentsCount_;
            }
            set {
                SetAttachmentsCount(value);
            }
        }
        public void SetAttachmentsCount(string value) {
            hasAttachmentsCount = true;
            attachmentsCount_ = value;
        }
        /// <summary>
        /// Kept as a string even though it is named a count; this class does no parsing of it.
        /// </summary>
        private string attachmentsCount_ = "";
        /// <summary>
        /// -1 marks the size as not yet computed; the first result is cached here.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasGuid) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, Guid);
            }
            if (HasFromPlayerguId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, FromPlayerguId);
            }
            if (HasAttachments) {
                // A string field takes a tag byte, a varint length, then the UTF-8 bytes, so
                // Attachments "abc" costs 1 + 1 + 3 = 5 bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, Attachments);
            }
            if (HasAttachmentsCount) {
                // The field 4 tag also fits in one byte, so the same rule applies to
                // AttachmentsCount.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(4, AttachmentsCount);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Computes and caches the size before the fields are written.
            int size = SerializedSize();
            if (HasGuid) {
                output.WriteInt64(1, Guid);
            }
            if (HasFromPlayerguId) {
                output.WriteInt64(2, FromPlayerguId);
            }
            if (HasAttachments) {
                output.WriteString(3, Attachments);
            }
            if (HasAttachmentsCount) {
                output.WriteString(4, AttachmentsCount);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed	_base)
        {
            Msg_MailAttachments packet = (Msg_MailAttachments)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    // 8 and 16 are varint fields 1 and 2; 26 and 34 are fields 3 and 4 with wire
                    // type 2.
                    case 8: {
                        packet.Guid = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        packet.FromPlayerguId = input.ReadInt64();
                        break;
                    }
                    case 26: {
                        // A repeated field 3 overwrites the earlier string, so only the last one
                        // is kept.
                        packet.Attachments = input.ReadString();
                        break;
                    }
                    case 34: {
                        packet.AttachmentsCount = input.ReadString();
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
