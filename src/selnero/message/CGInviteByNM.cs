/*
 * Holds one optional string TargetNM and encodes or decodes it in protocol buffer wire format as a
 * length-delimited field. Setting it marks it present, only a present value is written, and
 * MergeFrom fills an existing instance until ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGInviteByNM : PacketDistributed
    {

        #region Nested types
        public const int targetNMFieldNumber = 1;
        private bool hasTargetNM;
        private string targetNM_ = "";
        public bool HasTargetNM
        {
            get { return hasTargetNM; }
        }
        public string TargetNM
        {
            get { return targetNM_; }
            set { SetTargetNM(value); }
        }
        /// <summary>
        /// Raises hasTargetNM for whatever string is assigned, including one decoded by MergeFrom.
        /// </summary>
        public void SetTargetNM(string value)
        {
            hasTargetNM = true;
            targetNM_ = value;
        }
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Counts the tag, the length prefix and the UTF-8 bytes: TargetNM "abc" gives 1 + 1 + 3 =
        /// 5. The result is cached after the first call.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasTargetNM)
            {
                size += CodedOutputStream.ComputeStringSize(1, TargetNM);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasTargetNM)
            {
                output.WriteString(1, TargetNM);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGInviteByNM _ret__ = (CGInviteByNM)_base;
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
                    // Tag 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2 = 10, not
                    // the 8 used by varint fields.
                    case 10:
                        {
                            _ret__.TargetNM = input.ReadString();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Nothing is required, so this always returns true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
