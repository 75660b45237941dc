/*
 * Carries an optional 32-bit Type and converts it to and from protocol buffer wire format. SetType
 * marks it present, only a present value is sized and written, and MergeFrom fills an existing
 * instance until ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGResourceFindAll : PacketDistributed
    {

        #region Nested types
        public const int typeFieldNumber = 1;
        private bool hasType;
        private int type_ = 0;
        public bool HasType
        {
            get { return hasType; }
        }
        public int Type
        {
            get { return type_; }
            set { SetType(value); }
        }
        /// <summary>
        /// Any assignment, including 0 or one made by MergeFrom, raises hasType.
        /// </summary>
        public void SetType(int value)
        {
            hasType = true;
            type_ = value;
        }
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Computed once, then cached. Type 4 gives 1 + 1 = 2; a negative Type takes a 10-byte
        /// varint, so the size becomes 11.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasType)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Type);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasType)
            {
                output.WriteInt32(1, Type);
            }
        }

        /// <summary>
        /// _base must be a CGResourceFindAll or the cast throws; tag 8, which is field 1 as a
        /// varint, is the only tag assigned.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGResourceFindAll _ret__ = (CGResourceFindAll)_base;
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
                    case 8:
                        {
                            _ret__.Type = input.ReadInt32();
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
