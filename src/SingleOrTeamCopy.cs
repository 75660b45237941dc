/// <summary>
/// 活动单人组队副本界面脚本，继承于CopyInfoBase脚本。
/// </summary>
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using SHJXCORE;
using selnero.message;

/// <summary>
/// Drives the copy-activity panel where a player picks a difficulty and enters a copy alone or with
/// a team, built on CopyInfoBase. Init looks up the child widgets by path and wires their handlers.
/// SetInfo then shows the tab buttons that suit the copy type, preselects a difficulty and fills
/// the sweep cost. The solo and team tabs set currentMode and the bottom-button layout. The enter,
/// call, employ, quick-join, buy-times and sweep handlers each check level, time window, remaining
/// times and team role before prompting or sending a server message. Public refresh methods adjust
/// the remaining-times counters in mCopyInfo and the badges after a VIP purchase or a sweep.
/// </summary>
public class SingleOrTeamCopy : CopyInfoBase
{
    /// <summary>
    /// Static handle to the enabled panel, so other code can call the refresh methods; it is
    /// non-null only between OnEnable and OnDisable.
    /// </summary>
    public static SingleOrTeamCopy Instance
    {
        get;
        set;
    }
    /// <summary>
    /// 玩家等级条件组件。
    /// </summary>
    private const string levelConditionLabelPath = "ExtroInfo/Labels/PlayerLevelValueLabel";
    /// <summary>
    /// 找队伍按钮上的文本组件。
    /// </summary>
    private const string findTeamBtnLabelPath = "ExtroInfo/Buttons/BottomButtons/EmployBtn/Label";
    /// <summary>
    /// 单人副本按钮组件。
    /// </summary>
    private const string singleCopyButtonPath = "ExtroInfo/Buttons/DropTabButtons/SingleBtn";
    /// <summary>
    /// 特殊单人副本副本按钮组件
    /// </summary>
    private const string onlySingleBtnPath = "ExtroInfo/Buttons/DropTabButtons/OnlySingleBtn";
            
    /// <summary>
    /// 组队副本按钮组件。
    /// </summary>
    private const string teamCopyButtonPath = "ExtroInfo/Buttons/DropTabButtons/TeamBtn";
    /// <summary>
    /// 单人进入按钮组件。
    /// </summary>
    private const string singleEnterBtnPath = "ExtroInfo/Buttons/BottomButtons/SingleEnterBtn";
    /// <summary>
    /// 小声呼唤按钮组件。
    /// </summary>
    private const string callPersonBtnPath = "ExtroInfo/Buttons/BottomButtons/CallPersonBtn";
    /// <summary>
    /// 雇佣按钮组件。
    /// </summary>
    private const string employBtnPath = "ExtroInfo/Buttons/BottomButtons/EmployBtn";
    /// <summary>
    /// 快速加入按钮组件。
    /// </summary>
    private const string quickJoinTeamBtnPath = "ExtroInfo/Buttons/BottomButtons/QuickJoinTeamBtn";

    /// <summary>
    /// 可挑战副本数提示物体
    /// </summary>
    private const string singleTipObjPath = "ExtroInfo/Buttons/DropTabButtons/SingleBtn/Tips";
    /// <summary>
    /// Badge under the special solo tab; SetInfo drives it with the same solo status as the
    /// ordinary solo badge.
    /// </summary>
    private const string onlySingTipObjPath = "ExtroInfo/Buttons/DropTabButtons/OnlySingleBtn/Tips";
    /// <summary>
    /// Badge under the team tab, driven by the team activity status.
    /// </summary>
    private const string teamTipObjPath = "ExtroInfo/Buttons/DropTabButtons/TeamBtn/Tips";
    /// <summary>
    /// Prefix for the difficulty items; Init appends 1, 2 and 3 to it, so the child objects must be
    /// named with those digits.
    /// </summary>
    private const string difficultItemPath = "ExtroInfo/BackgroundPart/";

    /// <summary>
    /// Button that opens the VIP buy-extra-times flow; it is shown only on the solo tab.
    /// </summary>
    private const string buyTimesButtonPath = "ExtroInfo/BuyTimesButton";
    /// <summary>
    /// 扫荡组件
    /// </summary>
    private const string mSweepPart = "ExtroInfo/SweepPart";
    /// <summary>
    /// Sweep button, wired to OnSweepBtnClick in Init.
    /// </summary>
    private const string mSweepBtn = "ExtroInfo/SweepPart/SweepBtn";
    /// <summary>
    /// Item box showing the item a sweep consumes and how many are needed.
    /// </summary>
    private const string mSweepCostItem = "ExtroInfo/SweepPart/ObjectBoxItem";
    /// <summary>
    /// Label showing owned and needed sweep items as "owned/needed", for example "3/5".
    /// </summary>
    private const string mNumLabel = "ExtroInfo/SweepPart/NumLabel";

    /// <summary>
    /// 难度项按钮列表。
    /// </summary>
    private List<SingleOrTeamDifficultItem> difficultItemList = new List<SingleOrTeamDifficultItem>();
    /// <summary>
    /// 玩家等级条件标签。
    /// </summary>
    private UILabel mLevelConditionLabel;
    /// <summary>
    /// 单人进入按钮。
    /// </summary>
    private UIImageButton singleEnterBtn;
    /// <summary>
    /// 小声呼唤按钮。
    /// </summary>
    private UIImageButton callPersonBtn;
    /// <summary>
    /// 雇佣按钮。
    /// </summary>
    private UIImageButton employBtn;
    /// <summary>
    /// 快速加入按钮。
    /// </summary>
    private UIImageButton quickJoinTeamBtn;
    /// <summary>
    /// 可挑战次数提示。
    /// </summary>
    private GameObject singleTipObj;
    /// <summary>
    /// 特殊单人可挑战次数提示。
    /// </summary>
    private GameObject onlySingTipObj;
    /// <summary>
    /// 组队可挑战次数提示。
    /// </summary>
    private GameObject teamTipObj;

    /// <summary>
    /// Difficulty the player last picked, set only through OnOneDifficultItemSelect; it stays null
    /// until an item reports a selection, which is why enter and sweep check it first.
    /// </summary>
    private SingleOrTeamDifficultItem CurSelectDifficultItem
    {
        get;
        set;
    }

    /// <summary>
    /// 单人副本按钮。
    /// </summary>
    private UIToggle singleBtn;

    /// <summary>
    /// Tab shown instead of singleBtn when the copy type is solo-only; both tabs share
    /// OnSingleCopyClick.
    /// </summary>
    private UIToggle onlySingleBtn;

    /// <summary>
    /// 组队副本按钮组件，可能为null。
    /// </summary>
    private UIToggle teamCopyBtn;

    /// <summary>
    /// Root object of the buy-times button, toggled by the tab handlers.
    /// </summary>
    private GameObject buyTimesButtonObj;

    /// <summary>
    /// Row "sweep_copy" from the constant config, read once in Init; constant2 is the minimum
    /// player level for sweeping and constant7 holds the item id, needed count and money price.
    /// When the row is missing, every sweep step is skipped.
    /// </summary>
    private Constant sweepTbl;

    /// <summary>
    /// 组队模式列表项标识
    /// </summary>
    private Enum_CurMode currentMode;

    /// <summary>
    /// 当前所处的组队模式。
    /// </summary>
    private enum Enum_CurMode
    { 
        /// <summary>
        /// Set by OnSingleCopyClick; the enter button and the refresh methods branch on it.
        /// </summary>
        SingleMode,     //单人挑战模式
        /// <summary>
        /// Set by OnTeamCopyClick; SelfUpdate stops retrying the team switch once this mode is
        /// reached.
        /// </summary>
        TeamMode        //组队挑战模式
    }

    /// <summary>
    /// Publishes this panel as the static instance while it is active.
    /// </summary>
    private void OnEnable()
    {
        Instance = this;
    }

    private void OnDisable()
    {
        // Clears the static handle so callers cannot refresh a hidden panel.
        Instance = null;
    }

    /// <summary>
    /// 初始化脚本挂载的物体对象。
    /// </summary>
    public override void Init()
    {
        // Only UnityException is caught and logged; any other exception type leaves Init partway
        // done and propagates.
        try
        {
            // Base initialization runs first, before any AddSubObject lookup in this method.
            base.Init();
            mLevelConditionLabel = AddSubObject<UILabel>(levelConditionLabelPath);
            singleBtn = AddSubObject<UIToggle>(singleCopyButtonPath);
            // The badge objects are taken from UISprite components at fixed child paths under each
            // tab.
            singleTipObj = AddSubObject<UISprite>(singleTipObjPath).gameObject;

            onlySingleBtn = AddSubObject<UIToggle>(onlySingleBtnPath);
            onlySingTipObj = AddSubObject<UISprite>(onlySingTipObjPath).gameObject;

            if (null != singleBtn)
            {
                // NGUI raises onChange on both check and uncheck, so the shared handler reads
                // UIToggle.current.value to ignore the uncheck.
                EventDelegate.Add(singleBtn.onChange, OnSingleCopyClick);
            }

            if(null != onlySingleBtn)
            {
                // The special solo tab reuses the ordinary solo handler, so both tabs lead to the
                // same single-mode state.
                EventDelegate.Add(onlySingleBtn.onChange, OnSingleCopyClick);
            }

            teamCopyBtn = AddSubObject<UIToggle>(teamCopyButtonPath);
            teamTipObj = AddSubObject<UISprite>(teamTipObjPath).gameObject;
            if (null != teamCopyBtn)
            {
                EventDelegate.Add(teamCopyBtn.onChange, OnTeamCopyClick);
            }

            singleEnterBtn = AddSubObject<UIImageButton>(singleEnterBtnPath);
            if (null != singleEnterBtn)
            {
                UIEventListener.Get(singleEnterBtn.gameObject).onClick = OnSingleEnterBtnClick;
            }

            callPersonBtn = AddSubObject<UIImageButton>(callPersonBtnPath);
            if (null != callPersonBtn)
            {
                UIEventListener.Get(callPersonBtn.gameObject).onClick = OnCallPersonBtnClick;
            }

            employBtn = AddSubObject<UIImageButton>(employBtnPath);
            if (null != employBtn)
            {
                UIEventListener.Get(employBtn.gameObject).onClick = OnEmployBtnClick;
            }

            quickJoinTeamBtn = AddSubObject<UIImageButton>(quickJoinTeamBtnPath);
            if (null != quickJoinTeamBtn)
            {
                UIEventListener.Get(quickJoinTeamBtn.gameObject).onClick = OnQuickJoinTeamBtnClick;
            }

            // The buy-times button is wired through UIEventListener on its GameObject rather than
            // a button component.
            buyTimesButtonObj = AddSubObject<Transform>(buyTimesButtonPath).gameObject;
            UIEventListener.Get(buyTimesButtonObj).onClick = OnBuyTimesButtonClick;

            SingleOrTeamDifficultItem item = null;
            // Loops 1 to 3 to match the child names; list index 0..2 is the difficulty index that
            // SetInfo passes to each item.
            for(int i = 1; i <= 3; i++)
            {
                item = AddSubObject<SingleOrTeamDifficultItem>(difficultItemPath + i);
                difficultItemList.Add(item);
            }

            // The sweep widgets are fetched here; SetInfo and the refresh methods later look them
            // up by the same paths with FindSubObject.
            AddSubObject<Transform>(mSweepPart);
            UIImageButton sweepBtn = AddSubObject<UIImageButton>(mSweepBtn);
            UIEventListener.Get(sweepBtn.gameObject).onClick = OnSweepBtnClick;
            AddSubObject<ObjectBoxItem>(mSweepCostItem);
            AddSubObject<UILabel>(mNumLabel);

            // May return null; every later use of sweepTbl checks for that first.
            sweepTbl = Config.GetConstant("sweep_copy");
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.error);
        }
    }

    /// <summary>
    /// 设置当前界面实例的显示信息。
    /// </summary>
    /// <param name="paraData">当前界面实例所显示的副本数据信息。</param>
    public override void SetInfo(CommonActivityReference paraData, int playerLayer)
    {
        try
        {
            // The base call fills curCopyData, copyActivityBase and mCopyInfo, which every line
            // below reads.
            base.SetInfo(paraData, playerLayer);

            // The required player level shown is taken from the copy data, not from the difficulty
            // items.
            mLevelConditionLabel.text = curCopyData.playerLevel.ToString();

            // GetType here returns the copy type compared against CopyType. The special solo tab
            // appears only for SingleOnly, the ordinary solo tab only for singOrTeam, and the team
            // tab for singOrTeam or TeamOnly.
            NGUITools.SetActive(onlySingleBtn.gameObject, this.GetType() == CopyType.SingleOnly);
            NGUITools.SetActive(singleBtn.gameObject, this.GetType() == CopyType.singOrTeam);

            NGUITools.SetActive(teamCopyBtn.gameObject, this.GetType() == CopyType.singOrTeam || this.GetType() == CopyType.TeamOnly);

            // When this copy has no mercenaries, the employ button is hidden. The call and
            // quick-join buttons each move one slot over, into the places of quick-join and
            // employ.
            if (bShowHireBtn())
            {
                NGUITools.SetActive(employBtn.gameObject, true);
            }
            else
            {
                callPersonBtn.transform.localPosition = quickJoinTeamBtn.transform.localPosition;
                quickJoinTeamBtn.transform.localPosition = employBtn.transform.localPosition;
                NGUITools.SetActive(employBtn.gameObject, false);
            }

            if(sweepTbl != null)
            {
                // The sweep area is shown only for solo-only copies once the player's level
                // reaches constant2 of the sweep row.
                NGUITools.SetActive(FindSubObject<Transform>(mSweepPart).gameObject, this.GetType() == CopyType.SingleOnly && PersonControl.Instance.level >= sweepTbl.constant2);
            }

            if (this.GetType() == CopyType.TeamOnly)
            {
                // A team-only copy has no solo tab to start on, so the team tab is checked here,
                // which runs OnTeamCopyClick through onChange.
                teamCopyBtn.value = true;
            }

            // Both solo badges use the same solo status, so a visible solo tab shows it whichever
            // of the two is active.
            NGUITools.SetActive(singleTipObj, CopySceneManager.Instance.GetSingleActivityStatus(copyActivityBase, mCopyInfo));
            NGUITools.SetActive(onlySingTipObj, CopySceneManager.Instance.GetSingleActivityStatus(copyActivityBase, mCopyInfo));
            NGUITools.SetActive(teamTipObj, CopySceneManager.Instance.GetTeamActivityStatus(copyActivityBase, mCopyInfo));

            // Index of the difficulty to preselect; it stays 0 when no difficulty is unlocked at
            // the player's level.
            int highestDifficultyLevel = 0;

            for (int i = 0; i < difficultItemList.Count; i++)
            {
                // Each item gets its index so it can read its own difficulty data and call back
                // into this panel when selected.
                difficultItemList[i].InitCopyItem(paraData, this, i);

                // The loop keeps the last index whose level flag is at or below the player's
                // level. With flags 10, 30, 50 and level 35, indexes 0 and 1 pass, so index 1 is
                // preselected.
                if (paraData.difficultyFlag[i] <= PersonControl.Instance.level)
                {
                    highestDifficultyLevel = i;
                }
            }

            difficultItemList[highestDifficultyLevel].SelectedItemOnStart();

            if(sweepTbl != null)
            {
                // constant7[0] is the sweep item id and constant7[1] the count needed, shown in
                // the cost box and as owned over needed.
                FindSubObject<ObjectBoxItem>(mSweepCostItem).SetItem(sweepTbl.constant7[0], sweepTbl.constant7[1], false, false);
                FindSubObject<UILabel>(mNumLabel).text = string.Format("{0}/{1}", ItemHelper.GetItemCount(sweepTbl.constant7[0]), sweepTbl.constant7[1]);
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.error);
        }
    }

    /// <summary>
    /// 设置底部按钮是否可用。
    /// </summary>
    /// <param name="bSingle"></param>
    private void UpdateBottomsState(bool bSingle)
    {
        // Called with true from the solo tab and false from the team tab, so it fixes the whole
        // bottom row for the chosen mode.
        try
        {
            //单人隐藏快速加入和小声呼唤
            NGUITools.SetActive(quickJoinTeamBtn.gameObject, !bSingle);
            // Inviting players only applies in team mode, so the call button is hidden in solo
            // mode.
            NGUITools.SetActive(callPersonBtn.gameObject, !bSingle);

            // The employ button needs team mode and a copy listed in the mercenary table.
            NGUITools.SetActive(employBtn.gameObject, !bSingle && bShowHireBtn());
            if(sweepTbl != null)
            {
                // Sweeping is a solo-only action gated by the level in constant2, so the sweep
                // area follows the solo state.
                NGUITools.SetActive(FindSubObject<Transform>(mSweepPart).gameObject, bSingle && PersonControl.Instance.level >= sweepTbl.constant2);
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.error);
        }
    }

    /// <summary>
    /// 处理当前副本难度被改变时的逻辑。
    /// </summary>
    public void OnOneDifficultItemSelect(SingleOrTeamDifficultItem item)
    {
        // Called by a difficulty item when it is selected; later enter, call, quick-join and sweep
        // requests use this item's difficulty and scores.
        CurSelectDifficultItem = item;
    }

    /// <summary>
    /// Maps an activity id to the ingot price column of a TimeDefine row. Ids 2, 3, 4 and 19 use
    /// copyBuyTimes2 to copyBuyTimes5; any other id returns -1, which the caller treats as no
    /// price, so it shows no prompt.
    /// </summary>
    private int GetNeedIngotNumBuyTimes(TimeDefine tbl, int activityId)
    {
        int needIngotNumBuyTimes = -1;
        switch (activityId)
        {
            case 2:
                needIngotNumBuyTimes = tbl.copyBuyTimes2;
                break;
            case 3:
                needIngotNumBuyTimes = tbl.copyBuyTimes3;
                break;
            case 4:
                needIngotNumBuyTimes = tbl.copyBuyTimes4;
                break;
            case 19:
                needIngotNumBuyTimes = tbl.copyBuyTimes5;
                break;
        }

        return needIngotNumBuyTimes;
    }

    #region 响应Vip导致的增加

    /// <summary>
    /// Called after a VIP purchase of extra solo times. It stores the server's remaining purchased
    /// count and adds one to today's purchase total, which the buy button compares with the VIP
    /// allowance.
    /// </summary>
    public void RefreshTimesOnVipBuyTimes(int leftVipTimes)
    {
        //增加剩余今日可挑战次数
        mCopyInfo.SetLeftVipBuySingleTimes(leftVipTimes);

        //增加今日Vip购买次数
        mCopyInfo.SetTodayVipBuySingleTimes(mCopyInfo.TodayVipBuySingleTimes + 1);

        // The solo badge shows while daily plus purchased times is above zero; for example 0 daily
        // and 1 purchased keeps it visible.
        NGUITools.SetActive(singleTipObj, mCopyInfo.LeftTodaySingleTimes + mCopyInfo.LeftVipBuySingleTimes == 0 ? false : true);

        // The displayed times are refreshed only on the solo tab, so the team tab's count is left
        // alone.
        if (currentMode == Enum_CurMode.SingleMode)
        {
            SetChallengeTime(mCopyInfo.LeftTodaySingleTimes, false);
        }
    }

    #endregion

    #region 响应扫荡副本的数据

    /// <summary>
    /// Called after a sweep succeeds; it spends one solo entry locally without waiting for a full
    /// data refresh.
    /// </summary>
    public void RefreshSweepCopyData()
    {
        //重置剩余可进入次数
        if(mCopyInfo.LeftTodaySingleTimes > 0)
        {
            // Daily free times are used first. Only when they are 0 is a purchased time deducted:
            // daily 0 and purchased 2 leaves purchased 1, and with both at 0 nothing changes.
            mCopyInfo.SetLeftTodaySingleTimes(mCopyInfo.LeftTodaySingleTimes - 1);
        }
        else if (mCopyInfo.LeftVipBuySingleTimes > 0)
        {
            mCopyInfo.SetLeftVipBuySingleTimes(mCopyInfo.LeftVipBuySingleTimes - 1);
        }

        // The label, badge and item count are refreshed only when the solo tab is active.
        if(currentMode == Enum_CurMode.SingleMode)
        {
            SetChallengeTime(mCopyInfo.LeftTodaySingleTimes, false);
            NGUITools.SetActive(singleTipObj, mCopyInfo.LeftTodaySingleTimes + mCopyInfo.LeftVipBuySingleTimes == 0 ? false : true);
            if(sweepTbl != null)
            {
                FindSubObject<UILabel>(mNumLabel).text = string.Format("{0}/{1}", ItemHelper.GetItemCount(sweepTbl.constant7[0]), sweepTbl.constant7[1]);
            }
        }
    }

    /// <summary>
    /// Redraws the sweep cost box and owned/needed label, for example after the item count changes
    /// elsewhere.
    /// </summary>
    public void RefreshSweepItem()
    {
        if (sweepTbl != null)
        {
            FindSubObject<ObjectBoxItem>(mSweepCostItem).SetItem(sweepTbl.constant7[0], sweepTbl.constant7[1], false, false);
            FindSubObject<UILabel>(mNumLabel).text = string.Format("{0}/{1}", ItemHelper.GetItemCount(sweepTbl.constant7[0]), sweepTbl.constant7[1]);
        }
    }

    #endregion

    /// <summary>
    /// 响应单人模式标签按钮的勾选事件。
    /// </summary>
    protected override void OnSingleCopyClick()
    {
        // Only UnityException is caught, matching the other handlers.
        try
        {
            // Shared by both solo tabs; on uncheck the value is false and nothing happens, so only
            // the tab being checked changes the state.
            if (UIToggle.current.value)
            {
                base.OnSingleCopyClick();

                UpdateBottomsState(UIToggle.current.value);
                currentMode = Enum_CurMode.SingleMode;

                // The buy-times button appears only when the activity's first VIP buy setting is
                // positive.
                NGUITools.SetActive(this.buyTimesButtonObj, this.copyActivityBase.vipBuySingleTimes[0] > 0);
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.error);
        }
    }

    /// <summary>
    /// Pending request from TeamMode to switch to the team tab, handled on the next SelfUpdate
    /// rather than at once.
    /// </summary>
    private bool teamclick = false;
    /// <summary>
    /// 响应组队模式标签按钮的勾选事件。
    /// </summary>
    public void TeamMode()
    {
        // Only raises the flag; the switch happens in SelfUpdate, so a caller sees the change a
        // frame later at the earliest.
        teamclick = true;
    }
    protected override void SelfUpdate()
    {
        base.SelfUpdate();
        // The flag stays set, and the switch is retried each update, until currentMode becomes
        // TeamMode.
        if(teamclick)
        {
            // OnTeamCopyClick reads UIToggle.current, so the global is saved, pointed at the team
            // tab when nothing is current, and restored afterwards so other toggles are not
            // disturbed.
            UIToggle prevToggle = UIToggle.current;
            if(UIToggle.current == null)
            {
                UIToggle.current = this.teamCopyBtn;
                // Checking the tab makes OnTeamCopyClick's value check pass; if some other toggle
                // was current and unchecked, the call does nothing and the flag stays set.
                UIToggle.current.value = true;
            }
            OnTeamCopyClick();
            UIToggle.current = prevToggle;
            if (currentMode == Enum_CurMode.TeamMode)
            {
                teamclick = false;
            }
        }
    }
         

            /// <summary>
            /// Team tab handler; it acts only on check, sets team mode, applies the team button
            /// layout and hides the buy-times button, since purchased times apply only to solo
            /// play.
            /// </summary>
            protected override void OnTeamCopyClick()
        {
            try
            {
                if(UIToggle.current.value)
                {
                    base.OnTeamCopyClick();
                    // The value is true here, so this passes false and applies the team layout.
                    UpdateBottomsState(!UIToggle.current.value);
                    currentMode = Enum_CurMode.TeamMode;
                    NGUITools.SetActive(buyTimesButtonObj, false);
                }
            }
            catch (UnityEngine.UnityException e)
            {
                LogManager.Log(e.ToString(),LogType.error);
            }
        }

    /// <summary>
    /// 响应单人进入按钮的点击事件。
    /// </summary>
    private void OnSingleEnterBtnClick(GameObject button)
    {
        // The same enter button serves both modes; currentMode decides between entering directly
        // and asking the server as team leader.
        try
        {
            // With no difficulty chosen or a locked one, entry is refused with a red tip before
            // any mode-specific check.
            if(CurSelectDifficultItem == null)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523100)._CN, Color.red);
                return;
            }
            if(!CurSelectDifficultItem.IsOpenedCopy)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300701)._CN, Color.red);
                return;
            }

            switch (currentMode)
            {
                case Enum_CurMode.SingleMode:
                    // Solo checks run in order: not in the prison scene, inside the solo time
                    // window, and at least one daily or purchased time left. The first check that
                    // fails shows its tip and stops.
                    if(GameUtility.IsInPrisonScene())
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red);
                        return;
                    }
                    if (!DateUtils.CheckCopyValidTime(copyActivityBase.singleActCycle, copyActivityBase.singleActTime, copyActivityBase.singleEndTime, 0))
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300705)._CN, Color.red);
                        return;
                    }
                    if(GetTotalSingleChallengeTimes() <= 0)
                    {
                        // Tip text for zero times is built from the first two reset times, the
                        // solo pair.
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, CopySceneManager.Instance.GetTimesTipsFor0(copyActivityBase, copyActivityBase.resetTime[0], copyActivityBase.resetTime[1]), Color.red);
                        return;
                    }

                    string content = string.Format(Config.GetDictionary(1166)._CN, copyActivityBase.name);
                    // Entry waits for the player's OK in the confirm box; LastCopyInfo is saved
                    // only when the scene is actually entered.
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", content, ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        if(IsEnableToEnter())
                        {
                            CopySceneManager.Instance.EnterCopyScene(curCopyData.id, CopySceneType.Single_Type, copyActivityBase.id, CurSelectDifficultItem.CurDifficultType);  
                            CopySceneManager.Instance.LastCopyInfo = mCopyInfo;
                        }
                    });

                    break;
                case Enum_CurMode.TeamMode:
                    if(GameUtility.IsInPrisonScene())
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red);
                        return;
                    }
                    // Team mode uses the team time window fields, not the solo ones.
                    if (!DateUtils.CheckCopyValidTime(copyActivityBase.mulActCycle, copyActivityBase.mulActTime, copyActivityBase.mulEndTime, 0))
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300705)._CN, Color.red);
                        return;
                    }
                    if (mCopyInfo.LeftTodayTeamTimes <= 0)
                    {
                        // Zero team times builds its tip from the team reset times at indexes 2
                        // and 3.
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, CopySceneManager.Instance.GetTimesTipsFor0(copyActivityBase, copyActivityBase.resetTime[2], copyActivityBase.resetTime[3]), Color.green);
                        return;
                    }

                    // Only a leader of an existing team may start a team entry; a player with no
                    // team or a member gets a tip instead.
                    if (!TeamModel.Instance.IsInTeam)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523101)._CN, Color.green);
                        return;
                    }

                    if (!TeamModel.Instance.isLeader)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.OnlyTeamLeaderCanDo, Color.yellow);
                        return;
                    }

                    // The chosen copy and difficulty are saved locally before the request is sent,
                    // so the copy scene manager has them when the server answers.
                    CopySceneManager.Instance.SaveCopySceneInfo(curCopyData.id, CopySceneType.Team_Type, copyActivityBase.id, CurSelectDifficultItem.CurDifficultType);
                    CGApplyEnterSence applyEnterSenceMsg = new CGApplyEnterSence();
                    applyEnterSenceMsg.CopySceneId = curCopyData.id;
                    applyEnterSenceMsg.DifficultType = CurSelectDifficultItem.CurDifficultType;
                    NetManager.Instance.SendToGameServer(applyEnterSenceMsg);
                    CopySceneManager.Instance.LastCopyInfo = mCopyInfo;
                    break;
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.error);
        }
    }

    /// <summary>
    /// 组队相关东西可以执行的前置条件
    /// </summary>
    /// <returns></returns>
    private bool IsTeamModeCondition()
    {
        // Shared gate for calling, employing and quick-joining. The player's level must reach
        // openLevel, the team time window must be open and team times must remain; each failure
        // shows its own tip and returns false.
        try
        {
            if (PersonControl.Instance.level < copyActivityBase.openLevel)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(7824)._CN, Config.GetDictionary(1160)._CN), Color.red);
                return false;
            }
            if (!DateUtils.CheckCopyValidTime(copyActivityBase.mulActCycle, copyActivityBase.mulActTime, copyActivityBase.mulEndTime, 0))
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(7821)._CN, Config.GetDictionary(1160)._CN), Color.red);
                return false;
            }
            if (mCopyInfo.LeftTodayTeamTimes <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7825)._CN, Color.green);
                return false;
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.error);
        }
        return true;
    }

    /// <summary>
    /// 响应小声呼唤按钮的点击事件。
    /// </summary>
    private void OnCallPersonBtnClick(GameObject button)
    {
        try
        {
            if (!IsTeamModeCondition())
            {
                return;
            }

            // Players outside a team may send a call; inside a team only the leader may.
            if(TeamModel.Instance.IsInTeam)
            {
                if (!TeamModel.Instance.isLeader)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.OnlyTeamLeaderOrOtherCanDo, Color.red);
                    return;
                }
            }

            // The selected difficulty's score range, first two entries, travels with the call so
            // matching uses that difficulty.
            int[] scoreArray = CurSelectDifficultItem.getScoreArray();
            TeamModel.Instance.SendCallPersonTeamInfoMsg(copyActivityBase.id, scoreArray[0], scoreArray[1]);
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.error);
        }
    }

    /// <summary>
    /// 响应雇佣按钮的点击事件。
    /// </summary>
    private void OnEmployBtnClick(GameObject button)
    {
        try
        {
            // The leader check comes before the shared team checks, so a member sees the leader
            // tip first.
            if (TeamModel.Instance.IsInTeam)
            {
                if (!TeamModel.Instance.isLeader)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.OnlyTeamLeaderCanDo, Color.red);
                    return;
                }
            }

            if (!IsTeamModeCondition())
            {
                return;
            }

            // The employ flow runs only for copies in the mercenary list; otherwise a tip explains
            // hiring is unavailable.
            if (bShowHireBtn())
            {
                if (CopySceneManager.Instance.IsCopyInstanceScene())
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7843)._CN, Color.red);
                    return;
                }

                // A team whose member count equals 4 gets the full-team tip and sends no request.
                if (TeamModel.Instance.TeamInfo != null && TeamModel.Instance.TeamInfo.teamMemberListCount == 4)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.TeamIsFull, Color.red);
                    return;
                }

                // Mercenary info for this copy is requested first, then the hire panel is created
                // if needed and reset for the copy.
                TeamModel.Instance.SendAskLansquenetInfoMsg(copyActivityBase.copyID);
                if (null == UIControl.Instance.PanelManager.GetPanel(Panels.TeamHirePanel))
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.TeamHirePanel);
                }

                TeamHirePanel teamHirePanel = UIControl.GetPanel(Panels.TeamHirePanel) as TeamHirePanel;
                if (null != teamHirePanel)
                {
                    teamHirePanel.Hide();
                    teamHirePanel.InitHirePanel(copyActivityBase.copyID);
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7844)._CN, Color.red);
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.error);
        }
    }

    /// <summary>
    /// 响应快速加入按钮的点击事件。
    /// </summary>
    private void OnQuickJoinTeamBtnClick(GameObject button)
    {
        try
        {
            if (!IsTeamModeCondition())
            {
                return;
            }

            // A player already in a team cannot quick-join; if they lead it, auto recruiting is
            // turned on instead.
            if (TeamModel.Instance.IsInTeam)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, TeamTips.AlreadyInTeam, Color.yellow);
                if (TeamModel.Instance.isLeader)
                {
                    TeamModel.Instance.ChangeAutoRecruitStatus(1, true);
                }
                return;
            }

            // On top of the shared checks, quick-join requires the copy's player level from
            // curCopyData.
            if (PersonControl.Instance.level < curCopyData.playerLevel)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523102)._CN, Color.green);
                return;
            }

            int[] scoreArray = CurSelectDifficultItem.getScoreArray();
            TeamModel.Instance.SendQuickJoinTeamInfoMsg(copyActivityBase.id, scoreArray[0], scoreArray[1]);
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(),LogType.error);
        }
    }

    /// <summary>
    /// Buying extra solo times is allowed while today's purchases are below the VIP privilege value
    /// for this activity; once the limit is reached, the player is offered the VIP panel.
    /// </summary>
    private void OnBuyTimesButtonClick(GameObject button)
    {
        // A negative first VIP buy setting marks the activity as not purchasable, and an error tip
        // is shown.
        if(this.copyActivityBase.vipBuySingleTimes[0] < 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(300708, NetModuleError.ErrorType.GameError), Color.red);
            return;
        }

        if(mCopyInfo.TodayVipBuySingleTimes < VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILEGE_COPY_BUY_TIMES_PRE + copyActivityBase.id) )
        {   

            // The price row is the next purchase number: with 2 bought today, row 3 is read.
            TimeDefine tbl = Config.GetTimeDefine((int)mCopyInfo.TodayVipBuySingleTimes + 1);
            if(tbl != null)
            {
                int needIngotNum = GetNeedIngotNumBuyTimes(tbl, this.copyActivityBase.id);
                // A price of 0 or -1, for an unlisted activity, shows no prompt and sends no
                // request.
                if (needIngotNum > 0)
                {
                    string content = string.Format(Config.GetDictionary(7065)._CN, needIngotNum, this.copyActivityBase.name);
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", content, ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        // The request is sent only while the VIP panel is not loaded.
                        if(null == UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel))
                        {
                            CGVipBuySingleTimes msg = new CGVipBuySingleTimes();
                            msg.CopyActivityType = this.copyActivityBase.id;
                            NetManager.Instance.SendToGameServer(msg);
                        }
                    });
                }
            }
        }
        else
        {
            string content = Config.GetDictionary(7064)._CN;
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", content, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                // On OK, the activity and copy panels are unloaded, then the VIP panel is created
                // if missing and shown.
                ActivityPanelNew activityPanel = UIControl.GetPanel(Panels.ActivityPanelNew) as ActivityPanelNew;
                if (null != activityPanel)
                {
                    activityPanel.UnLoad(Panels.ActivityPanelNew);
                }

                CopyScenePanel copyScenePanel = UIControl.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
                if (null != copyScenePanel)
                {
                    copyScenePanel.UnLoad(Panels.CopyScenePanel);
                }

                if (null == UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel))
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.VipPanel);
                }
                UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel).Show();
            });
        }
    }

    /// <summary>
    /// 响应扫荡按钮的点击事件
    /// </summary>
    /// <param name="button"></param>
    private void OnSweepBtnClick(GameObject button)
    {
        // Uses the same difficulty checks as the enter button.
        if (CurSelectDifficultItem == null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523100)._CN, Color.red);
            return;
        }
        if (!CurSelectDifficultItem.IsOpenedCopy)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300701)._CN, Color.red);
            return;
        }
        // A missing sweep row or a level below constant2 returns quietly, since the sweep area is
        // hidden in those cases.
        if(sweepTbl == null)
        {
            return;
        }
        if(PersonControl.Instance.level < sweepTbl.constant2)
        {
            return;
        }
        if (GameUtility.IsInPrisonScene())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red);
            return;
        }
        if (!DateUtils.CheckCopyValidTime(copyActivityBase.singleActCycle, copyActivityBase.singleActTime, copyActivityBase.singleEndTime, 0))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300705)._CN, Color.red);
            return;
        }
        // Sweeping uses up solo times, so the same solo checks apply: prison scene, solo time
        // window and remaining times.
        if (GetTotalSingleChallengeTimes() <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, CopySceneManager.Instance.GetTimesTipsFor0(copyActivityBase, copyActivityBase.resetTime[0], copyActivityBase.resetTime[1]), Color.red);
            return;
        }

        // With fewer items than constant7[1], the confirm box offers to pay constant7[2] instead.
        // It sends only if bound plus unbound bank money covers that price, for example 60 + 50
        // against 100.
        if (ItemHelper.GetItemCount(sweepTbl.constant7[0]) < sweepTbl.constant7[1])
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(6723)._CN, sweepTbl.constant7[1], sweepTbl.constant7[2]), ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                if(PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney >= sweepTbl.constant7[2])
                {
                    // The activity id is stored before the request so the sweep result can be
                    // matched to this copy.
                    CopySceneManager.Instance.CurSweepCopySceneId = copyActivityBase.id;
                    CGAskSweepCopy msg = new CGAskSweepCopy();
                    msg.CopySceneId = curCopyData.id;
                    msg.DifficultType = CurSelectDifficultItem.CurDifficultType;
                    NetManager.Instance.SendToGameServer(msg);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300711)._CN, Color.red);
                }
            });
        }
        else
        {

            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(6724)._CN, sweepTbl.constant7[1]), ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                CopySceneManager.Instance.CurSweepCopySceneId = copyActivityBase.id;
                CGAskSweepCopy msg = new CGAskSweepCopy();
                msg.CopySceneId = curCopyData.id;
                msg.DifficultType = CurSelectDifficultItem.CurDifficultType;
                NetManager.Instance.SendToGameServer(msg);
            });
        }

    }

    public bool IsEnableToEnter()
    {
        return true;
    }

    /// <summary>
    /// Returns true when this copy's copyID appears in constant7 of the "lan_ratio" row, which
    /// decides whether the employ button is shown and usable; a missing row gives false.
    /// </summary>
    public bool bShowHireBtn()
    {
        Constant tbl = Config.GetConstant("lan_ratio");
        if (tbl != null)
        {
            for (int i = 0; i < tbl.constant7.Length; i++)
            {
                if (tbl.constant7[i] == this.copyActivityBase.copyID)
                {
                    return true;
                }
            }
        }

        return false;
    }
}
