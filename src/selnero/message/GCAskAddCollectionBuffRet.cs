/*
 * Carries a single optional int32 return code as field 1 and converts it to and from the protocol
 * buffer wire format.
 */
namespace selnero.message
{
    using System;
    
    [Serializable]
    public class GCAskAddCollectionBuffRet : PacketDistributed
    {
        public const int retCodeFieldNumber = 1;
        /// <summary>
        /// Stays false until SetRetCode or the RetCode setter runs. While it is false, the message
        /// sizes to 0 bytes and WriteTo writes nothing.
        /// </summary>
        private bool hasRetCode;
        private int retCode_ = 0;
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

        /// <summary>
        /// RetCode = 3 gives 1 tag byte plus 1 value byte, so 2; RetCode = -1 gives 1 + 10 = 11.
        /// The first result is kept in memoizedSerializedSize and returned on later calls.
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
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.RetCode);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasRetCode)
            {
                output.WriteInt32(1, this.RetCode);
            }
        }

        /// <summary>
        /// Tag 8 is field 1 as a varint. Tag 0 ends the loop and returns the instance passed as
        /// _base, which must be a GCAskAddCollectionBuffRet.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCAskAddCollectionBuffRet result = (GCAskAddCollectionBuffRet)_base;
            while (true)
            {
                uint num=input.ReadTag();
                switch (num)
                {
                    case 0u:
                        return result;
                    case 8u:
                        result.RetCode = input.ReadInt32();
                        continue;
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }
    }
}
