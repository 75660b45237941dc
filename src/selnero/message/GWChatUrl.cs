/*
 * Wraps one nested Msg_ChatUrlInfo as protobuf field 1 and converts it to and from wire format.
 * SerializedSize caches the encoded length, and WriteTo always emits the nested message, even when
 * HasCharurlInfo is false. MergeFrom decodes it into _base until ReadTag returns 0.
 */
using System;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{
	[System.Serializable]
    public class GWChatUrl : PacketDistributed
    {
        public const int charurlInfoFieldNumber = 1;
        private bool hasCharurlInfo;
        /// <summary>
        /// Starts as an empty instance, so sizing and writing work before anything is assigned.
        /// </summary>
        private Msg_ChatUrlInfo charurlInfo_ = new Msg_ChatUrlInfo();

        public bool HasCharurlInfo { get { return hasCharurlInfo; } }
        public Msg_ChatUrlInfo CharurlInfo { get { return charurlInfo_; } set { SetCharurlInfo(value); } }
        public void SetCharurlInfo(Msg_ChatUrlInfo value) { hasCharurlInfo = true; charurlInfo_ = value; }

        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            {
            int msgSize = CharurlInfo.SerializedSize();
            // The cost is one tag byte, the varint length, then the body, so a 130-byte body costs
            // 1 + 2 + 130 = 133.
            size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
            }

            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(pb::CodedOutputStream output)
        {
            int size = SerializedSize();
            // Tag 10 is field 1 with length-delimited wire type 2; the length prefix must precede
            // the body so the reader can find its end.
            output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint) CharurlInfo.SerializedSize());
            CharurlInfo.WriteTo(output);
        }

        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			GWChatUrl	builder = (GWChatUrl)_base;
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
                // Each occurrence is read into a new instance and replaces CharurlInfo, so no
                // merging takes place.
                case 10:
                    {
                        Msg_ChatUrlInfo subBuilder = new Msg_ChatUrlInfo();
                        input.ReadMessage(subBuilder);
                        builder.CharurlInfo = subBuilder;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The nested message is validated only when its Has flag is set.
        /// </summary>
        public override bool IsInitialized() {
            if (HasCharurlInfo) {
                if (!CharurlInfo.IsInitialized()) return false;
            }
            return true;
        }
    }
}
