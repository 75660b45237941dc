/*
 * Keeps one shared store of reward state for the reward UI: red-dot flags for each reward track,
 * sign-in tables, free money-maker use, and open-level checks. The private constructor runs once,
 * when the static instance is created. It collects the accumulate-day SignIn rows and sizes
 * childRewardList to 3 entries and actsOpenStatus to 5. Server replies write into the store
 * through setOtherReward and ChangeChildItemList, panels read it back, and ResetAllReward clears
 * the per-player values. Each Is...Open check compares the player's level with one position of the
 * "reward_open_level" constant.
 */
using SHJXCORE;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

public class RewardDataManager
{
    /// <summary>
    /// Built by the static initializer, whose constructor reads SignIn.m_dicValues, so the SignIn
    /// table must be loaded before the first access.
    /// </summary>
    private static RewardDataManager _instance = new RewardDataManager();

    public static RewardDataManager Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// 免费点金次数
    /// </summary>
    public int HaveFreeDJTime
    {
        get
        {
            // Free uses left are constant7[0] plus the VIP bonus, minus usedFreeDjTime, never
            // below 0. For example, base 3 plus VIP 2 with 4 used gives 1, and with 6 used gives
            // 0. Without the constant the result is 0.
            Constant temp = Config.GetConstant("moneymaker_default_times");
            int maxTime7 = 0;
            if (temp != null)
            {
                //VIP加成免费点金次数
                maxTime7 = temp.constant7[0] + VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILEGE_MONEYMAKER_FREE);
                return (usedFreeDjTime < maxTime7) ? maxTime7 - usedFreeDjTime : 0;
            }
            return 0;
        }
    }

    //是否有奖励领取
    public bool isHaveReward
    {
        get
        {
            bool haveReward = false;
            // Online and seven-day flags count at any level, while the sign-in and level-up flags
            // count only when their level check passes; the new-player and liveness flags are not
            // part of this check.
            if (haveOnLineReward > 0 || (haveQianDaoReward > 0 && IsQianDaoOpen()) || haveSevenDayReward > 0 ||
                (haveLevelUpReward > 0 && IsLevelUpRewardOpen()))
            {
                haveReward = true;
            }
            else
            {
                haveReward = false;
            }
            return haveReward;
        }
    }

    #region 七日签
    //某一天的签到领奖状态
    public IList<int> mySignList;
    //累计签到领奖状态
    public IList<int> accumulateList;
    //当前选中的在线奖励序号
    public int curOnLineChose;
    //是否有在线领取奖励
    private int haveOnLineReward = 0;
    //是否有累计奖励
    private int haveQianDaoReward = 0;
    //当前选的是第几天的累积奖励
    public int curIndex;
    //累积天数表
    public List<SignIn> signInTblList = new List<SignIn>();
    //本月累积签到次数
    public int signSumDays;
    //累积签到，累积天数次表
    public List<int> accumuDays = new List<int>();
    #endregion

    #region 免费点金状态
    //已使用的免费点金次数
    public int usedFreeDjTime = 0;
    #endregion

    #region 初始值
    public string qiandaoPrefabPath = "UI/Main/Reward/QianDaoPanel";
    public string onlinePrefabPath = "UI/Main/Reward/RewardOnLinePanel";
    public string sevenDayPrefabPath = "UI/Main/Reward/SevenDayPanel";
    public string cdkPrefabPath = "UI/Main/Reward/CDK";
    public string levelupPrefabPath = "UI/Main/Reward/LevelUpPanel";
    
    public string new_Player_Reward = "new_PlayerReward_";
    #endregion

    #region 新的七日签到
    public int haveSevenDayReward = 0;                                                  //七日签到是否有奖励(有则为1)


    /// <summary>
    /// Finished state of the child reward tracks: slots 0–2 come from track types 1–3, and
    /// UpdateNewPlayerRewardBtn treats -1 in slot 1 as closing the new-player button.
    /// </summary>
    public List<int> childRewardList = null;

    public int haveNewPlayerReward = 0;                                                 //新手奖励是否有奖励
    public bool[] rewardlist = new bool[5];

    public int haveLevelUpReward = 0;

    /// <summary>
    /// Five entries, all set to 0 by the constructor.
    /// </summary>
    public List<int> actsOpenStatus = new List<int>();

    #endregion

    #region 全局锻炼提示

    public bool haveLoadExp = false;
    public int loadExp_Multy = 0;               // 0为未知，1为单倍，>1为多倍

    #endregion

    private RewardDataManager()
	{
        foreach (KeyValuePair<int, SignIn> pair in SignIn.m_dicValues)
        {
            SignIn tbl = pair.Value;
            if (tbl == null)
            {
                continue;
            }
            // Only SignIn rows whose first accumulateRewards entry is positive count as
            // accumulate-day rows; their ids go into accumuDays in the same order.
            if (tbl.accumulateRewards[0] > 0)
            {
                signInTblList.Add(tbl);
                accumuDays.Add(tbl.id);
            }
        }

        childRewardList = new List<int>();
        // Three slots, one for each child track type 1–3, so ChangeChildItemList can index them
        // directly.
        for (int i = 0; i < 3; i++)
        {
            childRewardList.Add(0);
        }

        for (int i = 0; i < 5; i++)
        {
            actsOpenStatus.Add(0);
        }
    }

    public int HaveOnLineReward
    {
        get
        {
            return haveOnLineReward;
        }
        set
        {
            haveOnLineReward = value;
        }
    }

    public int HaveQianDaoReward
    {
        get
        {
            return haveQianDaoReward;
        }
        set
        {
            haveQianDaoReward = value;
        }
    }

    public void ChangeChildItemList(int index, int value) // 索引值 + 完成状态
    {
        // Types 1–3 write slots 0–2; any other index is ignored.
        switch (index)
        {
            case 1:
                {
                    childRewardList[0] = value;
                    break;
                }
            case 2:
                {
                    childRewardList[1] = value;
                    break;
                }
            case 3:
                {
                    childRewardList[2] = value;
                    break;
                }
        }
    }

    public void ResetAllReward()
    {
        mySignList = null;
        accumulateList = null;

        // The list keeps its three slots and only zeroes them; signInTblList and accumuDays are
        // table data and are left unchanged.
        for (int i = 0; i < childRewardList.Count; i++)
        {
            childRewardList[i] = 0;
        }

        rewardlist = new bool[5]; 
        curIndex = 0;
        usedFreeDjTime = 0;
        signSumDays = 0;
        haveOnLineReward = 0;
        haveQianDaoReward = 0;
        haveSevenDayReward = 0;
        haveNewPlayerReward = 0;
        haveLevelUpReward = 0;
        haveLivenessReward = 0;
        haveLoadExp = false;
    }

    public void setOtherReward(GCGetChildRewardInfoRet ret)
    {
        if (ret.Type == 1)
        {
            // A RetCode of -1 marks a reward as waiting and any other code clears the flag; types
            // 1–3 are seven-day, new-player and level-up.
            this.haveSevenDayReward = (ret.RetCode == -1) ? 1 : 0;
        }
        else if (ret.Type == 2)
        {
            this.haveNewPlayerReward = (ret.RetCode == -1) ? 1 : 0;
        }
        else if (ret.Type == 3)
        {
            this.haveLevelUpReward = (ret.RetCode == -1) ? 1 : 0;
        }
    }

    public void UpdateNewPlayerRewardBtn()
    {
        // -1 in slot 1 hides the new-player button; otherwise the button is shown only when the
        // level check passes, and left as it is when it fails.
        if (childRewardList[1] == -1)
        {
            MainPanel mp = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;
            if (mp != null)
            {
                mp.OpenNewPlayerReward(false);
            }
        }
        else
        {
            if (IsNewPlayerRewardOpen())
            {
                MainPanel mp = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;
                if (mp != null)
                {
                    mp.OpenNewPlayerReward(true);
                }
            }
        }
    }

    public void GetLoadExpTip()
    {
        CGLoadExpDaily ask = new CGLoadExpDaily();
        // Only sends the request; nothing here waits for the reply.
        SingletonObject<NetManager>.Instance.SendToGameServer(ask);
    }

    /// <summary>
    /// Uses position 0 of "reward_open_level"; a missing constant or a missing player keeps it
    /// closed.
    /// </summary>
    public bool IsNewPlayerRewardOpen()
    {
        Constant c = Config.GetConstant("reward_open_level");
        if (c == null)
        {
            return false;
        }
        if (null == PersonControl.Instance)
        {
            return false;
        }
        if (PersonControl.Instance.level < c.constant7[0])
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Position 1 of the same constant gates level-up rewards; the checks below use positions 2
    /// (sign-in), 3 (IsDSCJOpen) and 4 (liveness).
    /// </summary>
    public bool IsLevelUpRewardOpen()
    {
        Constant c = Config.GetConstant("reward_open_level");
        if (c == null)
        {
            return false;
        }
        if (PersonControl.Instance.level < c.constant7[1])
        {
            return false;
        }
        return true;
    }

    public bool IsQianDaoOpen()
    {
        Constant c = Config.GetConstant("reward_open_level");
        if (c == null)
        {
            return false;
        }
        if (PersonControl.Instance.level < c.constant7[2])
        {
            return false;
        }
        return true;
    }

    public bool IsDSCJOpen()
    {
        Constant c = Config.GetConstant("reward_open_level");
        if (c == null)
        {
            return false;
        }
        if (PersonControl.Instance.level < c.constant7[3])
        {
            return false;
        }
        return true;
    }

    public bool IsLiveNessOpen()
    {
        Constant c = Config.GetConstant("reward_open_level");
        if (c == null)
        {
            return false;
        }
        if (PersonControl.Instance.level < c.constant7[4])
        {
            return false;
        }
        return true;
    }

    public int haveLivenessReward = 0;
    /// <summary>
    /// Reads the comma-separated thresholds in constant1 of "liveness_reward". Tier i (state i+1)
    /// has a reward waiting when CurExp reaches its threshold and bit i of LimitState is clear. For
    /// example, with thresholds "20,50", CurExp 30 and LimitState 1, tier 0 is already claimed and
    /// tier 1 is not reached. The method only ever sets the flag to 1, and a non-numeric entry
    /// makes int.Parse throw.
    /// </summary>
    public void RefreshLiveLitterMark()
    {
        if (Singleton<QianDaoManager>.Instance.livenessInfo == null)
        {
            return;
        }
        int state = 0;
        Constant itbl = Config.GetConstant("liveness_reward");
        if (itbl != null)
        {
            string[] levelStrs = itbl.constant1.Split(',');
            if (levelStrs != null && levelStrs.Length > 0)
            {
                state = 1;
                for (int i = 0; i < levelStrs.Length; i++)
                {
                    int needLevel = int.Parse(levelStrs[i]);
                    if (Singleton<QianDaoManager>.Instance.livenessInfo.CurExp >= needLevel && ((Singleton<QianDaoManager>.Instance.livenessInfo.LimitState >> (state - 1)) & 1) <= 0)
                    {
                        RewardDataManager.Instance.haveLivenessReward = 1;
                        break;
                    }
                    state++;
                }
            }
        }
    }

    public void getDSCJInfo()
    {
        CGGetMoneyMakerInfo ask = new CGGetMoneyMakerInfo();
        // Only sends the request; the reply is not handled here.
        SingletonObject<NetManager>.Instance.SendToGameServer(ask);
    }
}
