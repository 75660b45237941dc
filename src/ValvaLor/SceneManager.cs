/*
 * Keeps the client's per-scene state and drives the steps of changing and entering a scene, then
 * runs a small client-only patrolling character. SceneManager is a singleton component.
 * EnterTargetSceneById records the target scene and chooses how it is created from scene config,
 * then moves the game to the pre-loading state. When entry is confirmed, OnEnterSceneOK sends the
 * enter message, registers the local player, starts the heartbeat and schedules a relive check.
 * SceneTrigger turns the local player's collider entry into a transfer, copy-leave or Wukui
 * request, using SceneManager's flags and leaving data in mPKTransData for SetPanelShow to read.
 * SAPatrol moves a walker along a spline path, shows random bubble text and pauses to open a
 * mission title panel when the player comes close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GridNavPath;
using SHJX_CORE;
using SHJXCORE;
using static GameUtility;
using SHJX.Action;
using selnero;
using selnero.message;
using ValvaLor;

public class SceneManager : SingletonObject<SceneManager> 
{
    /// <summary>
    /// When not null at OnEnterSceneOK, passed by ref to SpriteManager.AddPlayer to create the
    /// local player.
    /// </summary>
    public Msg_CharInfo mEnterScenePlayerInfo = null;
    /// <summary>
    /// Forces a point-relive request in CheckMainPlayerDead even if the player is alive; that check
    /// clears it afterwards.
    /// </summary>
    public bool MarkNeedRelive = false;
    public GameDefines.SceneType mSceneType = GameDefines.SceneType.ST_MAIN;
    /// <summary>
    /// Static guard so OnEnterSceneOK sends the enter message and sets up the heartbeat once; this
    /// class only ever sets it to true.
    /// </summary>
    public static bool bEnterScene = false;
    /// <summary>
    /// -1 means no scene yet; OnEnterSceneOK returns early while this is negative.
    /// </summary>
    int mCurrentSceneID = -1;
    /// <summary>
    /// Filled by EnterTargetSceneById, together with the target server id and line id.
    /// </summary>
    int mNextSceneID = -1;
    int mTargetEnterSceneServerId = -1;
    int currentLineId = 0;  // 服务端发送的进入场景的线路id

    public GameObject NPCRoot = null;
    public GameObject mNPCEnemyObject = null;
    public GameObject mNPCFriendObject = null;
    public GameObject mOtherPlayerObject = null;
    public GameObject effectRoot = null;
    /// <summary>
    /// Written only through CurCreateSceneType, so the previous value is kept in
    /// LastCreateSceneType.
    /// </summary>
    CreateSceneType mCurCreateSceneType = CreateSceneType.NormalScene;
    public CreateSceneType LastCreateSceneType = CreateSceneType.NormalScene;
    /// <summary>
    /// When true, SceneTrigger refills the player's hp and mp at its current spot and a type 0
    /// trigger leaves the copy instead of using the transfer point.
    /// </summary>
    public bool bInstanceCanOut = false;     //如果是副本 副本是否可以继续
    /// <summary>
    /// SceneTrigger ignores every entry while this is false; gang home scenes turn it off and
    /// ResetData turns it back on.
    /// </summary>
    public bool mTriggerEnable = true;

    /// <summary>
    /// FindPath returns null until this finder reports IsInitFinish.
    /// </summary>
    public GridNavPath.PathFinder finder = new GridNavPath.PathFinder();

    /// <summary>
    /// Updated after each SyncPosition send, and by SetPlayerPosition when no local player exists
    /// yet.
    /// </summary>
    public Vector3 mLastPosition = Vector3.zero;
    /// <summary>
    /// Identity rotation: zero degrees about the up axis.
    /// </summary>
    public Quaternion mLastRotation = Quaternion.AngleAxis(0, Vector3.up);

    public float mPkTime = 0;
    public bool bWukuiPre = false;
    public bool bWukuiFinal = false;
    public bool bWatchWukui = false;

    public bool mBStartGT = false;
    public bool mBStopGT = false;		        // 通知关闭公投城骑乘

    public int CurrentSceneID
    {
        get
        {
            return mCurrentSceneID;
        }
        set
        {
            mCurrentSceneID = value;
        }
    }

    public int NextSceneID
    {
        get
        {
            return mNextSceneID;
        }
        set
        {
            mNextSceneID = value;
        }
    }

    public int TargetEnterSceneServerId
    {
        get
        {
            return mTargetEnterSceneServerId;
        }
        set
        {
            mTargetEnterSceneServerId = value;
        }
    }

    long mExtParam = -1;
    public long ExtParam
    {
        get
        {
            return mExtParam;
        }
        set
        {
            mExtParam = value;
        }
    }

    public int CurrentLineId
    {
        get
        {
            return currentLineId;
        }
        set
        {
            // Besides storing the id, the setter refreshes the minimap scene name label, but only
            // when the main panel and its minimap both exist.
            currentLineId = value;
            MainPanel mMainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
            if (null != mMainPanel && null != mMainPanel.GetMiniMapInMain())
            {
                mMainPanel.GetMiniMapInMain().InitSceneNameLabel();
            }
        }
    }

    public CreateSceneType CurCreateSceneType
    {
        get
        {
            return mCurCreateSceneType;
        }
        set
        {
            // The old type must be copied before it is overwritten; OnChangeSceneType runs on
            // every assignment, even when the value does not change.
            LastCreateSceneType = mCurCreateSceneType;
            mCurCreateSceneType = value;
            OnChangeSceneType();
        }
    }

    AndroidJavaClass ajc = null;
    AndroidJavaObject ajo = null;

    protected override void  Spawn()
    {
        // Debug overlays are added only when the matching DebugInfo flags are on.
        if (DebugInfo.ShowFPS)
        {
            this.gameObject.AddComponent<ShowFps>();
        }
        if (DebugInfo.ShowRTT)
        {
            this.gameObject.AddComponent<ShowRTT>();
        }
    }

    /// <summary>
    /// Runs the two preloads one after the other: the GamePool preload starts only after every
    /// common resource id has been handled.
    /// </summary>
    public IEnumerator Build()
    {
        // 预加载若干公共资源
        yield return StartCoroutine(PreloadCommonRes());

        yield return StartCoroutine(GamePool.GetMe().PreLoadResource(1000000, 0));
    }

    IEnumerator PreloadCommonRes()
    {
        WaitForEndOfFrame wait4EndOfFrame = new WaitForEndOfFrame();
        // The constant holds comma-separated ids. For "101,abc,205", 101 and 205 are preloaded if
        // bundle config exists for them, and "abc" fails to parse and is skipped.
        Constant con = Config.GetConstant("AllowForPreload");
        if (con != null)
        {
            // One suffix is taken per call and appended to each id, so id 101 gets the key "101"
            // followed by that suffix.
            string randKey = ValvaLor.ValvaLorTools.GetRandomString();
            string[] conStrs = con.constant1.Split(',');
            for (int i = 0; i < conStrs.Length; i++)
            {
                int id;
                if (int.TryParse(conStrs[i], out id) && Config.GetBundles(id) != null)
                {
                    // Just pre-load
                    ValvaLor.Singleton<ValvaLor.DataPool>.Instance.Preload(id,
                        ValvaLor.DataPool.DataGroup.MemoryResident, id.ToString() + randKey);
                }
                // Waits one frame per entry, skipped ones included, so a long list spreads its
                // work over many frames.
                yield return wait4EndOfFrame;
            }
        }
    }

    void Update()
    {
        // Set every frame so the device screen never dims while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if ( (null != Camera.main) && (null != Camera.main.audio) )
        {
            if(Camera.main.audio.volume < 1)
            {
                // Raises the main camera's volume by a third per second, so a fade from 0 reaches
                // 1 in about three seconds and then stops growing.
                Camera.main.audio.volume += Time.deltaTime * 0.33333334f;
            }
        }

        // While loading, the copy timers below are not advanced.
        if (mSceneType == GameDefines.SceneType.ST_LOADING)
        {
            return;
        }

        UpdateCountDownTime();
        CopyCountDown();
    }

    void CopyCountDown()
    {
        // Counts the copy's remaining time down by the same deltaTime that UpdateCountDownTime
        // adds to the used time.
        if (CopySceneManager.Instance.IsSingleCopyScene() || CopySceneManager.Instance.IsTeamCopyScene())
        {
            CopySceneManager.Instance.mInstanceTime -= Time.deltaTime;
        }
    }

    void UpdateCountDownTime()
    {
        if (CopySceneManager.Instance.IsSingleCopyScene() || CopySceneManager.Instance.IsTeamCopyScene())
        {
            CopySceneManager.Instance.mInstanceUseTime += Time.deltaTime;
        }
    }

    /// <summary>
    /// In a gang team copy the player revives where it stands; otherwise at the scene's configured
    /// point. A UnityException is logged and Vector3.zero is returned.
    /// </summary>
    public Vector3 GetRelivePosition()
    {
        try
        {
            if (!CopySceneManager.Instance.IsGangTeamCopyScene())
            {
                return GetRelivePosition(mCurrentSceneID);
            }
            else
            {
                return PersonControl.Instance.GetPosition();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
        return Vector3.zero;
    }

    public Vector3 GetRelivePosition(int ScnID)
    {
		Vector3 vRet = Vector3.zero;
        SceneBase sBase = Config.GetSceneBase(ScnID);
        if (null != sBase)
        {
            // The scene's resPoint is read as three ints and turned into a Vector3; a scene with
            // no config gives Vector3.zero.
            vRet = GameUtility.INT3toVec3(DConfig.GetIntArray3(sBase.resPoint));
        }
        return vRet;
    }

    public void SendResurgenceMsg(ReliveType t)
    {
        CGResurgence mResurgence = new CGResurgence();
        // The enum's position is what the server receives, so reordering ReliveType changes the
        // meaning of requests.
        mResurgence.ReliveType = (int)t;
        SingletonObject<NetManager>.Instance.SendToGameServer(mResurgence);
    }

    public enum ReliveType
    {
        /// <summary>
        /// Values run 0 to 4 in declaration order.
        /// </summary>
        PointRelive = 0,
        CostRelive,
        BuffRelive,
        SkillRelive,
        ChangeSceneRelive,
    }

    public GameDefines.SceneType GetCurrentScnType()
    {
        // 用 ruleId 当类型
        SceneBase sceneBase = Config.GetSceneBase(mCurrentSceneID);
        if( null == sceneBase )
        {
            return GameDefines.SceneType.ST_MAIN;
        }

        // The scene's ruleId is cast straight to the enum; a scene with no config counts as
        // ST_MAIN.
        return (GameDefines.SceneType)sceneBase.ruleId;
    }

	public bool IsInBattleScene()
	{
        // Reads the stored mSceneType, not scene config.
        return GameDefines.SceneType.ST_COPY == mSceneType;
	}

    /// <summary>
    /// Scene-specific checks run in order, so a later match overrides an earlier one. A city or
    /// wild scene becomes a normal scene with triggers on. A gang home scene becomes normal with
    /// triggers off. PVP activity and wedding scenes become copy instances that cannot be left
    /// through triggers. A scene matching none of these keeps the previous creation type.
    /// </summary>
    public void EnterTargetSceneById(int sceneId, int serverId, int lineId)
    {
        mNextSceneID = sceneId;
        mTargetEnterSceneServerId = serverId;
        currentLineId = lineId;

        SceneBase sb = Config.GetSceneBase(sceneId);
        if (sb != null)
        {
            // This uses GameUtility.SceneType, a different enum from the GameDefines.SceneType
            // used by GetCurrentScnType, though both read ruleId.
            switch ((GameUtility.SceneType)(sb.ruleId))
            {
                case GameUtility.SceneType.CityScene:
                case GameUtility.SceneType.WildScene:
                    CurCreateSceneType = CreateSceneType.NormalScene;
                    mTriggerEnable = true;
                    break;
                default: break;
            }
        }

        if (GameUtility.IsGangHomeScene(sceneId))
        {
            CurCreateSceneType = CreateSceneType.NormalScene;
            mTriggerEnable = false;
        }
        if (GameUtility.IsPVPActivityScene(sceneId))
        {
            SceneManager.Instance.CurCreateSceneType = CreateSceneType.CopySceneInstance;
            SceneManager.Instance.bInstanceCanOut = false;
        }
        if (GameUtility.IsWeddingScene(sceneId))
        {
            SceneManager.Instance.CurCreateSceneType = CreateSceneType.CopySceneInstance;
            SceneManager.Instance.bInstanceCanOut = false;
        }

        // Changed last, so every flag above is in place before loading begins.
        GameManager.Instance.GameState = Enum_GameState.GS_Prepare4LoadingScene;
    }

    public void InitializeRootNode()
    {
        // NPCRoot is the parent of the other-player, enemy and friend containers, so destroying it
        // removes all three.
        NPCRoot = new GameObject(GameDefines.DynamicObj_NPC);
        mOtherPlayerObject = new GameObject(GameDefines.DynamicObj_NPC_Dummy);
        mOtherPlayerObject.transform.parent = NPCRoot.transform;
        mNPCEnemyObject = new GameObject(GameDefines.DynamicObj_NPC_Enemy);
        mNPCEnemyObject.transform.parent = NPCRoot.transform;
        mNPCFriendObject = new GameObject(GameDefines.DynamicObj_NPC_Friend);
        mNPCFriendObject.transform.parent = NPCRoot.transform;
        effectRoot = Utility.GetEffectRoot().gameObject;
    }

    public void InitializeObjMap()
    {
        // Clears every sprite and the Wukui fight list before a new scene is filled.
        SHJXCORE.Singleton<SpriteManager>.Instance.ClearAll();
        SHJXCORE.Singleton<DataManager>.Instance.WukuiFightPlayerList.Clear();
    }

    // protocol callback on entering scene ok
    public void OnEnterSceneOK()
    {
        if(CurrentSceneID<0)
        {
            return;
        }
        if(bEnterScene)
        {
            return;
        }
        bEnterScene = true;
        CGEnterScene temp = new CGEnterScene();
        temp.SceneId = CurrentSceneID;
        SingletonObject<NetManager>.Instance.SendToGameServer(temp);

        if (null != mEnterScenePlayerInfo)
        {
            SHJXCORE.Singleton<SpriteManager>.Instance.AddPlayer(ref mEnterScenePlayerInfo);
        }

        // The check waits 0.1 seconds.
        StartCoroutine(CheckMainPlayerDead());

        CGHeartBeat mHeartBeat = new CGHeartBeat();
        // One heartbeat goes out now; EnableHeartBeat then sends one every 10 seconds.
        SingletonObject<NetManager>.Instance.SendToGameServer(mHeartBeat);
        EnableHeartBeat();

        LoadMapPath();

        ShowScnEffect(RuntimeSettings.ShowSceneEffect);

        // Ambient light is reset to the same grey (0.59) in every scene.
        RenderSettings.ambientLight = new Color(0.59f, 0.59f, 0.59f, 1.0f);
        if (null != PersonControl.Instance)
        {
            UnityEngine.NavMeshAgent mNav = PersonControl.Instance.GetComponent<UnityEngine.NavMeshAgent>();
            if (null != mNav)
            {
                mNav.enabled = false;
            }
            HeroManager.Inst.m_pSceneManager.OnEnterSceneOK();
        }
        SceneBase mBase = Config.GetSceneBase(mCurrentSceneID);
        // Dismounts the player when the scene has no config or its canRide value is below 1.
        if (mBase == null || mBase.canRide < 1)
        {
            RideManager.UnRide(PersonControl.Instance, false);
        }

        SceneBase curBase = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
        // Only scenes with ruleId 3 get the auto button pressed.
        if (curBase != null && curBase.ruleId == 3)
        {
            StartCoroutine("ClickAutoBtn");
        }
    }

    /// <summary>
    /// After half a second, turns the main panel's auto toggle on if it is off, then always calls
    /// AutoBtnClick.
    /// </summary>
    IEnumerator ClickAutoBtn()
    {
        yield return new WaitForSeconds(0.5f);
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (!mainPanel.autoBtn.value)
        {
            mainPanel.autoBtn.SendMessage("OnClick");
        }
        mainPanel.AutoBtnClick(mainPanel.AutoBtn.gameObject);
    }

    /// <summary>
    /// Sends a point relive after 0.1 seconds if the player has status 4, hp at or below zero, or
    /// MarkNeedRelive set. The flag is cleared either way, unless there is no player.
    /// </summary>
    IEnumerator CheckMainPlayerDead()
    {
        yield return new WaitForSeconds(0.1f);
        if (PersonControl.Instance == null)
        {
            yield break;
        }

        if (PersonControl.Instance.IsOnStatus(4) || PersonControl.Instance.curHp <= 0 || MarkNeedRelive)
        {
            SceneManager.Instance.SendResurgenceMsg(ReliveType.PointRelive);
        }
        MarkNeedRelive = false;
    }

    // 加载地图路径
    public void LoadMapPath()
    {
        // Only creates a PathFinder when none exists; no map data is loaded here.
        if (finder == null)
        {
            finder = new GridNavPath.PathFinder();
        }
    }
    
    // 播放/停止场景背景音乐
    public void LoadScnMusic(bool bPlay)
    {
        if (bPlay)
        {
            SingletonObject<AudioManager>.Instance.PlayBgm(mCurrentSceneID);
        }
        else
        {
            SingletonObject<AudioManager>.Instance.StopBgm();
        }
    }

	/// <summary>
	/// Toggles only the direct children of objects named "Effect" or "effect". GameObject.Find sees
	/// only active objects, so an inactive root is skipped.
	/// </summary>
	public void ShowScnEffect(bool bShow)
	{
		string[] strEffectGos = {"Effect"
								, "effect"};
		for(int nGo=0; nGo<strEffectGos.Length; ++nGo)
		{
			GameObject effectGo = GameObject.Find( strEffectGos[ nGo ] );
			if (null == effectGo)
			{
				continue;
			}
			for (int nChild = 0; nChild < effectGo.transform.childCount; ++nChild)
			{
				effectGo.transform.GetChild(nChild).gameObject.SetActive(bShow);
			}
		}
	}

    /// <summary>
    /// One clip per player id, so StopMusicClip can stop a single player's sound.
    /// </summary>
    public Dictionary<int, AudioClip> musicAudioClipDic = new Dictionary<int, AudioClip>();

    // 每10秒发一次心跳包
    public void EnableHeartBeat()
    {
        // Cancelling first keeps repeated calls from stacking several 10-second timers.
        DisableHeartBeat();
        // The first repeated send comes 10 seconds after this call.
        InvokeRepeating("SendHeartBeat", 10.0f, 10.0f);
    }

    // 关闭心跳包
    public void DisableHeartBeat()
    {
        CancelInvoke("SendHeartBeat");
    }

    public void SendHeartBeat()
    {
        CGHeartBeat mHeartBeat = new CGHeartBeat();
        SingletonObject<NetManager>.Instance.SendToGameServer(mHeartBeat);
    }

    //发送玩家位置与朝向
    // nMoveType 当客户端寻路时，在停止的时候发送一次 2012.5.30
    public void SyncPosition(Vector3 pos, Quaternion rot, int nMoveType, float fStopRange)
    {
        // Without a local player nothing is sent and the last position is not changed.
        if (null != PersonControl.Instance)
        {
            CGSyncPosition mSyncPos = new CGSyncPosition();
            Msg_Player Player = new Msg_Player();
            Player.PlayerId = PersonControl.Instance.playerId;
            // Coordinates are sent as ints times 100, truncated toward zero: x = 12.345 becomes
            // 1234, -1.239 becomes -123. The yaw in degrees is truncated too, so 89.9 becomes 89,
            // and a stop range of 1.5 becomes 150.
            Player.Position.PosX = (int)(pos.x * 100);
            Player.Position.PosY = (int)(pos.y * 100);
            Player.Position.PosZ = (int)(pos.z * 100);
            Vector3 rotation = rot.eulerAngles;
            Player.Direction = (int)rotation.y;
            mSyncPos.MoveType = nMoveType;
            mSyncPos.StopRange = (int)(fStopRange * 100);
            mSyncPos.SetPlayer(Player);
            SingletonObject<NetManager>.Instance.SendToGameServer(mSyncPos);

            mLastPosition = pos;
            mLastRotation = rot;
        }
    }
    /// <summary>
    /// Same encoding as SyncPosition, for another player id. Ids at or below zero are ignored, and
    /// mLastPosition is not updated.
    /// </summary>
    public void SyncPositionInTeamFollow(int playerId, Vector3 pos, Quaternion rot, int nMoveType, float fStopRange)
    {
        if (playerId <= 0)
        {
            return;
        }
        CGSyncPosition mSyncPos = new CGSyncPosition();
        Msg_Player Player = new Msg_Player();
        Player.PlayerId = playerId;
        Player.Position.PosX = (int)(pos.x * 100);
        Player.Position.PosY = (int)(pos.y * 100);
        Player.Position.PosZ = (int)(pos.z * 100);
        Vector3 rotation = rot.eulerAngles;
        Player.Direction = (int)rotation.y;
        mSyncPos.MoveType = nMoveType;
        mSyncPos.StopRange = (int)(fStopRange * 100);
        mSyncPos.SetPlayer(Player);
        SingletonObject<NetManager>.Instance.SendToGameServer(mSyncPos);
    }

    //清理与换场景相关的数据，这些数据可能在当前场景有效，但是在不同场景不相同
    public void ResetData()
    {
        // Set through the property, so LastCreateSceneType is updated and OnChangeSceneType runs.
        CurCreateSceneType = CreateSceneType.NormalScene;
        bInstanceCanOut = false;
        SHJXCORE.Singleton<BagManager>.Instance.QuickEquipOrUseList.Clear();
        mPkTime = 0;
        bWukuiPre = false;
        bWukuiFinal = false;
        bWatchWukui = false;

        CopySceneManager.Instance.mInstanceUseTime = 0.0f;
        CopySceneManager.Instance.mInstanceTime = 0.0f;

        mTriggerEnable = true;

        CopySceneManager.Instance.mInstanceId = 0;

        ResetMusicClipData();
    }

    //清理播放过的动作声音
    public void ResetMusicClipData()
    {
        // Stops each non-null clip, then empties the map so no stale clip stays attached to a
        // player id.
        foreach (KeyValuePair<int, AudioClip> clip in musicAudioClipDic)
        {
            if (null != clip.Value)
            {
                SingletonObject<AudioManager>.Instance.StopSound(clip.Value);
            }
        }
        musicAudioClipDic.Clear();
    }

    //停止指定角色动作声音（如角色死亡）
    public void StopMusicClip(int playerId)
    {
        if (musicAudioClipDic.ContainsKey(playerId))
        {
            SingletonObject<AudioManager>.Instance.StopSound(musicAudioClipDic[playerId]);
            musicAudioClipDic.Remove(playerId);
        }
    }

    public void SetPlayerPosition(Vector3 pos)
    {
        // With a local player, moves it and reactivates its nav agent; otherwise stores the
        // position in mLastPosition.
        if (null != PersonControl.Instance)
        {
            PersonControl.Instance.SetPosition(pos);
            PersonControl.Instance.ActiveNavAgent();
        }
        else
        {
            mLastPosition = pos;
        }
    }

    public void SetCameraDeep()
    {
        if (null != Camera.main)
        {
            // The far clip plane comes from runtime settings; nothing happens without a main
            // camera.
            Camera.main.farClipPlane = RuntimeSettings.CameraDeep;
        }
    }

    public ArrayList FindPath(Vector3 sp, Vector3 tp)
    {
        if (finder == null || !finder.IsInitFinish)
        {
            return null;
        }
        // Only the target's x and z are passed, so its height is ignored.
        return finder.searchPath(sp, tp.x, tp.z);
    }

    /// <summary>
    /// 在玩家周围生成掉落物品
    /// </summary>
    /// <param name="itemDrop"></param>
    public void DropItems(GCItemDrop itemDrop)
    {
        // Drops appear half a second after the message arrives.
        StartCoroutine(LateDropItems(itemDrop));
    }

    IEnumerator LateDropItems(GCItemDrop itemDrop)
    {
        yield return new WaitForSeconds(0.5f);
        ItemHelper.DropItems(itemDrop);
    }

    public TransmitData mPKTransData = new TransmitData();

    public void SetPanelShow()
    {
        // Acts on what SceneTrigger stored. Type 0 opens at most one panel, depending on the
        // ExaminationTool flags, and clears the flag it used. Type 2 is handled only in a normal
        // scene, so in a copy it stays 2 and a later call can still act on it.
        switch (mPKTransData.TransformType)
        {
            case 0:
                //副本中自动挑战
                if (SHJXCORE.Singleton<ExaminationTool>.Instance.showExaminationAfterFailedInCopy)
                {
                    SHJXCORE.Singleton<ExaminationTool>.Instance.showExaminationAfterFailedInCopy = false;
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenExaminationPanel(ExaminationTool.CateCoryType.beStrong);
                }
                //副本中全副武装
                else if (SHJXCORE.Singleton<ExaminationTool>.Instance.showCardCopyPanel)
                {
                    SHJXCORE.Singleton<ExaminationTool>.Instance.showCardCopyPanel = false;
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.Card, 53);
                }
                break;
            case 1:
                break;
            case 2:
                if (CurCreateSceneType == CreateSceneType.NormalScene)
                {
                    PKDataModel.Instance.WukuiFinalPKCD = 0;
                    CopyScenePanel.TargetOpenPanelType = CopyScenePanel.OpenPanelType.ArenaPkPanel;
                    CopyScenePanel.TargetDailyCopyId = 8;
                    PKDataModel.Instance.isAutoUpdatePlayerList = true;
                    // Opens the panel with 9 when bWukuiFinal is set, the examination panel when
                    // the copy-failure flag is set, or the panel with 8 otherwise; each flag is
                    // cleared when used.
                    if (SceneManager.Instance.bWukuiFinal)
                    {
                        SceneManager.Instance.bWukuiFinal = false;
                        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.ArenaPkPanel,9);
                    }
                    //副本中自动挑战
                    else if (SHJXCORE.Singleton<ExaminationTool>.Instance.showExaminationAfterFailedInCopy)
                    {
                        SHJXCORE.Singleton<ExaminationTool>.Instance.showExaminationAfterFailedInCopy = false;
                        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenExaminationPanel(ExaminationTool.CateCoryType.beStrong);
                    }
                    else
                    {
                        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.ArenaPkPanel,8);
                    }
                    // Resets to 0 so the Wukui panel opens only once per return.
                    mPKTransData.TransformType = 0;
                }
                break;
        }
    }
    private IEnumerator waitInit(CopyScenePanel csp)
    {
        while (!csp.isInitOk) { yield return null; }
        yield return null;
        UIToggle toggle = csp.grid.transform.GetChild(1).GetComponent<UIToggle>();

        toggle.startsActive = true;

        toggle.value = true;
    }
    private void OnChangeSceneType()
    {
        // Every creation-type change notifies the main AI control.
        AIControlMain.OnChangeScene();
    }

    public void SetTimeScale(float t)
    {
        Time.timeScale = t;
    }

    public void ResetTimeScale()
    {
        // Restores normal speed, undoing SetTimeScale.
        if (Time.timeScale != 1.0F)
        {
            Time.timeScale = 1.0F;
        }
    }
}

public class TransmitData
{
    public int TransformPointId;
    public int TransformType;//0.传送点，1.副本出口，2.武魁
    public int ServerSceneId;
    public int ClientSceneId;
}

public class SceneTrigger : MonoBehaviour 
{
    public TransmitData mTransmitData = new TransmitData();

    /// <summary>
    /// Only the local player's own collider triggers anything here; other colliders are ignored.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject == PersonControl.Instance.gameObject)
        {
            TriggerEnter();
        }
    }
    public void TriggerEnter()
    {
        // Returns at once while triggers are disabled.
        if(!SceneManager.Instance.mTriggerEnable)
        {
            return;
        }
        if (SceneManager.Instance.bInstanceCanOut)
		{
            //在副本瞬间离开的场景情况下，如果动作没有完成，则会产生异常的坐标数据
            MonsterTriggerManager.Instance.DeleteTimer();
            // Refills hp and mp at the current position before leaving a copy.
            PersonControl.Instance.Relive(PersonControl.Instance.GetPosition().x,PersonControl.Instance.GetPosition().y,PersonControl.Instance.GetPosition().z,
                PersonControl.Instance.maxhp, PersonControl.Instance.maxmp);
		}
        if (mTransmitData.TransformType == 0)
        {
            //如果是副本出口，则向服务器发送离开副本消息
            if (SceneManager.Instance.bInstanceCanOut && CopySceneManager.Instance.IsCopyInstanceScene())
            {
                ToGSCopyFunctions.LeaveCopy();
                CopySceneManager.Instance.mInstanceUseTime = 0.0f;
            }
            else
            {
                CGTransferPoint mTransfer = new CGTransferPoint();
                mTransfer.TransferPointId = mTransmitData.TransformPointId;
                SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(mTransfer);
            }
        }
        else if (mTransmitData.TransformType == 1)
        {

        }
        else if (mTransmitData.TransformType == 2)  //武魁
        {
            // Copies the ids into SceneManager.mPKTransData with type 2, so SetPanelShow opens the
            // Wukui panel later.
            SceneManager.Instance.mPKTransData.ClientSceneId = mTransmitData.ClientSceneId;
            SceneManager.Instance.mPKTransData.ServerSceneId = mTransmitData.ServerSceneId;
            SceneManager.Instance.mPKTransData.TransformType = 2;
            // This trigger's own type is reset to 0, so a later entry is treated as a transfer
            // point.
            mTransmitData.TransformType = 0;
            ToGSCopyFunctions.LeaveCopy();
            MainCameraCtrl.Instance.DeleteCountDownFunc();
            SHJXCORE.Singleton<WukuiPKManage>.Instance.AskWuKuiInfo();
        }
    }
}

namespace ValvaLor
{
/// <summary>
/// 场景动作元素
/// 路网移动
/// </summary>
public class SAPatrol : MonoBehaviour, ISAEvent
{
    /// <summary>
    /// 痕迹
    /// </summary>
    public GameObject path;
    /// <summary>
    /// 活动的物体
    /// </summary>
    public GameObject walker;

    /// <summary>
    /// 每次经过多少秒后播放影响
    /// </summary>
    [Range(10, 1000)]
    [SerializeField]
    private float bubbleInterval = 10.0f;
    [SerializeField]
    private List<int> bubbleList = new List<int>();

    /// <summary>
    /// Comes from the walker; it is paused while the chat panel is open and resumed when it closes.
    /// </summary>
    private SWS.splineMove sp;
    private Animator animator;

    /// <summary>
    /// True only when the spline mover, animator, startKey and stopKey all exist; otherwise
    /// StartMotion does nothing.
    /// </summary>
    private bool isInit = false;
    /// <summary>
    /// 点击姓名后显示的冒泡
    /// </summary>
    public int chrNameId = 0;
    /// <summary>
    /// 点击称号后显示的冒泡
    /// </summary>
    public int chrTitleId = 0;
    private string chrName = string.Empty;
    private string chrTitle = string.Empty;

    public AnimatorValueType startMotion = AnimatorValueType.BOOL;
    public string startKey = string.Empty;
    public string startValue = string.Empty;
    
    public AnimatorValueType stopMotion = AnimatorValueType.BOOL;
    public string stopKey = string.Empty;
    public string stopValue = string.Empty;
    
    /// <summary>
    /// Cast to GameDefines.CharType when the nameboard is set.
    /// </summary>
    public int dummyType = 3;
    public int roleType = 4;
    public bool isFriendly = true;
	/// <summary>
	/// The bubble list's length, cached in Init; RandomBubble picks from the entries up to it.
	/// </summary>
	int nBubble = 0;

    /// <summary>
    /// Zero or negative turns off the approach chat in SendEvent.
    /// </summary>
    public int npcId = 0;                  // NPCId,对话靠近NPC时会处理点击或自动触发相关传入

    public float chatDist = 2f;            // 与NPC靠近触发的距离
    private SpritePlayer br = null;
    /// <summary>
    /// Pairs ArriveTarget with MissionTitlePanelClose, so only the walker that opened the panel
    /// resumes.
    /// </summary>
    private bool isChatUIOpen = false;

    public int chrLevel = 1;          //角色等级

    private Transform footEffectPoint;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        if (path != null && walker != null)
        {
            // The path must be registered with the waypoint manager before the spline mover can
            // follow it.
            SWS.WaypointManager.AddPath(path);
            sp = walker.GetComponent<SWS.splineMove>();
            animator = walker.GetComponentInChildren<Animator>();
            animator.gameObject.AddComponentEx<AnimEventInvalid>();
        }
        isInit = sp != null && animator != null &&
                 !string.IsNullOrEmpty(startKey) && !string.IsNullOrEmpty(stopKey);
		nBubble = bubbleList.Count;

        // 角色相关表现处理 2013-03-14
        br = walker.GetComponent<SpritePlayer>();
        // Registers this component as the sprite's PATROL client event handler, which is how
        // SendEvent receives events.
        br.PureClientEvent = this;
        br.PureClientType = GameDefines.PureClientType.PATROL;

        br.level = chrLevel;             //等级
        br.RoleType = roleType;          //角色类型

        if (chrNameId != 0 || chrTitleId != 0)
        {
            Dictionary nameDic = Config.GetDictionary(chrNameId);
            Dictionary titleDic = Config.GetDictionary(chrTitleId);

            if (null != nameDic)
            {
                chrName = nameDic._CN;
            }
            if (null != titleDic)
            {
                chrTitle = titleDic._CN;
            }

            br.name = chrName;  // 2013-03-15 给主体设置名称
        }

        if( null == footEffectPoint )
        {
            // Looked up once; SendEvent parents the target aperture to this foot bone.
            footEffectPoint = Utility.FindBone(walker.transform, GameDefines.BoneNameDef[(int)(BoneNameDef.BND_FOOT)]);
        }

        // 有冒泡ID，且时间有效，随机播放
        if (nBubble > 0 && bubbleInterval > 0)
        {
            // Bubbles repeat every bubbleInterval seconds, and the first appears one interval
            // after Init; with 10 that is at 10 s.
            InvokeRepeating("RandomBubble", bubbleInterval, bubbleInterval);
        }

        // 开始显示运动状态
        StartMotion( true );

        if (chrNameId != 0 || chrTitleId != 0)
        {
            // A nameboard is created only when a name or title id is set.
            Singleton<SequenceManager>.Instance.SetNameboard(walker, chrName, chrTitle, (GameDefines.CharType)(dummyType));
        }
    }
	
    // 如果是否用随机冒泡，暂时定为查找存在的才冒泡
	private void RandomBubble()
    {
		if( br )
        {
			int nN = MathUtility.GlobalRander.Next(nBubble);
			Dictionary dic = Config.GetDictionary(bubbleList[nN]);
			// Entries whose text is missing or empty show nothing, and the current shout is then
			// left alone.
			if (null != dic && !string.IsNullOrEmpty(dic._CN))
            {
				br.StopCurShout_Out();
                br.Shout_Out(dic._CN, 0, 0);
            }
        }
    }

    public void OnDestroy()
    {
        // Returns the nameboard and stops the bubble timer so nothing fires on a destroyed object.
        if (br)
        {
            br.RecycleNameBoard();
        }

        // 将定时器中止
        CancelInvoke("RandomBubble");
    }

	// bStart为true时，启动动画 false为停止动画
    private void StartMotion(bool bStart)
    {
        // Start uses startKey and startValue, stop uses stopKey and stopValue.
        if (!isInit) return;
        
		string sKey = string.Empty;
		string sValue = string.Empty;

		if (bStart)
		{
			sKey = startKey;
			sValue = startValue;
		}
		else
		{
			sKey = stopKey;
			sValue = stopValue;
		}

        switch (startMotion)
        {
            case AnimatorValueType.INT :
                int nValue;
                // A value that fails to parse leaves the animator unchanged; for BOOL, "true" and
                // "False" parse but "1" does not.
                if (int.TryParse(sValue, out nValue))
                {
                    animator.SetInteger(sKey, nValue);
                }
                break;
            case AnimatorValueType.FLOAT:
                float fValue;
                if (float.TryParse(sValue, out fValue))
                {
                    animator.SetFloat(sKey, fValue);
                }
                break;
            case AnimatorValueType.BOOL :
                bool bValue;
                if (bool.TryParse(sValue, out bValue))
                {
                    animator.SetBool(sKey, bValue);
                }
                break;
            case AnimatorValueType.TRIGGER:
                // A trigger parameter needs no value, so the value string is ignored.
                animator.SetTrigger(sKey);
                break;
        }
    }

    /// <summary>
    /// Returns true when the event was handled, false otherwise.
    /// </summary>
    public bool SendEvent(SAEvent e, params object[] args)
    {
        switch (e)
        {
            case SAEvent.ArriveTarget:

                // Returns false when there is no walker or npc id, or the player is farther than
                // chatDist. Past that point it returns true even if the panel could not be set up.
                if (walker == null || npcId <= 0)
                    return false;

                // 当靠近时与目标主角发消息
                float dist = Vector3.Distance(walker.transform.position, PersonControl.Instance.GetPosition());
                if (dist > chatDist)
                {
                    return false;
                }

                // Creates the mission title panel on demand before looking it up.
                if (null == UIControl.Instance.PanelManager.GetPanel(Panels.MissionTitlePanel))
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.MissionTitlePanel);
                }
                MissionTitlePanel mtp = UIControl.GetPanel(Panels.MissionTitlePanel) as MissionTitlePanel;
                if (null != mtp && mtp.InitMissionTitlePanelForPureClient(npcId))
                {
                    mtp.PureClientObject = br;  // 传TA对象
                    mtp.Show(true);

                    // Pauses the path, plays the stop motion and turns the walker toward the
                    // player while the panel is open.
                    sp.Pause();
                    StartMotion(false);
                    isChatUIOpen = true;

                    // 方向要向用户头朝向走
                    if (null != PersonControl.Instance)
                    {
                        // Looks from the walker to the player, so a height difference also tilts
                        // the walker.
                        walker.transform.rotation = Quaternion.LookRotation(PersonControl.Instance.GetPosition() - walker.transform.position);
                    }
                }

                return true;
            case SAEvent.MissionTitlePanelClose:
                if (isChatUIOpen)
                {
                    isChatUIOpen = false;
                    // Resumes only if this walker opened the panel.
                    sp.Resume();
                    StartMotion(true);
                    return true;
                }

                return false;
            case SAEvent.SetTargerAperture:            // 设置目标光圈

                // args 为光圈对象
                if( args.Length > 0 && null != footEffectPoint )
                {
                    GameObject go =  args[0] as GameObject;
                    if( go )
                    {
                        // The aperture is parented to the foot bone so it follows the walker.
                        go.transform.parent = footEffectPoint;
                        return true;
                    }
                }

                return false;
            default: return false;
        }
    }
}
}
