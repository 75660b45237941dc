/*
 * Carries a single optional int32 Times as protobuf field 1, with cached sizing, conditional
 * writing, and a MergeFrom that reads tag 8 into _base until ReadTag returns 0.
 */
using System;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{
	[System.Serializable]
    public class GCWorldChatTimes : PacketDistributed
    {
        public const int timesFieldNumber = 1;
        private bool hasTimes;
        /// <summary>
        /// Is sent only after SetTimes or the property setter has raised hasTimes, even when the
        /// value is 0.
        /// </summary>
        private int times_ = 0;

        public bool HasTimes { get { return hasTimes; } }
        public int Times { get { return times_; } set { SetTimes(value); } }
        public void SetTimes(int value) { hasTimes = true; times_ = value; }

        /// <summary>
        /// -1 means the size is not yet computed.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            // An unset Times adds nothing, so an untouched instance encodes to 0 bytes, and Times
            // 5 encodes to 2.
            if (HasTimes)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(1, Times);
            }

            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(pb::CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasTimes)
            {
                output.WriteInt32(1, Times);
            }
        }

        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			GCWorldChatTimes	builder = (GCWorldChatTimes)_base;
            while (true) 
            {
                uint tag = input.ReadTag();
                switch (tag) 
                {
                // ReadTag yields 0 at the end of the input.
                case 0:
                    return builder;
                default:
            {
	
                        break;
            }
                // Tag 8 is (1 << 3) | 0; the last occurrence sets Times.
                case 8:
                    {
                        builder.Times = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// With one optional field, every instance passes.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
}
