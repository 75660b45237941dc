/*
 * Holds only a repeated list of Msg_BagItems messages as field 1 and converts it to and from the
 * protocol buffer wire format. Each element is written as a length-prefixed nested message using
 * its own size and writer. Reading appends one element per record, and IsInitialized checks every
 * element.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using System;
    using System.Collections.Generic;
    
    [Serializable]
    public class GCAskBagItemsRet : PacketDistributed
    {
        /// <summary>
        /// With no elements the message encodes to 0 bytes, so an empty list and one never filled
        /// look the same on the wire.
        /// </summary>
        private PopsicleList<Msg_BagItems> bags_ = new PopsicleList<Msg_BagItems>();
        public const int bagsFieldNumber = 1;
        private int memoizedSerializedSize = -1;

        public IList<Msg_BagItems> bagsList
        {
            get
            {
                return Lists.AsReadOnly<Msg_BagItems>(this.bags_);
            }
        }

        public int bagsCount
        {
            get
            {
                return this.bags_.Count;
            }
        }

        public Msg_BagItems GetBags(int index)
        {
            return this.bags_[index];
        }

        public void AddBags(Msg_BagItems value)
        {
            this.bags_.Add(value);
        }

        /// <summary>
        /// For each element, the size adds a tag byte for field 1, a varint of the element's size,
        /// then the element itself. Three 20-byte bags give 3 × (1 + 1 + 20) = 66 bytes. The total
        /// is cached after the first call.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            using (IEnumerator<Msg_BagItems> enumerator = this.bagsList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Msg_BagItems current = enumerator.Current;
                    int num2 = current.SerializedSize();
                    num += CodedOutputStream.ComputeTagSize(1) + CodedOutputStream.ComputeRawVarint32Size((uint)num2) + num2;
                }
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = this.SerializedSize();
            using (IEnumerator<Msg_BagItems> enumerator = this.bagsList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Msg_BagItems current = enumerator.Current;
                    // Field 1 in length-delimited form yields tag byte 10, matching the case in
                    // MergeFrom.
                    output.WriteTag(1, WireFormat.WireType.LengthDelimited);
                    output.WriteRawVarint32((uint)current.SerializedSize());
                    current.WriteTo(output);
                }
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCAskBagItemsRet result = (GCAskBagItemsRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return result;
                    // 10 = 1 × 8 + 2. A fresh Msg_BagItems is parsed from exactly the
                    // length-prefixed bytes and appended after any bags _base already had.
                    case 10:
                        {
                            Msg_BagItems msg_BagItems = new Msg_BagItems();
                            input.ReadMessage(msg_BagItems);
                            result.AddBags(msg_BagItems);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Returns true for an empty list; otherwise it returns false at the first bag whose
        /// IsInitialized is false.
        /// </summary>
        public override bool IsInitialized()
        {
            using (IEnumerator<Msg_BagItems> enumerator = this.bagsList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Msg_BagItems current = enumerator.Current;
                    if (!current.IsInitialized())
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
