/*
 * Encodes a record in protocol buffer wire format, with optional int32 fields 1, 3, 6 and 7, an
 * optional string field 2, and two repeated int32 fields, 4 and 5. Scalars are included only after
 * a setter raises their has-flag, while every list element is always included. SerializedSize sums
 * field sizes once and caches the total, and WriteTo emits fields in number order. MergeFrom
 * decodes a stream into the instance passed as _base.
 */
namespace selnero.message
{
    using System;
    using System.Collections.Generic;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using Google.ProtocolBuffers.Descriptors;

    [Serializable]
    public class Msg_BagItems : PacketDistributed
    {
        public const int idFieldNumber = 1;
        private bool hasId;
        private int id_ = 0;
        public const int nameFieldNumber = 2;
        private bool hasName;
        private string name_ = "";
        public const int prizeFieldNumber = 3;
        private bool hasPrize;
        private int prize_ = 0;
        public const int itemIdsFieldNumber = 4;
        /// <summary>
        /// Repeated field 4, appended through AddItemIds; nothing here ties its length to
        /// itemNums_.
        /// </summary>
        private PopsicleList<int> itemIds_ = new PopsicleList<int>();
        public const int itemNumsFieldNumber = 5;
        /// <summary>
        /// Repeated field 5; it is sized and written independently of itemIds_.
        /// </summary>
        private PopsicleList<int> itemNums_ = new PopsicleList<int>();
        public const int prizetypeFieldNumber = 6;
        private bool hasPrizetype;
        private int prizetype_ = 0;
        public const int serveridFieldNumber = 7;
        private bool hasServerid;
        private int serverid_ = 0;
        /// <summary>
        /// -1 until computed; after that SerializedSize returns this stored total.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public void AddItemIds(int value)
        {
            this.itemIds_.Add(value);
        }

        public void AddItemNums(int value)
        {
            this.itemNums_.Add(value);
        }

        public override int SerializedSize()
        {
            int memoizedSerializedSize = this.memoizedSerializedSize;
            if (memoizedSerializedSize != -1)
            {
                return memoizedSerializedSize;
            }
            memoizedSerializedSize = 0;
            if (this.HasId)
            {
                // Id uses the int32 varint form, so a negative Id costs 11 bytes with its tag.
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(1, this.Id);
            }
            if (this.HasName)
            {
                // Tag byte, length prefix and the name's UTF-8 bytes: a 4-letter ASCII name costs
                // 6.
                memoizedSerializedSize += CodedOutputStream.ComputeStringSize(2, this.Name);
            }
            if (this.HasPrize)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(3, this.Prize);
            }
            // Untagged varint size of each id: [1, 200, 70000] gives 1 + 2 + 3 = 6.
            int num2 = 0;
            using (IEnumerator<int> enumerator = this.itemIdsList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    num2 += CodedOutputStream.ComputeInt32SizeNoTag(current);
                }
            }
            memoizedSerializedSize += num2;
            // One tag byte 0x20 per id, so the three ids above add 3, for 9 bytes in field 4.
            memoizedSerializedSize += 1 * this.itemIds_.Count;
            // num2 is reset so the itemNums sizes are not added on top of the itemIds total.
            num2 = 0;
            using (IEnumerator<int> enumerator = this.itemNumsList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int num4 = enumerator.Current;
                    num2 += CodedOutputStream.ComputeInt32SizeNoTag(num4);
                }
            }
            memoizedSerializedSize += num2;
            // Field 5's tag 0x28 is also one byte per element.
            memoizedSerializedSize += 1 * this.itemNums_.Count;
            if (this.HasPrizetype)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(6, this.Prizetype);
            }
            if (this.HasServerid)
            {
                // A Serverid of 1 costs 2 bytes: the tag 0x38 and one varint byte.
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(7, this.Serverid);
            }
            this.memoizedSerializedSize = memoizedSerializedSize;
            return memoizedSerializedSize;
        }

        public void SetId(int value)
        {
            this.hasId = true;
            this.id_ = value;
        }

        /// <summary>
        /// Marks Name present even when it is empty, so an empty string is still written as a
        /// zero-length field.
        /// </summary>
        public void SetName(string value)
        {
            this.hasName = true;
            this.name_ = value;
        }

        public void SetPrize(int value)
        {
            this.hasPrize = true;
            this.prize_ = value;
        }

        public void SetPrizetype(int value)
        {
            this.hasPrizetype = true;
            this.prizetype_ = value;
        }

        /// <summary>
        /// Like every setter here, this raises the has-flag before storing, so a value of 0 still
        /// goes on the wire.
        /// </summary>
        public void SetServerid(int value)
        {
            this.hasServerid = true;
            this.serverid_ = value;
        }

        public bool HasId
        {
            get
            {
                return this.hasId;
            }
        }

        public int Id
        {
            get
            {
                return this.id_;
            }
            set
            {
                this.SetId(value);
            }
        }

        public bool HasName
        {
            get
            {
                return this.hasName;
            }
        }

        public string Name
        {
            get
            {
                return this.name_;
            }
            set
            {
                this.SetName(value);
            }
        }

        public bool HasPrize
        {
            get
            {
                return this.hasPrize;
            }
        }

        public int Prize
        {
            get
            {
                return this.prize_;
            }
            set
            {
                this.SetPrize(value);
            }
        }

        public bool HasPrizetype
        {
            get
            {
                return this.hasPrizetype;
            }
        }

        public int Prizetype
        {
            get
            {
                return this.prizetype_;
            }
            set
            {
                this.SetPrizetype(value);
            }
        }

        public bool HasServerid
        {
            get
            {
                return this.hasServerid;
            }
        }

        public int Serverid
        {
            get
            {
                return this.serverid_;
            }
            set
            {
                this.SetServerid(value);
            }
        }

        public IList<int> itemIdsList
        {
            get
            {
                // Read-only view; additions go through AddItemIds.
                return Lists.AsReadOnly<int>(this.itemIds_);
            }
        }

        public int itemIdsCount
        {
            get
            {
                return this.itemIds_.Count;
            }
        }

        public int GetItemIds(int index)
        {
            // No range check of its own; the index goes straight to the list.
            return this.itemIds_[index];
        }

        public IList<int> itemNumsList
        {
            get
            {
                return Lists.AsReadOnly<int>(this.itemNums_);
            }
        }

        public int itemNumsCount
        {
            get
            {
                return this.itemNums_.Count;
            }
        }

        public int GetItemNums(int index)
        {
            return this.itemNums_[index];
        }

        public override void WriteTo(CodedOutputStream output)
        {
            // SerializedSize runs first and fills the size cache before the fields are written.
            int serializedSize = this.SerializedSize();
            if (this.HasId)
            {
                output.WriteInt32(1, this.Id);
            }
            if (this.HasName)
            {
                output.WriteString(2, this.Name);
            }
            if (this.HasPrize)
            {
                output.WriteInt32(3, this.Prize);
            }
            // Ids go out one tag each, unpacked, followed by all nums; the element order within
            // each list is kept.
            if (this.itemIds_.Count > 0)
            {
                using (IEnumerator<int> enumerator = this.itemIdsList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int current = enumerator.Current;
                        output.WriteInt32(4, current);
                    }
                }
            }
            // An empty nums list writes nothing, so decoding gives back an empty list.
            if (this.itemNums_.Count > 0)
            {
                using (IEnumerator<int> enumerator = this.itemNumsList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int current = enumerator.Current;
                        output.WriteInt32(5, current);
                    }
                }
            }
            if (this.HasPrizetype)
            {
                output.WriteInt32(6, this.Prizetype);
            }
            if (this.HasServerid)
            {
                output.WriteInt32(7, this.Serverid);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Decoded values go into _base, which is also returned; a different message type fails
            // the cast.
            Msg_BagItems builder = (Msg_BagItems)_base;
            while (true)
            {
                uint num = input.ReadTag();
                switch (num)
                {
                    // ReadTag gives 0 at end of input, which ends decoding.
                    case 0:
                        return builder;

                    case 8:
                        // 8 is field 1 as a varint; a repeated occurrence overwrites Id.
                        builder.Id = input.ReadInt32();
                        break;

                    // 0x12 is field 2 with wire type 2, a length-delimited string.
                    case 0x12:
                        builder.Name = input.ReadString();
                        break;

                    case 0x18:
                        builder.Prize = input.ReadInt32();
                        break;

                    // 0x20 and 40 (0x28) are fields 4 and 5 as varints; each occurrence appends,
                    // so ids and nums that arrive interleaved still land in their own lists in
                    // stream order.
                    case 0x20:
                        builder.AddItemIds(input.ReadInt32());
                        break;

                    case 40:
                        builder.AddItemNums(input.ReadInt32());
                        break;

                    // 0x30 and 0x38 are fields 6 and 7 as varints; for scalars the last occurrence
                    // read wins.
                    case 0x30:
                        builder.Prizetype = input.ReadInt32();
                        break;

                    case 0x38:
                        builder.Serverid = input.ReadInt32();
                        break;
                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// No field is required, so any state passes.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
