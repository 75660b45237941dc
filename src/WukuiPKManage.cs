/*
 * Client-side manager for the arena with id 303. It sends init, info, register and create-scene
 * requests to the game server and keeps the replies. WukuiFinalInit takes the init reply, rebuilds
 * the previous top-three data, then passes the current info to InitWuKuiInfo, which also handles
 * every later info reply. From the activity status and round type, InitWuKuiInfo decides whether
 * to schedule another server poll, run a per-second RemainTime countdown, open the panel, or show
 * an entry confirm tip with its own countdown. The timers share CurWuKuiInfo,
 * EnterSceneRemainTime, tipPanel and bAddTimer, and Reset removes the timers and clears the lists.
 */
using System;
using System.Collections.Generic;
using SHJXCORE;

public class WukuiPKManage : Singleton<WukuiPKManage>
{
    /// <summary>
    /// Taken from the Term of the init reply.
    /// </summary>
    public int lastTerm { get; set; }

    /// <summary>
    /// Group ids in first-seen order. InitLastTopThreeInfo also uses it to test whether a group
    /// already has a key in LastTopThreeGroupDic.
    /// </summary>
    public List<int> GroupList = new List<int>();
    /// <summary>
    /// Maps each group id to its player ids in input order.
    /// </summary>
    public Dictionary<int, List<long>> LastTopThreeGroupDic = new Dictionary<int, List<long>>();
    /// <summary>
    /// Holds only the first info seen for each player id.
    /// </summary>
    public Dictionary<long, selnero.message.Msg_ChallengerInfo> LastTopThreePlayerInfoDic = new Dictionary<long, selnero.message.Msg_ChallengerInfo>();

    /// <summary>
    /// Refilled from every info reply. It is sorted by combat power only while the status is
    /// prepare-start.
    /// </summary>
    public List<selnero.message.Msg_ChallengerInfo> CompetitionPlayers = new List<selnero.message.Msg_ChallengerInfo>();
    /// <summary>
    /// With the competitor count, decides whether the panel opens or the entry tip shows. This file
    /// only ever sets it to false, in the PK round and in Reset.
    /// </summary>
    public bool bMatchEmpty { get; set; }

    public selnero.message.Msg_WuKuiInfo CurWuKuiInfo { get; set; }

    /// <summary>
    /// Seconds shown in the entry tip. SetTipsPanelContent lowers it once per tick, and the cancel
    /// path adds 8 to it to schedule the next poll.
    /// </summary>
    public int EnterSceneRemainTime { get; set; }
    /// <summary>
    /// Removes the countdown, tip and poll timers and clears the current lists. CurWuKuiInfo,
    /// lastTerm and the top-three dictionaries are kept.
    /// </summary>
    public void Reset()
    {
        GameTimer.GetMe().DelTimer(CountDownWukuiInfoRemainTime);
        GameTimer.GetMe().DelTimer(SetTipsPanelContent);
        DelAskWukuiInfoTimer();
        bMatchEmpty = false;
        bAddTimer = false;
        CompetitionPlayers.Clear();
        GroupList.Clear();
    }

    public const int TIME_MATCH = 20;
    public const int TIME_READY_SCENE = 20;
    public const int TIME_READY_PK = 20;
    public const int TIME_PK = 240;

    /// <summary>
    /// Stops the 5-second poll from being added twice in prepare-start. Only Reset clears it, so
    /// the poll is not re-added after a later deletion until Reset runs.
    /// </summary>
    private bool bAddTimer = false;

    /// <summary>
    /// Entry confirm tip opened in the READY_PK round. Set to null when its countdown reaches zero.
    /// </summary>
    private TipsPanel tipPanel = null;

    //FINAL_INTI
    public void WukuiFinalInit(selnero.message.GCWuKuiFinalInit initRet)
    {
        lastTerm = initRet.Term;
        InitLastTopThreeInfo(initRet.lastWinnersList);
        InitWuKuiInfo(initRet.Info);
    }

    public void InitLastTopThreeInfo(IList<selnero.message.Msg_ChallengerInfo> infoList)
    {
        // The collections are cleared before the empty check, so an empty list leaves all three
        // empty.
        GroupList.Clear();
        LastTopThreeGroupDic.Clear();
        LastTopThreePlayerInfoDic.Clear();
        if (infoList.Count == 0)
        {
            return;
        }
        
        selnero.message.Msg_ChallengerInfo tempInfo = null;
        for (int i = 0; i < infoList.Count; i++)
        {
            tempInfo = infoList[i];
            // Example: groups [2, 2, 5] for players a, b, c give GroupList [2, 5] and the map {2:
            // [a, b], 5: [c]}.
            if (GroupList.Contains(tempInfo.Group))
            {
                LastTopThreeGroupDic[tempInfo.Group].Add(tempInfo.PlayerId);
            }
            else
            {
                GroupList.Add(tempInfo.Group);
                List<long> tempList = new List<long>();
                tempList.Add(tempInfo.PlayerId);
                LastTopThreeGroupDic.Add(tempInfo.Group, tempList);            
            }

            // A repeated player id keeps its first info but is still appended to its group list.
            if (!LastTopThreePlayerInfoDic.ContainsKey(tempInfo.PlayerId))
            {
                LastTopThreePlayerInfoDic.Add(tempInfo.PlayerId, tempInfo);
            }
        }
    }

    //COLLECT_INFO
    public void InitWuKuiInfo(selnero.message.Msg_WuKuiInfo info)
    {
        CurWuKuiInfo = info;

        IActivityStatusType statusType = (IActivityStatusType)info.SportStatus;

        CompetitionPlayers.Clear();        
        for (int i = 0; i < info.infosCount; ++i)
        {
            CompetitionPlayers.Add(info.GetInfos(i));
        }

        if (statusType == IActivityStatusType.STATUS_PREPARE_START)
        {
            // Sorts by descending combat power. List.Sort is not stable, so players with equal
            // power may change order.
            CompetitionPlayers.Sort(new CompetionPlayersSortByFight());
        }

        if (statusType == IActivityStatusType.STATUS_PREPARE_START)
        {
            // The first prepare-start reply registers AskWuKuiInfo with a 5-second interval and
            // times -1.
            if (!bAddTimer)
            {
                bAddTimer = true;
                AddAskWukuiInfoTimer(5, -1);
            }

            if (bAddTimer)
            {
                float time = info.RemainTime;
                // Near the end of preparation, the interval poll is replaced by one poll timed to
                // the remaining seconds. Example: RemainTime 3 polls once after 3 seconds. A
                // negative RemainTime removes the poll and adds nothing.
                if (time < 5)
                {
                    DelAskWukuiInfoTimer();
                    if (time >= 0)
                    {
                        AddAskWukuiInfoTimer(time, 1);
                    }
                }
            }

            CheckTipsOpenWukuiPanel();
        }
        else if (statusType == IActivityStatusType.STATUS_DOING || statusType == IActivityStatusType.STATUS_PREPARE_END)
        {
            // While running or ending, one poll is scheduled for when the server's remaining time
            // runs out.
            DelAskWukuiInfoTimer();
            float runTime = info.RemainTime;
            AddAskWukuiInfoTimer(runTime, 1);
        }
        else
        {
            DelAskWukuiInfoTimer();
        }

        // The timer is always removed before it is added, so repeated replies cannot stack several
        // countdowns.
        GameTimer.GetMe().DelTimer(CountDownWukuiInfoRemainTime);
        if (statusType == IActivityStatusType.STATUS_DOING || statusType == IActivityStatusType.STATUS_PREPARE_END)
        {
            GameTimer.GetMe().AddTimer(CountDownWukuiInfoRemainTime, 1, -1);
        }

        WuKuiRoundType roundType = (WuKuiRoundType)info.CurRoundType;
        if (statusType == IActivityStatusType.STATUS_DOING
            || statusType == IActivityStatusType.STATUS_PREPARE_END)
        {
            if (roundType == WuKuiRoundType.MATCH
                || roundType == WuKuiRoundType.READY_SCENE)
            {
                // In the matching and scene-ready rounds, the panel opens when bMatchEmpty is set
                // or more than one competitor is listed.
                if (bMatchEmpty
                    || CompetitionPlayers.Count > 1)
                {
                    OpenWukuiPanel();
                }
            }
            else if (roundType == WuKuiRoundType.READY_PK)
            {
                if (!bMatchEmpty
                && CompetitionPlayers.Count > 1)
                {
                    EnterSceneRemainTime = info.RemainTime;
                    // OK stops the countdown and requests the final scene. Cancel stops it and
                    // schedules a single poll 8 seconds after the entry window. Example: with 12
                    // seconds left, the poll comes after 20 seconds.
                    tipPanel = (TipsPanel)TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Empty, ConfirmTipsType.Cancel_Ok_Button,
                        () =>
                        {
                            GameTimer.GetMe().DelTimer(SetTipsPanelContent);
                            Singleton<WukuiPKManage>.Instance.CreateWuKuiFinalScene();
                        }, () =>
                        {
                            GameTimer.GetMe().DelTimer(SetTipsPanelContent);
                            DelAskWukuiInfoTimer();
                            AddAskWukuiInfoTimer(EnterSceneRemainTime + 8, 1);
                        });

                    // Called once at once so the text appears before the first tick. The timer is
                    // removed before it is added again to avoid duplicates.
                    SetTipsPanelContent();
                    GameTimer.GetMe().DelTimer(SetTipsPanelContent);
                    GameTimer.GetMe().AddTimer(SetTipsPanelContent, 1, -1);
                }
            }
            else if (roundType == WuKuiRoundType.PK)
            {
                bMatchEmpty = false;
            }
        }

        // Refreshes the panel in place when the activity panel is already open.
        PanelBase wukuiPanelBase = UIControl.GetPanel(Panels.ActivityPanelNew);
        if (null != wukuiPanelBase)
        {
            WukuiPanel wukuiPanel = wukuiPanelBase.GetComponentInChildren<WukuiPanel>();
            if (null != wukuiPanel)
            {
                wukuiPanel.InitWukuiUIInfo();
            }
        }
    }

    /// <summary>
    /// Lowers the stored RemainTime by one per tick between server replies and refreshes the
    /// progress label. Nothing here stops it at zero.
    /// </summary>
    void CountDownWukuiInfoRemainTime()
    {
        if (CurWuKuiInfo != null)
        {
            CurWuKuiInfo.RemainTime = CurWuKuiInfo.RemainTime - 1;
            PanelBase wukuiPanelBase = UIControl.GetPanel(Panels.ActivityPanelNew);
            if (null != wukuiPanelBase)
            {
                WukuiPanel wukuiPanel = wukuiPanelBase.GetComponentInChildren<WukuiPanel>();
                if (null != wukuiPanel)
                {
                    wukuiPanel.RefreshProcessInfoLabel();
                }
            }
        }
    }

    /// <summary>
    /// Example: with 3 seconds, the tip shows 3, 2 and 1. After the third tick the value reaches 0,
    /// so the timer is removed, TipsManager.OnOKButtonClick is called, and tipPanel is cleared.
    /// </summary>
    void SetTipsPanelContent()
    {
        if (tipPanel != null)
        {
            string str = string.Format(Config.GetDictionary(8633)._CN, EnterSceneRemainTime);
            tipPanel.SetContentLabel(str);
            EnterSceneRemainTime--;
            if (EnterSceneRemainTime <= 0)
            {
                GameTimer.GetMe().DelTimer(SetTipsPanelContent);
                TipsManager.OnOKButtonClick(null);
                tipPanel = null;
            }
        }
    }

    /// <summary>
    /// Hides other second-level UI except the activity panel. It then shows the existing
    /// WukuiPanel, or opens the activity panel on that tab when the panel or the tab is absent.
    /// </summary>
    public void OpenWukuiPanel()
    {
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.ActivityPanelNew);
        PanelBase wukuiPanelBase = UIControl.GetPanel(Panels.ActivityPanelNew);
        if (null != wukuiPanelBase)
        {
            WukuiPanel wukuiPanel = wukuiPanelBase.GetComponentInChildren<WukuiPanel>();
            if (null == wukuiPanel)
            {

                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.WukuiPanel, 9);
            }
            else
            {
                wukuiPanel.Show(true);
            }
        }
        else
        {
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.WukuiPanel, 9);
        }
    }

    /// <summary>
    /// The key includes the player id, so each player on the device keeps a separate record.
    /// </summary>
    string WUKUI_REGISTER_KEY { get { return "wukui_tip_register" + PersonControl.Instance.playerId; } }
    public void CheckTipsOpenWukuiPanel()
    {
        // Does nothing at all while activity 9 is closed, including the mark refresh below.
        if (!CopySceneManager.Instance.GetActivityOpenStatus(9)) return;
        string dayCountString = string.Empty;
        // Goes on when the key is missing or the stored value is read. A missing key leaves the
        // string empty, so TryParse gives 0.
        if (!DataStorage.GetInstance.IsHaveKey(WUKUI_REGISTER_KEY)
            || DataStorage.GetInstance.GetPlayerInfo(WUKUI_REGISTER_KEY, ref dayCountString))
        {
            // Counts whole days since the epoch at local midnight. Example: stored 19000 and
            // current 19000 show nothing, while 19001 saves the new day and shows the tip once.
            System.DateTime dateTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            System.TimeSpan timeSpan = System.DateTime.Now - dateTime;
            long saveDay = 0;
            long.TryParse(dayCountString, out saveDay);
            long currentDay = (long)timeSpan.TotalDays;
            if (currentDay != saveDay)
            {
                DataStorage.GetInstance.SetPlayerInfo(WUKUI_REGISTER_KEY, currentDay.ToString(), false);
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示",
                    Config.GetDictionary(8634)._CN,
                ConfirmTipsType.Cancel_Ok_Button,
                () =>
                {
                    OpenWukuiPanel();
                },
                null
                );
            }
        }


        // Refreshes the copy-scene mark whether or not the tip was shown.
        CopyScenePanel copyScenePanel = (CopyScenePanel)UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel);
        if (copyScenePanel != null)
            copyScenePanel.SetLittleMarkStatus();


    }

    /// <summary>
    /// Needs a non-null CurWuKuiInfo. The default text is the seat number followed by a dictionary
    /// entry, and seat numbers 0 to 3 use fixed entries instead.
    /// </summary>
    public string GetCurrentProcessTitle()
    {
        string ret = CurWuKuiInfo.TargetSeatNum + Config.GetDictionary(8635)._CN;
        if (CurWuKuiInfo.TargetSeatNum == 2)
        {
            ret = Config.GetDictionary(8636)._CN;
        }
        else if (CurWuKuiInfo.TargetSeatNum == 1)
        {
            ret = Config.GetDictionary(8637)._CN;
        }
        else if (CurWuKuiInfo.TargetSeatNum == 3)
        {
            ret = Config.GetDictionary(8638)._CN;
        }
        else if (CurWuKuiInfo.TargetSeatNum == 0)
        {
            ret = Config.GetDictionary(8626)._CN;
        }

        return ret;
    }

    /// <summary>
    /// Returns an empty string for a null player. A loss (IsFinished above 0) with seat number 4
    /// writes 8, twice the seat number. A win writes the seat number itself. Seats 1 and 3 format
    /// the player's rank either way.
    /// </summary>
    public string GetPKResultTitleTip(selnero.message.Msg_ChallengerInfo selfInfo)
    {
        string ret = string.Empty;
        if (selfInfo != null)
        {
            if (selfInfo.IsFinished > 0)
            {
                //败
                ret = Config.GetDictionary(8639)._CN + ((CurWuKuiInfo.TargetSeatNum) * 2) + Config.GetDictionary(8641)._CN;

                if (CurWuKuiInfo.TargetSeatNum == 1 || CurWuKuiInfo.TargetSeatNum==3)
                {
                    ret = string.Format(Config.GetDictionary(8642)._CN, selfInfo.Rank);
                }
                else if (CurWuKuiInfo.TargetSeatNum == 2)
                {
                    ret = Config.GetDictionary(8640)._CN + Config.GetDictionary(8638)._CN;
                }
            }
            else
            {
                //胜
                ret = Config.GetDictionary(8640)._CN + CurWuKuiInfo.TargetSeatNum + Config.GetDictionary(8641)._CN;

                if (CurWuKuiInfo.TargetSeatNum == 1 || CurWuKuiInfo.TargetSeatNum == 3)
                {
                    ret = string.Format(Config.GetDictionary(8642)._CN, selfInfo.Rank);
                }
                else if (CurWuKuiInfo.TargetSeatNum == 2)
                {
                    ret = Config.GetDictionary(8640)._CN + Config.GetDictionary(8637)._CN;
                }
            }
        }

        return ret;
    }

    #region createreqeust
    /// //////////////Request/////////////////
    #region FINAL_INIT
    public void InitWukuiFinal()
    {
        // Uses the same arena id as the other requests and Config.GetArena.
        selnero.message.CGWuKuiFinalInit msg = new selnero.message.CGWuKuiFinalInit();
        msg.ArenaId = 303;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
    #endregion

    #region COLLECT_INFO
    /// <summary>
    /// All poll scheduling goes through these wrappers, so one DelAskWukuiInfoTimer call removes
    /// any pending poll.
    /// </summary>
    void AddAskWukuiInfoTimer(float interverl = 0, int times = -1)
    {
        GameTimer.GetMe().AddTimer(AskWuKuiInfo, interverl, times);
    }

    void DelAskWukuiInfoTimer()
    {
        GameTimer.GetMe().DelTimer(AskWuKuiInfo);
    }

    public void AskWuKuiInfo()
    {
        selnero.message.CGGetWuKuiInfo msg = new selnero.message.CGGetWuKuiInfo();
        msg.ArenaId = 303;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
    #endregion

    #region REGISTER
    public void WuKuiRegister()
    {
        selnero.message.CGWuKuiRegister msg = new selnero.message.CGWuKuiRegister();
        msg.ArenaId = 303;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
    #endregion

    #region CREATE_SCENE
    public void CreateWuKuiFinalScene()
    {
        // Refused inside a prison scene with a red floating tip, and no request is sent.
        if (GameUtility.IsInPrisonScene())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, UnityEngine.Color.red, 0);
            return;
        }
        // Fills the client scene id and PK time before the request is sent. fightTime is in
        // milliseconds, so 240000 becomes 240 seconds. The request is still sent when no arena
        // config is found.
        Arena arena = Config.GetArena(303);
        if (arena != null)
        {
            SingletonObject<SceneManager>.Instance.mPKTransData.ClientSceneId = arena.sceneBaseId;
            SingletonObject<SceneManager>.Instance.mPkTime = arena.fightTime / 1000f;
        }

        selnero.message.CGCreateWuKuiFinalScene msg = new selnero.message.CGCreateWuKuiFinalScene();
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
    #endregion
    #endregion



    /// <summary>
    /// Orders players by descending combat power, and equal powers compare as 0.
    /// </summary>
    public class CompetionPlayersSortByFight : IComparer<selnero.message.Msg_ChallengerInfo>
    {
        public int Compare(selnero.message.Msg_ChallengerInfo x, selnero.message.Msg_ChallengerInfo y)
        {
            if ((x.Combatpower) > (y.Combatpower))
                return -1;
            else if ((x.Combatpower) == (y.Combatpower))
                return 0;
            else
                return 1;
        }
    }
}
