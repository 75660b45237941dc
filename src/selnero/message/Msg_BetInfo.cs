/*
 * Encodes two optional int64 fields (1 and 2) and two optional int32 fields (3 and 4) in protocol
 * buffer wire format. A field is sized and written only after its setter or property setter raises
 * its has-flag. SerializedSize computes the total once and caches it, and WriteTo writes the
 * flagged fields in number order. MergeFrom reads a stream into the instance passed as _base until
 * it reaches the end-of-input tag.
 */
namespace selnero.message
{
    using System;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using Google.ProtocolBuffers.Descriptors;

    [Serializable]
    public class Msg_BetInfo : PacketDistributed
    {
        public const int betMatchidFieldNumber = 1;
        private bool hasBetMatchid;
        /// <summary>
        /// The 64-bit fields use int64 varints, so full 64-bit values are kept.
        /// </summary>
        private long betMatchid_ = 0L;
        public const int betTeamidFieldNumber = 2;
        private bool hasBetTeamid;
        private long betTeamid_ = 0L;
        public const int itemTypeFieldNumber = 3;
        private bool hasItemType;
        private int itemType_ = 0;
        public const int betNumFieldNumber = 4;
        private bool hasBetNum;
        private int betNum_ = 0;
        /// <summary>
        /// -1 until SerializedSize first runs; the total it stores is reused afterwards.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public override int SerializedSize()
        {
            int memoizedSerializedSize = this.memoizedSerializedSize;
            if (memoizedSerializedSize != -1)
            {
                return memoizedSerializedSize;
            }
            memoizedSerializedSize = 0;
            if (this.HasBetMatchid)
            {
                // Tag byte plus a varint of up to 10 bytes: a BetMatchid of 100 costs 2 bytes, and
                // 1,000,000,000,000 costs 7.
                memoizedSerializedSize += CodedOutputStream.ComputeInt64Size(1, this.BetMatchid);
            }
            if (this.HasBetTeamid)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt64Size(2, this.BetTeamid);
            }
            if (this.HasItemType)
            {
                // Int32 values below 128 take one varint byte, so an ItemType of 3 costs 2 bytes;
                // negatives take 10 plus the tag.
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(3, this.ItemType);
            }
            if (this.HasBetNum)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(4, this.BetNum);
            }
            this.memoizedSerializedSize = memoizedSerializedSize;
            return memoizedSerializedSize;
        }

        public void SetBetMatchid(long value)
        {
            // Presence is recorded even for 0, so a zero id is still written.
            this.hasBetMatchid = true;
            this.betMatchid_ = value;
        }

        public void SetBetNum(int value)
        {
            this.hasBetNum = true;
            this.betNum_ = value;
        }

        public void SetBetTeamid(long value)
        {
            this.hasBetTeamid = true;
            this.betTeamid_ = value;
        }

        public void SetItemType(int value)
        {
            this.hasItemType = true;
            this.itemType_ = value;
        }

        public bool HasBetMatchid
        {
            get
            {
                return this.hasBetMatchid;
            }
        }

        public long BetMatchid
        {
            get
            {
                return this.betMatchid_;
            }
            set
            {
                this.SetBetMatchid(value);
            }
        }

        public bool HasBetNum
        {
            get
            {
                return this.hasBetNum;
            }
        }

        public int BetNum
        {
            get
            {
                return this.betNum_;
            }
            set
            {
                this.SetBetNum(value);
            }
        }

        public bool HasBetTeamid
        {
            get
            {
                return this.hasBetTeamid;
            }
        }

        public long BetTeamid
        {
            get
            {
                return this.betTeamid_;
            }
            set
            {
                this.SetBetTeamid(value);
            }
        }

        public bool HasItemType
        {
            get
            {
                return this.hasItemType;
            }
        }

        public int ItemType
        {
            get
            {
                return this.itemType_;
            }
            set
            {
                this.SetItemType(value);
            }
        }

        public override void WriteTo(CodedOutputStream output)
        {
            // Fills the size cache before writing.
            int serializedSize = this.SerializedSize();
            if (this.HasBetMatchid)
            {
                // WriteInt64 matches the ComputeInt64Size used above, so the cached size agrees
                // with the bytes written.
                output.WriteInt64(1, this.BetMatchid);
            }
            if (this.HasBetTeamid)
            {
                output.WriteInt64(2, this.BetTeamid);
            }
            if (this.HasItemType)
            {
                output.WriteInt32(3, this.ItemType);
            }
            if (this.HasBetNum)
            {
                output.WriteInt32(4, this.BetNum);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Casts _base to this type; values are stored in _base and it is returned, leaving
            // this instance untouched.
            Msg_BetInfo builder = (Msg_BetInfo)_base;
            while (true)
            {
                uint num = input.ReadTag();
                switch (num)
                {
                    // ReadTag returns 0 once input is exhausted.
                    case 0:
                        return builder;

                    // 8 and 0x10 are fields 1 and 2 as varints read with ReadInt64, so a value too
                    // large for int32 keeps its full 64 bits.
                    case 8:
                        builder.BetMatchid = input.ReadInt64();
                        break;

                    case 0x10:
                        builder.BetTeamid = input.ReadInt64();
                        break;

                    // 0x18 and 0x20 are fields 3 and 4 as int32 varints; the last occurrence of
                    // any field wins.
                    case 0x18:
                        builder.ItemType = input.ReadInt32();
                        break;

                    case 0x20:
                        builder.BetNum = input.ReadInt32();
                        break;
                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// Nothing is required, so every state reports true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
