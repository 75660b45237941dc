/*
 * Carries two optional int32 fields, an item id as field 1 and a return code as field 2, and
 * encodes or decodes them in the protocol buffer wire format. Setters raise a presence flag that
 * controls both the size count and the write. MergeFrom fills a caller-supplied instance until it
 * reads tag 0.
 */
namespace selnero.message
{
    using System;
    
    [Serializable]
    public class GCAAUseItemRet : PacketDistributed
    {
        private bool hasItemid;
        private bool hasRetCode;
        private int itemid_ = 0;
        public const int itemidFieldNumber = 1;
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 2;
        /// <summary>
        /// A value of -1 means not yet computed; SerializedSize fills it once and returns it
        /// unchanged afterwards.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public bool HasItemid
        {
            get
            {
                return this.hasItemid;
            }
        }

        public int Itemid
        {
            get
            {
                return this.itemid_;
            }
            set
            {
                this.SetItemid(value);
            }
        }

        /// <summary>
        /// The flag is raised along with the value, so an explicit 0 is still written.
        /// </summary>
        public void SetItemid(int value)
        {
            this.hasItemid = true;
            this.itemid_ = value;
        }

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
        /// Each present field costs one tag byte plus its varint. Itemid = 1001 and RetCode = 0
        /// give (1 + 2) + (1 + 1) = 5 bytes.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasItemid)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.Itemid);
            }
            if (this.HasRetCode)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, this.RetCode);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasItemid)
            {
                output.WriteInt32(1, this.Itemid);
            }
            if (this.HasRetCode)
            {
                output.WriteInt32(2, this.RetCode);
            }
        }

        /// <summary>
        /// The tag is read into an unsigned local. 8u and 16u are fields 1 and 2 with wire type 0
        /// (field × 8 + 0), and continue goes straight back to read the next tag. _base must be a
        /// GCAAUseItemRet or the cast throws.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCAAUseItemRet result = (GCAAUseItemRet)_base;
            while (true)
            {
                uint num=input.ReadTag();
                switch (num)
                {
                    case 0u:
                        return result;
                    case 8u:
                        result.Itemid = input.ReadInt32();
                        continue;
                    case 16u:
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
