/*
 * Tracks the client's state for the copy scene it is entering or is in, and works out from that
 * state and config which activities are available. EnterCopyScene first fills mCopySceneCache and
 * the instance fields through SaveCopySceneInfo, then asks the game server to create the scene.
 * The Is*Copy and Is*Scene queries read that cache and the SceneManager singleton. Two one-second
 * timer callbacks drive the countdowns before start and before leaving, and the quit countdown
 * ends in ExitCopyScene. Other methods send requests or refresh open panels, and combine player
 * level, remaining counts and time windows to decide whether an activity marker should show.
 */
using System;
using System.Collections.Generic;
using DataModel;
using UnityEngine;
using LuaInterface;
using Module.Log;
using Module.ObjProperty;
using SHJXCORE;
using selnero.message;
using selnero.proto;

/// <summary>
/// 副本场景管理器
/// </summary>
public class CopySceneManager
{
    /// <summary>
    /// Sorts copy entries by the sort value of their activity config in descending order. A larger
    /// sort value comes first: sorts 5 and 2 give -1, so x goes before y, and equal sorts give 0.
    /// </summary>
    public class CopyListComparer : IComparer<Msg_CopyInfo>
    {
        public int Compare(Msg_CopyInfo x, Msg_CopyInfo y)
        {
            var copyActXAsset = Config.GetCommonActivityReference(x.CopyActivityType);
            var copyActYAsset = Config.GetCommonActivityReference(y.CopyActivityType);
            if (copyActXAsset.sort > copyActYAsset.sort)
            { return -1; }
            else if (copyActXAsset.sort == copyActYAsset.sort)
            { return 0; }

            return 1; // other
        }
    }

    /// <summary>
    /// 单例
    /// </summary>
    private static CopySceneManager instance = null;

    /// <summary>
    /// Creates the manager lazily on first access and returns that same object afterwards, so all
    /// callers share one set of copy fields.
    /// </summary>
    public static CopySceneManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new CopySceneManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// The fields below are shared state. SaveCopySceneInfo writes the instance fields, the
    /// countdown methods count the ready times down, and ResetData and ExitCopyScene clear some of
    /// them.
    /// </summary>
    public bool mInstanceOver = false;                      //副本是否完成
    /// <summary>
    /// Holds seconds left before the copy starts. CountDownBeforStartTime shows this value and then
    /// lowers it by one on each call.
    /// </summary>
    private int CopyReadyTime = 0;                          //副本开始倒计时
    /// <summary>
    /// Holds seconds left before the copy is left. CountDownBeforeQuit shows this value and then
    /// lowers it by one on each call.
    /// </summary>
    private int CopyEndReadyTime = 0;                       //副本结束倒计时
    public float mInstanceUseTime = 0f;                     //副本计时 0f不计时
    public bool mStartLeaveAfterWin = false;                //胜利后开始离开
    public float mInstanceTime = 0f;
    public int mInstanceId = 0;
    public GCCopyBattleInfoRet mCopyBattleInfo = null;      //副本评分信息组
    public Msg_CopyInfo LastCopyInfo = null;
    /// <summary>
    /// Holds the starting value of the last quit countdown, as set by BeginCopySceneQuitTime.
    /// </summary>
    public float curLastTime = 0;
    public bool bInRandCopyScene = false;                   //是否在随机副本中
    public int RandCopyLeftSec = 0;                         //当前随机副本剩余时间
    public int CurSweepCopySceneId = 0;
    /// <summary>
    /// Holds milliseconds. SetLastTickCount sets it, and OnTick takes 1000 off for each full second
    /// that passes.
    /// </summary>
    public long LastTickCount = 0;                      //上次tick的时间
    /// <summary>
    /// Adds up fractional frame time in seconds until a whole second has passed for OnTick.
    /// </summary>
    private float lastTickTime = 0f;
    public TransmitData mInstanceTransData = new TransmitData();      //副本数据传送
    public int WaitTime = 10;                               // 等待时间
    public CopySceneCache mCopySceneCache = new CopySceneCache();     //当前副本场景缓存
    /// <summary>
    /// Holds the key that GetArenaOpenStatus passes to Config.GetConstant to read the hour bounds.
    /// </summary>
    public string arenaOpenCloseTime = "arena_close_open_time";


    /// <summary>
    /// 请求副本数据
    /// </summary>
    public void ReqCopySceneData()
    {
        CGGetCopyList kl = new CGGetCopyList();
        NetManager.Instance.SendToGameServer(kl);
    }

    /// <summary>
    /// 重置副本CD时间
    /// </summary>
    public void ReqClearCoolTime()
    {
        // The server's answer (GCClearCoolTimeRet) comes back to BackClearCoolTime.
        CGClearCoolTime kl = new CGClearCoolTime();
        NetManager.Instance.SendToGameServer(kl);
    }

    /// <summary>
    /// 请求副本时间到
    /// </summary>
    public void ReqSendTimeOut()
    {
        CGCopyTimeOut copeTimeOutMsg = new CGCopyTimeOut();
        NetManager.Instance.SendToGameServer(copeTimeOutMsg);
    }




    /// <summary>
    /// 请求副本启动逻辑
    /// </summary>
    public void ReqBrushMonsterAfterDialog(int dialogID, int triggerType = 5)
    {
        CGBrushMonsterAfterDialog copeTimeOutMsg = new CGBrushMonsterAfterDialog();
        copeTimeOutMsg.DialogID = dialogID;
        copeTimeOutMsg.TriggerType = triggerType;
        NetManager.Instance.SendToGameServer(copeTimeOutMsg);
    }

    /// <summary>
    /// The activity checks below compare copyActivityBaseId, which SaveCopySceneInfo takes from the
    /// copy scene config, against one activity type each.
    /// </summary>
    public bool IsCardCopy()
    {
        return mCopySceneCache.copyActivityBaseId == (int)GameDefines.CopyActivityType.CAT_DRAW_AWARD;
    }

    public bool IsMoneyCopy()
    {
        return mCopySceneCache.copyActivityBaseId == (int)GameDefines.CopyActivityType.CAT_MONEY;
    }

    public bool IsSoulCopy()
    {
        return mCopySceneCache.copyActivityBaseId == (int)GameDefines.CopyActivityType.CAT_SOUL;
    }

    public bool IsPve()
    {
        return mCopySceneCache.copyActivityBaseId == (int)GameDefines.CopyActivityType.CAT_PVE;
    }

    public bool IsPvp()
    {
        return mCopySceneCache.copyActivityBaseId == (int)GameDefines.CopyActivityType.CAT_PVP;
    }

    /// <summary>
    /// 返回副本数据
    /// </summary>
    public void BackCopySceneData()
    {
        // Panels are refreshed only if they exist and are active. A hidden panel is left as it is.
        CopyScenePanel copySceneData = (CopyScenePanel)UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel);
        if (null != copySceneData && copySceneData.gameObject.activeSelf)
        {
            copySceneData.RefreshPanel();
        }

        ActivityPanelNew newCopySceneData = (ActivityPanelNew)UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanelNew);
        if (null != newCopySceneData && newCopySceneData.gameObject.activeSelf)
        {
            newCopySceneData.RefreshPanel();
        }
    }

    /// <summary>
    /// 清空CD列表
    /// </summary>
    public void BackClearCoolTime(GCClearCoolTimeRet clearCoolTimeRet)
    {
        // The cool-time result is passed on only if the copy scene panel exists and is active.
        // Otherwise nothing happens.
        CopyScenePanel copySceneData = (CopyScenePanel)UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel);
        if (null != copySceneData && copySceneData.gameObject.activeSelf)
        {
            copySceneData.ClearCoolTime(clearCoolTimeRet);
        }
    }

    /// <summary>
    /// 战斗结束重置信息
    /// </summary>
    public void ResetData()
    {
        // Clears the random-copy flags and the tick count. The scene type goes back to
        // Single_Type, so the team, gang and story checks read false until another
        // SaveCopySceneInfo.
        bInRandCopyScene = false;
        RandCopyLeftSec = 0;
        LastTickCount = 0;
        mCopySceneCache.copySceneType = CopySceneType.Single_Type;

        mStartLeaveAfterWin = false;
        //有玩家与怪物对战的情况下，退出场景也要对UI做移除
        if (PKDataModel.Instance.WukuiFinalPKCD > 0)
        {
            MainCameraCtrl.Instance.DeleteCountDownFunc();
        }
    }

    /// <summary>
    /// 当前是否在单身副本场景
    /// </summary>
    /// <returns></returns>
    public bool IsSingleCopyScene()
    {
        // All three conditions must hold: the scene was created as a copy instance, the cached
        // type is Single_Type, and the current scene type is ST_COPY or ST_BOSSPK. The three
        // checks that follow differ only in the cached type.
        return SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance && Instance.mCopySceneCache.copySceneType == CopySceneType.Single_Type && (GameUtility.GetCurrentSceneType() == (int)GameDefines.SceneType.ST_COPY || GameUtility.GetCurrentSceneType() == (int)GameDefines.SceneType.ST_BOSSPK);
    }

    /// <summary>
    /// 当前是否在组队副本场景
    /// </summary>
    /// <returns></returns>
    public bool IsTeamCopyScene()
    {
        return SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance && Instance.mCopySceneCache.copySceneType == CopySceneType.Team_Type && (GameUtility.GetCurrentSceneType() == (int)GameDefines.SceneType.ST_COPY || GameUtility.GetCurrentSceneType() == (int)GameDefines.SceneType.ST_BOSSPK);
    }

    /// <summary>
    /// 当前是否在帮派组队副本场景
    /// </summary>
    /// <returns></returns>
    public bool IsGangTeamCopyScene()
    {
        return SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance && Instance.mCopySceneCache.copySceneType == CopySceneType.Gang_Team_Type && (GameUtility.GetCurrentSceneType() == (int)GameDefines.SceneType.ST_COPY || GameUtility.GetCurrentSceneType() == (int)GameDefines.SceneType.ST_BOSSPK);
    }

    /// <summary>
    /// 当前是否在剧情副本场景
    /// </summary>
    public bool IsStoryCopyScene()
    {
        return SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance && Instance.mCopySceneCache.copySceneType == CopySceneType.Story_Type && (GameUtility.GetCurrentSceneType() == (int)GameDefines.SceneType.ST_COPY || GameUtility.GetCurrentSceneType() == (int)GameDefines.SceneType.ST_BOSSPK);
    }

    /// <summary>
    /// 是否在帮派武将演练场景
    /// </summary>
    public bool IsGangHomeScene()
    {
        // Compares the current scene id with a fixed id and does not look at the scene creation
        // type.
        return SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID == 43;
    }

    /// <summary>
    /// 是否在帮派战 战前场景
    /// </summary>
    public bool IsGangPreFightScene()
    {
        return SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID == 49;
    }

    /// <summary>
    /// 当前是否在副本事例场景
    /// </summary>
    /// <returns></returns>
    public bool IsCopyInstanceScene()
    {
        // Also counts gang PK instances as copy instances, so the quit countdown shows tips in
        // those scenes too.
        return SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance || SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.GANGPKSceneInstance;
    }

    public bool IsGangPKScene()
    {
        return SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.GANGPKSceneInstance;
    }

    /// <summary>
    /// 当前是否在帮派庄园场景
    /// </summary>
    public bool IsGangManorScene()
    {
        return SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID == (int)GameDefines.SceneId.SCENE_GANGMANOR;
    }
    #region 进入副本 //

    /// <summary>
    /// 进入副本
    /// </summary>
    /// <param name="copySceneId"></param>
    /// <param name="copySceneType"></param>
    /// <param name="copyActivityBase"></param>
    public void EnterCopyScene(int copySceneId, CopySceneType copySceneType = CopySceneType.Single_Type, int copyActivityBase = -1, int difficultType = -1, bool isContinue = false)
    {
        // Leaves early while the player is in the prison scene. It shows dictionary text 8610 in
        // red and sends no message.
        if (GameUtility.IsInPrisonScene())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red, 0);
            return;
        }

        // Stops here if the copy id has no config row. In that case no cache field is changed and
        // no request is sent.
        if (!SaveCopySceneInfo(copySceneId, copySceneType, copyActivityBase, difficultType))
        {
            return;
        }

        // Stops any start countdown that is still running and drops the previous battle rating
        // info before the create request is sent.
        BeforeEnterScene();
        mCopyBattleInfo = null;
        CGCreateCopyScene copyMsg = new CGCreateCopyScene();
        copyMsg.CopySceneId = copySceneId;
        // The protocol carries the continue flag as an int, 1 for true and 0 for false.
        copyMsg.IsContinue = isContinue == true ? 1 : 0;
        copyMsg.DifficultType = difficultType;
        NetManager.Instance.SendToGameServer(copyMsg);
    }

    /// <summary>
    /// 保存场景数据
    /// </summary>
    /// <param name="copySceneId"></param>
    /// <param name="copySceneType"></param>
    /// <param name="copyActivityBase"></param>
    /// <param name="difficultType"></param>
    /// <returns></returns>
    public bool SaveCopySceneInfo(int copySceneId, CopySceneType copySceneType, int copyActivityBase = -1, int difficultType = -1)
    {
        // Returns false when Config has no copy scene for this id. On success it fills the cache
        // and instance fields that the scene-type and activity checks read later.
        CopyScene copySceneRef = Config.GetCopyScene(copySceneId);
        if (null == copySceneRef)
        {
            return false;
        }

        mCopySceneCache.copySceneId = copySceneId;
        mCopySceneCache.copySceneType = copySceneType;
        // The cached activity id always comes from the config row's commonActivityID.
        mCopySceneCache.copyActivityBaseId = copySceneRef.commonActivityID;
        mCopySceneCache.difficultType = difficultType;

        mInstanceId = copySceneId;
        mInstanceTransData.ClientSceneId = copySceneRef.senceId;
        // Sets the instance time limit from the config's limitTime, converted to float.
        mInstanceTime = (float)copySceneRef.limitTime;

        return true;
    }

    #endregion

    #region 退出副本触发 //

    /// <summary>
    /// 退出副本场景
    /// </summary>
    public void ExitCopyScene()
    {
        // The soul copy gets its CopyOver call before the leave request, whether leaving is
        // allowed or not.
        if (IsSoulCopy())
        {
            Singleton<SoulCopy>.Instance.CopyOver();
        }

        SceneTrigger curCopyTrigger = UnityEngine.Object.FindObjectOfType(typeof(SceneTrigger)) as SceneTrigger;
        mStartLeaveAfterWin = false;
        //触发特定的副本逻辑 结束后请求退出场景
        if (SHJXCORE.SingletonObject<SceneManager>.Instance.bInstanceCanOut)
        {
            ToGSCopyFunctions.LeaveCopy();
            Instance.mInstanceUseTime = 0;
        }
    }

    /// <summary>
    /// 开始副本等待时间
    /// </summary>
    /// <param name="readyTime"></param>
    public void BeginCopySceneReadyTime(int readyTime)
    {
        // A readyTime of zero or less sets the field but starts no countdown and shows no tip.
        CopyReadyTime = readyTime;
        if (CopyReadyTime > 0)
        {
            // The first tick is called at once so the starting number shows straight away. The
            // timer then calls it again each second.
            CountDownBeforStartTime();
            //计时Timer
            GameTimer.GetMe().AddTimer(new OnTimeTick(CountDownBeforStartTime), 1, -1);
        }
    }

    /// <summary>
    /// 开始副本前等待倒记时	//
    /// </summary>
    private void CountDownBeforStartTime()
    {
        // The tip is formatted with the value before this call lowers it. With readyTime 3, the
        // calls show 3, 2 and 1, and the fourth call finds 0.
        var strTips = string.Format(Config.GetDictionary(7018)._CN, CopyReadyTime);
        if (CopyReadyTime > 0)
        {
            // Countdown tips show only in single or team copy scenes. The count goes down in any
            // scene.
            if (IsSingleCopyScene() || IsTeamCopyScene())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, strTips, Color.green, 0);
            }
        }
        else if (CopyReadyTime <= 0)
        {
            // At zero the callback removes its own timer and shows the big start word 7019. It
            // then still lowers the field to -1.
            GameTimer.GetMe().DelTimer(new OnTimeTick(CountDownBeforStartTime));
            if (IsSingleCopyScene() || IsTeamCopyScene())
            {
                TipsManager.SetTips(TipsSystemType.BigWord, Config.GetDictionary(7019)._CN, Color.red, 0);
            }
        }
        CopyReadyTime--;
    }

    /// <summary>
    /// 副本时间超时
    /// </summary>
    public void CopyTimeOut()
    {
        // Leaves on timeout only for common-type activities. Other copy types stay until the
        // server or a countdown ends them.
        if (mCopySceneCache.copyActivityBaseId == (int)GameDefines.CopyActivityType.CAT_COMMON)
        {
            ExitCopyScene();
        }

        // 请求结束竞技场战斗
        if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
        {
            PKManager.Instance.AskChallengeGiveUp();
        }
    }

    #endregion

    #region 结束副本前触发 //

    /// <summary>
    /// 前结束剩余倒记时
    /// </summary>
    /// <param name="readyTime"></param>
    public void BeginCopySceneQuitTime(int readyTime)
    {
        // Removes any quit timer that is still running first, so a second call restarts the
        // countdown and does not add another timer.
        GameTimer.GetMe().DelTimer(new OnTimeTick(CountDownBeforeQuit));
        CopyEndReadyTime = readyTime;
        if (CopyEndReadyTime > 0)
        {
            // Records the starting number before the first tick lowers CopyEndReadyTime.
            curLastTime = CopyEndReadyTime;
            CountDownBeforeQuit();
            //计时Timer
            GameTimer.GetMe().AddTimer(new OnTimeTick(CountDownBeforeQuit), 1, -1);
        }
    }

    /// <summary>
    /// 结束副前倒记时	//
    /// </summary>
    private void CountDownBeforeQuit()
    {
        // Works like the start countdown. With readyTime 2 the calls show 2 and 1, and the third
        // call stops the timer and leaves the copy.
        var strTips = string.Format(Config.GetDictionary(4036)._CN, CopyEndReadyTime);
        if (CopyEndReadyTime > 0)
        {
            // Tips show in copy and gang PK instances only, as IsCopyInstanceScene decides.
            if (Instance.IsCopyInstanceScene())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, strTips, Color.green, 0);
            }
        }
        else if (CopyEndReadyTime <= 0)
        {
            GameTimer.GetMe().DelTimer(new OnTimeTick(CountDownBeforeQuit));
            // ExitCopyScene may still send no leave request when SceneManager says the instance
            // cannot be left.
            ExitCopyScene();
        }
        CopyEndReadyTime--;
    }

    #endregion

    #region 场景切换前触发  //

    /// <summary>
    /// 场景切换之前
    /// </summary>
    public void BeforeChangeScene()
    {
        // Stops the quit countdown so it cannot call ExitCopyScene after the scene has changed.
        // The start countdown is stopped by BeforeEnterScene.
        GameTimer.GetMe().DelTimer(new OnTimeTick(CountDownBeforeQuit));

        MainPanel tempMainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != tempMainPanel)
        {
            tempMainPanel.StopTickForCopyScene();
        }
    }
    /// <summary>
    /// 进入场景之前做的事情
    /// </summary>
    public void BeforeEnterScene()
    {
        // Only the start countdown timer is removed here. It is called from EnterCopyScene before
        // the create request.
        GameTimer.GetMe().DelTimer(new OnTimeTick(CountDownBeforStartTime));
    }

    #endregion

    /// <summary>
    /// 获得当前正在进行活动的状态
    /// </summary>
    public bool GetAllCommonActivityStatus()
    {
        bool activityStatus = false;
        CommonActivityReference copyActivityBase = null;
        Msg_CopyInfo copyInfo = null;
        // Copies the dictionary values into a list and checks each entry in turn. It returns true
        // at the first one that is open and still has entries.
        List<Msg_CopyInfo> infoList = new List<Msg_CopyInfo>(Singleton<DataManager>.Instance.CopyInfoDic.Values);
        for (int i = 0, max = infoList.Count; i < max; i++)
        {
            copyInfo = infoList[i];
            copyActivityBase = Config.GetCommonActivityReference(copyInfo.CopyActivityType);
            // An entry without an activity config gives false and the loop goes on to the next
            // entry.
            activityStatus |= this.GetTargetCommonActivityStatus(copyActivityBase, copyInfo);
            if (activityStatus)
            {
                break;
            }
        }

        return activityStatus;
    }

    /// <summary>
    /// 获得目标公共活动Id是否开启
    /// </summary>
    /// <param name="commonActivityId"></param>
    /// <returns></returns>
    public bool GetActivityOpenStatus(int commonActivityId)
    {
        bool activityStatus = false;
        var commonActivityRef = Config.GetCommonActivityReference(commonActivityId);
        // Returns false when there is no activity config or no player object. Otherwise it
        // compares the player's level with the config's openLevel, so level 20 against openLevel
        // 20 counts as open.
        if (commonActivityRef != null && null != PersonControl.Instance)
        {
            activityStatus = PersonControl.Instance.level >= commonActivityRef.openLevel;
        }

        return activityStatus;
    }

    public bool GetTargetCommonActivityStatus(CommonActivityReference copyActivityBase, Msg_CopyInfo copyInfo)
    {
        bool activityStatus = false;
        if (copyActivityBase != null)
        {
            // An activity counts only if it is open by level and its single mode or its team mode
            // is available now.
            activityStatus = this.GetActivityOpenStatus(copyActivityBase.id) && (this.GetSingleActivityStatus(copyActivityBase, copyInfo) || this.GetTeamActivityStatus(copyActivityBase, copyInfo));
        }

        return activityStatus;
    }

    public bool GetArenaOpenStatus()
    {
        bool activityStatus = false;
        // Uses server time, not local time, to get the current hour.
        var nowDateTime = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
        int nowhour = nowDateTime.Hour;

        var arenaOpenCloseAss = Config.GetConstant(arenaOpenCloseTime);
        if (arenaOpenCloseAss != null)
        {
            var beginhour = arenaOpenCloseAss.constant2;
            var endhour = (int)arenaOpenCloseAss.constant3;
            // Returns true when the hour is outside the range from constant2 (inclusive) to
            // constant3 (exclusive). With 10 and 22, hour 9 or 22 gives true and hour 15 gives
            // false. With no constant row it returns false.
            activityStatus = nowDateTime.Hour < beginhour || nowDateTime.Hour >= endhour;
        }

        return activityStatus;
    }

    public bool GetSingleActivityStatus(CommonActivityReference copyActivityBase, Msg_CopyInfo copyInfo)
    {
        // Single runs count today's free times plus VIP-bought times. For example 0 + 1 > 0
        // passes, and the single time window must also be valid.
        return copyInfo.LeftTodaySingleTimes + copyInfo.LeftVipBuySingleTimes > 0 && DateUtils.CheckCopyValidTime(copyActivityBase.singleActCycle, copyActivityBase.singleActTime, copyActivityBase.singleEndTime, 0);
    }

    public bool GetTeamActivityStatus(CommonActivityReference copyActivityBase, Msg_CopyInfo copyInfo)
    {
        // Team runs use only today's team count, together with the team cycle and time window.
        return copyInfo.LeftTodayTeamTimes > 0 && DateUtils.CheckCopyValidTime(copyActivityBase.mulActCycle, copyActivityBase.mulActTime, copyActivityBase.mulEndTime, 0);
    }

    public bool GetWukuiOpenTimeStatus()
    {
        Activity activity = Config.GetActivity((int)GameDefines.CommonActivityType.CAT_BOSS);
        int startM = 0;
        // Takes the first comma field of bcTime as the start offset. If TryParse fails it leaves
        // 0, so "30,45" gives 30 and "x,45" gives 0.
        int.TryParse(activity.bcTime.Split(',')[0], out startM);
        return DateUtils.CheckCopyValidTime(activity.actCycle, activity.actTime, activity.endTime, startM);
    }

    public bool GetPVPActivityTimeStatus()
    {
        Activity activity = Config.GetActivity((int)GameDefines.CommonActivityType.CAT_PVP);
        return DateUtils.CheckCopyValidTime(activity.actCycle, activity.actTime, activity.endTime, 0);
    }

    /// <summary>
    /// 获得当前次数的提示
    /// </summary>
    /// <param name="copyActivityBase"></param>
    /// <returns></returns>
    public string GetTimesTipsFor0(CommonActivityReference copyActivityBase, int firstResetTime, int secondResetTime)
    {
        // Uses text 7016 by default. It switches to 7017 only when an activity is given and the
        // server hour is before the later of the two reset hours. With resets at 5 and 12, hour 8
        // gives 7017 and hour 13 gives 7016.
        string timeStr = Config.GetDictionary(7016)._CN;
        if (copyActivityBase != null)
        {
            var nowDateTime = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
            int nowhour = nowDateTime.Hour;
            if (nowhour < Math.Max(firstResetTime, secondResetTime))
            {
                timeStr = Config.GetDictionary(7017)._CN;
            }
        }
        return timeStr;
    }

    /// <summary>
    /// 当前副本是否开启
    /// </summary>
    /// <param name="commonId"></param>
    /// <returns></returns>
    public bool IsLittleMarkStatusShowByID(int commonId, CommonActivityReference backupBase = null)
    {
        bool isLittleMarkShow = false;
        CommonActivityReference copyActivityBase = null;
        // A commonId of zero or less uses the backupBase passed in, which may be null. Then the
        // method returns false.
        if (commonId <= 0)
        {
            copyActivityBase = backupBase;
        }
        else
        {
            copyActivityBase = Config.GetCommonActivityReference(commonId);
        }

        // Returns false unless the player's copy list has an entry for the activity id. The id is
        // then treated as a CopyItemType to choose a specific rule.
        if (copyActivityBase != null && Singleton<DataManager>.Instance.CopyInfoDic.ContainsKey(copyActivityBase.id))
        {
            Msg_CopyInfo copyInfo = Singleton<DataManager>.Instance.CopyInfoDic[copyActivityBase.id];
            switch ((CopyItemType)copyActivityBase.id)
            {
                case CopyItemType.Pk:
                    {
                        // Shows only when offline PK data is loaded and PK attempts remain.
                        if (PKDataModel.Instance.OfflinePkPanelData != null)
                        {
                            isLittleMarkShow = PKDataModel.Instance.OfflinePkPanelData.CurPKCount > 0;
                        }
                        else
                        {
                            isLittleMarkShow = false;
                        }
                        break;
                    }
                case CopyItemType.WuKui:
                    {
                        isLittleMarkShow = GetWukuiOpenTimeStatus();
                        break;
                    }
                case CopyItemType.DailyMission:
                    {
                        // Is false only when the daily quests have reached the reward total and
                        // the reward has been received. With a total of 10, counts of 7, or 10
                        // without the reward, still give true.
                        isLittleMarkShow = Singleton<QuestManager>.Instance.CompleteDailyMissionNum < Singleton<QuestManager>.Instance.DAILY_TOTAL_REWARD_TIMES || (!Singleton<QuestManager>.Instance.bReceiveReward && Singleton<QuestManager>.Instance.CompleteDailyMissionNum >= Singleton<QuestManager>.Instance.DAILY_TOTAL_REWARD_TIMES);
                        break;
                    }
                // The wild boss case always leaves the marker off.
                case CopyItemType.WildBoss:
                    {
                        break;
                    }
                case CopyItemType.PVPActivity:
                    {
                        isLittleMarkShow = this.GetPVPActivityTimeStatus();
                        break;
                    }
                case CopyItemType.RandCopy:
                    {
                        // Shows while the random copy still has time left, based on the seconds
                        // this manager holds.
                        isLittleMarkShow = RandCopyLeftSec > 0;
                        break;
                    }
                case CopyItemType.Drink:
                    {
                        isLittleMarkShow = BonfirePartyManager.Instance.bHasDrinkTimes;
                        break;
                    }
                case CopyItemType.KJHK:
                    {
                        isLittleMarkShow = Singleton<ExamManager>.Instance.IsInTime && Singleton<ExamManager>.Instance.IsHasNum;
                        break;
                    }
                case CopyItemType.CDYH:
                    {
                        isLittleMarkShow = Singleton<ChaoDuYouHunManager>.Instance.CheckOpenTime() && Singleton<ChaoDuYouHunManager>.Instance.HaveNotDone();
                        break;
                    }
                case CopyItemType.Dragon:
                    {
                        isLittleMarkShow = Singleton<QuestManager>.Instance.IsShowDragonMissionTips();
                        break;
                    }
                default:
                    {
                        // Any other id uses the general check of level, remaining counts and time
                        // window.
                        isLittleMarkShow = Instance.GetTargetCommonActivityStatus(copyActivityBase, copyInfo);
                        break;
                    }
            }
        }

        return isLittleMarkShow;
    }

    /// <summary>
    /// 是否包含目标ID
    /// </summary>
    /// <param name="copyActivityBase"></param>
    /// <param name="targetId"></param>
    public bool IsContainCommonActivityID(CommonActivityReference copyActivityBase, int targetId)
    {
        bool isContain = false;
        //一级活动ID包含了 跳转过去的活动ID
        int[] subActivity = copyActivityBase.subActivityList;
        // Note that && binds tighter than ||. When the first sub-activity entry is 0 or less, the
        // list counts as empty and only the activity's own id can match. Otherwise only the
        // sub-activity list is searched, and the own id no longer matches.
        if (subActivity[0] <= 0 && copyActivityBase.id == targetId || subActivity[0] > 0 && MathUtility.ArrayContains(targetId, subActivity))
        {
            isContain = true;
        }
        return isContain;
    }

    public bool IsActiviteOpenWeekValid(string openWeek)
    {
        // A null or empty string gives false, not "every day".
        if (!string.IsNullOrEmpty(openWeek))
        {
            string[] weekStrArr = openWeek.Split(',');
            if (weekStrArr == null || weekStrArr.Length == 0)
            {
                return true;
            }
            int[] weekArr = new int[weekStrArr.Length];
            for (int j = 0; j < weekStrArr.Length; j++)
            {
                // int.Parse throws on a field that is not numeric, for example a trailing comma in
                // "1,3,".
                weekArr[j] = int.Parse(weekStrArr[j]);
            }

            // Returns true only when today is one of the listed weekdays, as DateUtils decides.
            if (DateUtils.CurrentInWeeks(weekArr))
            {
                return true;
            }
        }
        return false;
    }

    public void OnTick()
    {
        //支持从主城以外的场景投递活动CD倒计时
        if (this.LastTickCount > 0)
        {
            // Adds frame time until a full second has passed and keeps the rest. With 0.4 s
            // frames, the third frame reaches 1.2, takes 1000 ms off and keeps 0.2. At most one
            // second is taken off per call.
            lastTickTime += Time.deltaTime;
            if (lastTickTime >= 1f)
            {
                lastTickTime -= 1f;
                this.LastTickCount -= 1000;     //1秒=1000毫秒
            }
        }
    }

    public bool bShowPVPRankPanel()
    {
        // The rank panel shows only in a PVP activity scene, and not while loading.
        if (!GameUtility.IsPVPActivityScene(SceneManager.Instance.CurrentSceneID))
        {
            return false;
        }

        if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_LOADING)
        {
            return false;
        }

        // A dead player hides the panel. A missing player object does not.
        if (null != PersonControl.Instance && PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 设置组队倒计时滚动条
    /// </summary>
    /// <param name="tickCount"></param>
    public void SetLastTickCount(long tickCount)
    {
        // Sets the count in milliseconds that OnTick lowers, and starts the main panel's copy tick
        // if that panel exists.
        LastTickCount = tickCount;
        MainPanel tempMainPanel = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;
        if (tempMainPanel != null)
        {
            tempMainPanel.StartTickForCopyScene();
        }
    }
    /// <summary>
    /// 请求当日半个时辰乾坤令数量
    /// </summary>
    public void SendAskSelfQmlwNumMsg()
    {
        CGAskSelfQmlwNum askMsg = new CGAskSelfQmlwNum();
        NetManager.Instance.SendToGameServer(askMsg);
    }

    /// <summary>
    /// 检查是否进入游戏需要投递副本和活动的信息
    /// </summary>
    public void CheckNeedAskCopyList()
    {
        // Sends one copy-list request for each activity whose openLevel equals the player's
        // current level exactly. Two such activities mean two requests, and none means none.
        foreach (var commonActivityRef in CommonActivityReference.m_dicValues)
        {
            var copyActXAsset = commonActivityRef.Value;
            if (copyActXAsset != null && copyActXAsset.openLevel == PersonControl.Instance.level)
            {
                Instance.ReqCopySceneData();
            }
        }
    }

    public bool isEquipAndOnCopyFloping(int templateId)
    {
        // Returns true only inside a copy instance, for an item template that exists, while the
        // reward flip panel is shown and the item's type is equipment.
        if (SceneManager.Instance.CurCreateSceneType != CreateSceneType.CopySceneInstance)
        {
            return false;
        }
        if (Config.GetItem(templateId) == null)
        {
            return false;
        }
        
        var panel = UIControl.Instance.PanelManager.GetPanel(Panels.CopyRewardFlopPanel) as CopyRewardFlipPanel;
        if (null != panel && panel.IsShown && Config.GetItem(templateId).type == (int)GameDefines.ItemType.IT_EQUIP)
        {
            return true;
        }
        return false;
    }
}
