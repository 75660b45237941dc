/*
 * Each fixed update, sets every child renderer's material queue from the target widget's draw
 * call: 10 higher for FRONT, 1 lower for BACK.
 */
using System.Collections;

using UnityEngine;

public class RenderQueueModifier : MonoBehaviour
{
    public enum RenderType
    {
        FRONT,
        BACK,
    }
    public UIWidget m_target;
    public RenderType m_type;
    Renderer[] _renderers;
    int _lastQueue;
    
    void Start()
    {
        _renderers = GetComponentsInChildren<Renderer>();
    }
    IEnumerator WaitForLoadFinish()
    {
        yield return new WaitForEndOfFrame();
        set();
    }
    void set()
    {
        if (m_target == null || m_target.drawCall == null)
        {
            return;
        }
        
        int queue = m_target.drawCall.renderQueue;
        // Example: a draw call queue of 3000 gives 3010 for FRONT or 2999 for BACK.
        queue += (m_type == RenderType.FRONT ? 10 : -1);
        // Materials are written only when the computed queue differs from the last one set.
        if (_lastQueue != queue)
        {
            _lastQueue = queue;
            foreach (Renderer render in _renderers)
            {
              render.material.renderQueue = _lastQueue;
            }
        }
    }
    void FixedUpdate()
    {
        set();
    }
}
