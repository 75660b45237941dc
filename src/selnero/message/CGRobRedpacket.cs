/*
 * Carries three optional values, the 32-bit Packettype and the 64-bit Packetid and Senderid, and
 * converts them to and from protocol buffer wire format. Each setter raises a has-flag, and
 * SerializedSize and WriteTo cover only flagged fields, in field order 1 to 3. MergeFrom decodes
 * into the supplied instance through the same setters until ReadTag returns 0. The computed size
 * is cached after its first use.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGRobRedpacket : PacketDistributed
    {

        #region Nested types
        public const int packettypeFieldNumber = 1;
        private bool hasPackettype;
        private int packettype_ = 0;
        public bool HasPackettype
        {
            get { return hasPackettype; }
        }
        public int Packettype
        {
            get { return packettype_; }
            set { SetPackettype(value); }
        }
        public void SetPackettype(int value)
        {
            hasPackettype = true;
            packettype_ = value;
        }
        /// <summary>
        /// Unlike field 1, field 2 is encoded as an int64 varint; its tag is (2 &lt;&lt; 3) | 0 =
        /// 16, and field 3 gives 24.
        /// </summary>
        public const int packetidFieldNumber = 2;
        private bool hasPacketid;
        private long packetid_ = 0L;
        public bool HasPacketid
        {
            get { return hasPacketid; }
        }
        public long Packetid
        {
            get { return packetid_; }
            set { SetPacketid(value); }
        }
        public void SetPacketid(long value)
        {
            hasPacketid = true;
            packetid_ = value;
        }
        public const int senderidFieldNumber = 3;
        private bool hasSenderid;
        private long senderid_ = 0L;
        public bool HasSenderid
        {
            get { return hasSenderid; }
        }
        public long Senderid
        {
            get { return senderid_; }
            set { SetSenderid(value); }
        }
        public void SetSenderid(long value)
        {
            hasSenderid = true;
            senderid_ = value;
        }
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Example: Packettype 1 (1 + 1), Packetid 1000 (1 + 2) and Senderid 5 (1 + 1) give 2 + 3 +
        /// 2 = 7. A negative value in any field costs 1 + 10 bytes.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPackettype)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Packettype);
            }
            if (HasPacketid)
            {
                size += CodedOutputStream.ComputeInt64Size(2, Packetid);
            }
            if (HasSenderid)
            {
                size += CodedOutputStream.ComputeInt64Size(3, Senderid);
            }
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// Writes the same fields that SerializedSize counted, in the same order.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasPackettype)
            {
                output.WriteInt32(1, Packettype);
            }
            if (HasPacketid)
            {
                output.WriteInt64(2, Packetid);
            }
            if (HasSenderid)
            {
                output.WriteInt64(3, Senderid);
            }
        }

        /// <summary>
        /// _base must be a CGRobRedpacket or the cast throws. Fields whose tags are absent keep
        /// their earlier state, and a repeated tag keeps the last value.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGRobRedpacket _ret__ = (CGRobRedpacket)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _ret__;
                        }
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _ret__.Packettype = input.ReadInt32();
                            break;
                        }
                    // Tag 16 is field 2 as a varint, read as int64 to match the type of Packetid.
                    case 16:
                        {
                            _ret__.Packetid = input.ReadInt64();
                            break;
                        }
                    case 24:
                        {
                            _ret__.Senderid = input.ReadInt64();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// No field is required, so this always returns true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
