/*
 * Carries one optional 32-bit ReqType and converts it to and from protocol buffer wire format.
 * SetReqType marks the value present, only a present value is sized and written, and MergeFrom
 * assigns decoded values into the given instance until ReadTag yields 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGReceiveWefare : PacketDistributed
    {

        #region Nested types
        public const int reqTypeFieldNumber = 1;
        private bool hasReqType;
        private int reqType_ = 0;
        public bool HasReqType
        {
            get { return hasReqType; }
        }
        public int ReqType
        {
            get { return reqType_; }
            set { SetReqType(value); }
        }
        /// <summary>
        /// Raises hasReqType on every call, including with 0; nothing in this class clears it.
        /// </summary>
        public void SetReqType(int value)
        {
            hasReqType = true;
            reqType_ = value;
        }
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Cached after the first call. ReqType 2 gives 1 tag byte + 1 varint byte = 2; an unset
        /// ReqType gives 0.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasReqType)
            {
                size += CodedOutputStream.ComputeInt32Size(1, ReqType);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasReqType)
            {
                output.WriteInt32(1, ReqType);
            }
        }

        /// <summary>
        /// _base must be a CGReceiveWefare or the cast throws; if tag 8 never appears, ReqType
        /// keeps its previous state.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGReceiveWefare _ret__ = (CGReceiveWefare)_base;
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
                            _ret__.ReqType = input.ReadInt32();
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
