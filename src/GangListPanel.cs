/*
 * Lists all gangs five per page and loads them from the server in chunks as the player pages
 * forward. It also lets the player sort by camp, level, member count or honor, and open gang
 * creation. Enabling requests the first chunk with ReqAllGangList(0); disabling clears
 * GangManager's list and total, so the next open starts empty. SetGangListPage gives the page
 * controller the server total and two callbacks: UpdatePageData fills each row slot from the
 * loaded list, and UpdateNextPageData fetches more when a page runs past the loaded data. The
 * create button either creates a gang or, for a player already in one, switches the parent
 * GangPanel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;
/// <summary>
/// 帮派信息显示面板
/// </summary>
public class GangListPanel : PanelBase
{
    /// <summary>
    /// This is also the number of GangItem slots built in Init. RefreshApplyResult and the paging
    /// arithmetic both rely on the two matching.
    /// </summary>
    private const int COUNT_PER_PAGE = 5;   //每页个数   

    private const string gangItemParentPath = "1_ShowListPart/1_ScrollView/1_Grid/";//帮派条目挂载父物体   

    private const string mGangCreatePanelPath = "UI/Main/Gang/GangCreatePanel";//帮派创建界面  

    private const string gangCampSortButtonPath = "1_ShowListPart/2_Title/1_TitldLabels/2_CampName";// 按阵营排序按钮  
    private const string gangLevelSortButtonPath = "1_ShowListPart/2_Title/1_TitldLabels/4_GangLevel";// 按等级排序按钮 

    private const string gangMemNumSortButtonPath = "1_ShowListPart/2_Title/1_TitldLabels/6_GangNumber";//按人数排序按钮      

    private const string gangFightSortButtonPath = "1_ShowListPart/2_Title/1_TitldLabels/7_Fight";//按照战斗力排序

    private const string pageCtrlPath = "2_PageButtons";//翻页控制

    private const string createButtonPath = "3_CreateGang"; // 创建帮派按钮
    private const string createGangNamePath = "3_CreateGang/Label"; //创建帮派按钮名称

    private PageChangePanel pageCtrl; //翻页控制

    private UIImageButton createButton;//创建帮派按钮
    private UILabel createButtonLabel;//创建帮派按钮 名称

    GangCreatePanel createGangPanel;     // 帮派创建面板
    /// <summary>
    /// Loaded once in Init and copied by CreateGangPanel whenever a creation panel is opened.
    /// </summary>
    GameObject createGangPrefab = null;      // 帮派创建预制

    private List<GangItem> curGangItemList = new List<GangItem>();  //当前附属条目物体列表

    public override void Init()
    {
        try
        {
            base.Init();

            // All sort flags start false, so the first click on a header passes true to
            // GangManager's sort.
            this.GangCampSort = false;
            this.GangLevelSort = false;
            this.GangMemberNumSort = false;
            this.GangFightSort = false;

            createGangPrefab = Resources.Load(mGangCreatePanelPath) as GameObject;

            GameObject sortButton = AddSubObject<Transform>(gangCampSortButtonPath).gameObject;//帮派 按照阵营排序
            UIEventListener.Get(sortButton).onClick = OnGangCampSortButtonClick;

            sortButton = AddSubObject<Transform>(gangLevelSortButtonPath).gameObject;  //帮派 按照等级排序  
            UIEventListener.Get(sortButton).onClick = OnGangLevelSortButtonClick;

            sortButton = AddSubObject<Transform>(gangMemNumSortButtonPath).gameObject; //帮派 按照人数排序   
            UIEventListener.Get(sortButton).onClick = OnGangMemberNumSortButtonClick;

            sortButton = AddSubObject<Transform>(gangFightSortButtonPath).gameObject;  //帮派 按照战斗力 
            UIEventListener.Get(sortButton).onClick = OnGangFightSortButtonClick;

            GangItem item = null;

            //帮派条目信息
            for (int i = 1; i <= COUNT_PER_PAGE; i++)
            {
                // Row children are named 1 to 5 under the grid, so list position 0 holds child
                // "1". Rows start hidden and are shown by UpdatePageData.
                item = AddSubObject<GangItem>(gangItemParentPath + i);
                curGangItemList.Add(item);
                NGUITools.SetActive(item.gameObject, false);
            }

            pageCtrl = AddSubObject<PageChangePanel>(pageCtrlPath);

            createButton = AddSubObject<UIImageButton>(createButtonPath);//独立按钮 只有在没有帮派时候才是创建帮派 
            createButtonLabel = AddSubObject<UILabel>(createGangNamePath);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    void OnEnable()
    {
        try
        {
            // Refreshed on every enable so the label follows the player's current gangId.
            SetCreateButtonLabel();
            GangModel.instance.ReqAllGangList(0);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    void OnDisable()
    {
        try
        {
            //清空列表
            GangManager.Instance.GangList.Clear();
            // Resetting the total together with the list makes SetGangListPage skip paging until
            // new data arrives, since it returns early while either is empty.
            GangManager.Instance.GangTotalCount = 0;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    void Start()
    {
        try
        {
            // Paging is built here only if the list already holds data. Otherwise SetGangListPage
            // returns without touching the controller.
            UITool.AddButtonEvent(createButton, OnCreateClickHandle);

            SetGangListPage();
            SetCreateButtonLabel();        
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    /// <summary>
    /// 刷新申请结果
    /// </summary>
    /// <param name="gangInfo"></param>
    public void RefreshApplyResult(Msg_GangBaseInfo gangInfo)
    {
        try
        {
            // Checks all five slots, hidden ones included. Slots never filled have a null ItemInfo
            // and are skipped.
            for (int i = 0; i < COUNT_PER_PAGE; ++i)
            {
                if (curGangItemList[i].ItemInfo != null && curGangItemList[i].ItemInfo.GangId == gangInfo.GangId)
                {
                    curGangItemList[i].RefreshApplyResult(gangInfo);
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    public void SetGangListPage()
    {
        try
        {
            IList<Msg_GangBaseInfo> list = GangManager.Instance.GangList;
            // No paging is set up until at least one gang is loaded and the server total is
            // positive, so in that case the controller keeps its previous state.
            if (list.Count == 0 || GangManager.Instance.GangTotalCount <= 0)
            {
                return;
            }

            // The total passed is the server's full count, not the loaded count. This lets the
            // controller offer pages whose rows have not been loaded yet.
            pageCtrl.InitPagetInfo(COUNT_PER_PAGE, GangManager.Instance.GangTotalCount, UpdatePageData, UpdateNextPageData);
        
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    public void SetGangListPageBtn()
    {
        try
        {
            int listCount = GangManager.Instance.GangList.Count; //全部信息列表数 

            // Turns the right page button back on once the loaded list reaches past the current
            // page's end, e.g. 5 * (1 + 1) = 10 < 15 loaded. This can undo the disabling done in
            // UpdateNextPageData.
            if (COUNT_PER_PAGE * (pageCtrl.GetCurrentPage() + 1) < listCount)//不是最后一页
            {
                pageCtrl.SetRightPageBtn(true);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    // 当是下一页，并且不是最后一页的时候并且已到达数据范围边缘时，请求服务端
    void UpdateNextPageData(int curPage)
    {
        int listCount = GangManager.Instance.GangList.Count; //全部信息列表数
        // Example: with 5 per page, 10 of 23 loaded and curPage 1, 5 * 2 = 10 >= 10, so the chunk
        // for curPage is requested and the right button is turned off. Once all 23 are loaded,
        // nothing more is requested.
        if (listCount < GangManager.Instance.GangTotalCount && COUNT_PER_PAGE * (curPage + 1) >= listCount)//列表请求未完成 并且不是最后一页
        {
            GangModel.instance.ReqAllGangList(curPage);
            pageCtrl.SetRightPageBtn(false);
        }
    }

     void UpdatePageData(int curPage, int itemIndex, int i)
    {
        IList<Msg_GangBaseInfo> list = GangManager.Instance.GangList;
        // A slot whose itemIndex is not loaded yet is hidden. The shown number is itemIndex + 1,
        // so index 0 displays as 1.
        NGUITools.SetActive(curGangItemList[i].gameObject, itemIndex < list.Count);

        if (itemIndex < list.Count)
        {
            curGangItemList[i].SetGangItem(list[itemIndex], itemIndex + 1);
        }
    }
    
    public void SetCreateButtonLabel()
    {
        // The same button serves two roles, chosen by gangId. A gangId of 0 gets one dictionary
        // text, and any other value gets the other text; OnCreateClickHandle then switches panels
        // instead of creating.
        if (PersonControl.Instance.gangId != 0)
        {
            if (createButtonLabel != null)
            {
               createButtonLabel.text = Config.GetDictionary(522737)._CN;
            }
        }
        else
        {
            if (createButtonLabel != null)
            {
                createButtonLabel.text = Config.GetDictionary(522738)._CN;
            }
        }
    }

     bool GangCampSort
    {
        get;
        set;
    }

    /// <summary>
    /// 默认为升序
    /// </summary>
    /// <param name="button"></param>
    void OnGangCampSortButtonClick(GameObject button)
    {
        try
        {
            // Each click flips the sort direction and rebuilds paging from the sorted list.
            GangCampSort = !GangCampSort;
            GangManager.Instance.SortGangListByCamp(GangCampSort);
            SetGangListPage();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    bool GangLevelSort
    {
        get;
        set;
    }

    /// <summary>
    ///  默认为升序
    /// </summary>
    /// <param name="button"></param>
    void OnGangLevelSortButtonClick(GameObject button)
    {
        try
        {
            GangLevelSort = !GangLevelSort;
            GangManager.Instance.SortGangListByLevel(GangLevelSort);
            SetGangListPage();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    bool GangMemberNumSort
    {
        get;
        set;
    }

    /// <summary>
    ///  默认是升序
    /// </summary>
    /// <param name="button"></param>
    void OnGangMemberNumSortButtonClick(GameObject button)
    {
        try
        {
            GangMemberNumSort = !GangMemberNumSort;
            GangManager.Instance.SortGangListByMemberNum(GangMemberNumSort);
            SetGangListPage();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    bool GangFightSort
    {
        get;
        set;
    }

    /// <summary>
    /// 默认是升序
    /// </summary>
    /// <param name="button"></param>
    void OnGangFightSortButtonClick(GameObject button)
    {
        try
        {
            GangFightSort = !GangFightSort;
            GangManager.Instance.SortGangListByFight(GangFightSort);
            SetGangListPage();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    // 创建帮派按钮
    void OnCreateClickHandle(GameObject button)
    {
        try
        {
            // A player already in a gang gets a panel switch through GangManager's GangPanel
            // instead of gang creation.
            if (PersonControl.Instance.gangId != 0)
            {
                GangPanel gangpanel = GangManager.Instance.GetGangPanel();
                gangpanel.ShowMyGangOrAllGangPanel(false);
            }
            else
            {
                CreateGangPanel();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    /// <summary>
    /// 开启帮派创建界面
    /// </summary>
    void CreateGangPanel()
    {
        try
        {
            // Only one creation panel is kept. While createGangPanel is set, further clicks do
            // nothing.
            if (createGangPanel != null)
            {
                return;
            }

            // A player below GangManager's creation level limit gets a red tip and no panel.
            if (PersonControl.Instance.level < GangManager.GetCreateGangLevelLimit())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500042)._CN, Color.red);

                return;
            }

            // The copy is parented to this panel, and Init is called directly after GetComponent.
            GameObject copyPlane = NGUITools.AddChild(this.gameObject, createGangPrefab);
            createGangPanel = copyPlane.GetComponent<GangCreatePanel>();
            createGangPanel.Init();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }
}
