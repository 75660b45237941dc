/*
 * Drives the client's top-level state machine from Update: scene preparation, logout requests and
 * the back-to-login and back-to-role-select paths each run as a handler, most ending by setting
 * GS_Waiting so they act once per state change. Both back-logout paths share onBackLogoutState,
 * which disconnects and calls ResetAllData; that calls DisconnectReset before destroying the
 * player object. Unity lifecycle hooks handle the Android back key, level loads with pending
 * auto-login, time spent in the background, and shutdown.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;
using System;
using selnero.runtime.config;
using ValvaLor;
using Fighting;


public class GameManager : SingletonObject<GameManager>
{
    /// <summary>
    /// Chooses the logout target: OnAskForLogoutState sends SwitchRole 1 for BackLogout_SelectRole,
    /// and the failed-role-select path falls back to login only while it holds
    /// BackLogout_SelectRole.
    /// </summary>
    public Enum_BackLogoutState logoutState = Enum_BackLogoutState.BackLogout_Login;
    private Enum_GameState gameState = Enum_GameState.GS_Init;

    /// <summary>
    /// Set once by Init and never cleared in this class.
    /// </summary>
    public bool isInit;

    /// <summary>
    /// Environment.TickCount in milliseconds at the moment the app was paused; compared against on
    /// resume.
    /// </summary>
    private int inBackGroundTime = 0;
    /// <summary>
    /// Set on resume when the background stay reached the configured disconnect threshold.
    /// </summary>
    public bool bBackGroundDisconnect = false;

    /// <summary>
    /// time is the one-second delay before reconnecting from the role-select state; lastTick
    /// accumulates Time.deltaTime there, and 0 doubles as the first-frame marker.
    /// </summary>
    private const float time = 1.0f;
    private float lastTick = 0.0f;

    public enum Enum_BackLogoutState
    {
        BackLogout_Login,
        BackLogout_SelectRole,
    }
    
    public Enum_GameState GameState
    {
        get { return gameState; }
        set
        {
            gameState = value;
        }
    }
    void ProfileSetting( )
    {
        Application.targetFrameRate = 25;
    }

    public void Init()
    {
        if ( !isInit )
        {
            isInit = true;
        }
    }
    void Start()
    {
        ProfileSetting();
        gameObject.AddComponentEx<ValvaLor.VisibilityManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Prepare4LoadingScene, AskForLogout and BackLogout_Login handlers set GS_Waiting
        // themselves, so each runs on a single frame; BackLogout_SelectRole stays active until its
        // timer fires.
        switch ( gameState )
        {
            case Enum_GameState.GS_Init: // 刚刚进入加载场景状态
                break;
            case Enum_GameState.GS_Prepare4LoadingScene:
                OnPrepare4LoadingState();
                break;
            case Enum_GameState.GS_Gaming: // 加载场景完毕后等待接受主角进入地图
                OnGamingState();
                break;
            case Enum_GameState.GS_AskForLogout: // 请求退出
                OnAskForLogoutState();
                break;
            case Enum_GameState.GS_BackLogout_Login: // 后台退出,跳转到登录界面
                OnBackLogout_LoginState();
                break;
            case Enum_GameState.GS_BackLogout_SelectRole: // 后台退出,跳转到选人界面
                OnBackLogout_SelectRoleState();
                break;
            case Enum_GameState.GS_BackLogout_SelectRoleFailed:// 后台退出选人失败的时候，重新登录
                OnBackLogout_SelectRoleStateFailed();
                break;
            case Enum_GameState.GS_Quit: // 客户端退出
                break;
            case Enum_GameState.GS_Waiting: // 无状态 等待状态
                break;
        }

        // On Android the back key reports exit to each SDK; the last call also needs the current
        // server's name, looked up by list index.
        if ( Application.platform == RuntimePlatform.Android && Input.GetKeyDown( KeyCode.Escape ) )
        {
			DataSdk.instance.UExit();

            pelvotroSdk.instance.UExit();

            // The finally block is empty, so an exception from the lookup still propagates out of
            // Update.
            try
            {
                int serverIndex = LoginManager.Instance.GetServerListId( LoginManager.Instance.serverId );
                string serverName = DataManager.Instance.Serverlist[serverIndex].name;
                hySdk.instance.UExit( PersonControl.Instance.guid.ToString(), PersonControl.Instance.charName, LoginManager.Instance.serverId.ToString(), serverName );
            }
            finally
            {
            }

		}
    }

    void OnLevelWasLoaded( int level )
    {
        // Levels 0 to 2 skip OnEnterSceneOK; any other index reports the scene as entered.
        if ( level > 2 || level < 0 )
            SingletonObject<SceneManager>.Instance.OnEnterSceneOK();


        if ( DataSdk.m_bAutoLogin )
        {
            // The flag is cleared before connecting, so a later level load doesn't try auto-login
            // again.
            DataSdk.m_bAutoLogin = false;
            Debugger.AddLog( E_LOG_TYPE.login , "这里可以自动登陆游戏了" );

            // Login status and the waiting panel are set only when the connection attempt reports
            // success.
            if ( LoginManager.ConnectLoginServer( true ) )
            {
                LoginManager.Instance.SaveLoginServerId();
                LoginManager.Instance.LoginStatus = LoginManager.LoginStat.Login;
                UIControl.GetPanel( "WaitLoadingPanel" ).Show( true );
            }
        }
    }

    void OnApplicationPause( bool paused )
    {
        // PushManager sees every pause change before the try block, so its exceptions are not
        // caught here.
        PushManager.Instance.OnApplicationPauseHandle( paused );

        try
        {
            if ( paused )
            {
                inBackGroundTime = Environment.TickCount;
            }
            else
            {
                if ( null != PersonControl.Instance && null != ConfigPool.Instance )
                {
                    // background_open layout: constant7[1] turns the check on when positive,
                    // constant7[2] is the disconnect threshold and constant7[3] the resync
                    // threshold, both in TickCount milliseconds.
                    Constant constant = Config.GetConstant( "background_open" );
                    if ( constant != null )
                    {
                        //服务器是否处理后台请求类型 0不处理1处理
                        if ( constant.constant7[1] <= 0 )
                        {
                            return;
                        }

                        // Int subtraction stays correct across a TickCount wrap, as C# arithmetic
                        // is unchecked by default. Example: with [2]=300000 and [3]=10000, 20000
                        // ms away asks for base info, 400000 ms sets bBackGroundDisconnect, 5000
                        // ms does nothing.
                        if ( ( Environment.TickCount - inBackGroundTime ) >= constant.constant7[2] )
                        {
                            bBackGroundDisconnect = true;
                            LogManager.Log( "ComeInFront: ReConnectToGameServer" ); //进入前台的时候进行判断是否需要断线重连
                        }
                        //如果没有断开则进行数据同步
                        else if ( ( Environment.TickCount - inBackGroundTime ) > constant.constant7[3] )
                        {
                            SpriteManager.Instance.AskPlayerBaseInfo( PersonControl.Instance.guid );
                            LogManager.Log( "ComeInFront: SendAskPlayerBaseInfoMsg" );
                        }
                    }
                }
            }

        }
        catch ( System.Exception ex )
        {
            // Only the stack trace is logged, not the exception message.
            LogManager.Log( "OnApplicationPause Error: " + ex.StackTrace , LogType.Error );
        }
    }

    void OnApplicationQuit()
    {
        try
        {
            // Only UnityException is caught; any other exception skips the closing log and the
            // GS_Quit assignment.
            NetManager.Instance.Disconnect( true );
        }
        catch ( UnityException ex )
        {
            LogManager.Log( ex.ToString() , LogType.Warning );
        }

        LogManager.Log( "OnApplicationQuit" );
		LogManager.Close ();
		gameState = Enum_GameState.GS_Quit;
    }

    private void OnInitState()
    {
        gameState = Enum_GameState.GS_Waiting;
    }

    /// <summary>
    /// Stops the player's movement, skills, auto attack and targeting, clears copy-scene callbacks
    /// and sequences, hides second-level UI and destroys the LoginScene and MainScene components on
    /// SceneManager, so the next scene starts without them.
    /// </summary>
    void OnBeforeAskForEnterSceneState()
    {
        //重置时间缩放
        SceneManager.Instance.ResetTimeScale();

        //角色相关数据清理
        if ( null != PersonControl.Instance )
        {
            PersonControl.Instance.StopMove();
            PersonControl.Instance.StopSkill();

            //关闭快捷栏自动战斗
            HeroSkillManager.Instance.EndAutoAttack();
            //隐藏箭头
            PersonControl.Instance.SetArrowState(false);
            //map_id < 1  玩家切换地图--清理  玩家原目标
            PersonControl.Instance.ClearTarget();
            //跳过技能CD
            AIAutoUseSkillControler.ResetAutoSkillCd( 3 );
            //清理任务指示箭头
            QuestTool.DeleteAllMissionTriggerObj();

            //船票Item 删除
            BagTipsManager.Instance.OnMissionCellDelete( 0 );

        }
        if( FabaoCopyControl.Instance != null )
        {
            FabaoCopyControl.Instance.ClearCallBack();
        }
        if( SoulCopyControl.Instance != null )
        {
            SoulCopyControl.Instance.ClearCallBack();
        }

        CopySceneManager.Instance.BeforeChangeScene();
        ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.Skip();

        if ( null != PersonControl.Instance && null != PersonControl.Instance.dummyPlayer )
        {
            // If the player is in music or dazuo, progress-bar loading is broken off before each
            // active mode is ended.
            if ( PersonControl.Instance.dummyPlayer.music ||
                 PersonControl.Instance.dummyPlayer.dazuo )
            {
                ProgressBar pgbBar = UIControl.GetPanel( Panels.ProgressBar ) as ProgressBar;
                if ( null != pgbBar )
                {
                    pgbBar.BreakLoading( false );
                }
                if ( PersonControl.Instance.dummyPlayer.music )
                {
                    PersonControl.Instance.EndMusic();
                }
                if ( PersonControl.Instance.dummyPlayer.dazuo )
                {
                    PersonControl.Instance.EndDaZuo();
                }
            }
        }

        LogManager.Log( "HideAllSecendLevelUI Before EnterScene" );
        UIControl.Instance.PanelManager.HideAllSecendLevelUI();
        LogManager.Log( "OnBeforeAskForEnterSceneState" );

        LoginScene loginScene = SingletonObject<SceneManager>.Instance.GetComponent<LoginScene>();
        MainScene mainScene = SingletonObject<SceneManager>.Instance.GetComponent<MainScene>();

        if ( null != loginScene )
        {
            GameObject.Destroy(loginScene);
        }

        if ( null != mainScene )
        {
            GameObject.Destroy(mainScene);
        }

        SoulManager.ResumeSoul( PersonControl.Instance );

        WeddingManager.Instance.Reset();
    }

    void OnPrepare4LoadingState()
    {
        // Cleanup runs while CurrentSceneID still names the old scene; only then is NextSceneID
        // promoted and reset to -1.
        OnBeforeAskForEnterSceneState();

        SceneManager.Instance.CurrentSceneID = SceneManager.Instance.NextSceneID;
        SceneManager.Instance.NextSceneID = -1;

        // SceneManager's coroutines are stopped so none keep running into the loading scene.
        SceneManager.Instance.StopAllCoroutines();

        TickCountUtil.EndUpdate();
        ShoutOutManager.Instance.Reset();

        // Set to GS_Waiting before LoadLevel so Update does not rerun this handler during the
        // load.
        gameState = Enum_GameState.GS_Waiting;
        Application.LoadLevel( "LoadingScene" );
        if ( msg_init.getInst() != null )
        {
            msg_init.getInst().Msg( string.Empty );
        }
    }

    void OnGamingState()
    {
    }

    void OnAskForLogoutState()
    {
        // Sending is re-enabled before the logout message, which is sent only while connected to
        // the game server.
        NetManager.Instance.SetSendMsgEnabled( true );
        if ( NetManager.Instance.mServerType == serverType.game )
        {
            CGLogout cg = new CGLogout();
            cg.PlayerId = PersonControl.Instance.playerId;
            // SwitchRole is 1 when logoutState is BackLogout_SelectRole, otherwise 0.
            cg.SwitchRole = GameManager.Instance.logoutState == GameManager.Enum_BackLogoutState.BackLogout_SelectRole ? 1 : 0;
            NetManager.Instance.SendToGameServer( cg );
            LogManager.Log( "Disconnect NetModuleObject. PlayerId = " + cg.PlayerId );
        }
        // The waiting panel appears even when no logout message was sent.
        UIControl.GetPanel( "WaitLoadingPanel" ).Show( true );
        LogManager.Log( "OnAskForLogoutState" );
        gameState = Enum_GameState.GS_Waiting;
    }

    void OnBackLogout_LoginState()
    {
        // Back to the login: a role switch made before is over (LoginPanelMng reads it).
        logoutState = Enum_BackLogoutState.BackLogout_Login;
        onBackLogoutState();
        // A new object carrying LoadLoginScene takes over loading the login scene once teardown is
        // done.
        GameObject loginService = new GameObject( "loadLoginSceneObj" );
		loginService.AddComponentEx<LoadLoginScene>();
        LogManager.Log( "OnBackLogout_LoginState" );
        gameState = Enum_GameState.GS_Waiting;
    }


    void OnBackLogout_SelectRoleState()
    {
        // Teardown runs on the first frame only; the reconnect then waits until accumulated frame
        // time passes one second.
        if ( lastTick == 0 )
        {
            onBackLogoutState();
        }

        lastTick += Time.deltaTime;
        if ( lastTick > time )
        {
            // Reconnects with the RESUME login type; resetting lastTick to 0 lets the next entry
            // into this state tear down again.
            LoginManager.Instance.nLoginType = Enum_LoginType.RESUME;
            LoginManager.ConnectLoginServer( false );
            LogManager.Log( "OnBackLogout_SelectRoleState" );
            gameState = Enum_GameState.GS_Waiting;
            lastTick = 0;
        }
    }

    void OnBackLogout_SelectRoleStateFailed()
    {
        // Falls back to a full login only if the target was role select; otherwise nothing changes
        // and this check repeats each frame.
        if ( this.logoutState == Enum_BackLogoutState.BackLogout_SelectRole )
        {
            this.logoutState = Enum_BackLogoutState.BackLogout_Login;
            OnBackLogout_LoginState();
        }
    }

    private void onBackLogoutState()
    {
        // Disconnects before clearing the server type, so no send is attempted against a server
        // type of none.
        NetManager.Instance.Disconnect( true );
        NetManager.Instance.mServerType = serverType.none;
        // Scene id 0 makes AudioManager.PlayBgm(int) play nothing until a new scene is set.
        SingletonObject<SceneManager>.Instance.CurrentSceneID = 0;

        //防止未领取的奖励错发到下个账号
        RewardDataManager.Instance.ResetAllReward();
        //重置实例
        ResetAllData( false );
    }

    /// <summary>
    /// 重置实例数据
    /// </summary>
    public void ResetAllData( bool bNewPlayerGuide = false )
    {
        // DisconnectReset runs first while the player object still exists, since it clears that
        // player's buffs, chat list and music state; DestroyImmediate then removes the player at
        // once. The empty catch means one throwing manager silently skips every reset after it.
        try
        {
            DisconnectReset( bNewPlayerGuide );

            if ( null != PersonControl.Instance )
            {
                UnityEngine.GameObject.DestroyImmediate( PersonControl.Instance.gameObject );

                // Heartbeat and DataManager are reset only when a player existed.
                SingletonObject<SceneManager>.Instance.DisableHeartBeat();
                DataManager.Instance.ResetData();
            }

            BagCellManager.Instance.Release();
            BagManager.Instance.Release();
            BagTipsManager.Instance.Release();
            EquipCellManager.Instance.Release();
            HeroSkillManager.Instance.Release();
            SoulManager.Instance.Release();
            SpriteManager.Instance.Release();
            IChatManager.Instance.Release();
            ShopManager.Instance.Release();
            TitleManager.Instance.Release();
            PKDataModel.Instance.Release();
            QuestManager.Instance.Reset();
            QianDaoManager.Instance.Release();
            
            //惊喜预告数据重置
            ShoutOutManager.Instance.Reset();

            //活动提醒数据重置
            ActivityReminManager.Instance.Reset();
            //资源找回
            ResourceFindManager.Instance.Reset();

            SoulCopy.Instance.Release();

            RandListDataModle.Instance.Reset();
            ChargeDataModel.Instance.Release();

            //考试副本数据重置
            ExamManager.Instance.Release();
            //篝火晚会数据重置
            BonfirePartyManager.Instance.ReSet( true );
            //充值变化数据重置
            ChargeDataModel.Instance.Reset();
            //转盘活动数据重置
            RotateTableManager.Instance.Reset();

            //世界BOSS数据重置
            WorldBossDataModel.Instance.Reset();
            //活动数据重置
            ActivityDataModle.Instance.ReSet();

            // Scene creation type returns to NormalScene for the next session.
            SingletonObject<SceneManager>.Instance.CurCreateSceneType = CreateSceneType.NormalScene;



            GuideSystem.Instance.Reset();
            FashionManager.Instance.Release();

        }
        catch ( System.Exception )
        {
        }
    }


    /// <summary>
    /// 掉线重连用的数据重置
    /// </summary>
    public void DisconnectReset( bool bNewPlayerGuide = false )
    {
        
        // Clears session-bound data such as team, friends, mail, copy scenes, buffs, guide and
        // pooled data while keeping the player object; ResetAllData calls it as its first step. As
        // there, the empty catch stops at the first exception without logging.
        try
        {
            TeamModel.Instance.Release();
            FriendManager.Instance.ClearAllFriendInfo();
            MailManager.Instance.ClearAllListInfo();
            CopySceneManager.Instance.ResetData();

            QuestManager.Instance.BreakAutoMissionTracing();
            
            WukuiPKManage.Instance.Reset();
            VipManager.Instance.Reset();
            GangManager.Instance.Reset();
            if ( PersonControl.Instance != null )
            {
                PersonControl.Instance.bFirstReqInfo = true;
                PersonControl.chatMsgList.Clear();
                // Buffs are removed only when both dummyPlayer and its PlayerObj exist.
                if ( PersonControl.Instance.dummyPlayer != null && PersonControl.Instance.dummyPlayer.PlayerObj != null )
                {
                    PersonControl.Instance.dummyPlayer.PlayerObj.BuffPool.RemoveAll();
                }
            }

            //复活数据重置
            SoulManager.Instance.ResetData();
            if ( null != MainSubCtrl.Instance.missionInMain )
            {
                MainSubCtrl.Instance.missionInMain.CleanMissionItems();
            }
            
            //新手指引
            SHJXCORE.SingletonObject<GuideSystem>.Instance.Reset();
            IngotShopManager.Instance.Release();
            
            if ( null != ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance )
            {
                ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.Reset();
            }
            BagTipsManager.Instance.OnDestoryTipsObj( false );
            if ( null != AsyncObjControl.Instance )
            {
                AsyncObjControl.Instance.Release();
            }
            // Unlike the scene-change cleanup, this checks the music status flag rather than
            // dummyPlayer.music before breaking off loading and ending music.
            if ( null != PersonControl.Instance && PersonControl.Instance.IsOnStatus( GameDefines.ROLE_STATUS_POS_MUSIC ) )
            {
                ProgressBar pgbBar = UIControl.GetPanel( Panels.ProgressBar ) as ProgressBar;
                if ( null != pgbBar )
                {
                    pgbBar.BreakLoading( false );
                }
                PersonControl.Instance.EndMusic();
            }
            if ( null != ValvaLor.Singleton<ValvaLor.DataPool>.Instance )
            {
                ValvaLor.Singleton<ValvaLor.DataPool>.Instance.Clear();
            }
        }
        catch ( System.Exception )
        {
        }

    }

}
