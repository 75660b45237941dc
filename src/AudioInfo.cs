/*
 * Pairs an audio clip with an integer id, initially -1, and a float last-active time that starts
 * at 0.
 */
using UnityEngine;
using SHJXCORE;

[System.Serializable]
public class AudioInfo 
{
    private AudioClip m_Audioclip;

   
    public float m_LastActiveTime=0;
    public int m_uID = -1;

    public AudioClip Audioclip
    {
        set { m_Audioclip = value; }
        get { return m_Audioclip; }
    }
}
