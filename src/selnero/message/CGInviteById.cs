/*
 * Wraps one optional 64-bit TargetId for protocol buffer encoding. The value counts as present
 * once set and is encoded only when present. MergeFrom reads it back, writing into the supplied
 * instance until ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGInviteById : PacketDistributed
    {

        #region Nested types
        public const int targetIdFieldNumber = 1;
        private bool hasTargetId;
        private long targetId_ = 0L;
        public bool HasTargetId
        {
            get { return hasTargetId; }
        }
        public long TargetId
        {
            get { return targetId_; }
            set { SetTargetId(value); }
        }
        /// <summary>
        /// Any assignment, including 0 and the one made by MergeFrom, raises hasTargetId; nothing
        /// here lowers it again.
        /// </summary>
        public void SetTargetId(long value)
        {
            hasTargetId = true;
            targetId_ = value;
        }
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Computed on the first call, then returned from memoizedSerializedSize. Example: TargetId
        /// 5 gives 1 tag byte + 1 value byte = 2; an unset TargetId gives 0.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasTargetId)
            {
                size += CodedOutputStream.ComputeInt64Size(1, TargetId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasTargetId)
            {
                output.WriteInt64(1, TargetId);
            }
        }

        /// <summary>
        /// _base must be a CGInviteById or the cast throws; fields absent from the input keep their
        /// earlier state.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGInviteById _ret__ = (CGInviteById)_base;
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
                    // Tag 8 is field 1 with varint wire type 0.
                    case 8:
                        {
                            _ret__.TargetId = input.ReadInt64();
                            break;
                        }
                }
            }
        }
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
