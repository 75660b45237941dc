/*
 * Hands AudioInfo objects for sound ids or paths to a caller's delegate, either at once from
 * m_SoundClipMap or after ResourceManager's asynchronous load. The delegate travels through the
 * loader as the untyped callback argument, and OnLoadedSound casts it back, wrapping the clip with
 * its id and a timestamp. m_LastActiveTime decides which entry is evicted when the map grows past
 * AudioManager.mMaxClipCache.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;
public class AudioPools
{
    public delegate void GetSoundClipDelegate(AudioInfo soundClip);
    Dictionary<int, AudioInfo> m_SoundClipMap = new Dictionary<int, AudioInfo>();
    public AudioPools( )
    {
    }

    public void GetSoundClip( int nSoundId, GetSoundClipDelegate delFun )
    {
        // Negative ids, including AudioManager's -1 for no track, return without calling delFun.
        if ( nSoundId < 0 )
        {
            return;
        }
        if ( m_SoundClipMap.ContainsKey( nSoundId ) )
        {
            // Refreshing the timestamp keeps a just-used clip away from eviction; delFun runs
            // synchronously on this path.
            m_SoundClipMap[nSoundId].m_LastActiveTime = Time.realtimeSinceStartup;
            if ( delFun != null )
            {
                delFun( m_SoundClipMap[nSoundId] );
            }
            return;
        }
        else
        {
            // Checked before loading, so with 21 or more entries one entry is evicted per new
            // request.
            if ( m_SoundClipMap.Count > AudioManager.mMaxClipCache )
            {
                RemoveLastUnUsedClip();
            }
            ResourceManager.Instance.CreateAudioResourceAsync( nSoundId, OnLoadedSound, delFun );
        }
    }

    public void GetSoundClip( string path, GetSoundClipDelegate delFun )
    {
        ResourceManager.Instance.CreateAudioResourceAsync( path, OnLoadedSound, delFun );
    }

    void OnLoadedSound( object callback, int resId, AudioClip clip )
    {
        // With a null clip or callback nothing is invoked, so the requester gets no notice of a
        // failed load; callback must be a GetSoundClipDelegate for the cast to yield a delegate.
        if ( callback != null && null !=  clip )
        {
            AudioInfo soundAudioInfo = new AudioInfo();
		    soundAudioInfo.Audioclip = clip;
            soundAudioInfo.m_uID = resId;
            soundAudioInfo.m_LastActiveTime = Time.realtimeSinceStartup;
            GetSoundClipDelegate edp = callback as GetSoundClipDelegate;
            edp( soundAudioInfo );
        }
    }

    void RemoveLastUnUsedClip()
    {
        float lastTime = float.MaxValue;
        int removeKey = -1;
        // Picks the entry with the smallest m_LastActiveTime and removes it by m_uID, so m_uID
        // must equal its key; on an empty map removeKey stays -1 and Remove does nothing.
        foreach( AudioInfo ai in m_SoundClipMap.Values )
        {
            if ( lastTime > ai.m_LastActiveTime )
            {
                removeKey = ai.m_uID;
                lastTime = ai.m_LastActiveTime;
            }
        }
        m_SoundClipMap.Remove( removeKey );
    }

    public void ForceRemoveClipByID( int resId )
    {
        if ( m_SoundClipMap.ContainsKey( resId ) )
        {
            m_SoundClipMap.Remove( resId );
        }
    }
}
