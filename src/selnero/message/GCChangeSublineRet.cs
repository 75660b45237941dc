/*
 * Carries a single optional int, RetCode, as protobuf field 1, together with a flag recording
 * whether it was ever set. Sizing, writing and merging all test that flag. An unset code therefore
 * produces an empty message, which reads back as 0 with HasRetCode false.
 */
namespace selnero.message
{
    [System.Serializable]
    public class GCChangeSublineRet : PacketDistributed
    {
        private bool hasRetCode;
        public const int retCodeFieldNumber = 1;
        private int retCode_ = 0;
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
        /// <summary>
        /// The flag and the value are set together, and assigning through RetCode routes here.
        /// </summary>
        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = this.memoizedSerializedSize;
            if (size != -1)
                return size;
            size = 0;
            if (HasRetCode)
            {
                // A RetCode of 1 costs one tag byte plus one value byte. A negative code costs 11
                // bytes, since int32 negatives are sign-extended to a 10-byte varint.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.RetCode);
            }
            this.memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int num = this.SerializedSize();
            if (this.HasRetCode)
            {
                output.WriteInt32(1, this.RetCode);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base)
        {
            GCChangeSublineRet ret=(GCChangeSublineRet)_base;
            while (true)
            {
                // Tag 8 is field 1 as a varint (1 << 3 | 0), and a zero tag signals the end of
                // input.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0u:
                        return ret;
                    default:
                        {
                            break;
                        }
                    case 8u:
                        {
                            ret.RetCode = input.ReadInt32();
                            continue;
                        }
                }
            }
        }
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
