/*
 * Shows one of three gang pre-fight rank lists, or a countdown to the next pre-fight in place of
 * the list. Init binds the labels, the page buttons and four rank cells, so it must run before any
 * other call. RefreshRankList takes the chosen list from GangManager, caps it at 30 entries and
 * splits it into pages of four. refreshRankList then fills the cells for the current page and
 * finds the player's own gang across all capped entries. SetNextGangPreFightTime switches to
 * countdown mode, and SelfUpdatePreSecond then ticks the stored seconds down once per second.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;

public class GangPreFightRankPart : PanelBase
{
    /// <summary>
    /// Child paths below this panel, resolved through AddSubObject in Init and FindSubObject later.
    /// </summary>
    private const string mTimeLabelPath = "TimeLabel";
    private const string mRankLabelPath = "RankLabel";

    // 0_Bg/Label
    private const string mNextTimeLabelPath = "0_Bg/Label";

    // 三个枚举page
    private const string mBossRankPath = "BossRank";
    private const string mLivenessRankPath = "LivenessRank";
    private const string mTotalRankPath = "TotalRank";


    private const string mRankCellPath = "Grid/";  
    private const string mPageLabelPath = "PageButtons/PageLabel";
    private const string mBtnLeftPath = "PageButtons/Left";
    private const string mBtnRightPath = "PageButtons/Right";

    
    private UILabel timeLabel;
    private UILabel rankLabel;
    
    // 文字信息
    private UILabel nextTimeLabel;

    /// <summary>
    /// The page number starts at 1, maxPageNum is never below 1, and maxCount is the list size
    /// capped at 30.
    /// </summary>
    private Enum_GangPreFightRankType curRankType;
    private int curPageNum;
    private int maxPageNum;
    private int maxCount;

    private List<Msg_PreFightInfo> info;

    /// <summary>
    /// Seconds left in the countdown. It starts at 0, so the first tick shows a zero value once,
    /// drops to -1 and clears the label.
    /// </summary>
    private int time;

    /// <summary>
    /// The four cells match the page size of 4 used in the paging arithmetic below.
    /// </summary>
    private GangPreFightRankCell[] cell = new GangPreFightRankCell[4];


    public override void Init()
    {
        try
        {

            timeLabel = this.AddSubObject<UILabel>(mTimeLabelPath);
            rankLabel = this.AddSubObject<UILabel>(mRankLabelPath);
            nextTimeLabel = this.AddSubObject<UILabel>(mNextTimeLabelPath);
            
            // 三个枚举page
            this.AddSubObject<Transform>(mBossRankPath);
            this.AddSubObject<Transform>(mLivenessRankPath);
            this.AddSubObject<Transform>(mTotalRankPath);

            this.AddSubObject<UILabel>(mPageLabelPath);

            UIButton btn = this.AddSubObject<UIButton>(mBtnLeftPath);
            UIEventListener.Get(btn.gameObject).onClick += OnBtnLeftClick;

            btn = this.AddSubObject<UIButton>(mBtnRightPath);
            UIEventListener.Get(btn.gameObject).onClick += OnBtnRightClick;

            // The cells are children named Grid/0 to Grid/3.
            for (int i = 0; i < 4; ++i)
            {
                cell[i] = this.AddSubObject<GangPreFightRankCell>(mRankCellPath + i);
                cell[i].Init();
            }

            // The time label is filled once from the dictionary here and is not changed elsewhere
            // in this class.
            timeLabel.text = Config.GetDictionary(6632)._CN;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// The label is written before the decrement. For example, time=2 shows 2, then 1, then 0, and
    /// on that last tick time reaches -1 and the label is cleared.
    /// </summary>
    protected override void SelfUpdatePreSecond()
    {
        // 显示nextTimeLabel
        if (time >= 0)
        {
            if (null != nextTimeLabel)
            {
                nextTimeLabel.text = string.Format(
                    Config.GetDictionary(6692)._CN, TimeStamp.GetFormatStrTime((float)time, 1));
            }

            --time;

            if (time < 0 && null != nextTimeLabel)
            {
                nextTimeLabel.text = string.Empty;
            }
        }
    }

    public void RefreshRankList(Enum_GangPreFightRankType rankType)
    {
        try
        {
            curRankType = rankType;
            switch (curRankType)
            {
                case Enum_GangPreFightRankType.Boss:
                    info = GangManager.Instance.BossRankList;
					break;
                case Enum_GangPreFightRankType.Liveness:
                    info = GangManager.Instance.LivenessRankList;
					break;
                case Enum_GangPreFightRankType.Total:
                    info = GangManager.Instance.TotalRankList;
					break;
                default:
                    break;
            }

            curPageNum = 1;

            // Info stays null if the type matches no case, or if the manager list is null. Either
            // case counts as zero entries.
            if (null == info)
            {
                maxCount = 0;
            }
            else
            {
                maxCount = info.Count > 30 ?
                    30 : info.Count;
            }

            // For example, 30 entries give ceil(7.5)=8 pages, and 0 entries give 0 pages, which is
            // raised to 1 so the label reads 1/1.
            maxPageNum = Mathf.CeilToInt((float)maxCount / 4f);

            if (maxPageNum < 1)
            {
                maxPageNum = 1;
            }

            refreshRankList();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }
    

    private void refreshRankList()
    {
        try
        {
            // 设置页数
            SetPageNumLabel();

            // 显示标识
            NGUITools.SetActive(this.FindSubObject<Transform>(mBossRankPath).gameObject, curRankType == Enum_GangPreFightRankType.Boss);
            NGUITools.SetActive(this.FindSubObject<Transform>(mLivenessRankPath).gameObject, curRankType == Enum_GangPreFightRankType.Liveness);
            NGUITools.SetActive(this.FindSubObject<Transform>(mTotalRankPath).gameObject, curRankType == Enum_GangPreFightRankType.Total);

            // i indexes the cells on the current page. selfPos is the 0-based position of the
            // player's gang in the whole capped list.
            int i = 0;
            int selfPos = -1;

            // 显示cell
            for (int j = 0; j < maxCount; ++j)
            {
                // The page window covers entries (page-1)*4 up to page*4-1. For example, page 2
                // covers j=4..7 and fills cells 0..3.
                if (j >= (curPageNum - 1) * 4 &&
                    j < curPageNum * 4)
                {
                    NGUITools.SetActive(cell[i].gameObject, true);
                    cell[i++].InitRankInfo(curRankType, info[j], j);
                }

                // The whole capped list is scanned, so the player's rank is found even when it is
                // on another page. Entries past the first 30 are not checked.
                if (info[j].Gangid == PersonControl.Instance.gangId)
                {
                    selfPos = j;
                }
            }

            // Cells left over on a short last page are hidden. For example, 30 entries on page 8
            // fill cells 0 and 1 and hide cells 2 and 3.
            for(int j = i; j < 4; ++j)
            {
                NGUITools.SetActive(cell[j].gameObject, false);
            }

            string line3 = string.Empty;
            // No gang, and a gang missing from the capped list, both show the same dictionary
            // text.
            if (PersonControl.Instance.gangId <= 0 || selfPos < 0)
            {
                line3 = Config.GetDictionary(6700)._CN;
            }
            else
            {
                // selfPos+1 turns the 0-based index into the 1-based rank that is displayed.
                line3 = string.Format(Config.GetDictionary(6718)._CN, selfPos + 1);
            }

            rankLabel.text = line3;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// All cells are hidden and paging is set to 1/1, so both page buttons return early. The stored
    /// time drives SelfUpdatePreSecond.
    /// </summary>
    public void SetNextGangPreFightTime(Enum_GangPreFightRankType rankType, int time)
    {
        this.curRankType = rankType;
        
        this.time = time;

        // 打开排行列表, 不需要显示cell
        for (int i = 0; i < 4; ++i)
        {
            NGUITools.SetActive(cell[i].gameObject, false);
        }

        curPageNum = 1;
        maxPageNum = 1;

        string line3 = string.Empty;
        if (PersonControl.Instance.gangId <= 0)
        {
            line3 = Config.GetDictionary(6700)._CN;
        }
        else
        {
            line3 = Config.GetDictionary(6693)._CN;
        }

        rankLabel.text = line3;


        SetPageNumLabel();

        NGUITools.SetActive(FindSubObject<Transform>(mBossRankPath).gameObject, curRankType == Enum_GangPreFightRankType.Boss);
        NGUITools.SetActive(FindSubObject<Transform>(mLivenessRankPath).gameObject, curRankType == Enum_GangPreFightRankType.Liveness);
        NGUITools.SetActive(FindSubObject<Transform>(mTotalRankPath).gameObject, curRankType == Enum_GangPreFightRankType.Total);

    }


    private void OnBtnLeftClick(GameObject button)
    {
        // Together with the check in OnBtnRightClick, this keeps curPageNum within 1..maxPageNum.
        if (curPageNum <= 1)
        {
            return;
        }

        --curPageNum;

        refreshRankList();
    }

    private void OnBtnRightClick(GameObject button)
    {
        if (curPageNum >= maxPageNum)
        {
            return;
        }

        ++curPageNum;

        refreshRankList();
    }

    private void SetPageNumLabel()
    {
        this.FindSubObject<UILabel>(mPageLabelPath).text = string.Format("{0}/{1}", curPageNum, maxPageNum);
    }
}
