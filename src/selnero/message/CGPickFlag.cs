/*
 * Holds an optional 32-bit Flagid and converts it to and from protocol buffer wire format. Setting
 * Flagid marks it present, only a present value is sized and written, and MergeFrom decodes into
 * the supplied instance until ReadTag yields 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGPickFlag : PacketDistributed
    {

        #region Nested types
        public const int flagidFieldNumber = 1;
        private bool hasFlagid;
        private int flagid_ = 0;
        public bool HasFlagid
        {
            get { return hasFlagid; }
        }
        public int Flagid
        {
            get { return flagid_; }
            set { SetFlagid(value); }
        }
        /// <summary>
        /// Raises hasFlagid for every value, including 0; nothing in this class clears it.
        /// </summary>
        public void SetFlagid(int value)
        {
            hasFlagid = true;
            flagid_ = value;
        }
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Computed once, then cached. Flagid 150 needs two varint bytes, so the size is 1 + 2 = 3.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasFlagid)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Flagid);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasFlagid)
            {
                output.WriteInt32(1, Flagid);
            }
        }

        /// <summary>
        /// _base must be a CGPickFlag or the cast throws; if the input has no tag 8, Flagid keeps
        /// its earlier state.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGPickFlag _ret__ = (CGPickFlag)_base;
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
                            _ret__.Flagid = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// There are no required fields, so this always returns true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
