/*
 * Shows gang daily-fight pairings eight cells per page, with each pairing filling two cells, left
 * then right. Paging buttons change curPageNum and redraw. A per-second update counts down a time
 * label set through InitTime. A one-time reminder appears when the player's gang is not in the
 * fight list.
 */
using UnityEngine;

public class GangDailyFightGroupPanel : PanelBase
{
    private const string mCloseBtn = "2_CloseBtn";
    private UIButton closeBtn;
    private const string mTimeLabel = "8_TimeLabel";
    private UILabel timeLabel;
    private const string mInfoLabel = "6_InfoLabel";
    private UILabel infoLabel;
    /// <summary>
    /// The eight cells are found at 5_Data/0_Gang through 5_Data/7_Gang in Init. gangDataNum is a
    /// const, so it is usable here even though it is declared below.
    /// </summary>
    private GangDailyFightGroupCell[] gangData = new GangDailyFightGroupCell[gangDataNum];
    private const int gangDataNum = 8;

    private const string mPrePageBtn = "7_Page/0_LeftBtn";
    private UIButton prePageBtn;
    private const string mNextPageBtn = "7_Page/1_RightBtn";
    private UIButton nextPageBtn;
    private const string mPageNumLabel = "7_Page/2_Bg/Label";
    private UILabel pageNumLabel;

    /// <summary>
    /// The page number starts at 1. Init and Show reset it to 1, but only InitGangDailyFightData
    /// redraws the cells and the label.
    /// </summary>
    private int curPageNum;
    private int maxPageNum;

    private int time;

    private const string mData = "5_Data/";

    public override void Init()
    {
        try
        {
            base.Init();
            closeBtn = AddSubObject<UIButton>(mCloseBtn);
            UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
            timeLabel = AddSubObject<UILabel>(mTimeLabel);
            infoLabel = AddSubObject<UILabel>(mInfoLabel);

            prePageBtn = AddSubObject<UIButton>(mPrePageBtn);
            UIEventListener.Get(prePageBtn.gameObject).onClick += OnPrePageBtnClick;
            nextPageBtn = AddSubObject<UIButton>(mNextPageBtn);
            UIEventListener.Get(nextPageBtn.gameObject).onClick += OnNextPageBtnClick;
            pageNumLabel = AddSubObject<UILabel>(mPageNumLabel);

            for (int i = 0; i < gangDataNum; i++)
            {
                gangData[i] = AddSubObject<GangDailyFightGroupCell>(mData + i + "_Gang");
            }
            curPageNum = 1;
        }
        catch (UnityException e)
        {
            LogManager.Log("GangDailyFightGroupPanel, Init " + e.StackTrace, LogType.Error);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
        curPageNum = 1;
    }

    protected override void SelfUpdatePreSecond()
    {
        try
        {
            base.SelfUpdatePreSecond();
            // The count is decremented before the test. With time 3 the label shows 2, then 1,
            // then 0, and it stops changing once time is negative.
            if (--time >= 0)
            {
                timeLabel.text = string.Format(Config.GetDictionary(3087)._CN, TimeStamp.GetFormatStrTime(time));
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GangDailyFightGroupPanel, SelfUpdatePreSecond " + e.StackTrace, LogType.Error);
        }
    }

    public void InitTime(int time)
    {
        this.time = time;
    }

    public void InitGangDailyFightData()
    {
        try
        {
            // Worked example: 5 pairings give totalCount 10 and maxPageNum 2. Page 2 has
            // startIndex 8 and endIndex 10, so cells 0-1 show pairing 4 left then right, and cells
            // 2-7 get null.
            int totalCount = GangManager.Instance.GangDailyFightList.Count * 2;
            maxPageNum = totalCount / gangDataNum + (totalCount % gangDataNum == 0 ? 0 : 1);
            // With no pairings the label still reads 1/1 and every cell is hidden.
            maxPageNum = maxPageNum > 0 ? maxPageNum : 1;
            int showCount = 0;
            int startIndex = (curPageNum - 1) * gangDataNum;
            int endIndex = curPageNum * gangDataNum > totalCount ? totalCount : curPageNum * gangDataNum;
            // Index i selects pairing i / 2, and an even i marks the attacking (left) side.
            for (int i = 0; i < totalCount; i++)
            {
                if (i >= startIndex && i < endIndex)
                {
                    gangData[showCount++].InitGangDailyFightData(
                        GangManager.Instance.GangDailyFightList[i / 2], i % 2 == 0);
                }
            }
            for (int j = showCount; j < gangDataNum; j++)
            {
                gangData[j].InitGangDailyFightData(null, false);
            }
            pageNumLabel.text = string.Format("{0}/{1}", curPageNum, maxPageNum);
            // The reminder appears only for a player with gangId above 0 whose gang is missing
            // from GangDailyFightDic. The flag makes it show once, not on every page flip.
            if (!GangManager.Instance.GangDailyFightDic.ContainsKey(PersonControl.Instance.gangId) &&
                !GangManager.Instance.bRemindNotInGangDailyFight && PersonControl.Instance.gangId > 0)
            {
                GangManager.Instance.bRemindNotInGangDailyFight = true;
                TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty,
                    Config.GetDictionary(6626)._CN,
                    ConfirmTipsType.Ok_Button, null, null);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GangDailyFightGroupPanel, InitGangDailyFightData " + e.StackTrace, LogType.Error);
        }
    }

    private void OnCloseBtnClick(GameObject button)
    {
        Hide(true);
    }

    private void OnPrePageBtnClick(GameObject button)
    {
        // Paging stays within 1 to maxPageNum. maxPageNum is known only after a first
        // InitGangDailyFightData.
        if (curPageNum <= 1)
        {
            return;
        }
        curPageNum--;
        InitGangDailyFightData();
    }

    private void OnNextPageBtnClick(GameObject button)
    {
        if (curPageNum >= maxPageNum)
        {
            return;
        }
        curPageNum++;
        InitGangDailyFightData();
    }
}
