/*
 * Serializes a reply with three optional fields, RetCode (int32), FriendGuid (int64) and OperType
 * (int32), as protocol buffer fields 1, 2 and 3. Setting any of them through its property or Set
 * method records presence. Only present fields are counted by SerializedSize and written by
 * WriteTo. On the reading side, MergeFrom assigns them into a caller-supplied instance.
 */
using System;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers;
using ShjxCore;
namespace selnero.message
{
    [Serializable]
    public class GCOperFriendApplyRet : PacketDistributed
    {
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get { return hasRetCode; }
        } 
        private int retCode_ = 0;
        public int RetCode
        {
            get { return retCode_; }
            set { SetRetCode(value); }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }
        public const int friendGuidFieldNumber = 2;
        private bool hasFriendGuid;
        public bool HasFriendGuid
        {
            get { return hasFriendGuid; }
        } 
        /// <summary>
        /// Stored and sent as int64: 5000000000 needs 33 bits, so it encodes as a 5-byte varint
        /// plus a 1-byte tag.
        /// </summary>
        private long friendGuid_ = 0L;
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
        public const int operTypeFieldNumber = 3;
        private bool hasOperType;
        public bool HasOperType
        {
            get { return hasOperType; }
        } 
        private int operType_ = 0;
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
        /// <summary>
        /// -1 marks the size as not yet computed; the first SerializedSize call fills it.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasRetCode)
            {
                size += CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasFriendGuid)
            {
                // ComputeInt64Size includes the one-byte tag for field 2 plus the varint of
                // FriendGuid.
                size += CodedOutputStream.ComputeInt64Size(2, FriendGuid);
            }
            if (HasOperType)
            {
                // For example, RetCode 0, FriendGuid 5000000000 and OperType 1 give 2 + 6 + 2 = 10
                // bytes.
                size += CodedOutputStream.ComputeInt32Size(3, OperType);
            }
            memoizedSerializedSize = size;
            return size;
        }
        
        public override void WriteTo(CodedOutputStream output)
        {

            int size = SerializedSize();
            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasFriendGuid)
            {
                output.WriteInt64(2, FriendGuid);
            }
            if (HasOperType)
            {
                output.WriteInt32(3, OperType);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // The cast needs an actual GCOperFriendApplyRet; the fields are set on it in place,
            // and it is returned at end of input.
            GCOperFriendApplyRet _this = (GCOperFriendApplyRet)_base;
            
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        
                        {
                            return _this;
                        }
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _this.RetCode = input.ReadInt32();
                            break;
                        }
                    // Tag 16 is field 2 as a varint; ReadInt64 restores the full FriendGuid.
                    case 16:
                        {
                            _this.FriendGuid = input.ReadInt64();
                            break;
                        }
                    // Tag 24 is field 3 as a varint, read into OperType.
                    case 24:
                        {
                            _this.OperType = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// Every field is optional, so no presence check is made.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    
}
