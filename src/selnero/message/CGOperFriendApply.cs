/*
 * Carries four optional values, a 64-bit FriendGuid, the 32-bit OperType and SubType, and a string
 * PlayerName, and converts them to and from protocol buffer wire format. Each setter raises its
 * has-flag, and SerializedSize and WriteTo cover only flagged fields, in field order 1 to 4.
 * MergeFrom decodes into an existing instance through the same setters until ReadTag returns 0.
 * The computed size is cached after its first use.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGOperFriendApply : PacketDistributed
    {

        #region Nested types
        /// <summary>
        /// Fields 1 to 3 are varints and give tags 8, 16 and 24; field 4 is a string, so its tag is
        /// (4 &lt;&lt; 3) | 2 = 34 rather than 32.
        /// </summary>
        public const int friendGuidFieldNumber = 1;
        private bool hasFriendGuid;
        private long friendGuid_ = 0L;
        public bool HasFriendGuid
        {
            get { return hasFriendGuid; }
        }
        public long FriendGuid
        {
            get { return friendGuid_; }
            set { SetFriendGuid(value); }
        }
        public void SetFriendGuid(long value)
        {
            hasFriendGuid = true;
            friendGuid_ = value;
        }
        public const int operTypeFieldNumber = 2;
        private bool hasOperType;
        private int operType_ = 0;
        public bool HasOperType
        {
            get { return hasOperType; }
        }
        public int OperType
        {
            get { return operType_; }
            set { SetOperType(value); }
        }
        public void SetOperType(int value)
        {
            hasOperType = true;
            operType_ = value;
        }
        public const int subTypeFieldNumber = 3;
        private bool hasSubType;
        private int subType_ = 0;
        public bool HasSubType
        {
            get { return hasSubType; }
        }
        public int SubType
        {
            get { return subType_; }
            set { SetSubType(value); }
        }
        public void SetSubType(int value)
        {
            hasSubType = true;
            subType_ = value;
        }
        public const int playerNameFieldNumber = 4;
        private bool hasPlayerName;
        private string playerName_ = "";
        public bool HasPlayerName
        {
            get { return hasPlayerName; }
        }
        public string PlayerName
        {
            get { return playerName_; }
            set { SetPlayerName(value); }
        }
        /// <summary>
        /// Raises hasPlayerName for whatever string is assigned, including one decoded by
        /// MergeFrom.
        /// </summary>
        public void SetPlayerName(string value)
        {
            hasPlayerName = true;
            playerName_ = value;
        }
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Sums each present field. Example: FriendGuid 1000 (1 + 2), OperType 1 (1 + 1) and
        /// PlayerName "ab" (1 tag byte + 1 length byte + 2 UTF-8 bytes) give 3 + 2 + 4 = 9. A
        /// negative OperType or SubType costs 11 bytes.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasFriendGuid)
            {
                size += CodedOutputStream.ComputeInt64Size(1, FriendGuid);
            }
            if (HasOperType)
            {
                size += CodedOutputStream.ComputeInt32Size(2, OperType);
            }
            if (HasSubType)
            {
                size += CodedOutputStream.ComputeInt32Size(3, SubType);
            }
            if (HasPlayerName)
            {
                size += CodedOutputStream.ComputeStringSize(4, PlayerName);
            }
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// The field order here matches SerializedSize, so both methods cover the same fields.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasFriendGuid)
            {
                output.WriteInt64(1, FriendGuid);
            }
            if (HasOperType)
            {
                output.WriteInt32(2, OperType);
            }
            if (HasSubType)
            {
                output.WriteInt32(3, SubType);
            }
            if (HasPlayerName)
            {
                output.WriteString(4, PlayerName);
            }
        }

        /// <summary>
        /// _base must be a CGOperFriendApply or the cast throws. Fields missing from the input keep
        /// their previous values, and a repeated tag keeps the last one.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGOperFriendApply _ret__ = (CGOperFriendApply)_base;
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
                            _ret__.FriendGuid = input.ReadInt64();
                            break;
                        }
                    case 16:
                        {
                            _ret__.OperType = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            _ret__.SubType = input.ReadInt32();
                            break;
                        }
                    // Tag 34 is field 4 with length-delimited wire type 2; ReadString reads the
                    // length prefix and then that many bytes.
                    case 34:
                        {
                            _ret__.PlayerName = input.ReadString();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// No field is required, so even an empty instance passes.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
