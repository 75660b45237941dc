/*
 * Holds one repeated int field, state, under field number 1, and converts it to and from the
 * protocol buffers wire format. MergeFrom appends every value tagged 8. SerializedSize counts each
 * value's varint plus one tag byte, and WriteTo emits the values in stored order, each with its
 * own tag. The size is cached after the first SerializedSize call.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class GCGuideHistory : PacketDistributed
    {
        public const int stateFieldNumber = 1;

        /// <summary>
        /// Appends at the end. Insertion order is the order WriteTo emits.
        /// </summary>
        public void AddState(int value)
        {
            this.state_.Add(value);
        }

        public int GetState(int index)
        {
            return this.state_[index];
        }

        /// <summary>
        /// Fills the instance passed as _base. Each tag 8, field 1 as a varint, appends one value,
        /// and a zero tag ends reading.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCGuideHistory history = (GCGuideHistory) _base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return history;

                    case 8:
                        history.AddState(input.ReadInt32());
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
            foreach (int num3 in this.stateList)
            {
                num2 += CodedOutputStream.ComputeInt32SizeNoTag(num3);
            }
            num += num2;
            // Adds one tag byte per element. For {1, 2, 130}, that is 1 + 1 + 2 value bytes plus 3
            // tag bytes, 7 in all.
            num += 1 * this.state_.Count;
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
            // An empty list writes nothing, which matches a computed size of 0.
            if (this.state_.Count > 0)
            {
                foreach (int num2 in this.stateList)
                {
                    output.WriteInt32(1, num2);
                }
            }
        }

        public int stateCount
        {
            get
            {
                return this.state_.Count;
            }
        }

        /// <summary>
        /// Returned wrapped by Lists.AsReadOnly, so values are added through AddState or MergeFrom.
        /// </summary>
        public IList<int> stateList
        {
            get
            {
                return Lists.AsReadOnly<int>(this.state_);
            }
        }

        private PopsicleList<int> state_ = new PopsicleList<int>();
        private int memoizedSerializedSize = -1;
    }
}
