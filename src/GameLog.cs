/// <summary>
/// Values are explicit and have gaps, such as 25 to 34, 45 and 92, so none can be taken as a count
/// or index.
/// </summary>
public enum E_LOG_TYPE
{
    LogError = 10,           //程序错误和有用数据
    login = 11,           //登录相关
    skill = 12,            //技能相关
    quest = 13,            //任务相关
    move = 14,           //移动相关
    wxcopy = 15,           //物资副本相关
    uiwindows = 16,           //ui打开关闭相关
    sprite_model = 17,       //角色换装相关
    map = 18,           //地图相关
    reverse = 19,           //收发包相关
    commontips = 20,       //公用提示框相关
    story = 21,           //剧情
    Copy = 22,           //副本
    gangbattle = 23,        //帮战
    moba = 24,          //moba
    
    boss_tower = 35,       //boss_tower
    MyLua = 36,           //mylua
    five_element = 37,        //五行
    MyFilm = 38,        //x电影
    Reselling = 39,        //公示期
    player_bot = 40,    //玩家托管

    PlayerDie = 41,

    serverlog = 42,

    copytime = 43,  //副本剩余时间发包

    my_using_skill = 44,//使用技能

    effect = 46,        //特效

    Map_shanhaijie = 47,   //Map_shanhaijie

    monster_die = 48,      //怪物死
    serverquestlog = 49,   //服务器任务
    drop_item = 50,        //怪物掉落

    my_ui = 51,          //ui的调试

    Collect = 52,      //采集ui

    arena_copy = 53,    //竞技场副本

    hero_move = 54, //主角移动

    activity = 55,  //活动相关
    CrossServer = 56, //跨服
    net_log = 57,   //网络日志

    HERO_ANI = 58,      //主角动画相关

    INGOT_GIFR = 59,//元宝礼包
    DaLuanDou = 60,//大乱斗

    UIStartSlider = 61, //初始化滑块
    Map_coin = 62,      //铜钱地图
    Map_Material = 63, //材料地图
    Map_GangBoss = 64, //帮派地图
    Map_WorldBoss = 65, //世界地图
    ANI_DEBUG = 66,
    Map_Exp = 67,

    Rides_Upstar = 68,      //坐骑升星相关

    DragonBless = 69,

    net_error = 70,
    Portal = 71,    //传送门
    DetectArea = 72,    //出生点检测区域
    StorehousePortal = 73,    //藏宝图传送
    Map_Storehouse = 74,//藏宝图主场景
    GodAnimal = 75,     //光灵
    GodWill = 76,       //神武界副本

    Copy_Manager = 77,  //副本管理
    KingCopy_Manager = 78,  //神武界管理
    CopyManager_Setting = 79,  //副本管理配置信息
    Climb_Manager = 80, //登天梯管理
    Skyrocket_Manager = 81, //火箭升天管理
    Razorback_Manager = 82, //脊兽进击管理
    Map_ProtectXuanNv = 83, //护送仙女地图
    GodSpirit = 84,     //光灵名字
    version = 85,       //版本控制
    Map_PersonalBoss = 86, //个人boss地图
    Map_ShenLing            = 87,       //神灵界地图
    StoryAnimator           = 88,       //剧情动画测试
    PreLoad = 89,       //PreLoad显示进度调试
	login_film				= 90,		//测试log
    MainTips = 91,
    GangWindowLog = 93, //帮派窗口Log

    Equip_log = 94,// 装备相关
    Resurrection = 95, //复活log

    UIResourceManager = 96, //UI资源管理
    FPS = 97, // FPS 监测
    Map_ShanHaiZhiLu = 98,  //山海之路地图
    CEnterGameManager = 99,     //登录管理器
    DownloadError = 100,        //下载出错
    PostPoint = 101,            //上报埋点
    DropItem = 102,             //上报埋点
    Reconnect = 103,            //断线重连
    BuffTips = 104,             //buff 提示
    Photo = 105,                //截图
    skill_error = 106,                //技能错误,导致延迟收技能包
    DeleteItem_Error = 107,
    LianShen_log = 108,         //炼神成长值
    PromptWindow = 109,         //道具提示界面
    ScreenSightDebuger = 110, //源屏外拉远debug
    GangStorage = 111,		// 帮派仓库
    PKInfo = 112,         //PKInfo
	WWWObjectManager = 113,//下载对象管理
    QQ_ZUAN = 114,            //qq钻
    MingGe = 115,        //命格
    ReconnectCount = 116,   //重连次数打点
    WWWObjectPath = 117,   //域名打点
    WonderfulLog = 118, //精彩活动日志
    Fightchange = 119, //战力变化
    BossHall = 120, //帮派BOSS
    QingQiuZhengBa = 120, //青丘争霸
    KuaFuZhanChang = 121, //跨服战场
    JvDianZhan = 122,     //聚点战
    JiaSuQi =123,			// 加速器
	hero_ride = 124,			//主角骑乘
    button = 125,               //点击button相關

	EventLogListener = 126,               //监听事件相关
    FindActivityID = 127,               //活动IDID检查
    /// <summary>
    /// max is 128, one past FindActivityID. The entries from 10001 up lie above it, so a range
    /// check against max excludes them.
    /// </summary>
    max,
    /// <summary>
    /// Values from 10001 up form a separate block. 10005 is unused.
    /// </summary>
    pLogin_log = 10001,//登陆日志
	PrograssBar	 = 10002,	//进度条
    WWWDownLoad = 10003, //www加载
    ResourceLoad = 10004, //资源加载
    LoadScene = 10006, // 场景加载
    sceneObjs = 10007, // 查看场景对象
    hotUpdate = 10008, // 资源更新
    /// <summary>
    /// No value implied by the code; numbered after the last. Debugger names the ids below it.
    /// </summary>
    LogicConnected = 10009,
    
}

public enum IEventType
{
    /// <summary>
    /// Values skip 3, 7 and 8.
    /// </summary>
    Unknown = 0,		//缺省
    //主线
    AcceptMission = 1,		//接受任务
    CompleteMission = 2,		//完成任务
    EnterMissionTrigger = 4,		//走到任务指定的点
    GetItem = 5,		//获得物品
    GetSkill = 6,		//获得技能
    GetTitle = 9,		//获得称号		
        
    MovieFinished = 10,		//动画表演结束
    CopyWin = 11,		//副本胜利
    //主线end

    NewPlayerReward = 12,	//完成新手礼包领取

    NewActivity = 13,

    JoinGang = 14,

    OpenNewFunction	= 15, // 开启新功能 完成接取任务

    NewFunctionAnimationOver	= 16, // 新功能开始动画播放完毕

    GuideButtonClicked = 1000,	//引导点击

    GuideIgnored = 1001,   //引导忽略

    /// <summary>
    /// The names below come from the second copy of this enum (EventTypes.cs), which numbered
    /// every member in declaration order; no caller uses them. They take the free values after
    /// NewFunctionAnimationOver in that order.
    /// </summary>
    GetTalisman = 17,
    UpgradeTitle = 18,
    UpgradeScore = 19,
    PlayerLevelup = 20,
    PlayerReincarnation = 21,
    PlayerEnhance = 22,
    MainCharacterAddSkill = 23,
    BuyItem = 24,
    UseItem = 25,
    CharacterChanged = 26,
    ChatSent = 27,

    /// <summary>
    /// Count follows GuideIgnored, so it is 1002, not the number of events.
    /// </summary>
    Count
}
public enum FunctionType
{
    Unknown         = 0,
    Ride            = 2,
    Soul            = 3,
    NewPlayerReward = 11,
    /// <summary>
    /// The names below come from the second copy of this enum (EventTypes.cs); no caller uses
    /// them. They take the free values 1 and 4 on, in that copy's order.
    /// </summary>
    Guaji = 1,
    DailyLottery = 4,
    FriendChat = 5,
    WorldChat = 6,
    WishingTree = 7,
    Daily = 8,
    /// <summary>
    /// Max is fixed at 20, not derived from the entries.
    /// </summary>
    Max             = 20
}
public enum E_QUEST_TYPE
{
    QUEST_TYPE_SEARCH = 1,					//寻访NPC
    QUEST_TYPE_MAIL = 2,					//发送包裹
    QUEST_TYPE_MONSTER = 3,		//杀死怪物
    QUEST_TYPE_MONSTER_ITEM = 4,		//使用道具杀死怪物
    QUEST_TYPE_COLLECT = 5,					//采集道具,n选1
    QUEST_TYPE_DISCORY = 6,					//发现场景
    QUEST_TYPE_STORY_COPY = 7,					//通关剧情副本
    QUEST_TYPE_LEVEL = 8,					//等级达到  完成条件
    QUEST_TYPE_DAILY_COPY_JOIN = 9,						//参加日常活动
    QUEST_TYPE_DAILY_COPY_SUCCESS = 10,						//参加日常活动并成功
    QUEST_TYPE_SOUL = 11,						//修炼悟道
    QUEST_TYPE_FABAO = 12,						//学习法宝
    QUEST_TYPE_RIDE = 13,						//获得坐骑
    QUEST_TYPE_GEM = 14,						//镶嵌铜钱宝石
    QUEST_TYPE_EQUIP_STRENGTH = 15,						//装备强化
    QUEST_TYPE_EQUIP_STAR = 16,						//强化星级
    QUEST_TYPE_PK_CHALLENGE = 17,						//pk 挑战
    QUEST_TYPE_DAILY = 18,						//完成日环任务
    QUEST_TYPE_GATHER = 19,						//采集
    QUEST_TYPE_JDQX_MUSIC = 20,						//击打琴弦
    QUEST_TYPE_AUTO = 21,						//当前任务完成
    QUEST_TYPE_SMZT = 22,						//神秘幻境
    QUEST_TYPE_CHAODU = 23,						//超度缘
    QUEST_TYPE_JDQX_COPY = 24,
    QUEST_TYPE_JOIN_GANG = 25,			//加入帮派
    QUEST_TYPE_KILL_PLAYER	 = 26,	//杀死玩家
    QUEST_TYPE_COLLECT_BETTER = 27,//采集奇石
    /// <summary>
    /// No value implied by the code for the five below; numbered after COLLECT_BETTER in the
    /// order of first use (MissionTracing).
    /// </summary>
    QUEST_TYPE_DAILY_COPY_SUCCESS_TONGQUEDAI = 28,
    QUEST_TYPE_EXP = 29,
    QUEST_TYPE_GROW_UP_PLAN = 30,
    QUEST_TYPE_DROPITEMS_PROTECT = 31,
    QUEST_TYPE_PROTECT = 32,
    /// <summary>
    /// Values jump from 27 to 99.
    /// </summary>
    QUEST_TYPE_SCRIPT = 99,					//脚本？
};

public enum E_QUEST_CLASS
{
    InValid = 0,
    Trunk = 1,//主线
    Branch = 2,//分支
    Daily = 3,//每日
    Weekly = 4,//每周
    Activity = 5,//活动任务
    CampDaily = 6,//每日清门派(日常)
    GangCircle = 7,//帮派环任务
    Dragon = 8,
    Other = 9,//其他
    Chain = 10,//链任务
    /// <summary>
    /// Count is 11, one past Chain.
    /// </summary>
    Count = 11,
    /// <summary>
    /// Hidden (easter egg) missions, traced like the trunk. No value implied by the code;
    /// numbered after Count.
    /// </summary>
    Easter = 12,
}
