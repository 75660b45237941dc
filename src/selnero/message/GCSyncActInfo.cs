/*
 * Wraps one nested Msg_CurActInfo as protobuf field 1 and converts it to and from wire format.
 * SerializedSize caches the encoded length, and WriteTo always writes the nested message behind a
 * length prefix. MergeFrom fills the instance passed as _base until ReadTag returns 0.
 */
using System;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{
	[System.Serializable]
    public class GCSyncActInfo : PacketDistributed
    {
        public const int actInfoFieldNumber = 1;
        private bool hasActInfo;
        /// <summary>
        /// Preset to an empty instance, which lets size and write run without a prior set; the
        /// field is emitted even when HasActInfo is false.
        /// </summary>
        private Msg_CurActInfo actInfo_ = new Msg_CurActInfo();

        public bool HasActInfo { get { return hasActInfo; } }
        public Msg_CurActInfo ActInfo { get { return actInfo_; } set { SetActInfo(value); } }
        public void SetActInfo(Msg_CurActInfo value) { hasActInfo = true; actInfo_ = value; }

        /// <summary>
        /// -1 marks the cache as empty; once filled, the stored total is returned unchanged.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            {
            int msgSize = ActInfo.SerializedSize();
            // The cost is one tag byte for field 1, the varint length, then the body, so a
            // 200-byte ActInfo costs 1 + 2 + 200 = 203.
            size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
            }

            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(pb::CodedOutputStream output)
        {
            int size = SerializedSize();
            output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint) ActInfo.SerializedSize());
            ActInfo.WriteTo(output);
        }

        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			// The cast throws if _base is another packet type. Fields are stored into _base, which
			// is also the return value.
			GCSyncActInfo	builder = (GCSyncActInfo)_base;
            while (true) 
            {
                uint tag = input.ReadTag();
                switch (tag) 
                {
                case 0:
                    return builder;
                default:
            {
	
                        break;
            }
                // Tag 10 is (1 << 3) | 2, field 1 as length-delimited; each occurrence replaces
                // ActInfo with a freshly read instance.
                case 10:
                    {
                        Msg_CurActInfo subBuilder = new Msg_CurActInfo();
                        input.ReadMessage(subBuilder);
                        builder.ActInfo = subBuilder;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only a present ActInfo is checked; an unset one counts as valid.
        /// </summary>
        public override bool IsInitialized() {
            if (HasActInfo) {
                if (!ActInfo.IsInitialized()) return false;
            }
            return true;
        }
    }
}
