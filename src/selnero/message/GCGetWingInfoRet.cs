/*
 * Holds a reply with a result code and one nested Msg_WingInfo message, and converts it to and
 * from the protocol buffers wire format. MergeFrom reads the nested message into a new instance
 * and assigns it through the WingInfo setter, which also sets its has-flag. SerializedSize and
 * WriteTo include the result code only when present. They include the wing info on every call, as
 * a length-delimited field with a length prefix from its own SerializedSize. IsInitialized checks
 * the nested message only when HasWingInfo is set.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using System;

    [Serializable]
    public class GCGetWingInfoRet : PacketDistributed
    {
        /// <summary>
        /// RetCode's output is gated by hasRetCode. hasWingInfo gates only IsInitialized, since the
        /// wing info is sized and written regardless.
        /// </summary>
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public const int wingInfoFieldNumber = 2;
        private bool hasWingInfo;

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
        /// Raises the flag before storing, so an explicit 0 is still serialized.
        /// </summary>
        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }

        public bool HasWingInfo
        {
            get
            {
                return this.hasWingInfo;
            }
        }

        public Msg_WingInfo WingInfo
        {
            get
            {
                return this.wingInfo_;
            }
            set
            {
                this.SetWingInfo(value);
            }
        }

        /// <summary>
        /// Stores the given reference and marks it present. Setting null still sets the flag.
        /// </summary>
        public void SetWingInfo(Msg_WingInfo value)
        {
            this.hasWingInfo = true;
            this.wingInfo_ = value;
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Fills the instance passed as _base. A later wing-info tag replaces the earlier
            // instance rather than merging into it.
            GCGetWingInfoRet ret = (GCGetWingInfoRet) _base;
            while (true)
            {
                ulong num = input.ReadTag();
                switch (num)
                {
                    // A zero tag, which no field produces, ends reading and returns the filled
                    // message.
                    case 0:
                        return ret;

                    case 8:
                        ret.RetCode = input.ReadInt32();
                        break;

                    // 0x12 is field 2, length-delimited: (2<<3) | 2 = 18.
                    case 0x12:
                    {
                        Msg_WingInfo info = new Msg_WingInfo();
                        input.ReadMessage(info);
                        ret.WingInfo = info;
                        break;
                    }
                }
            }
        }

        public override int SerializedSize()
        {
            int serializedSize = this.memoizedSerializedSize;
            if (serializedSize != -1)
            {
                return serializedSize;
            }
            serializedSize = 0;
            if (this.HasRetCode)
            {
                serializedSize += CodedOutputStream.ComputeInt32Size(1, this.RetCode);
            }
            // Counted whether or not HasWingInfo is set. A 12-byte wing info adds 1 tag byte + 1
            // length byte + 12 = 14 bytes.
            int num2 = this.WingInfo.SerializedSize();
            serializedSize += (CodedOutputStream.ComputeTagSize(2) + CodedOutputStream.ComputeRawVarint32Size((uint) num2)) + num2;
            this.memoizedSerializedSize = serializedSize;
            return serializedSize;
        }

        public override bool IsInitialized()
        {
            // True when no wing info was set, or when the set one reports itself initialized.
            return (!this.HasWingInfo || this.WingInfo.IsInitialized());
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int num = this.SerializedSize();
            if (this.HasRetCode)
            {
                output.WriteInt32(1, this.RetCode);
            }
            // Written unconditionally. The length prefix must equal the bytes WingInfo.WriteTo
            // emits, so that a reader can find where the field ends.
            output.WriteTag(2, WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint) this.WingInfo.SerializedSize());
            this.WingInfo.WriteTo(output);
        }

        private int retCode_ = 0;
        /// <summary>
        /// Starts as an empty Msg_WingInfo, so the unconditional size and write calls have an
        /// instance to use before any setter runs.
        /// </summary>
        private Msg_WingInfo wingInfo_ = new Msg_WingInfo();
        private int memoizedSerializedSize = -1;
    }
}
