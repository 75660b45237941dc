// Replaces the protobuf runtime (Google.ProtocolBuffers, the old protobuf-csharp-port API as this game
// used it): the wire types, with the values of the protobuf encoding.
namespace Google.ProtocolBuffers
{
    public static class WireFormat
    {
        public enum WireType : uint
        {
            Varint = 0,
            LengthDelimited = 2,
        }
    }
}
