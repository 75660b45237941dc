/*
 * Holds two optional 32-bit values, Id and Type, and converts them to and from protocol buffer
 * wire format. Each setter raises its has-flag, and SerializedSize and WriteTo cover only flagged
 * fields, in the order Id then Type. MergeFrom decodes into the supplied instance until ReadTag
 * returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGResourceFind : PacketDistributed
    {

        #region Nested types
        public const int idFieldNumber = 1;
        private bool hasId;
        private int id_ = 0;
        public bool HasId
        {
            get { return hasId; }
        }
        public int Id
        {
            get { return id_; }
            set { SetId(value); }
        }
        /// <summary>
        /// Raises hasId even for 0, so an explicitly set 0 is still encoded.
        /// </summary>
        public void SetId(int value)
        {
            hasId = true;
            id_ = value;
        }
        /// <summary>
        /// Field 2 with varint wire type gives tag (2 &lt;&lt; 3) | 0 = 16, which MergeFrom
        /// matches.
        /// </summary>
        public const int typeFieldNumber = 2;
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
        public void SetType(int value)
        {
            hasType = true;
            type_ = value;
        }
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Cached after the first call. Id 300 and Type 1 give (1 + 2) + (1 + 1) = 5; with only
        /// Type set, the result is 2.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Id);
            }
            if (HasType)
            {
                size += CodedOutputStream.ComputeInt32Size(2, Type);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasId)
            {
                output.WriteInt32(1, Id);
            }
            if (HasType)
            {
                output.WriteInt32(2, Type);
            }
        }

        /// <summary>
        /// _base must be a CGResourceFind or the cast throws. A field whose tag is absent keeps its
        /// earlier value and flag, and a repeated tag keeps the last value.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGResourceFind _ret__ = (CGResourceFind)_base;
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
                    // Tag 8 is field 1; the Id setter raises hasId.
                    case 8:
                        {
                            _ret__.Id = input.ReadInt32();
                            break;
                        }
                    case 16:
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
