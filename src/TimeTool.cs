/*
 * Singleton reached through Inst that returns Unity's Time.time; the private constructor keeps
 * Inst as the only instance.
 */
using UnityEngine;

public class TimeTool
{
    private float m_fCurrentTime;

    private TimeTool(){}

    public static readonly TimeTool Inst = new TimeTool();

    public float GetTime() { return Time.time; }

    public void Tick() 
    {
        m_fCurrentTime = Time.time;
    }
    
}
