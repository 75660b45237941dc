/*
 * Encodes four optional int32 scalars (RetCode, IsOpen, RemainTimes and OpemTime, as fields 1 to
 * 4) and two repeated int32 lists, itemIds and itemCounts, as fields 5 and 6 of a protocol buffer
 * message. The lists are appended to one value at a time and written unpacked, one tagged varint
 * per element. That layout is what SerializedSize counts and what MergeFrom reads from tags 40 and
 * 48. The two lists are stored and serialized independently, and nothing here checks that they
 * have the same length.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers;
using ShjxCore;
namespace selnero.message
{
    [Serializable]
    public class GCOpenRotateTableRet : PacketDistributed
    {
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get { return hasRetCode; }
        } 
        /// <summary>
        /// Scalars default to 0 and are sent only after their setter runs, even when set to 0.
        /// </summary>
        private int retCode_ = 0;
        public int RetCode
        {
            get { return retCode_; }
            set { SetRetCode(value); }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }
        public const int isOpenFieldNumber = 2;
        private bool hasIsOpen;
        public bool HasIsOpen
        {
            get { return hasIsOpen; }
        } 
        private int isOpen_ = 0;
        public int IsOpen
        {
            get { return isOpen_; }
            set { SetIsOpen(value); }
        }
        public void SetIsOpen(int value)
        {
            hasIsOpen = true;
            isOpen_ = value;
        }
        public const int remainTimesFieldNumber = 3;
        private bool hasRemainTimes;
        public bool HasRemainTimes
        {
            get { return hasRemainTimes; }
        } 
        private int remainTimes_ = 0;
        public int RemainTimes
        {
            get { return remainTimes_; }
            set { SetRemainTimes(value); }
        }
        public void SetRemainTimes(int value)
        {
            hasRemainTimes = true;
            remainTimes_ = value;
        }
        public const int opemTimeFieldNumber = 4;
        private bool hasOpemTime;
        public bool HasOpemTime
        {
            get { return hasOpemTime; }
        } 
        private int opemTime_ = 0;
        public int OpemTime
        {
            get { return opemTime_; }
            set { SetOpemTime(value); }
        }
        public void SetOpemTime(int value)
        {
            hasOpemTime = true;
            opemTime_ = value;
        }
        public const int itemIdsFieldNumber = 5;
        /// <summary>
        /// This repeated field has no presence flag; an empty list writes nothing for field 5.
        /// </summary>
        private PopsicleList<int> itemIds_ = new PopsicleList<int>();
        public IList<int> itemIdsList
        {
            get { return Lists.AsReadOnly(itemIds_); }
        }
        public int itemIdsCount
        {
            get { return itemIds_.Count; }
        }
        public int GetItemIds(int index)
        {
            return itemIds_[index];
        }
        public void AddItemIds(int value)
        {
            itemIds_.Add(value);
        }
        public const int itemCountsFieldNumber = 6;
        private PopsicleList<int> itemCounts_ = new PopsicleList<int>();
        public IList<int> itemCountsList
        {
            get { return Lists.AsReadOnly(itemCounts_); }
        }
        public int itemCountsCount
        {
            get { return itemCounts_.Count; }
        }
        public int GetItemCounts(int index)
        {
            return itemCounts_[index];
        }
        public void AddItemCounts(int value)
        {
            itemCounts_.Add(value);
        }
        /// <summary>
        /// Starts at -1 and is set on the first SerializedSize call; after that, the stored total
        /// is returned as is.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasRetCode)
            {
                size += CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasIsOpen)
            {
                size += CodedOutputStream.ComputeInt32Size(2, IsOpen);
            }
            if (HasRemainTimes)
            {
                size += CodedOutputStream.ComputeInt32Size(3, RemainTimes);
            }
            if (HasOpemTime)
            {
                size += CodedOutputStream.ComputeInt32Size(4, OpemTime);
            }
            {
            // Sums the varint length of each value without tags: [3, 300] gives 1 + 2 = 3 bytes.
            int dataSize = 0;
            foreach (int element in itemIdsList)
            {
                dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // Adds one tag byte per element, since field 5's tag (40) fits in a single byte; [3,
            // 300] thus totals 3 + 2 = 5 bytes, matching the unpacked layout that WriteTo
            // produces.
            size += 1 * itemIds_.Count;
            }
            {
            int dataSize = 0;
            foreach (int element in itemCountsList)
            {
                dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // The same rule applies to field 6, whose tag 48 also fits in one byte; an empty list
            // adds 0.
            size += 1 * itemCounts_.Count;
            }memoizedSerializedSize = size;
            return size;
        }
        
        public override void WriteTo(CodedOutputStream output)
        {

            // Writes the scalars first, then every itemIds value, then every itemCounts value; the
            // reader accepts these in any order by tag.
            int size = SerializedSize();
            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasIsOpen)
            {
                output.WriteInt32(2, IsOpen);
            }
            if (HasRemainTimes)
            {
                output.WriteInt32(3, RemainTimes);
            }
            if (HasOpemTime)
            {
                output.WriteInt32(4, OpemTime);
            }
            // Each element is written with its own tag rather than as one packed block, which is
            // why SerializedSize counts one tag byte per element.
            if (itemIds_.Count > 0)
            {
                foreach (int element in itemIdsList)
                {
                    output.WriteInt32(5, element);
                }
            }
            if (itemCounts_.Count > 0)
            {
                foreach (int element in itemCountsList)
                {
                    output.WriteInt32(6, element);
                }
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Scalars are overwritten by each occurrence while list values are appended, so
            // merging into an instance that already holds items extends those lists.
            GCOpenRotateTableRet _this = (GCOpenRotateTableRet)_base;
            
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        
                        {
                            return _this;
                        }
                    default:
                        {
                            break;
                        }
                    // Tags 8, 16, 24 and 32 are fields 1 to 4 as varints.
                    case 8:
                        {
                            _this.RetCode = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            _this.IsOpen = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            _this.RemainTimes = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            _this.OpemTime = input.ReadInt32();
                            break;
                        }
                    // Tag 40 is field 5 as a varint; each occurrence appends one value to
                    // itemIds_.
                    case 40:
                        {
                            _this.AddItemIds(input.ReadInt32());
                            break;
                        }
                    // Tag 48 is field 6; its values land in itemCounts_ in stream order.
                    case 48:
                        {
                            _this.AddItemCounts(input.ReadInt32());
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// There are no required fields, so this is always true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    
}
