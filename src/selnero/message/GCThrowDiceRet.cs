/*
 * Carries three optional integers, RetCode, Position and DiceNum, as protobuf fields 1 to 3 and
 * encodes or decodes them. SerializedSize and WriteTo each skip a field whose Has flag is clear,
 * and the size is cached after the first call. MergeFrom decodes varint tags 8, 16 and 24 into the
 * _base instance and stops on tag 0.
 */
using System;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{
	[System.Serializable]
    public class GCThrowDiceRet : PacketDistributed
    {
        public const int retCodeFieldNumber = 1;
        /// <summary>
        /// Raised only by SetRetCode, which the property setter routes through.
        /// </summary>
        private bool hasRetCode;
        private int retCode_ = 0;

        public bool HasRetCode { get { return hasRetCode; } }
        public int RetCode { get { return retCode_; } set { SetRetCode(value); } }
        public void SetRetCode(int value) { hasRetCode = true; retCode_ = value; }

        public const int positionFieldNumber = 2;
        private bool hasPosition;
        private int position_ = 0;

        public bool HasPosition { get { return hasPosition; } }
        public int Position { get { return position_; } set { SetPosition(value); } }
        public void SetPosition(int value) { hasPosition = true; position_ = value; }

        public const int diceNumFieldNumber = 3;
        private bool hasDiceNum;
        private int diceNum_ = 0;

        public bool HasDiceNum { get { return hasDiceNum; } }
        public int DiceNum { get { return diceNum_; } set { SetDiceNum(value); } }
        public void SetDiceNum(int value) { hasDiceNum = true; diceNum_ = value; }

        /// <summary>
        /// -1 means the size has not been computed; the cached total is returned unchanged
        /// afterwards.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            // Absent fields add nothing. With only RetCode = 1 and DiceNum = 6 set, the total is 2
            // + 2 = 4 bytes.
            if (HasRetCode)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasPosition)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(2, Position);
            }
            if (HasDiceNum)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(3, DiceNum);
            }

            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(pb::CodedOutputStream output)
        {
            int size = SerializedSize();
            // Fields go out in ascending number, the same order in which they were sized.
            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasPosition)
            {
                output.WriteInt32(2, Position);
            }
            if (HasDiceNum)
            {
                output.WriteInt32(3, DiceNum);
            }
        }

        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			// The cast throws for any other packet type; the decoded values are written to _base
			// and it is returned.
			GCThrowDiceRet	builder = (GCThrowDiceRet)_base;
            while (true) 
            {
                uint tag = input.ReadTag();
                switch (tag) 
                {
                // ReadTag gives 0 at the end of the input, which ends decoding.
                case 0:
                    return builder;
                default:
            {
	
                        break;
            }
                case 8:
                    {
                        builder.RetCode = input.ReadInt32();
                        break;
                    }
                case 16:
                    {
                        builder.Position = input.ReadInt32();
                        break;
                    }
                // Tag 24 is (3 << 3) | 0, field 3 as a varint; a later duplicate overwrites
                // DiceNum.
                case 24:
                    {
                        builder.DiceNum = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// None of the three fields is required, so this always succeeds.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
}
