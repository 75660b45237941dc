/*
 * Plays background music on one looping AudioSource and short effects on a small pool of child
 * AudioSources, getting every clip through an AudioPools instance whose callbacks may arrive
 * frames later. Music requests stop and unload the current track, record the new id in mBgmId and
 * let PlayBgmCallback assign and start the clip. Effect requests end in PlaySoundCallback, which
 * reuses an idle child or adds one. InitDeathSound must run before the death-sound limit applies:
 * until then the id set is empty and PlaySound filters nothing.
 */
using UnityEngine;
using SHJXCORE;
using System;
using System.Collections.Generic;
using selnero.message;
using selnero.runtime.config;



public class AudioManager : SingletonObject<AudioManager>
{
    // AudioClipPool
    AudioPools mAudioPools = new AudioPools();

    /// <summary>
    /// Cache bound read by AudioPools: eviction starts only once its map holds more than 20
    /// entries.
    /// </summary>
    public static readonly int mMaxClipCache = 20;

    //bgm
    AudioSource mBgmSource;
    /// <summary>
    /// -1 means no scene track is set; PlayBgm(int) compares against it to avoid restarting the
    /// same track.
    /// </summary>
    int mBgmId = -1;

    public bool bNpcSoundPlay = false;
    /// <summary>
    /// Counts NpcSoundPlayTick calls while bNpcSoundPlay is set: calls 1 to 3 only count, and the
    /// fourth clears both flag and counter.
    /// </summary>
    private int updateNpcSoundPlay = 0;
    // 死亡音效播放次数限制(配置数据)
    private const string mDeathSoundConstant_tbl = "deathSoundCfg";
    private Dictionary<int, int> deathSoundList = new Dictionary<int, int>();
    public int DeathSoundPlayCount = 0;
    /// <summary>
    /// Limit read from the death-sound config; PlaySound drops a death sound once
    /// DeathSoundPlayCount reaches it, e.g. a limit of 3 with a count of 3 blocks it.
    /// </summary>
    private int _deathSoundPlayCount = 0;


    /// <summary>
    /// Listener and music source sit on the manager itself, so effect children placed at local zero
    /// play from the listener's own position.
    /// </summary>
    protected override void Spawn( )
    {
        base.Spawn();
        gameObject.AddComponent<AudioListener>();

        mBgmSource = gameObject.AddComponent<AudioSource>();
        mBgmSource.volume = 0.5f;
        mBgmSource.loop = true;
    }

    public void Init()
    {
    }

    public void Reset( )
    {
        DeathSoundPlayCount = 0;
    }

    /// <summary>
    /// Unlike PlayBgm(int), this restarts even when resId is the track already set.
    /// </summary>
    public void PlayBgmByResID(int resId)
    {
        if (RuntimeSettings.ShowSceneBGM)
        {
            StopBgm();

            mBgmId = resId;
            mAudioPools.GetSoundClip(mBgmId, PlayBgmCallback);
        }
    }

    public void NpcSoundPlayTick()
    {
        if ( bNpcSoundPlay )
        {
            updateNpcSoundPlay++;
            if ( updateNpcSoundPlay >= 4 )
            {
                bNpcSoundPlay = false;
                updateNpcSoundPlay = 0;
            }
        }
    }

    public void PlayBgm(int sceneId)
    {
        // The scene comes from SceneManager, not from the argument; a current scene id of 0 or
        // less, as onBackLogoutState sets it, plays nothing.
        if ( SingletonObject<SceneManager>.Instance.CurrentSceneID > 0 )
        {
            if (RuntimeSettings.ShowSceneBGM)
            {
                SceneBase scene = Config.GetSceneBase( SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID );
                if ( scene != null )
                {
                    // Same track already set: the music keeps playing without a reload.
                    if ( mBgmId != scene.sceneMusicResID )
                    {
                        StopBgm();
                        mBgmId = scene.sceneMusicResID;
                        mAudioPools.GetSoundClip( mBgmId, PlayBgmCallback );
                    }
                }
            }
        }
    }

    public void PlayBgm(string path)
    {
        if (RuntimeSettings.ShowSceneBGM)
        {
            // Path-loaded music has no id, so a later PlayBgm(int) with a scene track of 0 or more
            // sees a differing id and reloads.
            mBgmId = -1;
            mAudioPools.GetSoundClip(path, PlayBgmCallback);
        }
    }

    /// <summary>
    /// Runs when the pool delivers the clip, possibly frames after the request; FadeIn starts
    /// playback.
    /// </summary>
    public void PlayBgmCallback(AudioInfo audioInfo)
    {
        mBgmSource.clip = audioInfo.Audioclip;
        FadeIn(1.0f);
    }

    public void PlaySound( int tblId )
    {
        // With ShowSkillSound off every effect request is ignored; PlaySound itself never
        // increments DeathSoundPlayCount, and Reset sets it back to 0.
        if (RuntimeSettings.ShowSkillSound)
        {
            if ( isDeathSound( tblId ) && !isPlayDeathSound() )
                return; // 死亡音效限制
            mAudioPools.GetSoundClip( tblId, PlaySoundCallback );
        }
    }

    public void PlaySoundCallback( AudioInfo audioInfo )
    {
		// Reuses the first child that has an AudioSource not currently playing; children without
		// one are skipped.
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			AudioSource source = child.GetComponent<AudioSource>();
			if (null == source){
				continue;
			}
			if (false == source.isPlaying){
                source.clip = audioInfo.Audioclip;
                source.loop = false;
                child.localPosition = Vector3.zero;
                source.Play();
                return;
			}
		}
        // All sources busy: a new child is added only while there are at most 10 children, so up
        // to 11 can exist; past that the sound is dropped.
        if (transform.childCount <= 10)
        {
			GameObject temp = new GameObject("sound");
			if (null == temp){
				return;
			}
			AudioSource source = temp.AddComponent<AudioSource>();
			source.clip = audioInfo.Audioclip;
			source.loop = false;
			source.transform.parent = transform;
			source.transform.localPosition = Vector3.zero;
			source.Play();
        }
    }

    public void FadeOut(float sec)
    {
        mBgmSource.Pause();
    }

    public void FadeIn(float sec)
    {
        mBgmSource.Play();
    }

    public void PauseBgm()
    {
        // Muting keeps the track advancing, unlike FadeOut's Pause, which holds the position.
        mBgmSource.mute = true;
    }

    public void ResumeBgm()
    {
        mBgmSource.mute = false;
    }

    public void StopBgm()
    {
        mBgmId = -1;
        mBgmSource.Stop();
        // The clip is unloaded after stopping; the next music request assigns a freshly loaded
        // clip.
        UnityEngine.Object clip = mBgmSource.clip;
        if ( null != clip )
        {
            Resources.UnloadAsset( clip );
        }
    }

    public void StopSound()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            AudioSource source = child.GetComponent<AudioSource>();
            if (null == source)
            {
                continue;
            }
            if ( source.isPlaying )
            {
                source.Stop();
                source.clip = null;
            }
        }
    }

    /// <summary>
    /// Matches idle sources too and clears their clip; passing null matches sources that have no
    /// clip.
    /// </summary>
    public void StopSound( AudioClip clip )
    {
        for ( int i = 0; i < transform.childCount; i++ )
        {
            Transform child = transform.GetChild( i );
            AudioSource source = child.GetComponent<AudioSource>();
            if ( null == source )
            {
                continue;
            }
            if ( source.clip == clip )
            {
                source.Stop();
                source.clip = null;
            }
        }
    }

    public void SetVolumes( float v )
    {
    }

    #region 死亡音效处理
    public void InitDeathSound( )
    {
        // Cleared first, so calling again replaces the id set instead of merging into it.
        deathSoundList.Clear();
        Constant constantDeathSound = Config.GetConstant( mDeathSoundConstant_tbl );
        if ( constantDeathSound != null )
        {
            for ( int i = 0 ; i < constantDeathSound.constant7.Length ; i++ )
            {
                // Only positive constant7 entries count as death-sound ids; Dictionary.Add throws
                // on a repeated id, ending the load partway.
                if ( constantDeathSound.constant7[i] > 0 )
                {
                    deathSoundList.Add( constantDeathSound.constant7[i] , 0 );
                }
            }
            // constant2 is the play limit; with the constant missing the set stays empty and no
            // sound is limited.
            _deathSoundPlayCount = constantDeathSound.constant2;
        }
    }

    private bool isDeathSound( int resId )
    {
        return deathSoundList.ContainsKey( resId );
    }

    private bool isPlayDeathSound()
    {
        return DeathSoundPlayCount < _deathSoundPlayCount;
    }
    #endregion
}
