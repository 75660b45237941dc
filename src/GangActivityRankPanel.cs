/*
 * Shows one of two paged rankings in a shared table: enemy stations built from
 * GangManager.GangMatchList, or gang glory built from HonorRankList. InitPanel sets the mode and
 * shows that mode's title. It then draws the match list at once or only requests honor data from
 * GangModel, so RefreshGloryRank has to run again once that data is in GangManager. The page
 * buttons move PageNum and the start index min together, by 3 rows for stations and 4 for glory,
 * then redraw. Showing the panel turns the joystick off, and the close button turns it back on
 * before unloading.
 */
using kargs;
using SHJXCORE;
using System;
using UnityEngine;
using selnero.message;
using kai;
public class GangActivityRankPanel : PanelBase
{
    #region 控件路径定义
    private const string closeBtn = "CloseBtn";
    private const string titleEnemyStation = "Title-EnemyStation";
    private const string titleGloryRank = "Title-GloryRank";
    private const string mTabel = "DownGroup/Scroll View/Table";
    private const string selfRank = "SelfRank";
    private const string selfGlory = "SelfGlory";
    private const string pageUpBtn = "Page/PageUp";
    private const string pageDownBtn = "Page/PageDown";
    private const string pageLabel = "Page/PageLabel";
    #endregion
    #region 子控件路劲

    private const string GLORYRANKITEM_PREFAB_PATH = "UI/Main/Gang/GloryRankItem";
    private const string ENEMYSTATIONITEM_PREFAB_PATH = "UI/Main/Gang/EnemyStationItem";
    #endregion
    private GameObject CloseBtn;
    private GameObject TitleEnemyStation;
    private GameObject TitleGloryRank;
    private UIGrid MTabel;
    private UILabel SelfRank;
    private UILabel SelfGlory;
    private GameObject PageUpBtn;
    private GameObject PageDownBtn;
    private UILabel PageLabel;
    private GloryRankItem gloryRankItem;
    private EnemyStationItem enemyStationItem;
    #region 私有变量定义
    private GangActivityRankType CurrentType;//界面类型
    private int PageNum = 1;//当前页码
    private int PageMaxNum = 1;//总页码
    /// <summary>
    /// Index of the first row on the current page. It starts at 0 and moves in step with PageNum;
    /// for example, glory page 3 has min 8.
    /// </summary>
    private int min;
    #endregion
    #region 公共函数、过程

    public enum GangActivityRankType
    {
        EnemyStation,
        GloryRank,
    }

    public override void Init()
    {
        try
        {
            base.Init();
            CloseBtn = AddSubObject<Transform>(closeBtn).gameObject;
            // Uses = instead of +=, so each Init replaces the click handler instead of adding
            // another.
            UIEventListener.Get(CloseBtn).onClick = OnClickCloseBtn;

            TitleEnemyStation = AddSubObject<Transform>(titleEnemyStation).gameObject;
            TitleGloryRank = AddSubObject<Transform>(titleGloryRank).gameObject;
            MTabel = AddSubObject<UIGrid>(mTabel);
            SelfRank = AddSubObject<UILabel>(selfRank);
            SelfGlory = AddSubObject<UILabel>(selfGlory);
            PageUpBtn = AddSubObject<Transform>(pageUpBtn).gameObject;
            UIEventListener.Get(PageUpBtn).onClick = OnClickPageUpBtn;
            PageDownBtn = AddSubObject<Transform>(pageDownBtn).gameObject;
            UIEventListener.Get(PageDownBtn).onClick = OnClickPageDownBtn;
            PageLabel = AddSubObject<UILabel>(pageLabel);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.FATAL);
        }
    }

    /// <summary>
    /// 面板显示
    /// </summary>
    public override void Show(bool active)
    {
        try
        {
            base.Show(active);
            MainCameraCtrl.SetJoyStickStatus(false);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString());
        }
    }

    /// <summary>
    /// 卸载面板
    /// </summary>
    /// <param name="panelName"></param>
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }
    /// <summary>
    /// 对面板传入的参数进行初始化
    /// </summary>
    /// <param name="panelType">窗口类型</param>
    public void InitPanel(GangActivityRankType panelType)
    {
        // PageNum and min are not reset here; a fresh panel starts at page 1 and row 0 from their
        // initial values.
        CurrentType = panelType;
        switch (CurrentType)
        {
            case GangActivityRankType.EnemyStation:
                {
                    TitleEnemyStation.SetActive(true);
                    RefreshGangMatch();
                    break;
                }
            case GangActivityRankType.GloryRank:
                {
                    TitleGloryRank.SetActive(true);
                    // Nothing is drawn here. The glory rows appear only when RefreshGloryRank runs
                    // with a non-empty HonorRankList.
                    GangModel.instance.ReqCGGangHonor();
                    break;
                }
        }
    }
    #endregion
    #region 私有函数
    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="button"></param>
    private void OnClickCloseBtn(GameObject button)
    {
        MainCameraCtrl.SetJoyStickStatus(true);
        UnLoad(Panels.GangActivityRankPanel);
    }
    private void OnClickPageUpBtn(GameObject button)
    {
        // Each refresh disables the page-up collider on page 1 and the page-down collider on the
        // last page, which keeps PageNum and min within range through these handlers.
        PageNum -= 1;
        switch (CurrentType)
        {
            case GangActivityRankType.EnemyStation:
                {
                    min -= 3;
                    RefreshGangMatch();
                    break;
                }
            case GangActivityRankType.GloryRank:
                {
                    min -= 4;
                    RefreshGloryRank();
                    break;
                }
        }
    }

    private void OnClickPageDownBtn(GameObject button)
    {
        PageNum += 1;
        switch (CurrentType)
        {
            case GangActivityRankType.EnemyStation:
                {
                    min += 3;
                    RefreshGangMatch();
                    break;
                }
            case GangActivityRankType.GloryRank:
                {
                    min += 4;
                    RefreshGloryRank();
                    break;
                }
        }
    }
    /// <summary>
    /// 刷新荣耀值排行
    /// </summary>
    public void RefreshGloryRank()
    {
        // An empty list returns before any rows are cleared, so the old rows, self labels and page
        // text remain.
        if (GangManager.Instance.HonorRankList.Count == 0)
        {
            return;
        }

        // Unity's Destroy is deferred to the end of the frame, and the grid is flagged with
        // repositionNow instead of being laid out immediately.
        GloryRankItem[] datalist = MTabel.transform.GetComponentsInChildren<GloryRankItem>(true);
        for (int i = 0; i < datalist.Length; i++)
        {
            UnityEngine.Object.Destroy(datalist[i].gameObject);
        }
        MTabel.transform.localPosition = new Vector3(-5.5f, -35.5f, 0f);
        MTabel.cellHeight = 72;
        // The upper bound is min + 4, capped at the list size. With 10 entries, page 3 (min 8)
        // shows entries 8 and 9, ranked 9 and 10.
        for (int i = min; i < (min + 4 > GangManager.Instance.HonorRankList.Count ? GangManager.Instance.HonorRankList.Count : min + 4); i++)
        {

            gloryRankItem = LoadPanel<GloryRankItem>(MTabel.gameObject, GLORYRANKITEM_PREFAB_PATH);
            gloryRankItem.Show(GangManager.Instance.HonorRankList[i], i + 1);

        }
        MTabel.repositionNow = true;

        for (int i = 0; i < GangManager.Instance.HonorRankList.Count; i++)
        {
            // The player's own gang is found by scanning the whole list, not just the current
            // page. If it is absent, the self labels keep their previous text.
            if (GangManager.Instance.HonorRankList[i].GangId == PersonControl.Instance.gangId)
            {
                SelfRank.text = (i + 1).ToString();
                SelfGlory.text = GangManager.Instance.HonorRankList[i].Honor.ToString();
            }
        }

        // For example, 10 entries give CeilToInt(2.5) = 3 pages.
        PageMaxNum = Mathf.CeilToInt(GangManager.Instance.HonorRankList.Count / 4f);
        PageLabel.text = PageNum + "/" + PageMaxNum;
        PageDownBtn.GetComponent<BoxCollider>().enabled = PageNum < PageMaxNum;
        PageUpBtn.GetComponent<BoxCollider>().enabled = PageNum > 1;
    }
    public void RefreshGangMatch()
    {
        if (GangManager.Instance.GangMatchList.Count == 0)
        {
            return;
        }

        EnemyStationItem[] datalist = MTabel.transform.GetComponentsInChildren<EnemyStationItem>(true);
        for (int i = 0; i < datalist.Length; i++)
        {
            UnityEngine.Object.Destroy(datalist[i].gameObject);
        }
        MTabel.transform.localPosition = new Vector3(-6.7f, -52.7f, 0f);
        MTabel.cellHeight = 97;
        // The bounds use Count - 1. For example, with 7 matches, page 1 shows indices 0 to 2 and
        // page 2 shows 3 to 5, and the page count below is CeilToInt(6 / 3f) = 2. The entry at the
        // last index is not drawn as a row.
        for (int i = min; i < (min + 3 > GangManager.Instance.GangMatchList.Count - 1 ? GangManager.Instance.GangMatchList.Count - 1 : min + 3); i++)
        {

            enemyStationItem = LoadPanel<EnemyStationItem>(MTabel.gameObject, ENEMYSTATIONITEM_PREFAB_PATH);
            // Each row also receives RecommendID alongside its match data.
            enemyStationItem.Show(GangManager.Instance.GangMatchList[i], GangManager.Instance.RecommendID);

        }
        MTabel.repositionNow = true;


        // Self rank and glory here come from the gang scene activity fields on GangManager, not
        // from the list.
        SelfRank.text = GangManager.Instance.GangSenceActivityRank.ToString();
        SelfGlory.text = GangManager.Instance.GangSenceActivityGlory.ToString();

        PageMaxNum = Mathf.CeilToInt((GangManager.Instance.GangMatchList.Count - 1) / 3f);
        PageLabel.text = PageNum + "/" + PageMaxNum;
        PageDownBtn.GetComponent<BoxCollider>().enabled = PageNum < PageMaxNum;
        PageUpBtn.GetComponent<BoxCollider>().enabled = PageNum > 1;
    }
    #endregion
}
