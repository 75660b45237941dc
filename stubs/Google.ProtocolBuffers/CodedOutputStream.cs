// Replaces the protobuf runtime (Google.ProtocolBuffers, the old protobuf-csharp-port API as this game
// used it): the members the messages call, with the wire encoding done by the Google.Protobuf package.
namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Writes one message into a fixed array. The static Compute*Size methods give the bytes each
    /// Write* call below produces; the two-argument forms count the tag as well.
    /// </summary>
    public sealed class CodedOutputStream
    {
        /// <summary>
        /// Wraps a Google.Protobuf CodedOutputStream over the caller's array, with no stream of its
        /// own. The static Compute*Size methods forward to that package's size helpers. Each
        /// two-argument Write* writes the tag and then the value through the wrapped stream, so the
        /// Compute* sizes summed for a message give the array length that CheckNoSpaceLeft expects
        /// to be filled exactly.
        /// </summary>
        private readonly Google.Protobuf.CodedOutputStream output;

        private CodedOutputStream(byte[] buffer)
        {
            output = new Google.Protobuf.CodedOutputStream(buffer);
        }

        public static CodedOutputStream CreateInstance(byte[] flatArray)
        {
            return new CodedOutputStream(flatArray);
        }

        public static int ComputeTagSize(int fieldNumber)
        {
            return Google.Protobuf.CodedOutputStream.ComputeTagSize(fieldNumber);
        }

        public static int ComputeRawVarint32Size(uint value)
        {
            return Google.Protobuf.CodedOutputStream.ComputeRawVarint32Size(value);
        }

        public static int ComputeInt32SizeNoTag(int value)
        {
            return Google.Protobuf.CodedOutputStream.ComputeInt32Size(value);
        }

        public static int ComputeInt64SizeNoTag(long value)
        {
            return Google.Protobuf.CodedOutputStream.ComputeInt64Size(value);
        }

        public static int ComputeStringSize(string value)
        {
            return Google.Protobuf.CodedOutputStream.ComputeStringSize(value);
        }

        public static int ComputeInt32Size(int fieldNumber, int value)
        {
            return ComputeTagSize(fieldNumber) + Google.Protobuf.CodedOutputStream.ComputeInt32Size(value);
        }

        public static int ComputeInt64Size(int fieldNumber, long value)
        {
            return ComputeTagSize(fieldNumber) + Google.Protobuf.CodedOutputStream.ComputeInt64Size(value);
        }

        public static int ComputeUInt32Size(int fieldNumber, uint value)
        {
            return ComputeTagSize(fieldNumber) + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(value);
        }

        public static int ComputeStringSize(int fieldNumber, string value)
        {
            return ComputeTagSize(fieldNumber) + Google.Protobuf.CodedOutputStream.ComputeStringSize(value);
        }

        public static int ComputeBytesSize(int fieldNumber, ByteString value)
        {
            return ComputeTagSize(fieldNumber) + Google.Protobuf.CodedOutputStream.ComputeBytesSize(value.Inner);
        }

        public void WriteTag(int fieldNumber, WireFormat.WireType type)
        {
            output.WriteTag(fieldNumber, (Google.Protobuf.WireFormat.WireType)type);
        }

        public void WriteTag(uint fieldNumber, WireFormat.WireType type)
        {
            WriteTag((int)fieldNumber, type);
        }

        public void WriteRawVarint32(uint value)
        {
            output.WriteUInt32(value);
        }

        public void WriteInt32(int fieldNumber, int value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            output.WriteInt32(value);
        }

        public void WriteInt64(int fieldNumber, long value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            output.WriteInt64(value);
        }

        public void WriteUInt32(int fieldNumber, uint value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            output.WriteUInt32(value);
        }

        public void WriteString(int fieldNumber, string value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            output.WriteString(value);
        }

        public void WriteBytes(int fieldNumber, ByteString value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            output.WriteBytes(value.Inner);
        }

        /// <summary>
        /// Throws unless the array has been filled exactly.
        /// </summary>
        public void CheckNoSpaceLeft()
        {
            output.CheckNoSpaceLeft();
        }
    }
}
