/*
 * Defines a packet with no fields. It always sizes to 0 bytes and writes nothing, and its
 * MergeFrom just reads tags until ReadTag returns 0.
 */
using System;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{
	[System.Serializable]
    public class GWGetCurActInfo : PacketDistributed
    {
        /// <summary>
        /// -1 marks the cache as empty; the only value ever stored here is 0.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(pb::CodedOutputStream output)
        {
            int size = SerializedSize();
        }

        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			GWGetCurActInfo	builder = (GWGetCurActInfo)_base;
            while (true) 
            {
                uint tag = input.ReadTag();
                switch (tag) 
                {
                // With no field cases, every nonzero tag goes to default. The loop returns on the
                // first 0 tag, which ReadTag yields at the end of the input.
                case 0:
                    return builder;
                default:
            {
	
                        break;
            }
                }
            }
        }

        /// <summary>
        /// There are no fields to check.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
}
