/*
 * Shows the end-of-gang-fight result panel, which has an award part and a ranking part with four
 * tabs. InitFinishRankPanel must store the ranking message before InitFinishAwardPanel runs,
 * because that method calls InitMemberList. InitMemberList reads rankMsg, builds four lists of the
 * same entries sorted by kills, relives, collection and occupation, and picks out the local
 * player's entry. InitFinishPanel then fills the award part from both messages. Each tab button
 * sets curType, shows the matching MVP and points memberList at the matching sorted list.
 * PageChangePanel then calls UpdatePageData to fill the four reusable row items on each page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

/// <summary>
/// 帮派战结束后发奖的界面类
/// </summary>
public class GangPkFinishPanel : PanelBase
{
    //每页显示数量
    private const int COUNT_PER_PAGE = 4;
    private const string closeButtonPath = "0_CloseBtn";
    private const string winMarkSpritePath = "1_WinMark";
    private const string mRankPart = "RankPart";
    private const string m1_KillRank = "RankPart/1_KillRank";
    private const string m2_ReliveRank = "RankPart/2_ReliveRank";
    private const string m3_CollectRank = "RankPart/3_CollectRank";
    private const string m4_ScoreRank = "RankPart/4_ScoreRank";
    private const string mvpInfoObjPath = "RankPart/2_MVPPart";
    private const string mvpIconPath = "RankPart/2_MVPPart/1_Icon";
    private const string mvpNamePath = "RankPart/2_MVPPart/2_Name";
    private const string mvpGangNameLabelPath = "RankPart/2_MVPPart/3_GangName";
    private const string mvpLevelLabelPath = "RankPart/2_MVPPart/4_Level";
    private const string myRankLabelPath = "RankPart/3_MyInfo/1_Rank";
    private const string myScoreLabelPath = "RankPart/3_MyInfo/2_Score";
    /// <summary>
    /// The trailing slash lets Init append the row index 1 to 4 to make each item's path.
    /// </summary>
    private const string itemGridPath = "RankPart/4_ShowListPart/1_ScrollView/1_Grid/";
    private const string pagePanelPath = "RankPart/5_PageButtons";
    private const string mShowListTitleLabelPath = "RankPart/4_ShowListPart/TitleLabels/5_Rank";
    private const string mMyRankTitleLabelPath = "RankPart/3_MyInfo/2_Score/Title";
    private const string mTipsLabelPath = "RankPart/Tip";
    private const string mMvpTitleLabelPath = "RankPart/MVPBgPart/Title";



    private const string mLeftGangLabelPath = "AwardPart/LeftGangLabel";
    private const string mRightGangLabelPath = "AwardPart/RightGangLabel";
    private const string mNumPartLabel0 = "AwardPart/NumPart/0_Label";
    private const string mNumPartLabel1 = "AwardPart/NumPart/1_Label";
    private const string mNumPartLabel2 = "AwardPart/NumPart/2_Label";
    private const string mNumPartLabel3 = "AwardPart/NumPart/3_Label";
    private const string mNumPartLabel4 = "AwardPart/NumPart/4_Label";
    private const string mMoneyLabel = "AwardPart/AwardPart/0_Money";
    private const string mGangGongLabel = "AwardPart/AwardPart/1_GangGong";
    /// <summary>
    /// The award slots are the children named 0 to 3 under this path and under mRankAward.
    /// </summary>
    private const string mGangAward = "AwardPart/AwardPart/GangAward/";
    private const string mRankAward = "AwardPart/AwardPart/RankAward/";
    private const string mGangTargetGrid = "AwardPart/TargetPart/Grid";
    /// <summary>
    /// The target markers are the children named 1 to 5 under this path, each with a "Quality"
    /// sprite whose colour is set when the target is reached.
    /// </summary>
    private const string mGangTarget = "AwardPart/TargetPart/Grid/";
    private const string mAwardBtn = "BtnRank";

    /// <summary>
    /// Stays null when the local player is not in the ranking message; SetMemberList and
    /// InitFinishPanel check for that.
    /// </summary>
    private Msg_GangFightSumRank mySelf;
    private UISprite winMarkSprite;
    private GameObject mvpInfoObj;
    private UISprite mvpIconSprite;
    private UILabel mvpNameLabel;
    private UILabel mvpGangNameLabel;
    private UILabel mvpLevelLabel;
    private UILabel myRankLabel;
    private UILabel myScoreLabel;
    /// <summary>
    /// Refers to one of the four sorted lists below and is reassigned by SetMemberList.
    /// UpdatePageData reads rows from it by absolute index.
    /// </summary>
    private List<Msg_GangFightSumRank> memberList = new List<Msg_GangFightSumRank>();


    /// <summary>
    /// The four lists hold the same message objects, each list in its own order.
    /// </summary>
    private List<Msg_GangFightSumRank> killMemberList = new List<Msg_GangFightSumRank>();
    private List<Msg_GangFightSumRank> reliveMemberList = new List<Msg_GangFightSumRank>();
    private List<Msg_GangFightSumRank> scoreMemberList = new List<Msg_GangFightSumRank>();
    private List<Msg_GangFightSumRank> collectMemberList = new List<Msg_GangFightSumRank>();

    private List<GangPkFinishItem> gangMemberItemList = new List<GangPkFinishItem>();
    /// <summary>
    /// Four slots each. InitFinishPanel fills them in prize order and hides the slots left unused.
    /// </summary>
    private ObjectBoxItem[] gangAwardArr = new ObjectBoxItem[4];
    private ObjectBoxItem[] rankAwardArr = new ObjectBoxItem[4];
    /// <summary>
    /// Indexed by a target's targetType minus 1, so targetType 1 to 5 maps to slots 0 to 4.
    /// </summary>
    private Transform[] gangTargetArr = new Transform[5];
    private UISprite[] gangTargetForeArr = new UISprite[5];

    private PageChangePanel pageCtrl;

    private GCGangFightSumRankRet rankMsg;
    private GCGangFightSumSelfRet awardMsg;

    /// <summary>
    /// SetMpvInfo matches an MVP entry when its Type equals this enum's integer value minus one.
    /// OnAwardToggleBtnClick treats Invaild as "no tab opened yet".
    /// </summary>
    private Enum_GangPkRankType curType;

    /// <summary>
    /// Sorts by KillPoint, highest first. List.Sort is not stable, so members with equal values may
    /// come out in any order. The three comparers below do the same for Relive, Collection and
    /// Occupation.
    /// </summary>
    private class KillRank : IComparer<Msg_GangFightSumRank>
    {
        public int Compare(Msg_GangFightSumRank x, Msg_GangFightSumRank y)
        {
            if (x.KillPoint > y.KillPoint)
            {
                return -1;
            }
            else if (x.KillPoint == y.KillPoint)
            {
                return 0;
            }
            else
                return 1;
        }
    }

    /// <summary>
    /// Descending by Relive.
    /// </summary>
    private class ReliveRank : IComparer<Msg_GangFightSumRank>
    {
        public int Compare(Msg_GangFightSumRank x, Msg_GangFightSumRank y)
        {
            if (x.Relive > y.Relive)
            {
                return -1;
            }
            else if (x.Relive == y.Relive)
            {
                return 0;
            }
            else
                return 1;
        }
    }

    /// <summary>
    /// Descending by Collection.
    /// </summary>
    private class CollectRank : IComparer<Msg_GangFightSumRank>
    {
        public int Compare(Msg_GangFightSumRank x, Msg_GangFightSumRank y)
        {
            if (x.Collection > y.Collection)
            {
                return -1;
            }
            else if (x.Collection == y.Collection)
            {
                return 0;
            }
            else
                return 1;
        }
    }

    /// <summary>
    /// Descending by Occupation; this order backs the Score tab.
    /// </summary>
    private class ScoreRank : IComparer<Msg_GangFightSumRank>
    {
        public int Compare(Msg_GangFightSumRank x, Msg_GangFightSumRank y)
        {
            if (x.Occupation > y.Occupation)
            {
                return -1;
            }
            else if (x.Occupation == y.Occupation)
            {
                return 0;
            }
            else
                return 1;
        }
    }

	public override void Init ()
	{
        try
        {
            base.Init();

            UIButton closeButton = AddSubObject<UIButton>(closeButtonPath);
            //将关闭按钮的单击事件绑定关闭方法
            EventDelegate.Add(closeButton.onClick, OnCloseButtonClick);

            winMarkSprite = AddSubObject<UISprite>(winMarkSpritePath);

            mvpInfoObj = AddSubObject<Transform>(mvpInfoObjPath).gameObject;
            mvpIconSprite = AddSubObject<UISprite>(mvpIconPath);
            mvpNameLabel = AddSubObject<UILabel>(mvpNamePath);
            mvpGangNameLabel = AddSubObject<UILabel>(mvpGangNameLabelPath);
            mvpLevelLabel = AddSubObject<UILabel>(mvpLevelLabelPath);

            myRankLabel = AddSubObject<UILabel>(myRankLabelPath);
            myScoreLabel = AddSubObject<UILabel>(myScoreLabelPath);

            pageCtrl = AddSubObject<PageChangePanel>(pagePanelPath);
            // Row items are named 1 to COUNT_PER_PAGE under the grid. Each one is initialised here
            // once and reused on every page.
            for (int i = 1; i <= COUNT_PER_PAGE; i++)
            {
                GangPkFinishItem item = AddSubObject<GangPkFinishItem>(itemGridPath + i);
                item.Init();
                gangMemberItemList.Add(item);
            }

            UIButton btn1 = AddSubObject<UIButton>(m1_KillRank);
            EventDelegate.Add(btn1.onClick, OnKillRankButtonClick);

            btn1 = AddSubObject<UIButton>(m2_ReliveRank);
            EventDelegate.Add(btn1.onClick, OnReliveRankButtonClick);

            btn1 = AddSubObject<UIButton>(m3_CollectRank);
            EventDelegate.Add(btn1.onClick, OnCollectRankButtonClick);

            btn1 = AddSubObject<UIButton>(m4_ScoreRank);
            EventDelegate.Add(btn1.onClick, OnScoreRankButtonClick);

            // These labels keep no field. InitFinishPanel and the tab handlers fetch them again
            // with FindSubObject using the same paths.
            this.AddSubObject<UILabel>(mShowListTitleLabelPath);
            this.AddSubObject<UILabel>(mTipsLabelPath);
            this.AddSubObject<UILabel>(mMyRankTitleLabelPath);
            this.AddSubObject<UILabel>(mMvpTitleLabelPath);

            this.AddSubObject<UILabel>(mLeftGangLabelPath);
            this.AddSubObject<UILabel>(mRightGangLabelPath);
            this.AddSubObject<UILabel>(mNumPartLabel0);
            this.AddSubObject<UILabel>(mNumPartLabel1);
            this.AddSubObject<UILabel>(mNumPartLabel2);
            this.AddSubObject<UILabel>(mNumPartLabel3);
            this.AddSubObject<UILabel>(mNumPartLabel4);
            this.AddSubObject<UILabel>(mMoneyLabel);
            this.AddSubObject<UILabel>(mGangGongLabel);
            
            for (int i = 0; i < 4; i++)
            {
                gangAwardArr[i] = AddSubObject<ObjectBoxItem>(mGangAward + i);
            }
            for (int i = 0; i < 4; i++)
            {
                rankAwardArr[i] = AddSubObject<ObjectBoxItem>(mRankAward + i);
            }
            AddSubObject<UIGrid>(mGangTargetGrid);
            for (int i = 1; i <= 5; i++)
            {
                gangTargetArr[i - 1] = AddSubObject<Transform>(mGangTarget + i);
                gangTargetForeArr[i - 1] = AddSubObject<UISprite>(mGangTarget + i + "/Quality");
                // All five markers start hidden. InitFinishPanel turns on only the targets that
                // were reached.
                NGUITools.SetActive(gangTargetArr[i - 1].gameObject, false);
            }

            UIButton hBtn = AddSubObject<UIButton>(mAwardBtn);
            // The award button opens the kill tab the first time it is pressed; see
            // OnAwardToggleBtnClick.
            EventDelegate.Add(hBtn.onClick, OnAwardToggleBtnClick);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.UI);
        }
	}

    public override void Show(bool enable)
    {
        base.Show(enable);
        // Paired with SwitchUI(true) in UnLoad.
        UIUtility.SwitchUI(false);
    }
    public override void UnLoad(string panelName)
    {
        try
        {
            base.UnLoad(panelName);
            UIUtility.SwitchUI(true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void InitFinishAwardPanel(GCGangFightSumSelfRet msg)
    {
        awardMsg = msg;
        // Reads rankMsg, so InitFinishRankPanel has to have been called first, or rankMsg is null
        // here.
        InitMemberList();
    }

    public void InitFinishRankPanel(GCGangFightSumRankRet msg)
    {
        rankMsg = msg;
        // The winning gang id is also copied into GangManager.Instance.GangFightWinGangId.
        GangManager.Instance.GangFightWinGangId = msg.WinGangId;
    }

    private void InitMemberList()
    {
        killMemberList.Clear();
        reliveMemberList.Clear();
        scoreMemberList.Clear();
        collectMemberList.Clear();
        // Every entry is added to all four lists before they are sorted. mySelf is set from an
        // entry whose PlayerId equals the local playerId; if several match, the last one wins.
        for (int i = 0; i < rankMsg.infosCount; i++)
        {
            killMemberList.Add(rankMsg.infosList[i]);
            reliveMemberList.Add(rankMsg.infosList[i]);
            scoreMemberList.Add(rankMsg.infosList[i]);
            collectMemberList.Add(rankMsg.infosList[i]);

            if (rankMsg.infosList[i].PlayerId == PersonControl.Instance.playerId)
            {
                mySelf = rankMsg.infosList[i];
            }
        }
        killMemberList.Sort(new KillRank());
        reliveMemberList.Sort(new ReliveRank());
        scoreMemberList.Sort(new ScoreRank());
        collectMemberList.Sort(new CollectRank());
    }

	public void InitFinishPanel()
	{
        try
        {
            // Needs both rankMsg and awardMsg: names and the player's stats come from the ranking
            // message, while the times killed and the rewards come from the award message.
            this.FindSubObject<UILabel>(mLeftGangLabelPath).text = rankMsg.WinGangName;

            this.FindSubObject<UILabel>(mRightGangLabelPath).text = rankMsg.LosGangName;
            
            // Needs both messages set first; a null mySelf shows 0 for the player's own values.
            this.FindSubObject<UILabel>(mNumPartLabel0).text = (mySelf != null ? mySelf.KillPoint : 0) + "";
            this.FindSubObject<UILabel>(mNumPartLabel1).text = awardMsg.Bekilled + "";
            this.FindSubObject<UILabel>(mNumPartLabel2).text = (mySelf != null ? mySelf.Relive : 0) + "";
            this.FindSubObject<UILabel>(mNumPartLabel3).text = (mySelf != null ? mySelf.Collection : 0) + "";
            this.FindSubObject<UILabel>(mNumPartLabel4).text = (mySelf != null ? mySelf.Occupation : 0) + "";

            this.FindSubObject<UILabel>(mMoneyLabel).text = awardMsg.Money + "";
            this.FindSubObject<UILabel>(mGangGongLabel).text = awardMsg.Contribute + "";

            // Target config ids run from 1 up to the GangFightTarget pool size. Each target's
            // targetType decides both which marker it lights and which condition it tests.
            for (int i = 0; i < SHJXCORE.Singleton<ConfigPool>.Instance.GetPoolSize(typeof(GangFightTarget)); i++)
            {
                GangFightTarget gangFightTarget = Config.GetGangFightTarget(i + 1);
                if (gangFightTarget != null)
                {
                    switch (gangFightTarget.targetType)
                    {
                        case 1:
                            // Type 1 lights when the local player's gang won. The > 0 check stops
                            // a zero WinGangId from matching a player whose gangId is also 0.
                            if (rankMsg.WinGangId > 0 && rankMsg.WinGangId == PersonControl.Instance.gangId)
                            {
                                NGUITools.SetActive(gangTargetArr[gangFightTarget.targetType - 1].gameObject, true);
                                gangTargetForeArr[gangFightTarget.targetType - 1].color = UIUtility.GetQualityColor(gangFightTarget.targetQuality);
                            }
                            break;
                        case 2:
                            // For example, a type 2 target with targetNum 10 lights marker slot 1
                            // once mySelf.KillPoint is 10 or more. Types 3 to 5 test Relive,
                            // Collection and Occupation in the same way.
                            if (mySelf != null && mySelf.KillPoint >= gangFightTarget.targetNum)
                            {
                                NGUITools.SetActive(gangTargetArr[gangFightTarget.targetType - 1].gameObject, true);
                                gangTargetForeArr[gangFightTarget.targetType - 1].color = UIUtility.GetQualityColor(gangFightTarget.targetQuality);
                            }
                            break;
                        case 3:
                            if (mySelf != null && mySelf.Relive >= gangFightTarget.targetNum)
                            {
                                NGUITools.SetActive(gangTargetArr[gangFightTarget.targetType- 1].gameObject, true);
                                gangTargetForeArr[gangFightTarget.targetType - 1].color = UIUtility.GetQualityColor(gangFightTarget.targetQuality);
                            }
                            break;
                        case 4:
                            if (mySelf != null && mySelf.Collection >= gangFightTarget.targetNum)
                            {
                                NGUITools.SetActive(gangTargetArr[gangFightTarget.targetType - 1].gameObject, true);
                                gangTargetForeArr[gangFightTarget.targetType - 1].color = UIUtility.GetQualityColor(gangFightTarget.targetQuality);
                            }
                            break;
                        case 5:
                            if (mySelf != null && mySelf.Occupation >= gangFightTarget.targetNum)
                            {
                                NGUITools.SetActive(gangTargetArr[gangFightTarget.targetType - 1].gameObject, true);
                                gangTargetForeArr[gangFightTarget.targetType - 1].color = UIUtility.GetQualityColor(gangFightTarget.targetQuality);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            // The grid is laid out again after markers were turned on above.
            FindSubObject<UIGrid>(mGangTargetGrid).Reposition();

            //帮会奖励和排行榜奖励
            int gangAwardIndex = 0;
            int rankAwardIndex = 0;
            // Prizes with Type 0 go to the gang award slots, and any other type goes to the rank
            // award slots, in message order. For example, types 0, 1, 0 fill gang slots 0 and 1
            // and rank slot 0. The loops below then hide gang slots 2 and 3 and rank slots 1 to 3.
            // Null entries are skipped without taking a slot.
            for (int i = 0; i < awardMsg.prizeCount; i++)
            {
                Msg_GangFightPrize info = awardMsg.prizeList[i];
                if (info != null)
                {
                    if (info.Type == 0)
                    {
                        gangAwardArr[gangAwardIndex++].SetItem(info.ItemId, info.ItemCount, false, true);
                    }
                    else
                    {
                        rankAwardArr[rankAwardIndex++].SetItem(info.ItemId, info.ItemCount, false, true);
                    }
                }
            }

            for (int i = gangAwardIndex; i < 4; i++)
            {
                NGUITools.SetActive(gangAwardArr[i].gameObject, false);
            }
            for (int i = rankAwardIndex; i < 4; i++)
            {
                NGUITools.SetActive(rankAwardArr[i].gameObject, false);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
	}

    /// <summary>
    /// 关闭按钮的点击事件
    /// </summary>
    private void OnCloseButtonClick()
    {
        //隐藏面板
        try
        {
            // Unloading the panel also calls UIUtility.SwitchUI(true) before the copy scene is
            // left.
            UnLoad(Panels.GangFightFinishPanel);
            CopySceneManager.Instance.ExitCopyScene();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void OnKillRankButtonClick()
    {
        // Clicking the tab that is already open does nothing. Otherwise the tab sets its four
        // title texts from the dictionary, then refreshes the MVP and the list. The other three
        // tab handlers follow the same pattern.
        if (curType == Enum_GangPkRankType.Kill)
            return;
        curType = Enum_GangPkRankType.Kill;
        this.FindSubObject<UILabel>(mShowListTitleLabelPath).text = Config.GetDictionary(522720)._CN;
        this.FindSubObject<UILabel>(mMyRankTitleLabelPath).text = Config.GetDictionary(522721)._CN;
        this.FindSubObject<UILabel>(mMvpTitleLabelPath).text = Config.GetDictionary(522722)._CN;
        this.FindSubObject<UILabel>(mTipsLabelPath).text = Config.GetDictionary(6638)._CN;
        SetMpvInfo();
        SetMemberList();
    }
    private void OnReliveRankButtonClick()
    {
        if (curType == Enum_GangPkRankType.Relive)
            return;

        curType = Enum_GangPkRankType.Relive;
        this.FindSubObject<UILabel>(mShowListTitleLabelPath).text = Config.GetDictionary(522723)._CN;
        this.FindSubObject<UILabel>(mMyRankTitleLabelPath).text = Config.GetDictionary(522724)._CN;
        this.FindSubObject<UILabel>(mMvpTitleLabelPath).text = Config.GetDictionary(522725)._CN;
        this.FindSubObject<UILabel>(mTipsLabelPath).text = Config.GetDictionary(6639)._CN;
        SetMpvInfo();
        SetMemberList();
    }
    private void OnCollectRankButtonClick()
    {
        if (curType == Enum_GangPkRankType.Collect)
            return;

        curType = Enum_GangPkRankType.Collect;
        this.FindSubObject<UILabel>(mShowListTitleLabelPath).text = Config.GetDictionary(522726)._CN;
        // Uses the same my-rank title entry, 522724, as the relive tab.
        this.FindSubObject<UILabel>(mMyRankTitleLabelPath).text = Config.GetDictionary(522724)._CN;
        this.FindSubObject<UILabel>(mMvpTitleLabelPath).text = Config.GetDictionary(522727)._CN;
        this.FindSubObject<UILabel>(mTipsLabelPath).text = Config.GetDictionary(6640)._CN;
        SetMpvInfo();
        SetMemberList();
    }
    private void OnScoreRankButtonClick()
    {
        if (curType == Enum_GangPkRankType.Score)
            return;

        curType = Enum_GangPkRankType.Score;
        this.FindSubObject<UILabel>(mShowListTitleLabelPath).text = Config.GetDictionary(522728)._CN;
        this.FindSubObject<UILabel>(mMyRankTitleLabelPath).text = Config.GetDictionary(522729)._CN;
        this.FindSubObject<UILabel>(mMvpTitleLabelPath).text = Config.GetDictionary(522730)._CN;
        this.FindSubObject<UILabel>(mTipsLabelPath).text = Config.GetDictionary(6641)._CN;
        SetMpvInfo();
        SetMemberList();
    }

    private void SetMpvInfo()
    {
        bool hasMvp = false;
        // Scans every MVP entry. If several match the current tab, the last one's data stays
        // shown; if none match, the MVP block is hidden.
        for (int i = 0; i < rankMsg.mvpsCount; i++)
        {
            if (rankMsg.mvpsList[i].Type == ((int)curType - 1))
            {
                hasMvp = true;
                // The head icon is looked up in a two-dimensional table by profession and sex.
                mvpIconSprite.spriteName = GameDefines.ProfessionHeadIcon[rankMsg.mvpsList[i].MvpPro, rankMsg.mvpsList[i].MvpSexId];
                mvpNameLabel.text = rankMsg.mvpsList[i].MvpName;
                mvpGangNameLabel.text = rankMsg.mvpsList[i].MvpGangNm;
                mvpLevelLabel.text = rankMsg.mvpsList[i].MvpLvl.ToString();
            }
        }
        NGUITools.SetActive(mvpInfoObj, hasMvp);
    }

    private void SetMemberList()
    {
        int value = 0;
        int rank = 0;
        // Picks the sorted list and the player's own value for the current tab. Without mySelf the
        // value stays 0, and an unmatched curType leaves memberList as it was.
        switch (curType)
        {
            case Enum_GangPkRankType.Kill:
                memberList = killMemberList;
                if (mySelf != null)
                {
                    value = mySelf.KillPoint;
                }
                break;
            case Enum_GangPkRankType.Relive:
                memberList = reliveMemberList;
                if (mySelf != null)
                {
                    value = mySelf.Relive;
                }
                break;
            case Enum_GangPkRankType.Collect:
                memberList = collectMemberList;
                if (mySelf != null)
                {
                    value = mySelf.Collection;
                }
                break;
            case Enum_GangPkRankType.Score:
                memberList = scoreMemberList;
                if (mySelf != null)
                {
                    value = mySelf.Occupation;
                }
                break;
            default:
                break;
        }
        if (memberList != null)
        {
            // Rank is the player's 1-based position in the sorted list; an entry at index 2 shows
            // rank 3. Members with equal values therefore still get different ranks. A rank of 0
            // means the player was not found and shows dictionary text 6700.
            for (int i = 0; i < memberList.Count; i++)
            {
                if (memberList[i].PlayerId == PersonControl.Instance.playerId)
                {
                    rank = i + 1;
                }
            }
            myRankLabel.text = rank == 0 ? Config.GetDictionary(6700)._CN : (rank + "");
            myScoreLabel.text = value + "";
            // The page is reset before the new count is passed, so each tab opens on its first
            // page. UpdatePageData is called back for each row slot.
            pageCtrl.ResetPageNum();
            pageCtrl.InitPagetInfo(COUNT_PER_PAGE, memberList.Count, UpdatePageData);
        }
    }

    private void UpdatePageData(int curPage, int itemIndex, int i)
    {
        try
        {
            // itemIndex is the position in memberList and i is the row slot. With 6 members,
            // itemIndex 6 and 7 hide their slots, while lower indexes show the entry with rank
            // itemIndex + 1.
            NGUITools.SetActive(gangMemberItemList[i].gameObject, itemIndex < memberList.Count);
            if (itemIndex < memberList.Count)
            {
                gangMemberItemList[i].SetDataInfo(memberList[itemIndex], itemIndex + 1, curType);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void OnAwardToggleBtnClick()
    {
        // Acts only while no tab has been opened, so later presses leave the current tab as it is.
        if (curType == Enum_GangPkRankType.Invaild)
        {
            OnKillRankButtonClick();
        }
    }
}
