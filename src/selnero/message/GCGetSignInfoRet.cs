/*
 * Holds a reply made of six int scalars (RetCode, SignInSumDays, Today, IsCollect, SignTimes,
 * IsFirst) and four repeated int lists (SignInList, accumulateList, openStatus, isEndList), and
 * converts it to and from the protocol buffers wire format. MergeFrom maps each of ten varint tags
 * to a setter or a list adder, so reading a scalar sets its has-flag and reading a list value
 * appends. SerializedSize and WriteTo both walk fields 1 through 10 in order. They count or write
 * a scalar only when its has-flag is set, and each list element with its own tag. The size is
 * cached in memoizedSerializedSize after the first SerializedSize call.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class GCGetSignInfoRet : PacketDistributed
    {
        /// <summary>
        /// Field numbers 1 to 10 are the ones MergeFrom decodes and WriteTo encodes. Only the six
        /// scalar fields carry a has-flag.
        /// </summary>
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        /// <summary>
        /// SignInList is repeated, so it has no has-flag. Its presence is just a non-empty list.
        /// </summary>
        public const int SignInListFieldNumber = 2;
        public const int SignInSumDaysFieldNumber = 3;
        private bool hasSignInSumDays;
        public const int TodayFieldNumber = 4;
        private bool hasToday;
        public const int isCollectFieldNumber = 5;
        private bool hasIsCollect;
        public const int accumulateListFieldNumber = 6;
        public const int SignTimesFieldNumber = 7;
        private bool hasSignTimes;
        /// <summary>
        /// Fields 8 and 9 are both repeated int lists, kept in openStatus_ and isEndList_.
        /// </summary>
        public const int openStatusFieldNumber = 8;
        public const int isEndListFieldNumber = 9;
        public const int isFirstFieldNumber = 10;
        private bool hasIsFirst;

        public int accumulateListCount
        {
            get
            {
                return this.accumulateList_.Count;
            }
        }

        /// <summary>
        /// Returned wrapped by Lists.AsReadOnly. Elements are added only through AddAccumulateList
        /// or MergeFrom.
        /// </summary>
        public IList<int> accumulateListList
        {
            get
            {
                return Lists.AsReadOnly<int>(this.accumulateList_);
            }
        }

        /// <summary>
        /// Each adder appends at the end and keeps insertion order, which is the order WriteTo
        /// emits for that field.
        /// </summary>
        public void AddAccumulateList(int value)
        {
            this.accumulateList_.Add(value);
        }

        public void AddIsEndList(int value)
        {
            this.isEndList_.Add(value);
        }

        public void AddOpenStatus(int value)
        {
            this.openStatus_.Add(value);
        }

        public void AddSignInList(int value)
        {
            this.SignInList_.Add(value);
        }

        /// <summary>
        /// The index must be below the matching Count property. Each getter reads straight from its
        /// backing list.
        /// </summary>
        public int GetAccumulateList(int index)
        {
            return this.accumulateList_[index];
        }

        public int GetIsEndList(int index)
        {
            return this.isEndList_[index];
        }

        public int GetOpenStatus(int index)
        {
            return this.openStatus_[index];
        }

        public int GetSignInList(int index)
        {
            return this.SignInList_[index];
        }

        public bool HasIsCollect
        {
            get
            {
                return this.hasIsCollect;
            }
        }

        public bool HasIsFirst
        {
            get
            {
                return this.hasIsFirst;
            }
        }

        public bool HasRetCode
        {
            get
            {
                return this.hasRetCode;
            }
        }

        public bool HasSignInSumDays
        {
            get
            {
                return this.hasSignInSumDays;
            }
        }

        public bool HasSignTimes
        {
            get
            {
                return this.hasSignTimes;
            }
        }

        public bool HasToday
        {
            get
            {
                return this.hasToday;
            }
        }

        /// <summary>
        /// IsCollect and IsFirst are plain ints on the wire (varint fields 5 and 10), not bools.
        /// </summary>
        public int IsCollect
        {
            get
            {
                return this.isCollect_;
            }
            set
            {
                this.SetIsCollect(value);
            }
        }

        public int isEndListCount
        {
            get
            {
                return this.isEndList_.Count;
            }
        }

        public IList<int> isEndListList
        {
            get
            {
                return Lists.AsReadOnly<int>(this.isEndList_);
            }
        }

        public int IsFirst
        {
            get
            {
                return this.isFirst_;
            }
            set
            {
                this.SetIsFirst(value);
            }
        }

        /// <summary>
        /// Fills the instance passed as _base; the cast throws for any other packet type. A scalar
        /// read later overwrites an earlier one, and list values append, so repeated merges grow
        /// the lists.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCGetSignInfoRet ret = (GCGetSignInfoRet) _base;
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

                    // 0x10 is field 2 as a varint: (2<<3) | 0. Repeated fields are matched only
                    // unpacked, one tag per element.
                    case 0x10:
                        ret.AddSignInList(input.ReadInt32());
                        break;

                    case 0x18:
                        ret.SignInSumDays = input.ReadInt32();
                        break;

                    case 0x20:
                        ret.Today = input.ReadInt32();
                        break;

                    // 40 is 0x28, field 5 as a varint: (5<<3) | 0.
                    case 40:
                        ret.IsCollect = input.ReadInt32();
                        break;

                    // 0x30, 0x40 and 0x48 are fields 6, 8 and 9, all repeated, so their values are
                    // appended.
                    case 0x30:
                        ret.AddAccumulateList(input.ReadInt32());
                        break;

                    case 0x38:
                        ret.SignTimes = input.ReadInt32();
                        break;

                    case 0x40:
                        ret.AddOpenStatus(input.ReadInt32());
                        break;

                    case 0x48:
                        ret.AddIsEndList(input.ReadInt32());
                        break;

                    // 80 is 0x50, field 10 as a varint: (10<<3) | 0.
                    case 80:
                        ret.IsFirst = input.ReadInt32();
                        break;
                }
            }
        }

        public int openStatusCount
        {
            get
            {
                return this.openStatus_.Count;
            }
        }

        public IList<int> openStatusList
        {
            get
            {
                return Lists.AsReadOnly<int>(this.openStatus_);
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
        /// Sums every field in field-number order and stores the total in memoizedSerializedSize.
        /// Later calls return that stored value.
        /// </summary>
        public override int SerializedSize()
        {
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
            // Each list is sized in two steps: the varint bytes of all values, then one tag byte
            // per element.
            int num2 = 0;
            foreach (int num3 in this.SignInListList)
            {
                num2 += CodedOutputStream.ComputeInt32SizeNoTag(num3);
            }
            num += num2;
            // One byte per tag holds for every list here, since the largest tag, 0x48, is below
            // 128. For SignInList {1, 2, 3}, that is 3 value bytes plus 3 tag bytes, 6 bytes in
            // all.
            num += 1 * this.SignInList_.Count;
            if (this.HasSignInSumDays)
            {
                num += CodedOutputStream.ComputeInt32Size(3, this.SignInSumDays);
            }
            if (this.HasToday)
            {
                num += CodedOutputStream.ComputeInt32Size(4, this.Today);
            }
            if (this.HasIsCollect)
            {
                num += CodedOutputStream.ComputeInt32Size(5, this.IsCollect);
            }
            // Same two-step count for accumulateList, field 6. A negative value adds 10 bytes plus
            // its tag byte.
            int num5 = 0;
            foreach (int num6 in this.accumulateListList)
            {
                num5 += CodedOutputStream.ComputeInt32SizeNoTag(num6);
            }
            num += num5;
            num += 1 * this.accumulateList_.Count;
            if (this.HasSignTimes)
            {
                num += CodedOutputStream.ComputeInt32Size(7, this.SignTimes);
            }
            // openStatus, field 8, is sized the same way.
            int num8 = 0;
            foreach (int num9 in this.openStatusList)
            {
                num8 += CodedOutputStream.ComputeInt32SizeNoTag(num9);
            }
            num += num8;
            num += 1 * this.openStatus_.Count;
            // isEndList, field 9, is counted last among the lists, before the field 10 scalar.
            int num10 = 0;
            foreach (int num7 in this.isEndListList)
            {
                num10 += CodedOutputStream.ComputeInt32SizeNoTag(num7);
            }
            num += num10;
            num += 1 * this.isEndList_.Count;
            // Field 10's tag, 80, still fits in one varint byte, so ComputeInt32Size charges one
            // tag byte, the same as the lower fields.
            if (this.HasIsFirst)
            {
                num += CodedOutputStream.ComputeInt32Size(10, this.IsFirst);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public override bool IsInitialized()
        {
            return true;
        }

        /// <summary>
        /// Each setter raises its has-flag before storing the value, so an explicit 0 is written,
        /// unlike the untouched default.
        /// </summary>
        public void SetIsCollect(int value)
        {
            this.hasIsCollect = true;
            this.isCollect_ = value;
        }

        public void SetIsFirst(int value)
        {
            this.hasIsFirst = true;
            this.isFirst_ = value;
        }

        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }

        public void SetSignInSumDays(int value)
        {
            this.hasSignInSumDays = true;
            this.SignInSumDays_ = value;
        }

        public void SetSignTimes(int value)
        {
            this.hasSignTimes = true;
            this.SignTimes_ = value;
        }

        public void SetToday(int value)
        {
            this.hasToday = true;
            this.Today_ = value;
        }

        public int SignInListCount
        {
            get
            {
                return this.SignInList_.Count;
            }
        }

        public IList<int> SignInListList
        {
            get
            {
                return Lists.AsReadOnly<int>(this.SignInList_);
            }
        }

        public int SignInSumDays
        {
            get
            {
                return this.SignInSumDays_;
            }
            set
            {
                this.SetSignInSumDays(value);
            }
        }

        public int SignTimes
        {
            get
            {
                return this.SignTimes_;
            }
            set
            {
                this.SetSignTimes(value);
            }
        }

        public int Today
        {
            get
            {
                return this.Today_;
            }
            set
            {
                this.SetToday(value);
            }
        }

        public override void WriteTo(CodedOutputStream output)
        {
            // Fills the size cache; the writes below do not use the result.
            int num = this.SerializedSize();
            if (this.HasRetCode)
            {
                output.WriteInt32(1, this.RetCode);
            }
            // Each list element is written with its own tag, matching the per-element tag bytes
            // counted in SerializedSize. An empty list writes nothing.
            if (this.SignInList_.Count > 0)
            {
                foreach (int num2 in this.SignInListList)
                {
                    output.WriteInt32(2, num2);
                }
            }
            if (this.HasSignInSumDays)
            {
                output.WriteInt32(3, this.SignInSumDays);
            }
            if (this.HasToday)
            {
                output.WriteInt32(4, this.Today);
            }
            if (this.HasIsCollect)
            {
                output.WriteInt32(5, this.IsCollect);
            }
            if (this.accumulateList_.Count > 0)
            {
                foreach (int num3 in this.accumulateListList)
                {
                    output.WriteInt32(6, num3);
                }
            }
            if (this.HasSignTimes)
            {
                output.WriteInt32(7, this.SignTimes);
            }
            if (this.openStatus_.Count > 0)
            {
                foreach (int num4 in this.openStatusList)
                {
                    output.WriteInt32(8, num4);
                }
            }
            if (this.isEndList_.Count > 0)
            {
                foreach (int num5 in this.isEndListList)
                {
                    output.WriteInt32(9, num5);
                }
            }
            // Field 10 is written last, so the output stays in ascending field order.
            if (this.HasIsFirst)
            {
                output.WriteInt32(10, this.IsFirst);
            }
        }

        private int retCode_ = 0;
        private PopsicleList<int> SignInList_ = new PopsicleList<int>();
        private int SignInSumDays_ = 0;
        private int Today_ = 0;
        private int isCollect_ = 0;
        private PopsicleList<int> accumulateList_ = new PopsicleList<int>();
        private int SignTimes_ = 0;
        private PopsicleList<int> openStatus_ = new PopsicleList<int>();
        private PopsicleList<int> isEndList_ = new PopsicleList<int>();
        private int isFirst_ = 0;
        private int memoizedSerializedSize = -1;
    }
}
