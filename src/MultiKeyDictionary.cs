/*
 * Two-level dictionary whose indexer creates an empty inner dictionary for a missing outer key, so
 * d[a][b] = c works without adding d[a] first.
 */
using UnityEngine;
using System.Collections.Generic;

public class MultiKeyDictionary<T1,T2,T3> : Dictionary<
  T1,Dictionary<T2,T3>> 
{
    public new Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!ContainsKey(key))
                Add(key, new Dictionary<T2, T3>());
            Dictionary<T2, T3> ret;
            TryGetValue(key, out ret);
            return ret;
        }
    }

    /// <summary>
    /// Unlike the indexer, this check creates nothing.
    /// </summary>
    public bool ContainsKey(T1 key1, T2 key2)
    {
        Dictionary<T2, T3> ret;
        TryGetValue(key1, out ret);
        if (ret == null) return false;
        return ret.ContainsKey(key2);
    }
}
