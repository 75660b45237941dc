/*
 * Encodes and decodes two optional int32 flags, OptFlg as field 1 and AgreeFlg as field 2, in the
 * protocol buffer wire format. A field counts as present only after its setter runs, and only
 * present fields are sized, written or overwritten on read.
 */
namespace selnero.message
{
    using System;
    
    [Serializable]
    public class GCAgreeApplyGang : PacketDistributed
    {
        private bool hasOptFlg;
        private bool hasAgreeFlg;
        private int optFlg_ = 0;
        public const int optFlgFieldNumber = 1;
        private int agreeFlg_ = 0;
        public const int agreeFlgFieldNumber = 2;
        /// <summary>
        /// A value of -1 means not computed; SerializedSize fills it on the first call and returns
        /// it as-is afterwards.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public bool HasOptFlg
        {
            get
            {
                return this.hasOptFlg;
            }
        }

        public int OptFlg
        {
            get
            {
                return this.optFlg_;
            }
            set
            {
                this.SetOptFlg(value);
            }
        }

        /// <summary>
        /// Sets the flag together with the value, so even an explicit 0 is encoded.
        /// </summary>
        public void SetOptFlg(int value)
        {
            this.hasOptFlg = true;
            this.optFlg_ = value;
        }

        public bool HasAgreeFlg
        {
            get
            {
                return this.hasAgreeFlg;
            }
        }

        public int AgreeFlg
        {
            get
            {
                return this.agreeFlg_;
            }
            set
            {
                this.SetAgreeFlg(value);
            }
        }

        public void SetAgreeFlg(int value)
        {
            this.hasAgreeFlg = true;
            this.agreeFlg_ = value;
        }

        /// <summary>
        /// With both fields set to 1, the total is (1 + 1) + (1 + 1) = 4 bytes. With neither set,
        /// the result is 0 and WriteTo emits nothing.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasOptFlg)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.OptFlg);
            }
            if (this.HasAgreeFlg)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, this.AgreeFlg);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasOptFlg)
            {
                output.WriteInt32(1, this.OptFlg);
            }
            if (this.HasAgreeFlg)
            {
                output.WriteInt32(2, this.AgreeFlg);
            }
        }

        /// <summary>
        /// Fills the instance given as _base, which must be a GCAgreeApplyGang. Tags 8 and 16 are
        /// fields 1 and 2 as varints, and tag 0 ends the read and returns that same instance.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCAgreeApplyGang result = (GCAgreeApplyGang)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return result;
                    case 8:
                        result.OptFlg = input.ReadInt32();
                        break;
                    case 16:
                        result.AgreeFlg = input.ReadInt32();
                        break;
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }
    }
}
