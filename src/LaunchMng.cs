/*
 * Drives the game's startup as a state machine. Each frame, Update reads the static CurSection
 * and, for each work step, adds a component that does that step on the same GameObject. Most steps
 * come in pairs. The first section raises the progress target through SetSectionPercent and moves
 * into its waiting "-ing" section. The next step starts only once the SelfAddLoadPercent coroutine
 * has counted the shown percent up to that target. The section and percentages are static, so step
 * components can call NextSection or JumpToSection without a reference to this object.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;
using SDKEntry;
using Pangu.Protocol;
using UnityEngine.Events;


public class LaunchMng : MonoBehaviour
{
    /// <summary>
    /// Sections advance by CurSection + 1, so the declaration order is the launch flow. Each step
    /// must be directly followed by its waiting section, and inserting a member shifts every later
    /// step.
    /// </summary>
    public enum LaunchSection
    {
        BeginningCG,     // 开机动画
        TCheckResVersion,// 检查本地完整资源版本，先进入登陆
        InitConfig,
        Start,

        LoadLocalData,   // 拷贝本地安装文件
        LoadingLocalData,// 拷贝本地安装文件中

        CheckNetState,   // 检测网络状态
        CheckingNetState,// 检测网络状态中

        InitChannelSdk,  // 初始化渠道SDK
        InitingChannelSdk,// 初始化渠道SDK中

        FetchChannelInfo ,   // 获取渠道信息
        FetchingChannelInfo, // 获取渠道信息中

        CheckVerion,     // 检查游戏版本
        CheckingVersion, // 检查游戏版本中

        CheckUpdate,     // 检查更新
        Updating,        // 更新中

        FetchServerlist, // 拉取服务器列表
        FetchingServerlist,  // 拉取服务器列表中

        LoadTable,       // 初始化数据表格
        LoadingTable,    // 初始化数据表格中

        FetchNotice,     // 拉取公告
        FetchingNotice,  // 拉取公告中

        InitModule,      // 初始化游戏功能模块
        InitingModule,   // 初始化游戏功能模块中

        LoadLoginScene, // 加载登陆场景
        LoadingLoginScene,// 加载登陆场景中

        End
    }

    /// <summary>
    /// One instance is reused for every yield of the progress coroutine instead of allocating a new
    /// one each frame.
    /// </summary>
    private WaitForEndOfFrame waitEndOfFrame = new WaitForEndOfFrame();
    /// <summary>
    /// loadedPercent is the value shown on the bar, and only the coroutine raises it.
    /// sectionPercent is the target set by the latest step. Both start at 0, which lets the Start
    /// section advance on its first frame.
    /// </summary>
    private static int loadedPercent = 0;
    private static int sectionPercent = 0;
    public static string HttpUrl = "";
    private static string channelUrl = ""; // 渠道url
    public static string ServerlistUrl = "";
    public static string SysNoticeUrl = "";
    public static string GameNoticeUrl = "";
    public static string GameVersion = "";
    public static string ResUrl = "";
    public static string DownloadUrl = "";
    public static string PayUrl = "";

    private static LaunchSection _curs = LaunchSection.BeginningCG;
    
    public static LaunchSection CurSection 
    { 
        get { return _curs; } 
        set { _curs = value; }
    }

    public static string ChannelUrl
    {
        get { return channelUrl; }
        set { channelUrl = value; }
    }
    
  
    void Awake ()
    {
        Singleton<PushManager>.Instance.CleanNotification();
    }


    void Start()
    {
        Debug.Log("persistentDataPath:" + Application.persistentDataPath);
    }

    /// <summary>
    /// Passed to InitConfig as its action rather than called here. It is the only place the
    /// progress coroutine starts. Until it runs, loadedPercent stays at 0 and the machine waits at
    /// LoadLocalData, whose check needs loadedPercent to reach 3.
    /// </summary>
    void Init()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        LogManager.Init(Application.persistentDataPath + "/log", "yijian", true);
        Caching.CleanCache();
        SingletonObject<AudioManager>.Instance.Init();
        msg_init.getInst().Msg(string.Empty);
        StartCoroutine(SelfAddLoadPercent());
    }
	
	void Update () 
    {
        switch (CurSection)
        {
            case LaunchSection.BeginningCG:
                if (!DataStorage.GetInstance.IsHaveKey("StartCg"))
                {
                    
                }
                // BeginningCG moves on in its first frame.
                CurSection = CurSection + 1;
                break;

            case LaunchSection.TCheckResVersion:
                // Within this class, this section is left only through NextSection or
                // JumpToSection. The null check stops another copy from being added on each later
                // frame.
                TCheckResVersion vs = gameObject.GetComponent<TCheckResVersion>();
                if (vs == null)
                {
                    gameObject.AddComponent<TCheckResVersion>();
                }
                break;

            case LaunchSection.InitConfig:
                InitConfig cf = gameObject.GetComponent<InitConfig>();
                if (null == cf)
                {
                    InitConfig cfg = gameObject.AddComponent<InitConfig>();
                    cfg.action = new Action(Init);
                }
                break;
            // The first SetSectionPercent call succeeds while both percents are still 0. It moves
            // to LoadLocalData with a target of 3.
            case LaunchSection.Start:
                UIControl.Instance.Init(UIControl.UIType.Launch);
                SetSectionPercent(3);
                break;

            case LaunchSection.LoadLocalData:
                // Succeeds only in the frame where the bar has reached the previous target. That
                // same call moves CurSection on, so the component is added once.
                if (SetSectionPercent(4))
                {
                    gameObject.AddComponent<LoadLocalSetting>();
                }
                break;

            // Waiting sections do nothing here. They end when NextSection or JumpToSection changes
            // CurSection.
            case LaunchSection.LoadingLocalData:
                break;

            case LaunchSection.CheckNetState:
                if (SetSectionPercent(5))
                {
                    gameObject.AddComponent<CheckNetStatus>();
                }
                break;

            case LaunchSection.CheckingNetState:
                break;

            case LaunchSection.InitChannelSdk:
                if (SetSectionPercent(10))
                {
                    gameObject.AddComponent<InitChannel>();
                }
                break;
            case LaunchSection.InitingChannelSdk:
                break;

            case LaunchSection.FetchChannelInfo:
                if (SetSectionPercent(15))
                {
                    gameObject.AddComponent<FetchChannelInfo>();
                }
                break;
            case LaunchSection.FetchingChannelInfo:
                break;

            case LaunchSection.CheckVerion:
                if (SetSectionPercent(16))
                {
                    gameObject.AddComponent<CheckVersion>();
                }
                break;
            case LaunchSection.CheckingVersion:
                break;

            case LaunchSection.CheckUpdate:
                // Example: after CheckVerion sets the target to 16, this waits until loadedPercent
                // counts up to 16. It then sets 37, moves to Updating and adds CheckUpdate.
                if (SetSectionPercent(37))
                {
                    gameObject.AddComponent<CheckUpdate>();
                }
                break;

            case LaunchSection.Updating:
                break;

            case LaunchSection.FetchServerlist:
                if (SetSectionPercent(51))
                {
                    gameObject.AddComponent<FetchServerlist>();
                }
                break;

            case LaunchSection.FetchingServerlist:

                break;

            case LaunchSection.LoadTable:
                if (SetSectionPercent(73))
                {
                    gameObject.AddComponent<TableInit>();
                }
                break;

            case LaunchSection.LoadingTable:
                break; 

            case LaunchSection.FetchNotice:
                if (SetSectionPercent(87))
                {
                    gameObject.AddComponent<FetchNotice>();
                }
                break;

            case LaunchSection.FetchingNotice:
                break;

            case LaunchSection.InitModule:
                if (SetSectionPercent(89))
                {
                    gameObject.AddComponent<InitModules>();
                }
                break;

            case LaunchSection.InitingModule:
                break;

            case LaunchSection.LoadLoginScene:
                // 100 is the final target. The progress coroutine ends once the bar shows it.
                if (SetSectionPercent(100))
                {
                    gameObject.AddComponent<LoadLoginScene>();
                }
                break;

            case LaunchSection.LoadingLoginScene :
                break;

            // End does nothing, so the machine idles there.
            default:
                break;
        }
        
    }

    /// <summary>
    /// Moves on by exactly one section and destroys the given step component. With null, only the
    /// section changes.
    /// </summary>
    public static void NextSection(MonoBehaviour component)
    {
        CurSection = CurSection + 1;
		if (null != component)
        	Destroy(component);
    }


    /// <summary>
    /// Uses equality rather than &gt;= because loadedPercent never passes sectionPercent. The
    /// coroutine stops raising it at the target.
    /// </summary>
    public static bool SetSectionPercent(int loadPercent)
    {       
        if (loadedPercent == sectionPercent)
        {
            CurSection = CurSection + 1;  
            sectionPercent = loadPercent;
            return true;
        }
        return false;  
    }

    /// <summary>
    /// Changes only the section; the percent values and any step components stay as they are. A
    /// jump to a step section therefore still waits for the bar to reach the current target.
    /// </summary>
    public static void JumpToSection(LaunchSection section)
    {
        CurSection = section;
    }

    /// <summary>
    /// Adds one percent per frame until the target is reached, updating LaunchPanel when it exists.
    /// The gaps also set a minimum time per step: going from 16 to 37 takes at least 21 frames.
    /// </summary>
    IEnumerator SelfAddLoadPercent()
    {
        while (true)
        {
            if (loadedPercent < sectionPercent)
            {
                loadedPercent++;

                try
                {
                    LaunchPanel panel = UIControl.GetPanel<LaunchPanel>("LaunchPanel");
                    if (null != panel)
                    {
                        panel.SetLoadingProgress(loadedPercent);
                    }                    
                }
                catch (Exception e)
                {
                    // After an exception the loop ends and loadedPercent stops rising. Any later
                    // step waiting on a higher target then never starts.
                    LogManager.Log(e.ToString(), LogType.Error);
                    break;
                }
            }
            yield return waitEndOfFrame;

            // Checked after the yield, so the frame that shows 100 ends the coroutine.
            if (loadedPercent >= 100) { break; }
        }
    }
}
