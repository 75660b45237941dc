/*
 * Carries three optional integers, RetCode, Reward and RewardCount, as protobuf fields 1 to 3 and
 * encodes or decodes them. Each field is sized and written only when its Has flag is set, in
 * field-number order. MergeFrom maps varint tags 8, 16 and 24 back onto the property setters until
 * ReadTag returns 0.
 */
using System;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{
	[System.Serializable]
    public class GCTableRotateRet : PacketDistributed
    {
        /// <summary>
        /// The encode and decode methods use the literal numbers, not this constant, so the
        /// constant and those literals must change together.
        /// </summary>
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        /// <summary>
        /// Stays 0 and unsent until a setter runs; HasRetCode, not the value, decides whether it is
        /// written.
        /// </summary>
        private int retCode_ = 0;

        public bool HasRetCode { get { return hasRetCode; } }
        public int RetCode { get { return retCode_; } set { SetRetCode(value); } }
        public void SetRetCode(int value) { hasRetCode = true; retCode_ = value; }

        public const int rewardFieldNumber = 2;
        private bool hasReward;
        private int reward_ = 0;

        public bool HasReward { get { return hasReward; } }
        public int Reward { get { return reward_; } set { SetReward(value); } }
        public void SetReward(int value) { hasReward = true; reward_ = value; }

        public const int rewardCountFieldNumber = 3;
        private bool hasRewardCount;
        private int rewardCount_ = 0;

        public bool HasRewardCount { get { return hasRewardCount; } }
        public int RewardCount { get { return rewardCount_; } set { SetRewardCount(value); } }
        public void SetRewardCount(int value) { hasRewardCount = true; rewardCount_ = value; }

        /// <summary>
        /// -1 marks the cache as empty; the first computed total is reused by every later call.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasRetCode)
            {
                // RetCode 0 costs 2 bytes, a tag plus one varint byte. Any negative value costs
                // 11, because int32 varints are sign-extended to 64 bits.
                size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasReward)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(2, Reward);
            }
            if (HasRewardCount)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(3, RewardCount);
            }

            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(pb::CodedOutputStream output)
        {
            // This call fills the size cache before the fields are written.
            int size = SerializedSize();
            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasReward)
            {
                output.WriteInt32(2, Reward);
            }
            if (HasRewardCount)
            {
                output.WriteInt32(3, RewardCount);
            }
        }

        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			// Values land on _base through the property setters, which also raise each Has flag.
			GCTableRotateRet	builder = (GCTableRotateRet)_base;
            while (true) 
            {
                uint tag = input.ReadTag();
                switch (tag) 
                {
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
                // Tag 16 is (2 << 3) | 0, field 2 as a varint; the last occurrence wins.
                case 16:
                    {
                        builder.Reward = input.ReadInt32();
                        break;
                    }
                case 24:
                    {
                        builder.RewardCount = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// No field is required, so any instance, even an empty one, counts as initialized.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
}
