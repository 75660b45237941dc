/*
 * Holds one optional int32 field, number 1, and converts it to and from protocol buffer wire
 * format. Assigning AskType, directly or through SetAskType, marks it present. SerializedSize and
 * WriteTo include the field only when it is present. MergeFrom reads tags from a stream into a
 * given instance until the stream ends.
 */
namespace selnero.message
{
    using System;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using Google.ProtocolBuffers.Descriptors;

    [Serializable]
    public class CGRobotAsk : PacketDistributed
    {
        public const int askTypeFieldNumber = 1;
        private bool hasAskType;
        private int askType_ = 0;
        /// <summary>
        /// Cached byte count, -1 until SerializedSize first runs; after that the stored value is
        /// returned without recomputing.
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
            if (this.HasAskType)
            {
                // One tag byte plus the varint of the value: 5 gives 2 bytes, 300 gives 3, and any
                // negative value 11, because int32 negatives are sign-extended to ten varint
                // bytes.
                num += CodedOutputStream.ComputeInt32Size(1, this.AskType);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public void SetAskType(int value)
        {
            this.hasAskType = true;
            this.askType_ = value;
        }

        public bool HasAskType
        {
            get
            {
                return this.hasAskType;
            }
        }

        public int AskType
        {
            get
            {
                return this.askType_;
            }
            set
            {
                this.SetAskType(value);
            }
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int serializedSize = this.SerializedSize();
            if (this.HasAskType)
            {
                output.WriteInt32(1, this.AskType);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGRobotAsk base2 = (CGRobotAsk)_base;
            while (true)
            {
                uint num = input.ReadTag();
                switch (num)
                {
                    case 0:
                        return base2;

                    // Tag 8 is field 1 shifted left three bits with wire type 0, a varint; a later
                    // occurrence overwrites the earlier value.
                    case 8:
                        base2.AskType = input.ReadInt32();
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
