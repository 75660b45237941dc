/*
 * Holds an optional 32-bit GiftCount and converts it to and from protocol buffer wire format. The
 * setter marks it present, SerializedSize and WriteTo include it only when present, and MergeFrom
 * fills an existing instance until ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGReceiveGangGift : PacketDistributed
    {

        #region Nested types
        public const int giftCountFieldNumber = 1;
        private bool hasGiftCount;
        private int giftCount_ = 0;
        public bool HasGiftCount
        {
            get { return hasGiftCount; }
        }
        public int GiftCount
        {
            get { return giftCount_; }
            set { SetGiftCount(value); }
        }
        /// <summary>
        /// Any assignment raises hasGiftCount, so a GiftCount of 0 set explicitly is still written
        /// as field 1.
        /// </summary>
        public void SetGiftCount(int value)
        {
            hasGiftCount = true;
            giftCount_ = value;
        }
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// The first call computes the size and caches it. GiftCount 10 gives 1 + 1 = 2; GiftCount
        /// -1 is sign-extended to a 10-byte varint, giving 11.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasGiftCount)
            {
                size += CodedOutputStream.ComputeInt32Size(1, GiftCount);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasGiftCount)
            {
                output.WriteInt32(1, GiftCount);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGReceiveGangGift _ret__ = (CGReceiveGangGift)_base;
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
                    // Tag 8 is field 1 as a varint; a second tag 8 replaces the first value.
                    case 8:
                        {
                            _ret__.GiftCount = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Nothing is required, so an empty instance is complete.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
