/*
 * Holds one optional 32-bit Type and encodes or decodes it in protocol buffer wire format. SetType
 * marks the value present, only a present value is written, and MergeFrom fills an existing
 * instance until ReadTag yields 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGGiveMoney : PacketDistributed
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
        /// Raising hasType here is what makes SerializedSize and WriteTo include the field, even
        /// when the value is 0.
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
        /// Cached after the first call. Type 7 set gives 1 tag byte + 1 varint byte = 2; an unset
        /// Type gives 0.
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

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGGiveMoney _ret__ = (CGGiveMoney)_base;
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
                    // Tag 8 is field 1 with varint wire type; the setter marks the field present,
                    // and a later tag 8 overwrites the value.
                    case 8:
                        {
                            _ret__.Type = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// With no required fields, any instance is complete.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
