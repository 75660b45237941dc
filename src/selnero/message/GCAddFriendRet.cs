/*
 * Carries a return code, a friend name string and two int32 values named Type and SubType as
 * fields 1 to 4, and converts them to and from the protocol buffer wire format. Each setter raises
 * a presence flag, and SerializedSize, WriteTo and MergeFrom skip any field whose flag is false.
 * Unlike the int fields, the name is length-delimited, so its size depends on the UTF-8 byte count
 * of the text. The total size is computed once and then cached.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using System;
    
    [Serializable]
    public class GCAddFriendRet : PacketDistributed
    {
        private bool hasRetCode;
        private bool hasFriendName;
        private bool hasType;
        private bool hasSubType;
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        /// <summary>
        /// Defaults to an empty string, which FriendName returns until a name is set or read.
        /// HasFriendName stays false until then, so this default is not written.
        /// </summary>
        private string friendName_ = "";
        public const int friendNameFieldNumber = 2;
        private int type_ = 0;
        public const int typeFieldNumber = 3;
        private int subType_ = 0;
        public const int subTypeFieldNumber = 4;
        /// <summary>
        /// A value of -1 means the size has not been computed; after the first SerializedSize call,
        /// the stored value is returned as-is.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public bool HasRetCode
        {
            get
            {
                return this.hasRetCode;
            }
        }

        public int RetCode
        {
            get
            {
                return this.retCode_;
            }
            set
            {
                this.SetRetCode(value);
            }
        }

        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }

        public bool HasFriendName
        {
            get
            {
                return this.hasFriendName;
            }
        }

        public string FriendName
        {
            get
            {
                return this.friendName_;
            }
            set
            {
                this.SetFriendName(value);
            }
        }

        /// <summary>
        /// Stores the reference as given and marks it present. An empty string is then written as a
        /// zero-length field: tag 18 followed by a length byte of 0.
        /// </summary>
        public void SetFriendName(string value)
        {
            this.hasFriendName = true;
            this.friendName_ = value;
        }

        public bool HasType
        {
            get
            {
                return this.hasType;
            }
        }

        public int Type
        {
            get
            {
                return this.type_;
            }
            set
            {
                this.SetType(value);
            }
        }

        public void SetType(int value)
        {
            this.hasType = true;
            this.type_ = value;
        }

        public bool HasSubType
        {
            get
            {
                return this.hasSubType;
            }
        }

        public int SubType
        {
            get
            {
                return this.subType_;
            }
            set
            {
                this.SetSubType(value);
            }
        }

        public void SetSubType(int value)
        {
            this.hasSubType = true;
            this.subType_ = value;
        }

        /// <summary>
        /// For the string field, the library counts the tag, a varint of the UTF-8 length and the
        /// bytes themselves. With RetCode = 0 and FriendName = "abc", the total is (1 + 1) + (1 + 1
        /// + 3) = 7 bytes. A name of 200 ASCII characters needs a 2-byte length prefix.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasRetCode)
            {
                num += CodedOutputStream.ComputeInt32Size(1, this.RetCode);
            }
            if (this.HasFriendName)
            {
                num += CodedOutputStream.ComputeStringSize(2, this.FriendName);
            }
            if (this.HasType)
            {
                num += CodedOutputStream.ComputeInt32Size(3, this.Type);
            }
            if (this.HasSubType)
            {
                num += CodedOutputStream.ComputeInt32Size(4, this.SubType);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        /// <summary>
        /// Writes the present fields in field-number order, with the string as tag, length and
        /// UTF-8 bytes through WriteString, matching what SerializedSize counted.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasRetCode)
            {
                output.WriteInt32(1, this.RetCode);
            }
            if (this.HasFriendName)
            {
                output.WriteString(2, this.FriendName);
            }
            if (this.HasType)
            {
                output.WriteInt32(3, this.Type);
            }
            if (this.HasSubType)
            {
                output.WriteInt32(4, this.SubType);
            }
        }

        /// <summary>
        /// Tag 18 is field 2 with wire type 2 (2 × 8 + 2), the length-delimited form used for
        /// strings, while 8, 24 and 32 are the varint fields 1, 3 and 4. A later occurrence of a
        /// field replaces the earlier value in the passed-in instance, which must be a
        /// GCAddFriendRet.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCAddFriendRet result = (GCAddFriendRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return result;
                    case 8:
                        result.RetCode = input.ReadInt32();
                        break;
                    case 18:
                        result.FriendName = input.ReadString();
                        break;
                    case 24:
                        result.Type = input.ReadInt32();
                        break;
                    case 32:
                        result.SubType = input.ReadInt32();
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true unconditionally, because there are no nested messages here to check.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
