/*
 * Holds a single repeated int field, rewardStatus, under field number 2, and converts it to and
 * from the protocol buffers wire format. MergeFrom appends every value tagged 0x10. SerializedSize
 * counts each value's varint plus one tag byte, and WriteTo writes the values in stored order,
 * each with its own tag. The size is cached after the first SerializedSize call.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class GCGetVipRewardInfoRet : PacketDistributed
    {
        /// <summary>
        /// No field 1 is declared. The list uses number 2, so its wire tag is 0x10, (2&lt;&lt;3) |
        /// 0.
        /// </summary>
        public const int rewardStatusFieldNumber = 2;

        public int rewardStatusCount
        {
            get
            {
                return this.rewardStatus_.Count;
            }
        }

        public IList<int> rewardStatusList
        {
            get
            {
                return Lists.AsReadOnly<int>(this.rewardStatus_);
            }
        }

        /// <summary>
        /// Appends at the end. Insertion order is the order WriteTo emits.
        /// </summary>
        public void AddRewardStatus(int value)
        {
            this.rewardStatus_.Add(value);
        }

        public int GetRewardStatus(int index)
        {
            return this.rewardStatus_[index];
        }

        /// <summary>
        /// Fills the instance passed as _base, and each 0x10 tag appends one more value. A zero tag
        /// ends reading.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCGetVipRewardInfoRet ret = (GCGetVipRewardInfoRet) _base;
            while (true)
            {
                ulong num = input.ReadTag();
                switch (num)
                {
                    case 0:
                        return ret;

                    case 0x10:
                        ret.AddRewardStatus(input.ReadInt32());
                        break;
                }
            }
        }

        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            int num2 = 0;
            foreach (int num3 in this.rewardStatusList)
            {
                num2 += CodedOutputStream.ComputeInt32SizeNoTag(num3);
            }
            num += num2;
            // Adds one tag byte per element. For {0, 1, 1}, that is 3 value bytes plus 3 tag
            // bytes, 6 in all.
            num += 1 * this.rewardStatus_.Count;
            this.memoizedSerializedSize = num;
            return num;
        }

        public override bool IsInitialized()
        {
            return true;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int num = this.SerializedSize();
            // An empty list writes nothing, which gives a zero-byte message, consistent with a
            // size of 0.
            if (this.rewardStatus_.Count > 0)
            {
                foreach (int num2 in this.rewardStatusList)
                {
                    output.WriteInt32(2, num2);
                }
            }
        }

        private PopsicleList<int> rewardStatus_ = new PopsicleList<int>();
        private int memoizedSerializedSize = -1;
    }
}
