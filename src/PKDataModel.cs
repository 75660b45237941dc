/*
 * Process-wide singleton holding arena state. It stores the online sign-up data and the offline
 * arena data together with the realtime stamps when each was set, which OfflineCD uses to count
 * down locally. Setting OfflinePkPanelData also rebuilds a rank-sorted copy of the offline player
 * list. The class also runs the PK result countdown on GameTimer, which closes the result panel
 * and leaves the copy scene. It appends battle records to per-player text files and reads them
 * back newest first, and looks up rewards and level brackets from config tables. Release resets
 * most of this state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class PKDataModel
{
    /// <summary>
    /// Panel that DealwithReward notifies through HaveReward when it is set.
    /// </summary>
    private ArenaPanel arenaPanel;

    public bool isOnInitPlayer;
    private Msg_RankItemInfo curOffLinePKPlayer;

    //当前pk准备用到的arenaId
    public int curArenaId = 0;
    public int backArenaId = 0;

    /// <summary>
    /// Set through OnlinePKData so the update time is stamped together with the data.
    /// </summary>
    private GCArenaSignUpRet onlinePKData;
    private float lastUpdateOnlinePKDataTime;

    private float lastUpdateOnLineRewardTime;

    public bool isInArenaReward;

    public bool isInArenaRecord;

    public float PVERemaintime = 0.0f;

    public GCRankListRet rankListData;

    public int lastRank;

    /// <summary>
    /// Ticks left before TickPkResult closes the result panel; it is decremented once per tick.
    /// </summary>
    public int pkresultDelayTime;
    public ArenaPanel ArenaPanel
    {
        get
        {
            return arenaPanel;
        }
        set
        {
            arenaPanel = value;
        }
    }
    private PKDataModel()
    {
    }
    /// <summary>
    /// Created eagerly, and the private constructor leaves Instance as the only way to reach it.
    /// </summary>
    private static PKDataModel _instance = new PKDataModel();
    public static PKDataModel Instance
    {
        get
        {
            return _instance;
        }
    }
    public Msg_RankItemInfo CurOffLinePKPlayer
    {
        get
        {
            return curOffLinePKPlayer;
        }
        set
        {
            curOffLinePKPlayer = value;
        }
    }

    public void DelTickPkResult()
    {
        GameTimer.GetMe().DelTimer(TickPkResult);
    }
    /// <summary>
    /// Ticks once immediately, then registers a 1-second GameTimer callback with a count of -1. The
    /// callback is removed by TickPkResult itself or by DelTickPkResult. For example, with
    /// pkresultDelayTime 2 the first call gives 1, the next gives 0, and the third removes the
    /// timer and closes the panel.
    /// </summary>
    public void BeginTickPkResult()
    {
        TickPkResult();
        GameTimer.GetMe().AddTimer(TickPkResult, 1.0f, -1);
    }
    private void TickPkResult()
    {
        if (pkresultDelayTime > 0)
        {
            pkresultDelayTime--;
        }
        else
        {
            if (pkresultDelayTime <= 0)
            {
                GameTimer.GetMe().DelTimer(TickPkResult);
                // The timer is removed even when no result panel is found. The copy scene is
                // exited only when that panel exists.
                PKResultPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.PKResultPanel) as PKResultPanel;
                if (panel != null)
                {
                    panel.UnLoad(Panels.PKResultPanel);
                    CopySceneManager.Instance.ExitCopyScene();
                }
            }
        }        
    }
    public GCArenaSignUpRet OnlinePKData
    {
        get
        {
            return onlinePKData;
        }
        set
        {
            onlinePKData = value;
            // realtimeSinceStartup ignores time scale, so later elapsed-time math tracks
            // wall-clock time.
            lastUpdateOnlinePKDataTime = Time.realtimeSinceStartup;
        }
    }
    public float LastUpdateOnLineRewardTime
    {
        get
        {
            return lastUpdateOnLineRewardTime;
        }
        set
        {
            lastUpdateOnLineRewardTime = value;
        }
    }
    /// <summary>
    /// Arena 301 adds to the online data and 300 to the offline data, and any other id only logs.
    /// The matching data object must already be set, or the addition throws on null.
    /// </summary>
    public void addPKCount(int addCount, int arenaId)
    {
        if (arenaId == 301)
        {
            onlinePKData.CurPKCount += addCount;
        }
        else if (arenaId == 300)
        {
            offlinePkPanelData.CurPKCount += addCount;
        }
        else
        {
            Logger.LogError(new object[] { "addPKCount 错误的ArenaId", arenaId });
        }
    }

    public bool HasOutLineAward
    {
        get
        {
            // Returns false before any offline data has arrived.
            if (offlinePkPanelData == null)
            {
                return false;
            }
            return offlinePkPanelData.AwardInfo > 0;
        }
    }

    private GCOutLineArenaRet offlinePkPanelData;
    private float lastUpdateOfflinePkPanelDataTime;
    public bool isAutoUpdatePlayerList = true;
    public GCOutLineArenaRet OfflinePkPanelData
    {
        get
        {
            return offlinePkPanelData;
        }
        set
        {
            offlinePkPanelData = value;
            // This stamp is the base that OfflineCD measures elapsed time from.
            lastUpdateOfflinePkPanelDataTime = Time.realtimeSinceStartup;
            updateOfflineRankDataList();
        }
    }
    /// <summary>
    /// The list is replaced, not cleared, so references previously taken from OfflineRankDataList
    /// keep their old entries. Timestamps, curArenaId and pkresultDelayTime are not reset.
    /// </summary>
    public void Release()
    {
        offlinePkPanelData = null;
        onlinePKData = null;
        isAutoUpdatePlayerList = true;
        arenaPanel = null;
        rankListData = null;
        isInArenaReward = false;
        isInArenaRecord = false;
        list = new List<Msg_RankItemInfo>();
    }
    private bool firstLogin = true;
    public int OfflineCD
    {
        get
        {
            // Remaining cooldown is the server value minus the time since the data arrived,
            // clamped at 0 and floored. For example, CurPKCD 30 with 12.4 seconds elapsed gives
            // 17. Offline data must be set first.
            float restTime = offlinePkPanelData.CurPKCD - (Time.realtimeSinceStartup - lastUpdateOfflinePkPanelDataTime);
            if (restTime < 0)
            {
                restTime = 0;
            }
            return (int)(Math.Floor(restTime));
        }
    }
    public void cleanOfflineCD()
    {
        // Zeroes only the locally held cooldown, so OfflineCD returns 0 until new data arrives.
        OfflinePkPanelData.CurPKCD = 0;
    }

    private void updateOfflineRankDataList()
    {
        // Copies the received players and sorts them by ascending Rank through RankDataCompare.
        list.Clear();
        IList<Msg_RankItemInfo> infoList = offlinePkPanelData.playersList;
        for (int i = 0; i < infoList.Count; i++)
        {
            list.Add(infoList[i]);
        }
        list.Sort(new RankDataCompare());
    }
    List<Msg_RankItemInfo> list = new List<Msg_RankItemInfo>();

    public List<Msg_RankItemInfo> OfflineRankDataList
    {
        get
        {
            return list;
        }
    }

    public void SetWriteContentWhenChallenge(GCFinishCopyScene finishCopyScene, bool win)
    {
        Exp exp = Config.GetExp((PersonControl.Instance.level));
        // Records are kept in one text file per player guid under the persistent data path.
        string path = Application.persistentDataPath + "//" + PersonControl.Instance.guid + ".txt";
        string str = string.Empty;
        if (win)
        {
            Item item = Config.GetItem(exp.areawin[0]);
            // The server time in milliseconds is divided to seconds. Element 0 of the level's
            // areawin entry is looked up as an item for its name, and element 1 goes into the text
            // as it is.
            str += string.Format(Config.GetDictionary(7210)._CN, TimeStamp.ServerNowTimeStamp / 1000, Instance.CurOffLinePKPlayer.Name, exp.areawin[1], item.name);
            // When our stored rank number is greater than the opponent's, the opponent's rank is
            // appended in green; otherwise the fixed white text is used.
            if (OfflinePkPanelData.Rank > CurOffLinePKPlayer.Rank)
            {
                str += string.Format(Config.GetDictionary(7215)._CN, "[00FF00]" + CurOffLinePKPlayer.Rank + "[-]");
            }
            else
            {
                str += ("[FFFFFF]" + Config.GetDictionary(7214)._CN);
            }
        }
        else
        {
            Item item = Config.GetItem(exp.areafail[0]);
            str += string.Format(Config.GetDictionary(7211)._CN, TimeStamp.ServerNowTimeStamp / 1000, Instance.CurOffLinePKPlayer.Name, exp.areafail[1], item.name);
            str += ("[FFFFFF]" + Config.GetDictionary(7214)._CN);
        }
        // Clears the current arena id after an offline challenge is recorded.
        curArenaId = 0;
        WritePKRecordIntoFile(path, str);
    }

    public void SetWriteContentWhenBeChallenged(GCArenaReport msg)
    {
        // The record goes to the file of the guid carried in the report, not necessarily the local
        // player's file.
        string path = Application.persistentDataPath + "//" + msg.PlayeGuid + ".txt";
        string str = string.Empty;
        // IsWin 1 writes the win text; otherwise the new rank is written in red.
        if (msg.IsWin == 1)
        {
            str += string.Format(Config.GetDictionary(7212)._CN, msg.ReportTime, msg.RoleName);
            str += ("[FFFFFF]" + Config.GetDictionary(7214)._CN);
        }
        else
        {
            str += string.Format(Config.GetDictionary(7213)._CN, msg.ReportTime, msg.RoleName);
            str += string.Format(Config.GetDictionary(7215)._CN, "[FF0000]" + msg.NewRank + "[-]");
        }
        Instance.WritePKRecordIntoFile(path, str);
    }

    //记录格式战斗时间，角色名字，战斗结果，奖励 
    public void WritePKRecordIntoFile(string path, string str)
    {
        try
        {

            // Creates the file on first use, otherwise appends, so each call adds one line. Only
            // IOException is caught and logged; other exceptions propagate.
            System.IO.FileInfo file = new System.IO.FileInfo(path);
            System.IO.StreamWriter writer = null;
            if (!file.Exists)
            {
                writer = file.CreateText();
            }
            else
            {
                writer = file.AppendText();
            }
            writer.WriteLine(str);
            writer.Close();
            writer.Dispose();
        }
        catch (System.IO.IOException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    //返回最近的战报
    public List<string> ReadPLRecordInfoFromFile(string path, int length)
    {
        List<string> reader = new List<string>();
        List<string> res = new List<string>();
        try
        {
            System.IO.FileInfo file = new System.IO.FileInfo(path);
            if (!file.Exists)
            {
                return null;
            }
            System.IO.StreamReader sr = null;
            sr = System.IO.File.OpenText(path);
            string str = string.Empty;
            while ((str = sr.ReadLine()) != null)
            {
                reader.Add(str);
            }
            if (reader == null)
            {
                return null;
            }
            if (length >= reader.Count)
            {
                for (int i = reader.Count - 1; i >= 0; i--)
                {
                    res.Add(reader[i]);
                }
            }
            else
            {
                for (int i = reader.Count - 1; i >= reader.Count - length; i--)
                {
                    res.Add(reader[i]);
                }
            }
            sr.Close();
            sr.Dispose();
        }
        catch (System.IO.IOException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return res;
    }

    /// <summary>
    /// 处理奖励信息
    /// </summary>
    /// <param name="message"></param>
    public void DealwithReward(GCRetArenaAward message)
    {
        // The reward panel is shown only if it is already loaded; ArenaPanel is notified
        // independently.
        ArenaRewardPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ArenaRewardPanel) as ArenaRewardPanel;
        if (panel != null)
        {
            panel.ShowReward(message);
            panel.Show(true);
        }
        if (null != Instance.ArenaPanel)
        {
            Instance.ArenaPanel.HaveReward();
        }
    }
    /// <summary>
    /// 根据Rank得到相应奖励
    /// </summary>
    /// <param name="rank"></param>
    /// <returns></returns>
    public int[] GetReward(int rank)
    {
        // Takes the first table row, in dictionary order, whose range satisfies upperLimit <= rank
        // <= lowerLimit, and copies rankmin[0] and rankmin[1]. Slots 2 and 3 always stay 0, and if
        // no row matches all four are 0.
        int[] rewardParam = new int[4];
        foreach (var item in ArenaReward.m_dicValues)
        {
            ArenaReward ar = item.Value;
            if (rank >= ar.upperLimit && rank <= ar.lowerLimit)
            {
                rewardParam[0] = ar.rankmin[0];
                rewardParam[1] = ar.rankmin[1];
                break;
            }
        }
        return rewardParam;
    }

    /// <summary>
    /// 获得所有的奖励
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public List<int[]> GetAllReward(List<ArenaReward> rewardList,RankType type)
    {
        // Appends rows to the caller's rewardList and returns their reward arrays in the same
        // order. Each loop stops at the first row whose first reward value is 0, and defaultRank
        // returns an empty list.
        List<int[]> rewards = new List<int[]>();
        switch (type)
        {
            case RankType.defaultRank:
                break;
            case RankType.primary:
                foreach (var item in ArenaReward.m_dicValues)
                {
                    ArenaReward ar = item.Value;
                    if (ar.primaryReward[0] == 0)
                        break;
                    rewardList.Add(ar);
                    rewards.Add(ar.primaryReward);
                }
                break;
            case RankType.middle:
                foreach (var item in ArenaReward.m_dicValues)
                {
                    ArenaReward ar = item.Value;
                    if (ar.middleReward[0] == 0)
                        break;
                    rewardList.Add(ar);
                    rewards.Add(ar.middleReward);
                }
                break;
            case RankType.high:
                foreach (var item in ArenaReward.m_dicValues)
                {
                    ArenaReward ar = item.Value;
                    if (ar.highReward[0] == 0)
                        break;
                    rewardList.Add(ar);
                    rewards.Add(ar.highReward);
                }
                break;
            default:
                break;
        }
        return rewards;
    }

    public string getRankTypeName(int level)
    {
        string result = string.Empty;
        // The brackets are [constant2, constant3), [constant3, constant4) and [constant4,
        // constant5] inclusive. A level outside all of them, or a missing constant, returns an
        // empty string. For example, with constant2 10 and constant3 30, level 29 falls in the
        // first bracket.
        Constant ct = Config.GetConstant("arena_level_region");
        if (ct == null)
        {
            return result;
        }
        if (level >= ct.constant2 && level < ct.constant3)
        {
            result = Config.GetDictionary(8652)._CN;
        }
        else if (level >= ct.constant3 && level < ct.constant4)
        {
            result = Config.GetDictionary(8653)._CN;
        }
        else if (level >= ct.constant4 && level <= ct.constant5)
        {
            result = Config.GetDictionary(8654)._CN;
        }
        return result;
    }
    
    public RankType getRankType(int level)
    {
        //根据不同主角等级选择排行榜
        Constant ct = Config.GetConstant("arena_level_region");
        if (ct == null)
        {
            return RankType.defaultRank;
        }
        // Uses the same brackets as getRankTypeName but tests PersonControl.Instance.level; the
        // level argument is not read.
        if (PersonControl.Instance.level >= ct.constant2 && PersonControl.Instance.level < ct.constant3)
        {
            return RankType.primary;
        }
        else if (PersonControl.Instance.level >= ct.constant3 && PersonControl.Instance.level < ct.constant4)
        {
            return RankType.middle;
        }
        else if (PersonControl.Instance.level >= ct.constant4 && PersonControl.Instance.level <= ct.constant5)
        {
            return RankType.high;
        }
        return RankType.defaultRank;
    }

    private class RankDataCompare : IComparer<Msg_RankItemInfo>
    {
        public RankDataCompare() { }
        public int Compare(Msg_RankItemInfo x, Msg_RankItemInfo y)
        {
            // Subtraction orders the items by ascending Rank.
            return x.Rank - y.Rank;
        }
    }

    public int WukuiFinalPKCD { get; set; }
}
