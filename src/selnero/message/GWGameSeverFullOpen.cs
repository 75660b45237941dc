/*
 * Carries a single optional int32 server identifier, field 1, in protocol buffer wire format. The
 * ServerID setter marks the field present, and only then does SerializedSize count and cache its
 * bytes. WriteTo writes it under tag 1, and MergeFrom reads it back into the instance passed as
 * _base.
 */
namespace selnero.message
{
    using System;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using Google.ProtocolBuffers.Descriptors;

    [Serializable]
    public class GWGameSeverFullOpen : PacketDistributed
    {
        public const int serverIDFieldNumber = 1;
        private bool hasServerID;
        private int serverID_ = 0;
        /// <summary>
        /// Cached size, where -1 means not yet computed; later calls return the first computed
        /// value.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasServerID)
            {
                // One tag byte plus the varint: ServerID 7 gives 2 bytes, 20000 gives 4, and any
                // negative value 11.
                num += CodedOutputStream.ComputeInt32Size(1, this.ServerID);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public void SetServerID(int value)
        {
            // Presence is recorded even for 0, so a ServerID of 0 is still written.
            this.hasServerID = true;
            this.serverID_ = value;
        }

        public bool HasServerID
        {
            get
            {
                return this.hasServerID;
            }
        }

        public int ServerID
        {
            get
            {
                return this.serverID_;
            }
            set
            {
                this.SetServerID(value);
            }
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int serializedSize = this.SerializedSize();
            if (this.HasServerID)
            {
                output.WriteInt32(1, this.ServerID);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GWGameSeverFullOpen base2 = (GWGameSeverFullOpen)_base;
            while (true)
            {
                uint num = input.ReadTag();
                switch (num)
                {
                    case 0:
                        return base2;

                    // Tag 8 is field 1, wire type 0; a repeated occurrence overwrites the earlier
                    // value.
                    case 8:
                        base2.ServerID = input.ReadInt32();
                        break;

                    default:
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
