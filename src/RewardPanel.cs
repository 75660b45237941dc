/*
 * Hosts the reward screen: Init hides the main UI and collects every RewardToggle under the toggle
 * grid, handing each one this panel and the Panels container as the parent for the child panel it
 * loads on demand. Red-dot tips and toggle visibility come from RewardDataManager.Instance
 * counters and lists, first when resources load and later through haveReward and HaveReward as
 * server replies arrive. RewardToggle stores the child panels it creates in the public properties,
 * which DealWithAskChildRewardRet then uses to route child reward replies by type. UnLoad restores
 * the main UI and may open the experience-loading panel.
 */
using UnityEngine;
using GCGame;
using System;
using System.Collections.Generic;
using Module.Log;
using selnero.message;
using SHJXCORE;

public class RewardPanel : PanelBase
{
    private const string mQianDao = "QianDaoPanel";
    private const string mGrid = "Toggles";
    private const string mOnLine = "RewardOnLinePanel";
    private const string mPanels = "Panels";
    private const string mToggleQianDao = "Toggles/ToggleQianDao";
    private const string mToggleQianDaoTip = "Toggles/ToggleQianDao/Tip";
    private const string mToggleOnLine = "Toggles/ToggleOnLine";
    private const string mToggleOnLineTip = "Toggles/ToggleOnLine/Tip";
    private const string mToggleNewPlayerCard = "Toggles/ToggleNewPlayerCard";
    private const string mToggleNewPlayerCardTip = "Toggles/ToggleNewPlayerCard/Tip";
    private const string mToggleSevenDayTip = "Toggles/ToggleSevenDay/Tip";
    private const string mToggleLevelUpTip = "Toggles/ToggleLevelUp/Tip";
    private const string mToggleSevenDay = "Toggles/ToggleSevenDay";
    private const string mToggleLevelUp = "Toggles/ToggleLevelUp";
    private const string mToggleDSCJ = "Toggles/ToggleDSCJ";
    private const string mToggleDSCJTip = "Toggles/ToggleDSCJ/Tip";
    private const string mBtnClose = "Other/CloseBtn";

    private string[] mRewardPanels = new string[] { "SevenDayPanel", "NewPlayerPanel", "LevelUpPanel" };

    private string mCDK = "CDK";

    private bool loginFirst = false;

    private UIGrid grid;

    private Transform qiandaoTip;
    private Transform onlineTip;
    private Transform sevenTip;
    private Transform levelupTip;
    private Transform cdkTip;

    public QianDaoPanel myQianDaoPanel { get; set; }

    public RewardOnLinePanel myRewardOnLinePanel { get; set; }

    public RewardChildPanel sevenDayPanel { get; set; }

    public RewardChildPanel levelupPanel { get; set; }

    public RewardCDKPanel CDKPanel { get; set; }

    private UIButton btnClose;

    private Transform panels;

    private Transform qianDaoTran, toggleOnline, toggleSeven, toggleLevelup, toggleDSCJ, toggleDSCJTip, toggleNewPlayerCardTip;

    private List<RewardChildPanel> childPanelList = new List<RewardChildPanel>();

    /// <summary>
    /// Filled in grid child order by LoadResource, which skips children without a RewardToggle, so
    /// the indexes used by SetOpenType and SOpenType depend on that order.
    /// </summary>
    private List<RewardToggle> toggleList = new List<RewardToggle>();

    void Start()
    {
        GetComponent<UIPlaySound>().Play();
    }

    /// <summary>
    /// The Panels container must be looked up before LoadResource, because each toggle receives
    /// panels.gameObject as the parent for the child panel it instantiates; SwitchUI(false) here is
    /// undone by SwitchUI(true) in UnLoad.
    /// </summary>
    public override void Init()
    {
        base.Init();

        UIUtility.SwitchUI(false);

        panels = AddSubObject<Transform>(mPanels);

        LoadResource();
    }

    /// <summary>
    /// Runs the base unload first, then restores the UI hidden in Init; when RewardDataManager
    /// reports haveLoadExp, the LoadExpPanel is initialised and shown so it appears once this panel
    /// closes.
    /// </summary>
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true);
        if (RewardDataManager.Instance.haveLoadExp == true)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.LoadExpPanel);
            UIControl.Instance.PanelManager.GetPanel(Panels.LoadExpPanel).Show(true);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
        base.ShowTweenScale(false);
    }

    public void setLoginFirst(bool isFirst)
    {
        loginFirst = isFirst;
    }

    public bool getLoginFirst()
    {
        return loginFirst;
    }

    /// <summary>
    /// Order matters here: toggles are initialised first, then every Transform the tip and
    /// visibility methods need is looked up, and only then do HaveRewardFirstLoad,
    /// SetRewardItemShow and setActsOpenStatus run, because all three dereference those Transforms.
    /// </summary>
    void LoadResource()
    {
        grid = AddSubObject<UIGrid>(mGrid);

        for (int i = 0; i < grid.transform.childCount; i++)
        {
            RewardToggle component = grid.transform.GetChild(i).GetComponent<RewardToggle>();
            if (component != null)
            {
                component.Init(this, panels.gameObject);
                toggleList.Add(component);
            }
        }
        toggleSeven = AddSubObject<Transform>(mToggleSevenDay);
        qianDaoTran = AddSubObject<Transform>(mToggleQianDao);
        toggleOnline = AddSubObject<Transform>(mToggleOnLine);
        toggleLevelup = AddSubObject<Transform>(mToggleLevelUp);
        qiandaoTip = AddSubObject<Transform>(mToggleQianDaoTip);
        onlineTip = AddSubObject<Transform>(mToggleOnLineTip);
        sevenTip = AddSubObject<Transform>(mToggleSevenDayTip);
        levelupTip = AddSubObject<Transform>(mToggleLevelUpTip);
        cdkTip = AddSubObject<Transform>(mToggleNewPlayerCardTip);
        // The field named toggleNewPlayerCardTip holds the new-player-card toggle itself, not its
        // tip; that tip is held in cdkTip.
        toggleNewPlayerCardTip = AddSubObject<Transform>(mToggleNewPlayerCard);
        toggleDSCJ = AddSubObject<Transform>(mToggleDSCJ);
        toggleDSCJTip = AddSubObject<Transform>(mToggleDSCJTip);
        btnClose = AddSubObject<UIButton>(mBtnClose);

        UIEventListener.Get(btnClose.gameObject).onClick += OnBtnCloseClick;
        HaveRewardFirstLoad();

        SetRewardItemShow();
        // setActsOpenStatus runs last, so for the sign-in, online, seven-day and level-up toggles
        // its SetActive calls decide the final visibility over what SetRewardItemShow set.
        setActsOpenStatus();
    }

    /// <summary>
    /// Selects a toggle by enum value minus one, so an enum value of 2 selects toggleList[1];
    /// setting the value fires RewardToggle.OnToggleChange, which loads or shows that tab, and an
    /// index outside the list throws ArgumentOutOfRangeException.
    /// </summary>
    public void SetOpenType(RewardType openType = RewardType.OnLine)
    {
        toggleList[(int)openType - 1].setToggleValue(true);
    }

    /// <summary>
    /// Indexes toggleList with OnLine's numeric value directly, without the minus one that
    /// SetOpenType applies, so it selects the toggle one position after the one SetOpenType picks
    /// for OnLine.
    /// </summary>
    public void SOpenType()
    {
        RewardType operType = RewardType.OnLine;
        toggleList[(int)operType].setToggleValue(true);
    }

    private void OnBtnCloseClick(GameObject button)
    {
        UnLoad(Panels.RewardPanel);
    }

    /// <summary>
    /// The sign-in tip needs both a positive pending count and the sign-in activity open; the
    /// online and free-draw tips need positive counts; the seven-day and level-up tips show only
    /// when their flag is exactly 1. The CDK tip is not touched here.
    /// </summary>
    void HaveRewardFirstLoad()
    {
        if (RewardDataManager.Instance.HaveQianDaoReward > 0
            && RewardDataManager.Instance.IsQianDaoOpen())
        {
            NGUITools.SetActive(qiandaoTip.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(qiandaoTip.gameObject, false);
        }
        if (RewardDataManager.Instance.HaveOnLineReward > 0)
        {
            NGUITools.SetActive(onlineTip.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(onlineTip.gameObject, false);
        }

        if (RewardDataManager.Instance.haveSevenDayReward == 1)
        {
            NGUITools.SetActive(sevenTip.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(sevenTip.gameObject, false);
        }

        if (RewardDataManager.Instance.haveLevelUpReward == 1)
        {
            NGUITools.SetActive(levelupTip.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(levelupTip.gameObject, false);
        }

        NGUITools.SetActive(toggleDSCJTip.gameObject, RewardDataManager.Instance.HaveFreeDJTime > 0);
    }

    /// <summary>
    /// Sets the visibility of one tip per reward type; Invalid and any type without a tip fall to
    /// the default and change nothing. Any exception, such as one from a tip Transform not yet
    /// looked up, is swallowed.
    /// </summary>
    public void haveReward(bool istrue, RewardType eType)
    {

        try
        {
            switch (eType)
            {
                case RewardType.Sign:
                    if (istrue == true)
                    {
                        NGUITools.SetActive(qiandaoTip.gameObject, true);
                    }
                    else
                    {
                        NGUITools.SetActive(qiandaoTip.gameObject, false);
                    }
                    break;
                case RewardType.OnLine:
                    if (istrue == true)
                    {
                        NGUITools.SetActive(onlineTip.gameObject, true);
                    }
                    else
                    {
                        NGUITools.SetActive(onlineTip.gameObject, false);
                    }
                    break;
                case RewardType.SevenDay:
                    if (istrue == true)
                    {
                        NGUITools.SetActive(sevenTip.gameObject, true);
                    }
                    else
                    {
                        NGUITools.SetActive(sevenTip.gameObject, false);
                    }
                    break;
                case RewardType.LevelUp:
                    if (istrue == true)
                    {
                        NGUITools.SetActive(levelupTip.gameObject, true);
                    }
                    else
                    {
                        NGUITools.SetActive(levelupTip.gameObject, false);
                    }
                    break;
                case RewardType.CDK:
                    if (istrue == true)
                    {
                        NGUITools.SetActive(cdkTip.gameObject, true);
                    }
                    else
                    {
                        NGUITools.SetActive(cdkTip.gameObject, false);
                    }
                    break;
                default:
                    break;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Routes a child reward reply by its Type, using the same numbers RewardToggle passes to
    /// SetType and AskChildRewardList: 1 goes to the seven-day panel and 3 to the level-up panel,
    /// and each of those is null until its toggle has been opened once.
    /// </summary>
    public void DealWithAskChildRewardRet(GCGetChildRewardInfoRet ret)
    {
        switch (ret.Type)
        {
            case 1:
                sevenDayPanel.SetInfo(ret);
                break;
            case 3:
                levelupPanel.SetInfo(ret);
                break;
            case 4:
                {
                    childPanelList[3].SetInfo(ret);
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// Reads one open flag per toggle by position: index 0 sign-in, 1 online, 2 seven-day, 4
    /// level-up and 5 new-player card, while index 3 is not read. A toggle shows only when its
    /// entry exists and equals 1, so a list of three entries hides both level-up and new-player
    /// card.
    /// </summary>
    public void setActsOpenStatus()
    {
        if (RewardDataManager.Instance.actsOpenStatus.Count > 0)
        {
            NGUITools.SetActive(qianDaoTran.gameObject, RewardDataManager.Instance.actsOpenStatus[0] == 1);
        }
        else
        {
            NGUITools.SetActive(qianDaoTran.gameObject, false);
        }
        if (RewardDataManager.Instance.actsOpenStatus.Count > 1)
        {
            NGUITools.SetActive(toggleOnline.gameObject, RewardDataManager.Instance.actsOpenStatus[1] == 1);
        }
        else
        {
            NGUITools.SetActive(toggleOnline.gameObject, false);
        }
        if (RewardDataManager.Instance.actsOpenStatus.Count > 2)
        {
            NGUITools.SetActive(toggleSeven.gameObject, RewardDataManager.Instance.actsOpenStatus[2] == 1);
        }
        else
        {
            NGUITools.SetActive(toggleSeven.gameObject, false);
        }
        if (RewardDataManager.Instance.actsOpenStatus.Count > 4)
        {
            NGUITools.SetActive(toggleLevelup.gameObject, RewardDataManager.Instance.actsOpenStatus[4] == 1);
        }
        else
        {
            NGUITools.SetActive(toggleLevelup.gameObject, false);
        }
        if (RewardDataManager.Instance.actsOpenStatus.Count > 5)
        {
            NGUITools.SetActive(toggleNewPlayerCardTip.gameObject, RewardDataManager.Instance.actsOpenStatus[5] == 1);
        }
        else
        {
            NGUITools.SetActive(toggleNewPlayerCardTip.gameObject, false);
        }
    }

    /// <summary>
    /// Only hides toggles and never shows them: seven-day when childRewardList[0] is -1, level-up
    /// when childRewardList[2] is -1 or the activity is closed, and sign-in and free-draw when
    /// closed. childRewardList must hold at least three entries or indexing throws.
    /// </summary>
    public void SetRewardItemShow()
    {

        if (RewardDataManager.Instance.childRewardList[0] == -1)
        {
            NGUITools.SetActive(toggleSeven.gameObject, false);
        }

        if (RewardDataManager.Instance.childRewardList[2] == -1 || !RewardDataManager.Instance.IsLevelUpRewardOpen())
        {
            NGUITools.SetActive(toggleLevelup.gameObject, false);
        }

        if (!RewardDataManager.Instance.IsQianDaoOpen())
        {
            NGUITools.SetActive(qianDaoTran.gameObject, false);
        }

        if (!RewardDataManager.Instance.IsDSCJOpen())
        {
            NGUITools.SetActive(toggleDSCJ.gameObject, false);
        }

        // Reposition lays the grid out now for the toggles still active, and repositionNow asks
        // NGUI to lay it out again on its next update.
        grid.Reposition();
        grid.repositionNow = true;
    }

    /// <summary>
    /// Maps server sub-type numbers to tip types: only 1 and 3 are known, and anything else becomes
    /// Invalid, which haveReward ignores.
    /// </summary>
    private RewardType getSubRewardType(int nSubType)
    {
        if (nSubType == 1)
        {
            return RewardType.SevenDay;
        }
        else if (nSubType == 3)
        {
            return RewardType.LevelUp;
        }
        else
        {
            return RewardType.Invalid;
        }
    }

    /// <summary>
    /// A RetCode of -1 turns the tip on and any other code turns it off; for example, Type 3 with
    /// RetCode -1 shows the level-up tip.
    /// </summary>
    public void HaveReward(GCGetChildRewardInfoRet ret)
    {
        RewardType type = getSubRewardType(ret.Type);
        if (ret.RetCode == -1)
        {
            haveReward(true, type);
        }
        else
            haveReward(false, type);
    }
}
