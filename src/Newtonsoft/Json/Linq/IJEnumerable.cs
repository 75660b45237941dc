using System.Collections;
using System.Collections.Generic;

namespace Newtonsoft.Json.Linq
{
    /// <summary>
    /// A sequence of JToken-derived items whose object-keyed indexer returns another JToken
    /// sequence.
    /// </summary>
    public interface IJEnumerable<T> : IEnumerable, IEnumerable<T> where T : JToken
    {
        IJEnumerable<JToken> this[object key] { get; }
    }
}
