using System.Collections.Generic;

namespace Google.ProtocolBuffers.Collections {
  /// <summary>
  /// A list that can be made immutable.
  /// </summary>
  public interface IPopsicleList<T> : IList<T> {
    /// <summary>
    /// Adds all the specified values into this collection.
    /// </summary>
    /// <param name="collection">The values to add to this collection.</param>
    void Add(IEnumerable<T> collection);
  }
}
