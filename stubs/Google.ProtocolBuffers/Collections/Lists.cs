// Replaces the protobuf runtime (Google.ProtocolBuffers, the old protobuf-csharp-port API as this game
// used it): the read-only view that messages hand out for a repeated field.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers.Collections
{
    public static class Lists
    {
        /// <summary>
        /// A read-only view of list that follows its later changes.
        /// </summary>
        public static IList<T> AsReadOnly<T>(IList<T> list)
        {
            return new ReadOnlyCollection<T>(list);
        }
    }
}
