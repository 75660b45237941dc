/*
 * Collects debug text into per-ID caches held in a static dictionary, captures engine errors with
 * their stack traces through a log callback, and draws an immediate-mode overlay to browse,
 * recolour and export those caches. AddLog and AddStatusLog are static, so any code can log before
 * a Debugger exists, and a cache appears with the first entry for its ID. Once a Debugger is
 * enabled, HandleLog feeds engine errors back into AddLog, and the m_bInHandleLog flag stops its
 * own entries from being raised again. OnGUI and Update share the open flag and the unlock state,
 * and GameSetting's IsShowMyDebugger gates the keyboard shortcut.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;


//调试器
public class Debugger : MonoBehaviour
{
    /// <summary>
    /// Static so IsOpen can be read without an instance; the Log button, RightShift+F10 in Update
    /// and the typed phrase in OnGUI all toggle or set it.
    /// </summary>
    static bool isOpen = false;
    /// <summary>
    /// Toggled by RightShift+P; the player panel it enables is drawn before OnGUI checks isOpen, so
    /// it shows even while the overlay is closed.
    /// </summary>
    bool IsShowPlayerDebug = false;
    /// <summary>
    /// Grows by one line per AddStatusLog call; nothing in this class shortens it, and it is drawn
    /// above the selected cache's text.
    /// </summary>
    static string m_szStatusLog = "status log";
    public static Debugger _instance;
    string m_logs;
    int m_nColorID = 0;
    int m_nLogID = 0;
    public bool m_bShowSelectPlayer = false;
    public bool m_bShowHeroPlayer = false;
    public bool Log = false;
    /// <summary>
    /// Cache picked with a ShowLogType button; while null, the scroll view shows only the status
    /// log and the export button does nothing.
    /// </summary>
    LogCache m_pLogCache = null;
         
    long targetoid;
    /// <summary>
    /// The unlock text field in OnGUI is drawn only while this is false; holding D and pressing O
    /// flips it.
    /// </summary>
    private bool m_bIsShowInput = true;
    private string m_strInput = string.Empty;
    string m_strShowDebug = "showdebug";

    Color m_pRed = new Color(1.0f, 0.0f, 0.0f);
    Color m_pBlue = new Color(0.0f, 0.0f, 1.0f);
    Color m_pGreen = new Color(0.0f, 1.0f, 0.0f);
    Color m_pWhite = new Color(1.0f, 1.0f, 1.0f);
    Color m_pBlack = new Color(0.0f, 0.0f, 0.0f);
       
    
    public  bool m_bShowLog = true;
    Vector2 m_scroll =  new Vector2(0, 0) ;
    /// <summary>
    /// One cache per log ID, created lazily by AddLog; nothing in this class removes entries, and
    /// ShowLogType draws one button per entry in enumeration order.
    /// </summary>
    public static Dictionary<int, LogCache> m_dicLogCache = new Dictionary<int, LogCache>();
    Vector2 m_vStatusPos =  new Vector2(500, 100) ;

    /// <summary>
    /// Kept as fields because GUI.TextField returns the edited text on each call; without storing
    /// it back, typing would be lost on the next GUI pass.
    /// </summary>
    string textName = string.Empty;
    string textserver = string.Empty;
    string textType = string.Empty;
    string textEmnu = string.Empty;
     
    internal void OnEnable()
    {
        // Keeps this object, and with it the registered callback, alive across scene loads.
        DontDestroyOnLoad(this);
        // This API holds a single handler, so registering here replaces any other and OnDisable's
        // null clears it; errors logged while no Debugger is enabled never reach HandleLog.
        UnityEngine.Application.RegisterLogCallback(HandleLog);
    }

    internal void OnDisable()
    {
        UnityEngine.Application.RegisterLogCallback(null);
    }
     
    void Start()
    {
        _instance = this;
    }

    /// <summary>
    /// 是否打开
    /// </summary>
    public static bool IsOpen {
        get
        {
            return isOpen;
        } 
         
    }

    /// <summary>
    /// 添加一条状态栏log
    /// </summary>
    /// <param name="szLog"></param>
    public static void AddStatusLog(string szLog)
    {
        // The newline goes before each entry, so after AddStatusLog("a") and AddStatusLog("b") the
        // text reads status log, a and b on three lines.
        m_szStatusLog += "\n";
        m_szStatusLog += szLog;
    }

    private static LogCache GetLogCache(int nID)
    {
        LogCache pLog = null;
        m_dicLogCache.TryGetValue(nID, out pLog);
        return pLog;
    }


    // 添加一条日志
    public static void AddLog(int nID , string szLog)
    {
        // Login entries are also sent to the engine as errors with a tag prefix; while a Debugger
        // is enabled, HandleLog then stores that prefixed message and its stack trace in the
        // LogError cache too.
        if (nID == (int)E_LOG_TYPE.login)
        {
            Debug.LogError(string.Format("【登陆】[{0}][{1}]", nID,szLog));
        }      
        else if (nID == (int)E_LOG_TYPE.DownloadError||nID == (int)E_LOG_TYPE.LogError)
        {
            // Echoing a LogError entry raises an engine error, HandleLog sees it and adds it and its
            // stack trace as two more LogError entries while this call is still running.
            Debug.LogError(szLog);
        }      
         
        // For LogError the echo above has already made HandleLog create this cache, so a first
        // AddLog with the LogError number and text x finds it and the cache ends up holding x, the
        // stack trace, then x again.
        LogCache pCache = GetLogCache(nID);
        if (pCache == null)
        {
            pCache = new LogCache();

            // IDs below LogicConnected are labelled with their enum name, others with their
            // digits; the label becomes the button text and the export file name. An ID below
            // LogicConnected with no enum member still gets digits, since Enum.ToString falls back
            // to the number.
            if (nID < (int)E_LOG_TYPE.LogicConnected)
            {
                E_LOG_TYPE eType = (E_LOG_TYPE)nID;
                pCache.Setup(nID, eType.ToString());
            }
            else
            {
                pCache.Setup(nID, nID.ToString());
            }
            
            m_dicLogCache.Add(nID, pCache);
        }
        pCache.PushLog(szLog);
    }


    // 添加一条日志
    public static void AddLog(E_LOG_TYPE nID, string szLog)
    {
        // Same as the int overload except the label always comes from the enum name; both
        // overloads share one dictionary, so a given number has one cache whose label is set by
        // whichever call created it.
        if (nID == E_LOG_TYPE.login)
        {
            Debug.LogError(string.Format("【登陆】[{0}][{1}]", nID, szLog));
        }
        else if ((nID == E_LOG_TYPE.DownloadError || nID == E_LOG_TYPE.LogError) && !m_bInHandleLog)
        {
            Debug.LogError(szLog);
        }

        LogCache pCache = GetLogCache((int)nID);
        if (pCache == null)
        {
            pCache = new LogCache();
           pCache.Setup((int)nID, nID.ToString());
            m_dicLogCache.Add((int)nID, pCache);
        }
        pCache.PushLog(szLog);
    }
    
    /// <summary>
    /// Returns the colour for the current index without advancing it: 0 red, 1 green, 2 blue, 3
    /// black, and 4 or anything else white; the colour button in OnGUI does the advancing.
    /// </summary>
    Color NextColor {
        get
        {
            if (m_nColorID == 0)
            {
                return m_pRed;
            }
            else if (m_nColorID == 1)
            {
                return m_pGreen;
            }
            else if (m_nColorID == 2)
            {
                return m_pBlue;
            }
            else if (m_nColorID == 3)
            {
                return m_pBlack;
            }

            return m_pWhite;
        } 
    }
    // Set while HandleLog stores an engine error: its entries are already engine errors, so AddLog
    // does not raise them again (which would hand them back to HandleLog without end).
    static bool m_bInHandleLog = false;
    void HandleLog(string logString, string stackTrace, UnityEngine.LogType type)
    {
        // Only LogType.Error is kept; warnings, asserts and LogType.Exception entries, which is
        // how uncaught exceptions arrive, are ignored.
        if (UnityEngine.LogType.Error == type)
        {
            m_bInHandleLog = true;
            AddLog(E_LOG_TYPE.LogError, logString);

            // The stack trace becomes a separate entry right after its message, so each engine
            // error takes two entries.
            AddLog(E_LOG_TYPE.LogError, stackTrace);
            m_bInHandleLog = false;
        }
    }
    /// <summary>
    /// Unity calls this several times per frame, once per GUI event, so every control is rebuilt on
    /// each pass. The unlock field, the Log button and the player panel come before the isOpen
    /// check and draw even while the overlay is closed.
    /// </summary>
    void OnGUI()
    {
        
        if (!m_bIsShowInput)
        {
            m_strInput = GUI.TextField(new Rect(500, 500, 200, 30), m_strInput);
            // Typing the exact phrase, case included, opens the overlay and turns on
            // IsShowMyDebugger, which is what lets RightShift+F10 toggle it in Update.
            if (m_strInput == m_strShowDebug)
            {
                if (!isOpen)
                {
                    isOpen = true;
                    m_bIsShowInput = false;
                }

                if (!GameSetting.Instance.IsShowMyDebugger)
                {
                    GameSetting.Instance.IsShowMyDebugger = true;
                    isOpen = true;
                    m_bIsShowInput = false;
                }

            }
        }

        {
            // Always drawn, so this top-left button toggles the overlay even when IsShowMyDebugger
            // is off.
            if (GUI.Button(new Rect(0, 0, 100, 50), "Log"))
            {
                isOpen = !isOpen;
            }
        }

        if (IsShowPlayerDebug)
        {

            GUI.Label(new Rect(400, 100 + offset, 100, 25), "玩家名字:");
            textName = GUI.TextField(new Rect(500, 100 + offset, 100, 25), textName ); 

            GUI.Label(new Rect(400, 150 + offset, 100, 25), "服务器id");
            textserver = GUI.TextField(new Rect(500, 150 + offset, 100, 25), textserver);

            GUI.Label(new Rect(400, 200 + offset, 100, 25), "1模块2玩家");
            textType = GUI.TextField(new Rect(500, 200 + offset, 100, 25), textType);

            GUI.Label(new Rect(400, 250 + offset, 100, 25), "枚举id");
            textEmnu = GUI.TextField(new Rect(500, 250 + offset, 100, 25), textEmnu);
            if (GUI.Button(new Rect(500, 300 + offset, 200, 25), "获取log并打印"))
            {
            }
        }
       

         


        // Everything below is drawn only while the overlay is open.
        if (!isOpen)
            return;

        if (GUI.Button(new Rect(700, 100, 100, 30), "切换颜色"))
        {
            m_nColorID++;
            // Wraps after 4, so repeated clicks run red, green, blue, black, white, then red
            // again.
            if (m_nColorID > 4)
            {
                m_nColorID = 0;
            }
        }
        // This changes the active skin's label style itself, not a copy, so the colour and size 15
        // stay in effect for later labels drawn with that skin, including those outside this
        // overlay.
        GUI.skin.label.normal.textColor = NextColor;
        GUI.skin.label.fontSize = 15;
         

        if (GUI.Button(new Rect(400, 100, 100, 30), "是否显示log"))
        {
            m_bShowLog = !m_bShowLog;
        }

        if (GUI.Button(new Rect(700, 130, 200, 30), "输出为txt"))
        {
            if (m_pLogCache != null)
            {
                // Writes the selected cache's whole text to Log/<key>.txt under
                // Application.dataPath, replacing any file of that name; the key is the cache
                // label, so each ID exports to its own file.
                string szLog = m_pLogCache.GetAllLog();
                string szDir = UnityEngine.Application.dataPath + "/Log/";
                if (!System.IO.Directory.Exists(szDir))
                {
                    System.IO.Directory.CreateDirectory(szDir);
                }
                System.IO.File.WriteAllText(string.Format("{0}{1}.txt", szDir, m_pLogCache.m_szKey), szLog, Encoding.Default);
            }
        }

        ShowLogType();


        if (m_bShowLog)
        {
            // The log area covers the left half of the screen below the top 100 pixels; m_scroll
            // is stored back on each pass so the scroll position survives between frames.
            GUILayout.BeginArea(new Rect(0, 100, Screen.width / 2, Screen.height - 100));
            m_scroll = GUILayout.BeginScrollView(
                    m_scroll  
                    );
            GUILayout.Label(m_szStatusLog);
              
            if (m_pLogCache != null)
            {
                GUILayout.Label(m_pLogCache.GetAllLog());
            }

            GUILayout.EndScrollView();
             

            GUILayout.EndArea();
        }
               
    }


    /// <summary>
    /// Lays out one 100 by 30 button per cache in a grid between 15% side margins, filling rows
    /// left to right from y 170. On a 1280 pixel screen nX is 192 and nRow is (1280 - 384) / 100 =
    /// 8, so the tenth cache (nCount 9) lands at column 1, row 1, at (292, 200).
    /// </summary>
    void ShowLogType()
    {
        int nX = (int)(Screen.width * 0.15);
        int nY = 170;
        int nStep = 100;
        int nCount = 0;
        int nRow = (Screen.width - nX*2) / nStep;
        int nLine = 30;
        // Guards the modulo and division below: on a screen 100 pixels wide nX is 15 and nRow is
        // (100 - 30) / 100 = 0, so no buttons are drawn.
        if (nRow > 0)
        {
            foreach (KeyValuePair<int, LogCache> kvp in m_dicLogCache)
            {
                LogCache pCache = kvp.Value;
                int nLeft = nCount % nRow;
                int nTop = nCount / nRow;
                nCount++;
                if (GUI.Button(new Rect(nX + nStep * nLeft, nY + nLine * nTop, 100, 30), pCache.m_szKey))
                {
                    m_pLogCache = pCache;
                    m_bShowHeroPlayer = false;
                    m_bShowSelectPlayer = false;
                }
            }
        }
        
    }
    
    int offset = 100;
    void Update()
    {
        // GetKey tests the held modifier and GetKeyDown only the frame of the press, so holding
        // both keys toggles once. Only this shortcut needs IsShowMyDebugger; the two below work at
        // any time.
        if (GameSetting.Instance.IsShowMyDebugger &&  Input.GetKey(KeyCode.RightShift) && Input.GetKeyDown(KeyCode.F10) )
        {
            isOpen = !isOpen;
        }

        if (Input.GetKey(KeyCode.RightShift) && Input.GetKeyDown(KeyCode.P))
        {
            IsShowPlayerDebug = !IsShowPlayerDebug;
        }

        if (Input.GetKey(KeyCode.D) && Input.GetKeyDown(KeyCode.O))
        {
            m_bIsShowInput = !m_bIsShowInput;
        }
    }
     
}
 
 

//全局通用的设定
public class GameSetting
{
    /// <summary>
    /// Created once when the type initialises, and the private constructor stops any other
    /// instance. Many settings live in static fields, so instance properties such as
    /// IsUseLightShadow, ShadowStrength and IsChangingStage read and write shared static state, and
    /// the public static fields can also be changed without going through them.
    /// </summary>
    public readonly static GameSetting Instance = new GameSetting();
    public float ResReleaseCacheTime = 10;                          // 资源释放的等待时间, 用来防止释放后要重新读取
    
     

    private GameSetting() { PlaySound = true; UseNewEffect = true; }		// true=use the new particle system component

    #region function of setting

     
    public bool EnablePlayerResMonitor
    {
        get
        {
            return m_bPlayerResMonitor;
        }
        set
        {
            m_bPlayerResMonitor = value;
        }
    }

    #endregion

    #region member
    
    public bool ShowVersionError { get; set; }          //如果是进度条版本，并显示版本错误，就是第一次进入弹错误


    static bool m_bShowHttpLog = false;
    bool m_bPlayerResMonitor = true;
     
    bool m_bShowServerLine = false;                     // enable server line of gate move
    bool m_bDebugSelectedPlayer = false;
    bool m_bAutoResetCD = false;
    static bool m_bAutoHeal = true;
    int m_iBotPackQuality;	// Bot loot item with the quality equals and higher this value.
    bool m_bDeepDebugMove = false;
    bool _bEnableReConnection = true;       // Enable receive KickEvent.
    static float m_fDropItemDeayShowTime = 0.2f;
    bool m_bVDrive = false;
    bool m_bIsShowMyDebugger = false;
    /// <summary>
    /// 是否显示我写的debugger
    /// </summary>
    public bool IsShowMyDebugger
    {
        get { return m_bIsShowMyDebugger; }
        set { m_bIsShowMyDebugger = value; }
    }

    //是否开启断线重连
    public bool EnableReConnection
    {
        get { return _bEnableReConnection; }
        set { _bEnableReConnection = value; }
    }
    public static bool m_bUseLightShadow = false;
    public static int m_nMaxDropShowNum = 30;
    public static int m_nDropItemSight = 30;
    public static int m_nDropItemSightSql = 900;
    public static float m_fShadowStrength = 0.6f;

    public static int m_nBotSelectTargetRange = 50;

    public static bool m_isPCVersion = false;
    static string m_szPlatfrom = "youxi";


    public bool FirstDay
    {
        get { return _bFirstDay; }
        set { _bFirstDay = value ; }
    }

    public bool GtVdrive
    {
        get { return m_bVDrive; }
        set { m_bVDrive = value; }
    }

    public bool DebugMove
    {
        get { return m_bDeepDebugMove; }
        set { m_bDeepDebugMove = value; }
    }

    public static bool IsShowHttpLog
    {
        get { return m_bShowHttpLog; }
        set { m_bShowHttpLog = value; }
    }

    public static bool IsAutoHeal
    {
        get { return m_bAutoHeal; }
        set { m_bAutoHeal = value; }
    }

    /// <summary>
    /// 是否连接微端
    /// </summary>
    public bool IsFromMicroClient { get { return m_bLoadFromMicroClient; } set { m_bLoadFromMicroClient = value; } }
    bool m_bLoadFromMicroClient = true;		// 默认进来后是读取游戏客户端根目录下的 config.xml 这个文件. 主要控制了网络配置与功能开启.

    /// <summary>
    /// Bot 捡取物品的等级
    /// </summary>
    public int IBotPackQuality
    {
        get
        {
            return m_iBotPackQuality;
        }
        set
        {
            m_iBotPackQuality = value;
        }
    }

    

    /// <summary>
    /// 战斗中的摄像机是否锁住不随着角色动而动
    /// </summary>
    public bool LockCamera
    {
        get { return m_bLockCamera; }
        set { m_bLockCamera = value; }
    }
    bool m_bLockCamera = true;

    

    /// <summary>
    /// 是否显示BOT 辅助界面
    /// </summary>
    public bool IsShowBotUI { get { return m_bShowBotUI; } set { m_bShowBotUI = value; } }
    bool m_bShowBotUI = true;

    /// <summary>
    /// 掉落物品延迟显示时间
    /// </summary>
    public static float DropDelay { get { return m_fDropItemDeayShowTime; } set { m_fDropItemDeayShowTime = value; } }


    /// <summary>
    /// BOT 自动搜寻目标具体范围。0为一直搜寻
    /// </summary>
    public static int BotSelectTargetRange { get { return m_nBotSelectTargetRange; } set { m_nBotSelectTargetRange = value; } }

    /// <summary>
    /// 游戏平台:tencent amigo ... 
    /// </summary>
    public static string GamePlatform { get { return m_szPlatfrom; } set {
        m_szPlatfrom = value;
        // m_isPCVersion is derived only in this setter, by an exact, case-sensitive match; the
        // initial platform value leaves it false.
        if (m_szPlatfrom == "lingbao")    //是否是pc版本
        {
            m_isPCVersion = true;
        }
        else
        {
            m_isPCVersion = false;
        }
        } }

    bool m_bMatching = false;   //是否正在匹配
    static bool m_bInStory;      //是否正在播放剧情
    static bool m_bMapLimitUsebot = false;  //是否场景限制了bot
    static bool m_bChangingStage = false;       //正在切换地图
    bool _bFirstDay;//是不是第一次登陆
    public void SetMatching(bool bMatching) { m_bMatching = bMatching; }
    public static bool mbInStory { get { return m_bInStory; } set { m_bInStory = value; } }
    public static bool MapLimitRobot { get { return m_bMapLimitUsebot; } set { m_bMapLimitUsebot = value; } }

    /// <summary>
    /// 是否可以在没有目标点的情况下使用bot
    /// </summary>
    public static bool CanUseRobotNoTarget
    {
        get
        {
            // True only when no story is playing and the map does not restrict the bot;
            // CanUseRobotAny below ignores the map restriction.
            return !m_bInStory && !m_bMapLimitUsebot;
        }
    }

    /// <summary>
    /// 是否可以使用bot
    /// </summary>
    public static bool CanUseRobotAny
    {
        get
        {
            return !m_bInStory;
        }
    }

    /// <summary>
    /// 是否正在切换地图
    /// </summary>
    public bool IsChangingStage { get { return m_bChangingStage; } set { m_bChangingStage = value; } }

    public bool GetIsMatching() { return m_bMatching; }
    bool m_bCanUseAddHpSkill = true;       // Enable auto released add hp skill. 
    public bool IsAutoUseAddHpSkill
    {
        get
        {
            return m_bCanUseAddHpSkill;
        }
        set
        {
            m_bCanUseAddHpSkill = value;
        }
    }



    public bool IsUseLightShadow
    {
        get
        {

            return m_bUseLightShadow;
        }
        set
        {
            m_bUseLightShadow = value;
        }
    }

    public float ShadowStrength
    {
        get { return m_fShadowStrength; }
        set { m_fShadowStrength = value; }
    }

    public bool IsAutoResetCD
    {
        get
        {
            return m_bAutoResetCD;
        }
        set
        {
            m_bAutoResetCD = value;
        }
    }

    public bool IsShowServerLine
    {
        get
        {
            return m_bShowServerLine;
        }
        set
        {
            m_bShowServerLine = value;
        }
    }


    
    bool m_bShowEffect = true;
    public bool IsShowEffect
    {
        get
        {
            return m_bShowEffect;
        }
        set
        {
            m_bShowEffect = value;
        }
    }
    public bool PlaySound { get; set; }
    public bool UseNewEffect { get; set; }

    public float GetQuestSubmitRange
    {
        get
        {
            return 6f;
        }
    }
     

    /// <summary>
    /// 是否调试玩家的信息
    /// </summary>
    public bool IsDebugSelectedPlayer
    {
        get { return m_bDebugSelectedPlayer; }
        set { m_bDebugSelectedPlayer = value; }
    }

    #endregion

    /// <summary>
    /// 不同职业的打坐特效
    /// </summary>
    /// <param name="nVocation"></param>
    /// <returns></returns>
    public static int GetSitEffect(int nVocation)
    {
        // Any vocation not listed, including unknown values, gets the same effect ID as Warr.
        switch (nVocation)
        {
            case (int)E_VOCATION.Warr:
             return 100000;
            case (int)E_VOCATION.Assa:
             return 100001;
            case (int)E_VOCATION.Arch:
             return 100002;
            case (int)E_VOCATION.Wizard:
             return 100003;
            default:
             return 100000;
        }
    }

    #region 游戏中的加载隐藏

    //以下设置影响到 GameEntityManager 中的创建

    static bool m_bLoadPlayer = true;//"IsLoadPlayer";
    static bool m_bLoadNpc = true;//"IsLoadNpc";
    static bool m_bLoadMob = true;//"IsLoadMob";
    static bool m_bLoadSoldier = true;//"IsLoadSoldier";
    static bool m_bLoadWing = true;//"IsLoadWing";
    static bool m_bLoadArtifact = true;//"IsLoadArtifact";
    static bool m_bLoadShield = true;//"IsLoadShield";
    static bool m_bShowDamage = true;//"IsShowDamage";

    public static bool IsLoadPlayer
    {
        get { return m_bLoadPlayer; }
        set { m_bLoadPlayer = value; }
    }
    public static bool IsLoadNpc
    {
        get { return m_bLoadNpc; }
        set { m_bLoadNpc = value; }
    }
    public static bool IsLoadMob
    {
        get { return m_bLoadMob; }
        set { m_bLoadMob = value; }
    }
    public static bool IsLoadSoldier
    {
        get { return m_bLoadSoldier; }
        set { m_bLoadSoldier = value; }
    }
    public static bool IsLoadWing
    {
        get { return m_bLoadWing; }
        set { m_bLoadWing = value; }
    }
    public static bool IsLoadArtifact
    {
        get { return m_bLoadArtifact; }
        set { m_bLoadArtifact = value; }
    }
    public static bool IsLoadShield
    {
        get { return m_bLoadShield; }
        set { m_bLoadShield = value; }
    }
    public static bool IsShowDamage
    {
        get { return m_bShowDamage; }
        set { m_bShowDamage = value; }
    }

    /// <summary>
    /// Overwrites all eight flags in one call, through the static properties, in the same order as
    /// the parameters.
    /// </summary>
    public static void SetupShowConfig(
            bool bLoadPlayer,
            bool bLoadNpc,
            bool bLoadMob,
            bool bLoadSoldier,
            bool bLoadWing,
            bool bLoadArtifact,
            bool bLoadShild,
            bool bShowDamage
        )
    {
        IsLoadPlayer = bLoadPlayer;
        IsLoadNpc = bLoadNpc;
        IsLoadMob = bLoadMob;
        IsLoadSoldier = bLoadSoldier;
        IsLoadWing = bLoadWing;
        IsLoadArtifact = bLoadArtifact;
        IsLoadShield = bLoadShild;
        IsShowDamage = bShowDamage;
    }

    #endregion
}


/// <summary>
/// 错误报告通用枚举. 服务器与客户端通用. 服务端在decode成文本服务. 客户端在本地默认显示
/// </summary>
public class LogTypeEnum
{ 
  
}
