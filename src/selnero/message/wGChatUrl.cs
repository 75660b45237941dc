/*
 * Wraps one nested Msg_ChatUrlInfo message as length-delimited field 1 and converts it to and from
 * the wire format. The nested instance is created together with the wrapper, and SerializedSize
 * and WriteTo include it unconditionally, while IsInitialized checks it only once it has been set.
 * The total size is cached on first computation and reused afterwards.
 */
using Google.ProtocolBuffers;
using System;
using System.Runtime.CompilerServices;
namespace selnero.message
{
    [Serializable]
    public class WGChatUrl : PacketDistributed
    {
        /// <summary>
        /// Default instance, so the property can be read and serialized before any set.
        /// </summary>
        private Msg_ChatUrlInfo charurlInfo_ = new Msg_ChatUrlInfo();
        public const int charurlInfoFieldNumber = 1;
        private bool hasCharurlInfo;
        private int memoizedSerializedSize = -1;

        public bool HasCharurlInfo
        {
            get
            {
                return this.hasCharurlInfo;
            }
        }

        public Msg_ChatUrlInfo CharurlInfo
        {
            get
            {
                return this.charurlInfo_;
            }
            set
            {
                this.SetCharurlInfo(value);
            }
        }

        public void SetCharurlInfo(Msg_ChatUrlInfo value)
        {
            this.hasCharurlInfo = true;
            this.charurlInfo_ = value;
        }

        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            // The field costs one tag byte, a varint length, then the payload: a 20-byte nested
            // message gives 1 + 1 + 20 = 22, and a 200-byte one gives 1 + 2 + 200 = 203.
            int serializedSize = this.CharurlInfo.SerializedSize();
            num += 1 + CodedOutputStream.ComputeRawVarint32Size((uint)serializedSize) + serializedSize;
            this.memoizedSerializedSize = num;
            return num;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            this.SerializedSize();
            // Tag and length must precede the payload so a reader knows where the nested message
            // ends.
            output.WriteTag(1, WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)this.CharurlInfo.SerializedSize());
            this.CharurlInfo.WriteTo(output);
        }

        public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            WGChatUrl wGChatUrl = (WGChatUrl)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0u:
                        return wGChatUrl;
                    case 10u:
                        // A fresh instance per occurrence replaces any earlier one rather than
                        // merging into it.
                        Msg_ChatUrlInfo msg_ChatUrlInfo = new Msg_ChatUrlInfo();
                        input.ReadMessage(msg_ChatUrlInfo);
                        wGChatUrl.CharurlInfo = msg_ChatUrlInfo;
                        break;
                }
            }
        }

        public override bool IsInitialized()
        {
            // An unset field counts as initialized; otherwise the nested message decides.
            return !this.HasCharurlInfo || this.CharurlInfo.IsInitialized();
        }
    }
}
