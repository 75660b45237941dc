// Replaces the protobuf runtime (Google.ProtocolBuffers, the old protobuf-csharp-port API as this game
// used it): the members the messages call, with the wire decoding done by the Google.Protobuf package.
namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Reads one message from an array. ReadTag returns 0 at the end of the input, which ends each
    /// message's MergeFrom loop; ReadMessage gives a nested message a stream of its own bytes only.
    /// </summary>
    public sealed class CodedInputStream
    {
        private readonly Google.Protobuf.CodedInputStream input;
        private uint lastTag;

        private CodedInputStream(byte[] buffer)
        {
            input = new Google.Protobuf.CodedInputStream(buffer);
        }

        public static CodedInputStream CreateInstance(byte[] buf)
        {
            return new CodedInputStream(buf);
        }

        public uint ReadTag()
        {
            lastTag = input.ReadTag();
            return lastTag;
        }

        /// <summary>
        /// Throws unless the last tag read was value (0: the input ended where a tag would start).
        /// </summary>
        public void CheckLastTagWas(uint value)
        {
            if (lastTag != value)
            {
                throw InvalidProtocolBufferException.ErrorMsg("Protocol message end-group tag did not match expected tag.");
            }
        }

        public int ReadInt32()
        {
            return input.ReadInt32();
        }

        public long ReadInt64()
        {
            return input.ReadInt64();
        }

        public uint ReadUInt32()
        {
            return input.ReadUInt32();
        }

        public string ReadString()
        {
            return input.ReadString();
        }

        public ByteString ReadBytes()
        {
            return new ByteString(input.ReadBytes());
        }

        /// <summary>
        /// Reads a length-delimited field and merges its bytes into message.
        /// </summary>
        public void ReadMessage(PacketDistributed message)
        {
            CodedInputStream nested = new CodedInputStream(input.ReadBytes().ToByteArray());
            message.MergeFrom(nested, message);
        }
    }
}
