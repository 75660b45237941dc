/*
 * Carries four optional values, a 64-bit PlayerGuid and the 32-bit FlowerId, GiveCount and
 * IsNewPlayerGuide, and converts them to and from protocol buffer wire format. Each setter raises
 * a has-flag, and SerializedSize and WriteTo emit a field only when its flag is up, in field order
 * 1 to 4. MergeFrom reads tags until it gets 0 and assigns values through the properties, so
 * decoded fields count as present. The encoded size is computed once and then cached.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGGiveFlower : PacketDistributed
    {

        #region Nested types
        /// <summary>
        /// Field 1 with varint wire type 0 forms tag (1 &lt;&lt; 3) | 0 = 8, which is the case
        /// MergeFrom matches; fields 2 to 4 give tags 16, 24 and 32.
        /// </summary>
        public const int playerGuidFieldNumber = 1;
        private bool hasPlayerGuid;
        private long playerGuid_ = 0L;
        public bool HasPlayerGuid
        {
            get { return hasPlayerGuid; }
        }
        public long PlayerGuid
        {
            get { return playerGuid_; }
            set { SetPlayerGuid(value); }
        }
        /// <summary>
        /// The property setter and MergeFrom both end up here, so even an explicit 0 is marked
        /// present and gets encoded.
        /// </summary>
        public void SetPlayerGuid(long value)
        {
            hasPlayerGuid = true;
            playerGuid_ = value;
        }
        public const int flowerIdFieldNumber = 2;
        private bool hasFlowerId;
        private int flowerId_ = 0;
        public bool HasFlowerId
        {
            get { return hasFlowerId; }
        }
        public int FlowerId
        {
            get { return flowerId_; }
            set { SetFlowerId(value); }
        }
        public void SetFlowerId(int value)
        {
            hasFlowerId = true;
            flowerId_ = value;
        }
        public const int giveCountFieldNumber = 3;
        private bool hasGiveCount;
        private int giveCount_ = 0;
        public bool HasGiveCount
        {
            get { return hasGiveCount; }
        }
        public int GiveCount
        {
            get { return giveCount_; }
            set { SetGiveCount(value); }
        }
        public void SetGiveCount(int value)
        {
            hasGiveCount = true;
            giveCount_ = value;
        }
        public const int isNewPlayerGuideFieldNumber = 4;
        private bool hasIsNewPlayerGuide;
        private int isNewPlayerGuide_ = 0;
        public bool HasIsNewPlayerGuide
        {
            get { return hasIsNewPlayerGuide; }
        }
        public int IsNewPlayerGuide
        {
            get { return isNewPlayerGuide_; }
            set { SetIsNewPlayerGuide(value); }
        }
        public void SetIsNewPlayerGuide(int value)
        {
            hasIsNewPlayerGuide = true;
            isNewPlayerGuide_ = value;
        }
        #endregion

        #region Methods
        /// <summary>
        /// -1 means the size has not been computed yet; a real size is never negative.
        /// </summary>
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Adds a tag byte plus the varint bytes for each present field. Example: PlayerGuid 300
        /// and FlowerId 5 set gives 1 + 2 plus 1 + 1 = 5. A negative int32 is sign-extended to a
        /// 10-byte varint, so GiveCount -1 alone costs 11.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPlayerGuid)
            {
                size += CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
            }
            if (HasFlowerId)
            {
                size += CodedOutputStream.ComputeInt32Size(2, FlowerId);
            }
            if (HasGiveCount)
            {
                size += CodedOutputStream.ComputeInt32Size(3, GiveCount);
            }
            if (HasIsNewPlayerGuide)
            {
                size += CodedOutputStream.ComputeInt32Size(4, IsNewPlayerGuide);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasPlayerGuid)
            {
                output.WriteInt64(1, PlayerGuid);
            }
            if (HasFlowerId)
            {
                output.WriteInt32(2, FlowerId);
            }
            if (HasGiveCount)
            {
                output.WriteInt32(3, GiveCount);
            }
            if (HasIsNewPlayerGuide)
            {
                output.WriteInt32(4, IsNewPlayerGuide);
            }
        }

        /// <summary>
        /// Fills the passed object instead of creating a new one. _base must be a CGGiveFlower or
        /// the cast throws. Fields missing from the input keep their earlier values, and a repeated
        /// tag leaves the last value read.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGGiveFlower _ret__ = (CGGiveFlower)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // ReadTag returns 0 once the input is exhausted; this is the method's only
                    // return.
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
                            _ret__.PlayerGuid = input.ReadInt64();
                            break;
                        }
                    case 16:
                        {
                            _ret__.FlowerId = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            _ret__.GiveCount = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            _ret__.IsNewPlayerGuide = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// No field is required, so an empty instance counts as complete.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
