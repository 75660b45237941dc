/*
 * Holds a reply made of a result code, a stage number, a repeated int list collectStateList and an
 * accumulated time, and converts it to and from the protocol buffers wire format. MergeFrom reads
 * tags from a CodedInputStream and routes each value through a setter or the list adder, so
 * reading a scalar also sets its has-flag. SerializedSize adds up the bytes of each present scalar
 * and every list element. WriteTo emits the same fields in field-number order and writes a scalar
 * only when its has-flag is set. The computed size is cached in memoizedSerializedSize after the
 * first SerializedSize call.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class GCGetOnLineRewardInfoRet : PacketDistributed
    {
        /// <summary>
        /// Field numbers match the tags in MergeFrom and WriteTo. Each scalar has a has-flag that
        /// stays false until its setter runs, so an unset field is left out of the output even
        /// though its getter returns 0.
        /// </summary>
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public const int stageFieldNumber = 2;
        private bool hasStage;
        public const int collectStateListFieldNumber = 3;
        public const int timeAccumulateFieldNumber = 4;
        private bool hasTimeAccumulate;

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
        /// Marks the field present before storing it, so an explicitly set 0 is still serialized,
        /// unlike the untouched default 0.
        /// </summary>
        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }

        public bool HasStage
        {
            get
            {
                return this.hasStage;
            }
        }

        public int Stage
        {
            get
            {
                return this.stage_;
            }
            set
            {
                this.SetStage(value);
            }
        }

        public void SetStage(int value)
        {
            this.hasStage = true;
            this.stage_ = value;
        }

        public int collectStateListCount
        {
            get
            {
                return this.collectStateList_.Count;
            }
        }

        /// <summary>
        /// Returned wrapped by Lists.AsReadOnly, so elements are added only through
        /// AddCollectStateList or MergeFrom.
        /// </summary>
        public IList<int> collectStateListList
        {
            get
            {
                return Lists.AsReadOnly<int>(this.collectStateList_);
            }
        }

        public void AddCollectStateList(int value)
        {
            this.collectStateList_.Add(value);
        }

        public int GetCollectStateList(int index)
        {
            return this.collectStateList_[index];
        }

        public bool HasTimeAccumulate
        {
            get
            {
                return this.hasTimeAccumulate;
            }
        }

        public int TimeAccumulate
        {
            get
            {
                return this.timeAccumulate_;
            }
            set
            {
                this.SetTimeAccumulate(value);
            }
        }

        public void SetTimeAccumulate(int value)
        {
            this.hasTimeAccumulate = true;
            this.timeAccumulate_ = value;
        }

        /// <summary>
        /// Fills the instance passed as _base, not this, and the cast throws InvalidCastException
        /// for any other packet type. A scalar read later overwrites an earlier one, while list
        /// values append, so merging the same bytes twice doubles the list.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCGetOnLineRewardInfoRet ret = (GCGetOnLineRewardInfoRet) _base;
            while (true)
            {
                ulong num = input.ReadTag();
                switch (num)
                {
                    // A zero tag, which no field produces, ends the loop and returns the filled
                    // message.
                    case 0:
                        return ret;

                    // Each tag is the field number shifted left three bits, OR the wire type. Here
                    // 8 is field 1 as a varint (1<<3 | 0), 0x10 is field 2 and 0x20 is field 4.
                    case 8:
                        ret.RetCode = input.ReadInt32();
                        break;

                    case 0x10:
                        ret.Stage = input.ReadInt32();
                        break;

                    // Field 3 is matched only in its unpacked form, one 0x18 tag per element, and
                    // each element is appended in arrival order.
                    case 0x18:
                        ret.AddCollectStateList(input.ReadInt32());
                        break;

                    case 0x20:
                        ret.TimeAccumulate = input.ReadInt32();
                        break;
                }
            }
        }

        public override int SerializedSize()
        {
            // -1 means not yet computed. Any other value is returned as is, without recounting the
            // fields.
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasRetCode)
            {
                num += CodedOutputStream.ComputeInt32Size(1, this.RetCode);
            }
            if (this.HasStage)
            {
                num += CodedOutputStream.ComputeInt32Size(2, this.Stage);
            }
            int num2 = 0;
            foreach (int num3 in this.collectStateListList)
            {
                // ComputeInt32SizeNoTag gives the varint length of the value: 1 byte for 0 to 127,
                // 2 bytes for 128 to 16383, and 10 bytes for any negative value.
                num2 += CodedOutputStream.ComputeInt32SizeNoTag(num3);
            }
            num += num2;
            // Adds one tag byte per element, since the tag 0x18 fits in a single varint byte. For
            // the list {5, 300}, the values take 1 + 2 bytes and the tags 2 bytes, 5 bytes in all.
            num += 1 * this.collectStateList_.Count;
            if (this.HasTimeAccumulate)
            {
                num += CodedOutputStream.ComputeInt32Size(4, this.TimeAccumulate);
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
            // Fills the size cache. The writes below do not depend on the result.
            int num = this.SerializedSize();
            if (this.HasRetCode)
            {
                output.WriteInt32(1, this.RetCode);
            }
            if (this.HasStage)
            {
                output.WriteInt32(2, this.Stage);
            }
            // Each element is written with its own field 3 tag, which matches the per-element tag
            // byte counted in SerializedSize.
            if (this.collectStateList_.Count > 0)
            {
                foreach (int num2 in this.collectStateListList)
                {
                    output.WriteInt32(3, num2);
                }
            }
            if (this.HasTimeAccumulate)
            {
                output.WriteInt32(4, this.TimeAccumulate);
            }
        }

        private int retCode_ = 0;
        private int stage_ = 0;
        private PopsicleList<int> collectStateList_ = new PopsicleList<int>();
        private int timeAccumulate_ = 0;
        private int memoizedSerializedSize = -1;
    }
}
