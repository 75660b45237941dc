/*
 * Holds an optional 32-bit Index and converts it to and from protocol buffer wire format. SetIndex
 * marks it present, only a present Index is sized and written, and MergeFrom assigns decoded
 * values into the supplied instance until ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGLevelupGangBuilding : PacketDistributed
    {

        #region Nested types
        public const int indexFieldNumber = 1;
        private bool hasIndex;
        private int index_ = 0;
        public bool HasIndex
        {
            get { return hasIndex; }
        }
        public int Index
        {
            get { return index_; }
            set { SetIndex(value); }
        }
        /// <summary>
        /// Marks the field present for any value, so an Index of 0 set explicitly is still sent.
        /// </summary>
        public void SetIndex(int value)
        {
            hasIndex = true;
            index_ = value;
        }
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Cached after the first call. Index 3 gives 1 + 1 = 2; a negative Index is sign-extended
        /// to 10 varint bytes, giving 11.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasIndex)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Index);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasIndex)
            {
                output.WriteInt32(1, Index);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGLevelupGangBuilding _ret__ = (CGLevelupGangBuilding)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _ret__;
                        }
                    default:
                        {
                            break;
                        }
                    // Tag 8 is field 1 as a varint; assigning through Index raises hasIndex.
                    case 8:
                        {
                            _ret__.Index = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// No field is required, so this always returns true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
