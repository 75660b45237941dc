/*
 * Caches the client's activity data from server replies: the running-activity list, sub-activity
 * details per activity id, and the seven-day event's per-day data with a claimable-reward flag per
 * day. Request methods only send a message through NetManager; the matching On... handlers write
 * the reply into the cache and then, if the related panel is open, tell it to redraw. UpdateTips
 * and CheckHasSevenDayAward turn cached reward states into hint flags, and GetActivityText builds
 * display strings from dictionary text ids plus player state. ReSet wipes everything, while
 * RefreshAllData keeps the running list and the seven-day data.
 */
using UnityEngine;
using System.Collections;
using selnero.message;
using System.Collections.Generic;
using System;
using static GameDefines;
using SHJXCORE;
using System.Linq;

/// <summary>
/// Singleton holding the timed-activity lists and the seven-day event state, fed by server replies.
/// </summary>
public class ActivityDataModle
{
    /// <summary>
    /// Fixed text ids placed directly below ActTextDict, so they sit outside the per-type range
    /// that GetActivityText computes upward from 7402.
    /// </summary>
    public const int ActTimeText = 7400;
    public const int ActSelfText = 7401;
    /// <summary>
    /// Base id for activity text lookups; each activity type owns three consecutive ids from here,
    /// one per ActTextIndex.
    /// </summary>
    public const int ActTextDict = 7402;

    /// <summary>
    /// Running activities as last handed in through the setter; UpdateTips finds entries here by
    /// their Type and rewrites their HaveReward.
    /// </summary>
    private List<Msg_ActivityInfo> curActivityOnGoing;
    /// <summary>
    /// Keyed by the detail reply's Id; each value is a copy of that reply's sub-activity list
    /// sorted by Sort. UpdateTips compares these keys with each running activity's Type.
    /// </summary>
    private Dictionary<int, List<Msg_SubActivity>> curAcitivityCollect;

    public string sevenDayActItemPath = "UI/Main/Activity/SevenDayActItem";
    public string sevenDayActExoItemPath = "UI/Main/Activity/SevenDayExoItem";
    public string sevenDaySubPanelPath = "UI/Main/Activity/SevenDaySubPanel";

    /// <summary>
    /// Day number to that day's info, rebuilt on each OnGetSevenDayActs; the reward and purchase
    /// handlers change the stored objects in place rather than replacing them.
    /// </summary>
    public Dictionary<int, Msg_SevenActInfo> sevenDayActs = new Dictionary<int, Msg_SevenActInfo>();
    /// <summary>
    /// Day number to whether that day has a reward in state 1; filled with false during
    /// OnGetSevenDayActs and then set by CheckHasSevenDayAward.
    /// </summary>
    public Dictionary<int, bool> sevenDayActsTips = new Dictionary<int, bool>(); 

    public bool isFirstAsk = true;
    /// <summary>
    /// Private so the static _instance below is the only object; the collections are created here
    /// and later only cleared, never reassigned by this class.
    /// </summary>
    private ActivityDataModle()
    {
		HaveReward = 0;
        HaveSevenDayActReward = 0;
        curActivityOnGoing = new List<Msg_ActivityInfo>();
        curAcitivityCollect = new Dictionary<int, List<Msg_SubActivity>>();
    }
    /// <summary>
    /// Created eagerly when the class is first used, so Instance never returns null.
    /// </summary>
    private static ActivityDataModle _instance = new ActivityDataModle();
	public static ActivityDataModle Instance
	{
		get { return _instance; }
	}

    /// <summary>
    /// Returns the live dictionary, so callers see every later Clear or replacement made by this
    /// class, and their own edits change the cache.
    /// </summary>
    public Dictionary<int, List<Msg_SubActivity>> CurAcitivityCollect
    {
        get { return curAcitivityCollect; }
    }

    /// <summary>
    /// Cleared by ReSet and RefreshAllData; no method in this class sets it to true.
    /// </summary>
    public bool isAsking = false;
	private int currentItem = 0;
	public int CurrentItem 
	{ 
		get{ return currentItem; }
		set{ currentItem = value; } 
	}
	public int HaveReward { get; set; }
    /// <summary>
    /// The setter swaps the list reference; ReSet and UpdateTips then work on whichever list was
    /// set last, and a null one would make them throw.
    /// </summary>
    public List<Msg_ActivityInfo> CurActivityOnGoing 
    { 
        get { return curActivityOnGoing; }
        set { curActivityOnGoing = value; }
    }

	public bool haveActivity = false;

    /// <summary>
    /// Clears every cached field back to the constructor's state, including the seven-day day
    /// counters.
    /// </summary>
    public void ReSet()
    {
        isFirstAsk = true;
        HaveReward = 0;
        isAsking = false;
        currentItem = 0;
		haveActivity = false;
        HaveSevenDayActReward = 0;
        // Clear keeps the same instances, so a reference obtained earlier through
        // CurActivityOnGoing or CurAcitivityCollect sees the emptied collection rather than stale
        // data.
        curActivityOnGoing.Clear();
        curAcitivityCollect.Clear();

        // Zeroing today makes CheckShowSevenDayTips return false until the next seven-day reply
        // sets the counters again.
        aimToday = 0;
        lastShowDay = 0;
        today = 0;
        lastChose = 0;
        
        // With both dictionaries empty, CheckHasSevenDayAward has nothing to flag until
        // OnGetSevenDayActs refills them.
        sevenDayActs.Clear();
        sevenDayActsTips.Clear();
    }
    public int aimToday = 0;//目标天
    public int lastShowDay = 0;//活动延续天数
    public int today = 0;//服务器端今天是开服第几天
    public int lastChose = 0;
    /// <summary>
    /// Holds 0 or 1; it is computed only in OnGetSevenDayActs, so claiming a reward through
    /// OnAskSevenActReward leaves it at its previous value.
    /// </summary>
    public int HaveSevenDayActReward { get; set; }

    /// <summary>
    /// 七天乐是否结束
    /// </summary>
    public bool isOver()
    {
        // The event ends once today reaches aimToday + lastShowDay; with aimToday 7 and
        // lastShowDay 3 it is over from day 10.
        return today >= (aimToday + lastShowDay);
    }

    /// <summary>
    /// 获取七天乐活动
    /// </summary>
    public void GetSevenDayActs()
    {
        // The request carries no fields, and nothing in the cache changes here; the cached data
        // changes only when a reply is passed to OnGetSevenDayActs.
        CGGetSevenDayInfo tmpCGMsg = new CGGetSevenDayInfo();
        NetManager.Instance.SendToGameServer(tmpCGMsg);
    }

    /// <summary>
    /// 领取七天活动的奖励
    /// </summary>
    public void AskSevenDayReward(int day, int sort)
    {
        // Day and sort together name one reward; OnAskSevenActReward finds the cached entry by the
        // same pair taken from the reply.
        CGAskSevenDayReward tmpCGMsg = new CGAskSevenDayReward();
        tmpCGMsg.Day = day;
        tmpCGMsg.Sort = sort;
        NetManager.Instance.SendToGameServer(tmpCGMsg);
    }

    /// <summary>
    /// 购买限时抢购的物品
    /// </summary>
    public void AskLimitGood(int day, int goodId)
    {
        // Day and goodId name one item; OnBuyLimitGoodRet locates the cached good by the same two
        // values from the reply.
        CGAskLimitGood tmpCGMsg = new CGAskLimitGood();
        tmpCGMsg.Day = day;
        tmpCGMsg.GoodId = goodId;
        NetManager.Instance.SendToGameServer(tmpCGMsg);
    }

    /// <summary>
    /// 获取七天活动的消息
    /// </summary>
    public void OnGetSevenDayActs(GCGetSevenDayInfoRet ret)
    {
        // The reward flag is reset before the loop because the loop only ever sets it to 1.
        HaveSevenDayActReward = 0;
        // The counters are stored first, so isOver and CheckShowSevenDayTips already use the new
        // values when the panels below query them.
        this.aimToday = ret.AimDay;
        this.lastShowDay = ret.LastShowDay;
        this.today = ret.Today;

        // The button status is refreshed before the day dictionaries are rebuilt, so it sees the
        // new day counters but the previous day entries.
        MainPanel p = UIControl.GetPanel("MainPanel") as MainPanel;
        if (p != null)
        {
            p.SetSevenDayActBtnStatus();
        }

        // Both dictionaries are emptied before the rebuild, so days absent from this reply
        // disappear from the cache instead of keeping older data.
        this.sevenDayActs.Clear();
        this.sevenDayActsTips.Clear();
        for (int i = 0; i < ret.actInfoList.Count; i++)
        {
            Msg_SevenActInfo tmpInfo = ret.actInfoList[i];
            // Add throws if the reply lists the same day twice, leaving the rest of the list
            // unread.
            this.sevenDayActs.Add(tmpInfo.Day, tmpInfo);
            this.sevenDayActsTips.Add(tmpInfo.Day, false);
            // Once one claimable reward is found, later days are still stored but no longer
            // scanned.
            if (HaveSevenDayActReward == 1) continue;
            for (int j = 0; j < tmpInfo.activitysList.Count; j++)
            {
                if (tmpInfo.activitysList[j].RewardState == 1)
                {
                    HaveSevenDayActReward = 1;
                    break;
                }
            }
        }
        // Recomputes every day's flag from its reward states, replacing the false placeholders
        // added in the loop above.
        CheckHasSevenDayAward();

        // With aimToday 7 and lastShowDay 3, a reply with today 10 unloads the open panel, while
        // today 9 rebuilds its items.
        SevenDayActPanel sevenDayActPanel = UIControl.GetPanel(Panels.SevenDayActPanel) as SevenDayActPanel;
        if (sevenDayActPanel != null)
        {
            // Equality with the end day unloads the open panel; a later day still goes to
            // InitItems.
            if (this.today == (this.aimToday + this.lastShowDay))
            {
                sevenDayActPanel.UnLoad(Panels.SevenDayActPanel);
            }
            else
            {
                sevenDayActPanel.InitItems();
            }
        }
    }

    public void OnAysnSevenDay(GCAysnSevenDayInfoRet ret) 
    { 
    }

    /// <summary>
    /// 领取七天活动的消息
    /// </summary>
    public void OnAskSevenActReward(GCAskSevenDayRewardRet ret)
    {
        // Replies for days not cached are ignored, but the panel is still told to refresh.
        if (this.sevenDayActs.ContainsKey(ret.Day))
        {
            // tmpInfo is the object stored in the dictionary, so changing its reward entry updates
            // the cache directly.
            Msg_SevenActInfo tmpInfo = this.sevenDayActs[ret.Day];
            if (ret != null)
            {
                // Only the first entry whose Sort equals the reply's Sort is changed; later
                // entries with the same Sort keep their state.
                for (int i = 0; i < tmpInfo.activitysList.Count; i++)
                {
                    if (tmpInfo.activitysList[i].Sort == ret.Sort)
                    {
                        // -1 marks the reward as claimed, so the RewardState == 1 checks stop
                        // counting it.
                        tmpInfo.activitysList[i].RewardState = -1;
                        break;
                    }
                }
            }
        }

        // sevenDayActsTips and HaveSevenDayActReward are not recomputed here; they follow the -1
        // state only after CheckHasSevenDayAward runs or a new OnGetSevenDayActs reply arrives.
        SevenDayActPanel sevenDayActPanel = UIControl.GetPanel(Panels.SevenDayActPanel) as SevenDayActPanel;
        if (sevenDayActPanel != null)
        {
            sevenDayActPanel.RefreshActs(ret.Day, ret.Sort);
        }
    }

    /// <summary>
    /// 购买限时抢购的物品
    /// </summary>
    public void OnBuyLimitGoodRet(GCAskLimitGoodRet ret)
    {
        // Same lookup pattern as the reward reply: an uncached day is skipped, but the panel below
        // is still refreshed.
        if (this.sevenDayActs.ContainsKey(ret.Day))
        {
            Msg_SevenActInfo tmpInfo = this.sevenDayActs[ret.Day];
            if (ret != null)
            {
                for (int i = 0; i < tmpInfo.goodsList.Count; i++)
                {
                    // Matches on GoodId and stops at the first hit, so only one cached good is
                    // counted per reply.
                    if (tmpInfo.goodsList[i].GoodId == ret.GoodId)
                    {
                        // One purchase is counted per reply; the cached count is not capped here.
                        tmpInfo.goodsList[i].CurCollectNum ++;
                        break;
                    }
                }
            }
        }

        // The panel receives the reply's day and good id whether or not the cache was updated.
        SevenDayActPanel sevenDayActPanel = UIControl.GetPanel(Panels.SevenDayActPanel) as SevenDayActPanel;
        if (sevenDayActPanel != null)
        {
            sevenDayActPanel.RefreshGoods(ret.Day, ret.GoodId);
        }
    }

    /**更新消息栏的Tips**/
    public void UpdateTips()
    {
        // For each activity type with detail data, recomputes the matching running activity's
        // HaveReward: 1 if any sub-activity has RewardState above 0, else 0.
        foreach (KeyValuePair<int, List<Msg_SubActivity>> kv in curAcitivityCollect)
        {
            // Reset for every key, so a type whose list was emptied ends with no matching entry
            // changed.
            Msg_ActivityInfo tbl = null;
            // Linear lookup by Type; only the first running activity with that type is updated.
            for (int i = 0; i < curActivityOnGoing.Count; i++)
            {
                if (curActivityOnGoing[i].Type == kv.Key)
                {
                    tbl = curActivityOnGoing[i];
                    break;
                }
            }

            if (tbl != null)
            {
                tbl.HaveReward = 0;
            }
            // If no running activity matches, the loop still runs but changes nothing.
            foreach (Msg_SubActivity data in kv.Value)
            {
                // Here any state above 0 counts, whereas the seven-day checks look only for
                // exactly 1; states [0, 2, -1] give HaveReward 1, while [0, -1] leave it at 0.
                if (data.RewardState > 0)
                {
                    if (tbl != null)
                    {
                        tbl.HaveReward = 1;
                    } 
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Replaces the cached sub-activity list for this activity id with a copy sorted by Sort, then
    /// refreshes tips and the panel.
    /// </summary>
    public void DealWithActicityWhenChange(GCAskAcitivityDetailsRet ret)
    {
        // A null reply returns before RefreshCurUI, so neither the tips nor the panel are
        // refreshed.
        if (ret == null)
        {
            return;
        }
        if (!curAcitivityCollect.ContainsKey(ret.Id))
        {
            // ToList builds a new list holding the reply's element objects, so the stored list is
            // separate from the reply's list but shares its items.
            List<Msg_SubActivity> sortedList = new List<Msg_SubActivity>();
            sortedList = ret.subActivityList.ToList<Msg_SubActivity>();
            curAcitivityCollect.Add(ret.Id, sortedList);
        }
        else
        {
            // The whole previous list for this id is replaced; nothing from an earlier reply is
            // merged in.
            curAcitivityCollect[ret.Id] = ret.subActivityList.ToList<Msg_SubActivity>();
        }
        // Sorting the stored copy leaves the reply's own list in its original order.
        List<Msg_SubActivity> sortedList2 = curAcitivityCollect[ret.Id];
		// List.Sort is not stable, so sub-activities with equal Sort values may end in any order.
		sortedList2.Sort((Msg_SubActivity s1, Msg_SubActivity s2)=>{
			return s1.Sort.CompareTo(s2.Sort);
		});
		// Runs after the stored list is sorted, so UpdateTips and the panel both see the new
		// sorted details.
		RefreshCurUI();
    }

    public void RefreshCurUI()
    {
        // Tips are recomputed first so the panel's RefreshUI reads the updated HaveReward flags.
        UpdateTips();
        ActivityPanel curPanel = UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanel) as ActivityPanel;
        if (curPanel != null)
        {
            curPanel.RefreshUI();
        }
    }

    /// <summary>
    /// Drops only the sub-activity details and request state; the running-activity list and
    /// seven-day data are kept.
    /// </summary>
    public void RefreshAllData()
    {
        // With the details emptied, a later UpdateTips loops over nothing and leaves each running
        // activity's HaveReward at its last value.
        isAsking = false;
        currentItem = 0;
        curAcitivityCollect.Clear();
    }
    /// <summary>
    /// Builds one of three texts for an activity: picture text, player's own progress, or
    /// requirement. A non-null tbl overrides actType.
    /// </summary>
    public string GetActivityText(int actType, Msg_SubActivity tbl, ActTextIndex actTextIndex)
    {
        if (tbl != null)
        {
            // From here the type comes only from tbl; the caller's actType is used only when tbl
            // is null.
            actType = tbl.ActivityType;
        }
        try
        {
            // Example: actType 3 with an index value of 2 gives 7402 + 6 + 2 = 7410.
            int actTextId = ActTextDict + (actType - 1) * 3 + (int)actTextIndex;
            // Lookup and formatting faults are logged and return an empty string.
            string actText = Config.GetDictionary(actTextId)._CN;
            if (actText != null && actText.Length > 0)
            {
                // Picture texts need only the type, but the self and condition branches read tbl's
                // condition lists, so they need a non-null tbl whose conditionTypeList and
                // conditionTargetList hold at least conditionTypeCount entries; otherwise the
                // exception ends in the logged empty result.
                switch ((AllActivityType)actType)
                {
                    // Deafult and any type not listed below break out of the switch and fall
                    // through to the empty string at the end.
                    case AllActivityType.Deafult:
                        break;
                    case AllActivityType.playerLevel:
                        switch (actTextIndex)
                        {
                            case ActTextIndex.Act_Picture:
                                return actText;
                            case ActTextIndex.Act_Self:
                                // Self texts return empty when the progress value is 0 or less, so
                                // no "0" progress line is shown.
                                int showlev = 0;
                                // The loop only checks that a level condition exists; the value
                                // shown is the player's current level, not a table target.
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_Level)
                                    {
                                        showlev = PersonControl.Instance.level;
                                        break;
                                    }
                                }
                                if (showlev <= 0)
                                {
                                    return string.Empty;
                                }
                                return string.Format(actText, showlev);
                            case ActTextIndex.Act_Condition:
                                // reqLev stays 0 when tbl has no level condition, so the text is
                                // then formatted with 0; a level condition with target 30 formats
                                // with 30.
                                int reqLev = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_Level)
                                    {
                                        reqLev = tbl.conditionTargetList[i];
                                        break;
                                    }
                                }
                                return string.Format(actText, reqLev);
                        }
                        break;
                    case AllActivityType.battleFight:
                        switch (actTextIndex)
                        {
                            case ActTextIndex.Act_Picture:
                                return actText;
                            case ActTextIndex.Act_Self:
                                // Same pattern as the level case, using the player's combat power
                                // once a power condition is present.
                                int showCombat = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_Power)
                                    {
                                        showCombat = PersonControl.Instance.combatPower;
                                        break;
                                    }
                                }
                                if (showCombat <= 0)
                                {
                                    return string.Empty;
                                }
                                return string.Format(actText, showCombat);
                            case ActTextIndex.Act_Condition:
                                // The first power condition's target is used; a table without one
                                // formats the requirement as 0.
                                int reqCombat = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_Power)
                                    {
                                        reqCombat = tbl.conditionTargetList[i];
                                        break;
                                    }
                                }
                                return string.Format(actText, reqCombat);
                        }
                        break;
                    case AllActivityType.faBaoFitgh:
                        switch (actTextIndex)
                        {
                            case ActTextIndex.Act_Picture:
                                return actText;
                            case ActTextIndex.Act_Self:
                                // Unlike the level and combat cases there is no break and no
                                // empty-string check, so a missing fabao base or condition still
                                // formats the text with 0.
                                int showlev = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_FaBaoLv)
                                    {
                                        // Combined as level * 100 + sub-level: level 3, sub-level
                                        // 5 shows 305.
                                        FabaoBase tblfabao = Config.GetFabaoBase(PersonControl.Instance.fabaoId);
                                        if (tblfabao != null)
                                        {
                                            showlev = tblfabao.fabaoLevel * 100 + tblfabao.fabaoSubLvl;
                                        }
                                    }
                                }
                                return string.Format(actText, showlev);
                            case ActTextIndex.Act_Condition:
                                // Without a break, the last fabao-level condition in the list
                                // decides the target.
                                int reqFabaoLev = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_FaBaoLv)
                                    {
                                        reqFabaoLev = tbl.conditionTargetList[i];
                                    }
                                }
                                return string.Format(actText, reqFabaoLev);
                        }
                        break;
                    case AllActivityType.yuanHunFight:
                        switch (actTextIndex)
                        {
                            case ActTextIndex.Act_Picture:
                                return actText;
                            case ActTextIndex.Act_Self:
                                // soulCultivate values of 0 or less never raise showSoul, so [120,
                                // 340, 90] shows 340 and an empty list gives the empty string.
                                int showSoul = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_SoulPoint)
                                    {
                                        // Shows the highest value in soulCultivate, not a sum.
                                        for (int j = 0; j < SoulManager.Instance.soulCultivate.Count; j++)
                                        {
                                            if (showSoul < SoulManager.Instance.soulCultivate[j])
                                            {
                                                showSoul = SoulManager.Instance.soulCultivate[j];
                                            }
                                        }
                                        break;
                                    }
                                }
                                if (showSoul <= 0)
                                {
                                    return string.Empty;
                                }
                                return string.Format(actText, showSoul);
                            case ActTextIndex.Act_Condition:
                                // First soul-point condition's target, or 0 when the table has
                                // none.
                                int reqSoul = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_SoulPoint)
                                    {
                                        reqSoul = tbl.conditionTargetList[i];
                                        break;
                                    }
                                }
                                return string.Format(actText, reqSoul);
                        }
                        break;
                    case AllActivityType.ZuoQiFitgh:
                        switch (actTextIndex)
                        {
                            case ActTextIndex.Act_Picture:
                                return actText;
                            case ActTextIndex.Act_Self:
                                // This self text has no empty-string check, so a player with no
                                // ride that has a known base gets the text formatted with 0.
                                int showcombat = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_RideLv)
                                    {
                                        // Each ride with a known base overwrites the value, so the
                                        // last one in the list wins, not the highest.
                                        IList<Msg_RideInfo> beastlist = PersonControl.Instance.BeastsObtained;
                                        for (int j = 0; j < beastlist.Count; j++)
                                        {
                                            Msg_RideInfo tblRide = beastlist[j];
                                            RideBase tblRideBase = Config.GetRideBase(tblRide.TempleteId);
                                            if (tblRideBase != null)
                                            {
                                                showcombat = tblRideBase.rideLevel;
                                            }
                                        }
                                        break;
                                    }
                                }
                                return string.Format(actText, showcombat);
                            case ActTextIndex.Act_Condition:
                                // First ride-level condition's target, or 0 when the table has
                                // none.
                                int reqcombat = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_RideLv)
                                    {
                                        reqcombat = tbl.conditionTargetList[i];
                                        break;
                                    }
                                }
                                return string.Format(actText, reqcombat);
                        }
                        break;
                    case AllActivityType.GemInset:
                        switch (actTextIndex)
                        {
                            case ActTextIndex.Act_Picture:
                                return actText;
                            case ActTextIndex.Act_Self:
                                int gemlevel = 0, inlaysumnum = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_GemLevel)
                                    {
                                        gemlevel = 0;

                                    }
                                    else if (tbl.conditionTypeList[i] == Enum_Condition.Condition_GemNum)
                                    {
                                        inlaysumnum = 0;
                                    }
                                }
                                if (inlaysumnum <= 0)
                                {
                                    return string.Empty;
                                }
                                return string.Format(actText, gemlevel, inlaysumnum);
                            case ActTextIndex.Act_Condition:
                                // Both targets are read in one pass and the last match of each
                                // kind wins; level target 5 and count target 4 format as (5, 4).
                                int reqgemlevel = 0, reqinlaysum = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_GemLevel)
                                    {
                                        reqgemlevel = tbl.conditionTargetList[i];
                                    }
                                    else if (tbl.conditionTypeList[i] == Enum_Condition.Condition_GemNum)
                                    {
                                        reqinlaysum = tbl.conditionTargetList[i];
                                    }
                                }
                                return string.Format(actText, reqgemlevel, reqinlaysum);
                        }
                        break;
                    case AllActivityType.GetItem:
                        switch (actTextIndex)
                        {
                            case ActTextIndex.Act_Picture:
                                return actText;
                            case ActTextIndex.Act_Self:
                                int itemLevel = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_GetItemNum)
                                    {
                                        itemLevel = 0;
                                        break;
                                    }
                                }
                                if (itemLevel <= 0)
                                {
                                    return string.Empty;
                                }
                                return string.Format(actText, itemLevel);
                            case ActTextIndex.Act_Condition:
                                // First item-count condition's target, or 0 when none is present.
                                int reqNum = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_GetItemNum)
                                    {
                                        reqNum = tbl.conditionTargetList[i];
                                        break;
                                    }
                                }
                                return string.Format(actText, reqNum);
                        }
                        break;
                    case AllActivityType.UseItem:
                        switch (actTextIndex)
                        {
                            case ActTextIndex.Act_Picture:
                                return actText;
                            case ActTextIndex.Act_Self:
                                int showLev = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_UseItemNum)
                                    {
                                        showLev = 0;
                                        break;
                                    }
                                }
                                if (showLev <= 0)
                                {
                                    return string.Empty;
                                }
                                return string.Format(actText, showLev);
                            case ActTextIndex.Act_Condition:
                                // First use-count condition's target, or 0 when none is present.
                                int showNum = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_UseItemNum)
                                    {
                                        showNum = tbl.conditionTargetList[i];
                                        break;
                                    }
                                }
                                return string.Format(actText, showNum);
                        }
                        break;
                    case AllActivityType.ChallengeLimit:
                        switch (actTextIndex)
                        {
                            case ActTextIndex.Act_Picture:
                                return actText;
                            case ActTextIndex.Act_Self:
                                // Both texts format with the player's level and never read tbl, so
                                // these two work even when tbl is null.
                                return string.Format(actText, PersonControl.Instance.level);
                            case ActTextIndex.Act_Condition:
                                return string.Format(actText, PersonControl.Instance.level);
                        }
                        break;
                    case AllActivityType.Treasure:
                        switch (actTextIndex)
                        {
                            case ActTextIndex.Act_Picture:
                                return actText;
                            case ActTextIndex.Act_Self:
                                int showLev = 0;
                                int showNum = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_XXLevel)
                                    {
                                        showLev = 0;
                                    }
                                    else if (tbl.conditionTypeList[i] == Enum_Condition.Condition_XXNum)
                                    {
                                        showNum = 0;
                                    }
                                }
                                if (showNum <= 0)
                                {
                                    return string.Empty;
                                }
                                string Lcolor = UIUtility.GetTreasureColorText(showLev);
                                // Colour prefix and "[-]" are NGUI colour markup wrapping the
                                // level text.
                                return string.Format(actText, (Lcolor + showLev + "级[-]"), showNum);
                            case ActTextIndex.Act_Condition:
                                // The last level and count conditions win; the level is wrapped in
                                // the colour markup from GetItemColorText, so reqLev 3 becomes
                                // that colour prefix, then 3 with the level suffix, then the
                                // closing tag.
                                int reqLev = 0;
                                int reqNum = 0;
                                for (int i = 0; i < tbl.conditionTypeCount; ++i)
                                {
                                    if (tbl.conditionTypeList[i] == Enum_Condition.Condition_XXLevel)
                                    {
                                        reqLev = tbl.conditionTargetList[i];
                                    }
                                    else if (tbl.conditionTypeList[i] == Enum_Condition.Condition_XXNum)
                                    {
                                        reqNum = tbl.conditionTargetList[i];
                                    }
                                }
                                string rLcolor = UIUtility.GetItemColorText(reqLev);
                                return string.Format(actText, (rLcolor + reqLev + "级[-]"), reqNum);
                        }
                        break;
                }
            }
        }
        catch (UnityException ex)
        {
            // Only UnityException and SystemException are caught; any other exception type reaches
            // the caller.
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
        catch (SystemException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
        // Reached for an empty or null dictionary text, for Deafult or an unknown type, for an
        // index a type's switch does not handle, and after a logged exception.
        return string.Empty;
    }

    /// <summary>
    /// Rebuilds the per-day hint flags: a day is flagged when any of its rewards has RewardState 1.
    /// </summary>
    public void CheckHasSevenDayAward()
    {
        if (this.sevenDayActs == null)
        {
            return;
        }
        // Only sevenDayActsTips is written in this loop, so enumerating sevenDayActs while
        // updating the other dictionary is allowed.
        foreach (KeyValuePair<int, Msg_SevenActInfo> tmpInfo in this.sevenDayActs)
        {
            bool isHas = false;
            for (int j = 0; j < tmpInfo.Value.activitysList.Count; j++)
            {
                // Exactly 1 counts as claimable: states [-1, 1] set the day's flag to true, [0,
                // -1] leave it false.
                if (tmpInfo.Value.activitysList[j].RewardState == 1)
                {
                    isHas = true;
                    break;
                }
            }
            // Flags for days no longer in sevenDayActs are left as they are; after
            // OnGetSevenDayActs both dictionaries hold the same days.
            if (this.sevenDayActsTips.ContainsKey(tmpInfo.Key))
            {
                this.sevenDayActsTips[tmpInfo.Key] = isHas;
            }
            else
            {
                this.sevenDayActsTips.Add(tmpInfo.Key, isHas);
            }
        }
    }

    public void RefreshSevenDayTips()
    {
        // Only asks the open panel to redraw; the flags it shows change only through
        // CheckHasSevenDayAward and OnGetSevenDayActs.
        SevenDayActPanel sevenDayActPanel = UIControl.GetPanel(Panels.SevenDayActPanel) as SevenDayActPanel;
        if (sevenDayActPanel != null)
        {
            sevenDayActPanel.RefreshTips();
        }
    }

    /// <summary>
    /// The hint shows only while the event runs and before the target day, and at most once per
    /// server day per player, judged by the stored day under the player's guid key.
    /// </summary>
    public bool CheckShowSevenDayTips()
    {
        // today is 0 after construction or ReSet, so no hint appears before the first seven-day
        // reply.
        if (this.today <= 0)
        {
            return false;
        }
        if (this.isOver())
        {
            return false;
        }
        // With aimToday 7 and lastShowDay 3, today 7 already returns false here even though isOver
        // stays false until day 10.
        if (this.today >= this.aimToday)
        {
            return false;
        }
        // The key is the player's guid with the constant appended, so each player on the device
        // keeps a separate stored day.
        if (DataStorage.GetInstance.IsHaveKey(PersonControl.Instance.guid + GameDefines.OpenSevenDayActTime))
        {
            int tmpDay = 0;
            DataStorage.GetInstance.GetPlayerInfo(PersonControl.Instance.guid + GameDefines.OpenSevenDayActTime, ref tmpDay);
            // A stored day differing from today, whether older or newer, shows the hint again.
            if (tmpDay != this.today)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        // No stored day for this player means the hint has not been recorded yet, so it is shown;
        // nothing in this class writes that key.
        return true;
    }
}
