/*
 * Wraps a single Msg_CurActInfo as length-delimited field 1 and converts it to and from the wire
 * format. A default nested instance exists from construction, size and write always include it,
 * and the size is cached on first computation. Decoding replaces the nested message each time tag
 * 10 appears.
 */
using Google.ProtocolBuffers;
using System;
using System.Runtime.CompilerServices;
namespace selnero.message
{
    [Serializable]
    public class WGSyncActInfo : PacketDistributed
    {
        /// <summary>
        /// Non-null from construction, so serialization works even if SetActInfo is never called.
        /// </summary>
        private Msg_CurActInfo actInfo_ = new Msg_CurActInfo();
        public const int actInfoFieldNumber = 1;
        private bool hasActInfo;
        private int memoizedSerializedSize = -1;

        public bool HasActInfo
        {
            get
            {
                return this.hasActInfo;
            }
        }

        public Msg_CurActInfo ActInfo
        {
            get
            {
                return this.actInfo_;
            }
            set
            {
                this.SetActInfo(value);
            }
        }

        public void SetActInfo(Msg_CurActInfo value)
        {
            this.hasActInfo = true;
            this.actInfo_ = value;
        }

        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            // Nested size plus one tag byte and a varint length; a nested size of 0 still costs 1
            // + 1 + 0 = 2 bytes.
            int serializedSize = this.ActInfo.SerializedSize();
            num += 1 + CodedOutputStream.ComputeRawVarint32Size((uint)serializedSize) + serializedSize;
            this.memoizedSerializedSize = num;
            return num;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            this.SerializedSize();
            // Tag 10 (1 << 3 | 2) and the length come first so the reader can find where the
            // nested bytes end.
            output.WriteTag(1, WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)this.ActInfo.SerializedSize());
            this.ActInfo.WriteTo(output);
        }

        public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            WGSyncActInfo wGSyncActInfo = (WGSyncActInfo)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0u:
                        return wGSyncActInfo;
                    case 10u:
                        // Each occurrence decodes into a new object that replaces the previous
                        // one, so the last occurrence wins.
                        Msg_CurActInfo msg_CurActInfo = new Msg_CurActInfo();
                        input.ReadMessage(msg_CurActInfo);
                        wGSyncActInfo.ActInfo = msg_CurActInfo;
                        break;
                }
            }
        }

        public override bool IsInitialized()
        {
            // An unset field counts as initialized; otherwise the nested message decides.
            return !this.HasActInfo || this.ActInfo.IsInitialized();
        }
    }
}
