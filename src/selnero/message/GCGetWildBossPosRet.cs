/*
 * Holds a reply with a result code and a repeated int list, rewardCountList, and converts it to
 * and from the protocol buffers wire format. MergeFrom routes tag 8 to SetRetCode, which also sets
 * the has-flag, and appends every value tagged 0x10. SerializedSize counts the result code only
 * when it is present, plus each list element's varint and tag byte. WriteTo emits the fields in
 * that same order. The computed size is cached in memoizedSerializedSize after the first call.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class GCGetWildBossPosRet : PacketDistributed
    {
        /// <summary>
        /// RetCode is written only once SetRetCode or the setter has run. The list, field 2, has no
        /// has-flag.
        /// </summary>
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public const int rewardCountListFieldNumber = 2;

        public bool HasRetCode
        {
            get
            {
                return this.hasRetCode;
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
        /// Raises the flag before storing, so an explicit 0 is still serialized.
        /// </summary>
        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }

        public int rewardCountListCount
        {
            get
            {
                return this.rewardCountList_.Count;
            }
        }

        /// <summary>
        /// Returned wrapped by Lists.AsReadOnly, so elements are added through AddRewardCountList
        /// or MergeFrom.
        /// </summary>
        public IList<int> rewardCountListList
        {
            get
            {
                return Lists.AsReadOnly<int>(this.rewardCountList_);
            }
        }

        public void AddRewardCountList(int value)
        {
            this.rewardCountList_.Add(value);
        }

        public int GetRewardCountList(int index)
        {
            return this.rewardCountList_[index];
        }

        /// <summary>
        /// Fills the instance passed as _base, not this. A second RetCode read overwrites the
        /// first, while list values append.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCGetWildBossPosRet ret = (GCGetWildBossPosRet) _base;
            while (true)
            {
                ulong num = input.ReadTag();
                switch (num)
                {
                    // A zero tag, which no field produces, ends reading and returns the filled
                    // message.
                    case 0:
                        return ret;

                    // 8 is field 1 as a varint, (1<<3) | 0, and 0x10 is field 2, (2<<3) | 0.
                    case 8:
                        ret.RetCode = input.ReadInt32();
                        break;

                    case 0x10:
                        ret.AddRewardCountList(input.ReadInt32());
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
            int num2 = 0;
            foreach (int num3 in this.rewardCountListList)
            {
                num2 += CodedOutputStream.ComputeInt32SizeNoTag(num3);
            }
            num += num2;
            // Adds one tag byte per element. With RetCode 0 set and the list {10, 200}, the total
            // is 2 + (1 + 2) + 2 = 7 bytes.
            num += 1 * this.rewardCountList_.Count;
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
            // Each element gets its own field 2 tag, and an empty list writes nothing.
            if (this.rewardCountList_.Count > 0)
            {
                foreach (int num2 in this.rewardCountListList)
                {
                    output.WriteInt32(2, num2);
                }
            }
        }

        private int retCode_ = 0;
        private PopsicleList<int> rewardCountList_ = new PopsicleList<int>();
        private int memoizedSerializedSize = -1;
    }
}
