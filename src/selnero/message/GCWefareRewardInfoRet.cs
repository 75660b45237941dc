/*
 * Carries four optional int32 values, GangGiftCount, GangSalaryFlag, GangWelfareFlag and
 * CommonGiftCount, as protobuf fields 1 to 4. SerializedSize totals only the fields whose Has flag
 * is set and caches the result. WriteTo emits those same fields in number order. MergeFrom reads
 * varint tags 8, 16, 24 and 32 back through the property setters into _base until the input ends.
 */
using System;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{
	[System.Serializable]
    public class GCWefareRewardInfoRet : PacketDistributed
    {
        /// <summary>
        /// The methods below use literal field numbers, so changing this constant alone does not
        /// change the wire format.
        /// </summary>
        public const int gangGiftCountFieldNumber = 1;
        private bool hasGangGiftCount;
        private int gangGiftCount_ = 0;

        public bool HasGangGiftCount { get { return hasGangGiftCount; } }
        public int GangGiftCount { get { return gangGiftCount_; } set { SetGangGiftCount(value); } }
        public void SetGangGiftCount(int value) { hasGangGiftCount = true; gangGiftCount_ = value; }

        public const int gangSalaryFlagFieldNumber = 2;
        private bool hasGangSalaryFlag;
        /// <summary>
        /// Although named a flag, this is an int32 varint. Any value, 0 included, is written once
        /// SetGangSalaryFlag has run.
        /// </summary>
        private int gangSalaryFlag_ = 0;

        public bool HasGangSalaryFlag { get { return hasGangSalaryFlag; } }
        public int GangSalaryFlag { get { return gangSalaryFlag_; } set { SetGangSalaryFlag(value); } }
        public void SetGangSalaryFlag(int value) { hasGangSalaryFlag = true; gangSalaryFlag_ = value; }

        public const int gangWelfareFlagFieldNumber = 3;
        private bool hasGangWelfareFlag;
        private int gangWelfareFlag_ = 0;

        public bool HasGangWelfareFlag { get { return hasGangWelfareFlag; } }
        public int GangWelfareFlag { get { return gangWelfareFlag_; } set { SetGangWelfareFlag(value); } }
        public void SetGangWelfareFlag(int value) { hasGangWelfareFlag = true; gangWelfareFlag_ = value; }

        public const int commonGiftCountFieldNumber = 4;
        private bool hasCommonGiftCount;
        private int commonGiftCount_ = 0;

        public bool HasCommonGiftCount { get { return hasCommonGiftCount; } }
        public int CommonGiftCount { get { return commonGiftCount_; } set { SetCommonGiftCount(value); } }
        public void SetCommonGiftCount(int value) { hasCommonGiftCount = true; commonGiftCount_ = value; }

        /// <summary>
        /// -1 means uncomputed; after the first SerializedSize call this holds the total.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            // With GangGiftCount 3 and CommonGiftCount 200 set and the others absent, the total is
            // (1 + 1) + (1 + 2) = 5 bytes, since 200 needs two varint bytes.
            if (HasGangGiftCount)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(1, GangGiftCount);
            }
            if (HasGangSalaryFlag)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(2, GangSalaryFlag);
            }
            if (HasGangWelfareFlag)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(3, GangWelfareFlag);
            }
            if (HasCommonGiftCount)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(4, CommonGiftCount);
            }

            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(pb::CodedOutputStream output)
        {
            // This call makes sure the size cache is filled before writing.
            int size = SerializedSize();
            // The write order matches the order used in sizing, from field 1 through field 4.
            if (HasGangGiftCount)
            {
                output.WriteInt32(1, GangGiftCount);
            }
            if (HasGangSalaryFlag)
            {
                output.WriteInt32(2, GangSalaryFlag);
            }
            if (HasGangWelfareFlag)
            {
                output.WriteInt32(3, GangWelfareFlag);
            }
            if (HasCommonGiftCount)
            {
                output.WriteInt32(4, CommonGiftCount);
            }
        }

        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			// The cast throws if _base is another packet type; values go to _base, which is
			// returned at the end.
			GCWefareRewardInfoRet	builder = (GCWefareRewardInfoRet)_base;
            while (true) 
            {
                uint tag = input.ReadTag();
                switch (tag) 
                {
                // ReadTag returns 0 when no bytes remain, which finishes decoding.
                case 0:
                    return builder;
                default:
            {
	
                        break;
            }
                case 8:
                    {
                        builder.GangGiftCount = input.ReadInt32();
                        break;
                    }
                // Tag 16 is (2 << 3) | 0, which maps to GangSalaryFlag; a repeat overwrites it.
                case 16:
                    {
                        builder.GangSalaryFlag = input.ReadInt32();
                        break;
                    }
                case 24:
                    {
                        builder.GangWelfareFlag = input.ReadInt32();
                        break;
                    }
                // Tag 32 is (4 << 3) | 0, which maps to CommonGiftCount.
                case 32:
                    {
                        builder.CommonGiftCount = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// All four fields are optional, so this always returns true.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
}
