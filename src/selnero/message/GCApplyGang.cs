/*
 * Encodes and decodes an int32 OptFlg (field 1) and a 64-bit GangId (field 2) in the protocol
 * buffer wire format. Setters mark each field present, and the size, write and read paths act only
 * on present fields. The size is cached after its first computation.
 */
namespace selnero.message
{
    using System;
    
    [Serializable]
    public class GCApplyGang : PacketDistributed
    {
        private bool hasOptFlg;
        private bool hasGangId;
        private int optFlg_ = 0;
        public const int optFlgFieldNumber = 1;
        /// <summary>
        /// Held as a long and handled with the Int64 calls in all three paths, so ids above the
        /// int32 range survive the round trip.
        /// </summary>
        private long gangId_ = 0L;
        public const int gangIdFieldNumber = 2;
        private int memoizedSerializedSize = -1;

        public bool HasOptFlg
        {
            get
            {
                return this.hasOptFlg;
            }
        }

        public int OptFlg
        {
            get
            {
                return this.optFlg_;
            }
            set
            {
                this.SetOptFlg(value);
            }
        }

        public void SetOptFlg(int value)
        {
            this.hasOptFlg = true;
            this.optFlg_ = value;
        }

        public bool HasGangId
        {
            get
            {
                return this.hasGangId;
            }
        }

        public long GangId
        {
            get
            {
                return this.gangId_;
            }
            set
            {
                this.SetGangId(value);
            }
        }

        /// <summary>
        /// Marks the id present even when it is 0, so a zero id is still written.
        /// </summary>
        public void SetGangId(long value)
        {
            this.hasGangId = true;
            this.gangId_ = value;
        }

        /// <summary>
        /// OptFlg = 1 with GangId = 1000000 gives (1 + 1) + (1 + 3) = 6 bytes. A negative GangId
        /// takes the full ten varint bytes.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasOptFlg)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.OptFlg);
            }
            if (this.HasGangId)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, this.GangId);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasOptFlg)
            {
                output.WriteInt32(1, this.OptFlg);
            }
            if (this.HasGangId)
            {
                output.WriteInt64(2, this.GangId);
            }
        }

        /// <summary>
        /// _base must be a GCApplyGang. Tag 16 is field 2 with wire type 0, read as a 64-bit
        /// varint, and tag 0 returns the filled instance.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCApplyGang result = (GCApplyGang)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return result;
                    case 8:
                        result.OptFlg = input.ReadInt32();
                        break;
                    case 16:
                        result.GangId = input.ReadInt64();
                        break;
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }
    }
}
