/*
 * Holds a reply with an int result code and a long PlayerGuid, and converts it to and from the
 * protocol buffers wire format. MergeFrom routes tag 8 to RetCode and tag 0x10 to PlayerGuid
 * through setters that also set the has-flags. SerializedSize and WriteTo include each field only
 * when its flag is set, in field-number order. The size is cached in memoizedSerializedSize after
 * the first call.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using System;

    [Serializable]
    public class GCInvateToWeddingRet : PacketDistributed
    {
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        /// <summary>
        /// PlayerGuid is a 64-bit value sent as an int64 varint under field 2.
        /// </summary>
        public const int playerGuidFieldNumber = 2;
        private bool hasPlayerGuid;

        public bool HasPlayerGuid
        {
            get
            {
                return this.hasPlayerGuid;
            }
        }

        public bool HasRetCode
        {
            get
            {
                return this.hasRetCode;
            }
        }

        public long PlayerGuid
        {
            get
            {
                return this.playerGuid_;
            }
            set
            {
                this.SetPlayerGuid(value);
            }
        }

        public int RetCode
        {
            get
            {
                return this.retCode_;
            }
            set
            {
                this.SetRetCode(value);
            }
        }

        /// <summary>
        /// Each setter raises its flag before storing, so an explicit 0 is still serialized.
        /// </summary>
        public void SetPlayerGuid(long value)
        {
            this.hasPlayerGuid = true;
            this.playerGuid_ = value;
        }

        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Fills the instance passed as _base. A later tag for the same field overwrites the
            // earlier value.
            GCInvateToWeddingRet ret = (GCInvateToWeddingRet) _base;
            while (true)
            {
                ulong num = input.ReadTag();
                switch (num)
                {
                    // A zero tag, which no field produces, ends reading and returns the filled
                    // message.
                    case 0:
                        return ret;

                    case 8:
                        ret.RetCode = input.ReadInt32();
                        break;

                    // 0x10 is field 2 as a varint, (2<<3) | 0, read as a 64-bit integer.
                    case 0x10:
                        ret.PlayerGuid = input.ReadInt64();
                        break;
                }
            }
        }

        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            // -1 means not yet computed. Any other value is the cached total.
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasRetCode)
            {
                num += CodedOutputStream.ComputeInt32Size(1, this.RetCode);
            }
            if (this.HasPlayerGuid)
            {
                // The int64 varint grows 1 byte per 7 bits: a guid of 1000 takes 1 tag byte + 2
                // bytes, and any negative guid takes 1 + 10 bytes.
                num += CodedOutputStream.ComputeInt64Size(2, this.PlayerGuid);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public override bool IsInitialized()
        {
            return true;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            // Fills the size cache; the writes below do not use the result.
            int num = this.SerializedSize();
            if (this.HasRetCode)
            {
                output.WriteInt32(1, this.RetCode);
            }
            if (this.HasPlayerGuid)
            {
                output.WriteInt64(2, this.PlayerGuid);
            }
        }

        private int retCode_ = 0;
        private long playerGuid_ = 0L;
        private int memoizedSerializedSize = -1;
    }
}
