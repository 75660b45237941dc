// Replaces the protobuf runtime (Google.ProtocolBuffers, the old protobuf-csharp-port API as this game
// used it): an immutable byte string, held by the Google.Protobuf package's ByteString.
namespace Google.ProtocolBuffers
{
    public sealed class ByteString
    {
        public static readonly ByteString Empty = new ByteString(Google.Protobuf.ByteString.Empty);

        internal readonly Google.Protobuf.ByteString Inner;

        internal ByteString(Google.Protobuf.ByteString inner)
        {
            Inner = inner;
        }

        public string ToStringUtf8()
        {
            return Inner.ToStringUtf8();
        }

        /// <summary>
        /// The bytes read as UTF-8 text, as ToStringUtf8.
        /// </summary>
        public override string ToString()
        {
            return ToStringUtf8();
        }
    }
}
