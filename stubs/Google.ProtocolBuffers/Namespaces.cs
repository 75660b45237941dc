// Replaces the protobuf runtime (Google.ProtocolBuffers, the old protobuf-csharp-port API as this game
// used it): namespaces that the message files import but take nothing from.
namespace Google.ProtocolBuffers.Descriptors
{
}

namespace Google.ProtocolBuffers.FieldAccess
{
}

namespace Google.ProtocolBuffers.DescriptorProtos
{
}
