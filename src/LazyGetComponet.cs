/*
 * Wraps a host behaviour and fetches its T component on first use, then returns the cached
 * reference.
 */
using UnityEngine;

public class LazyGetComponet<T> where T : MonoBehaviour
{
    private T _refComponet = null;
    private MonoBehaviour _Host;

    public LazyGetComponet(MonoBehaviour host)
    {
        _Host = host;
    }

    public T GetC()
    {
        // A missing or destroyed component reads as null, so the lookup retries.
        if (null == _refComponet)
        { 
            _refComponet = _Host.GetComponent<T>(); 
        }
        return _refComponet;
    }

    static public implicit operator T (LazyGetComponet<T> LGC)
    {
        return LGC.GetC();
    }
}
