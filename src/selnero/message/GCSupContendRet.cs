/*
 * Holds a reply with an integer RetCode and a nested Msg_ManorInfo, and converts it to and from
 * protobuf wire format. SerializedSize adds up the encoded bytes and caches the total. WriteTo
 * emits field 1 only when it is set but always emits field 2. MergeFrom reads tags into the
 * instance passed as _base until the input runs out.
 */
using System;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{
	[System.Serializable]
    public class GCSupContendRet : PacketDistributed
    {
        public const int retCodeFieldNumber = 1;
        /// <summary>
        /// Raised only by SetRetCode, which the property setter also calls, so assigning 0 still
        /// marks the field present and it is then written.
        /// </summary>
        private bool hasRetCode;
        private int retCode_ = 0;

        public bool HasRetCode { get { return hasRetCode; } }
        public int RetCode { get { return retCode_; } set { SetRetCode(value); } }
        public void SetRetCode(int value) { hasRetCode = true; retCode_ = value; }

        public const int infosFieldNumber = 2;
        private bool hasInfos;
        /// <summary>
        /// Starts as an empty instance, so sizing and writing can use Infos without first setting
        /// it.
        /// </summary>
        private Msg_ManorInfo infos_ = new Msg_ManorInfo();

        public bool HasInfos { get { return hasInfos; } }
        public Msg_ManorInfo Infos { get { return infos_; } set { SetInfos(value); } }
        public void SetInfos(Msg_ManorInfo value) { hasInfos = true; infos_ = value; }

        /// <summary>
        /// -1 means not yet computed; the first SerializedSize call stores its total here and later
        /// calls return that total as is.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasRetCode)
            {
                // The cost is the tag byte plus the varint value. RetCode 300 costs 1 + 2 = 3
                // bytes, and a negative value is sign-extended to 10 bytes, giving 11.
                size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            {
            int msgSize = Infos.SerializedSize();
            // The cost is one tag byte, the varint length, then the body, so a 5-byte Infos adds 1
            // + 1 + 5 = 7. It is counted even when HasInfos is false.
            size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
            }

            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(pb::CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            // Tag 18 is field 2 with wire type 2. The length has to come before the body so a
            // reader knows where Infos ends.
            output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint) Infos.SerializedSize());
            Infos.WriteTo(output);
        }

        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			GCSupContendRet	builder = (GCSupContendRet)_base;
            while (true) 
            {
                uint tag = input.ReadTag();
                switch (tag) 
                {
                // ReadTag returns 0 once the input is exhausted, which is the loop's normal exit.
                case 0:
                    return builder;
                default:
            {
	
                        break;
            }
                // Tag 8 is (1 << 3) | 0, field 1 as a varint; a repeated occurrence overwrites the
                // earlier value.
                case 8:
                    {
                        builder.RetCode = input.ReadInt32();
                        break;
                    }
                case 18:
                    {
                        // A fresh instance receives the length-prefixed body, so a second field-2
                        // entry replaces Infos instead of merging into it.
                        Msg_ManorInfo subBuilder = new Msg_ManorInfo();
                        input.ReadMessage(subBuilder);
                        builder.Infos = subBuilder;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the nested message only when HasInfos is set; RetCode has no requirement.
        /// </summary>
        public override bool IsInitialized() {
            if (HasInfos) {
                if (!Infos.IsInitialized()) return false;
            }
            return true;
        }
    }
}
