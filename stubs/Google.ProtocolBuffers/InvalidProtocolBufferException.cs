// Replaces the protobuf runtime (Google.ProtocolBuffers, the old protobuf-csharp-port API as this game
// used it): the exception for a message that cannot be written or read.
using System.IO;

namespace Google.ProtocolBuffers
{
    public sealed class InvalidProtocolBufferException : IOException
    {
        private InvalidProtocolBufferException(string message)
            : base(message)
        {
        }

        public static InvalidProtocolBufferException ErrorMsg(string message)
        {
            return new InvalidProtocolBufferException(message);
        }
    }
}
