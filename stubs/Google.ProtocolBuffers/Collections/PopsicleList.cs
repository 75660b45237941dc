// Replaces the protobuf runtime (Google.ProtocolBuffers, the old protobuf-csharp-port API as this game
// used it): the list behind each repeated field of a message.
using System.Collections.Generic;

namespace Google.ProtocolBuffers.Collections
{
    public sealed class PopsicleList<T> : List<T>, IPopsicleList<T>
    {
        public void Add(IEnumerable<T> collection)
        {
            AddRange(collection);
        }
    }
}
