/*
 * Drives the activity screen: a left grid of activity categories, a right scroll list of
 * sub-activities for the chosen category, a cache of detail sub-panels opened from that list, and
 * a liveness progress bar with reward cells. Awake asks the data managers for server data, and
 * Init looks up widgets and loads the two item prefabs. The category list is built only on the
 * second call to CheckBeginInitCopyList, which OnFinishTweenScale and RefreshPanel both make.
 * Building the categories schedules OpenTargetPanel and SelectLastItem by Invoke, and
 * InitSubActivityList fills the right list and, once per category build, schedules
 * OpenTargetSubActivityPanel; the static TargetOpenPanelType and TargetDailyCopyId decide what
 * these open automatically. Sub-panels are kept in openedSubPanelDic by activity id, and
 * CurShowingSubPanel holds the one on screen so it can be hidden before another is shown.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero;
using System;
using selnero.message;
using SHJXCORE;

//新的活动界面的控制
public class ActivityPanelNew : PanelBase
{
    #region 枚举类型
    /// <summary>
    /// Kind of screen a caller wants opened automatically; stored in TargetOpenPanelType and
    /// matched in OpenTargetPanel and OpenTargetSubActivityPanel, where Default picks the first
    /// category, DailyCopyPanel and NormalCopyPanel use their own lookups and most other values
    /// look up by common activity id.
    /// </summary>
    public enum OpenPanelType
    {
        Default,
        WukuiPanel,
        DailyCopyPanel,
        ArenaPkPanel,
        NormalCopyPanel,
        PVPActivityPanel,
        WorldBoss,
        JianDanQinXin,//简单亲信
        ChaoDuYouHun,//超度幽魂
        SpecialTimeAct,//特殊时段活动
        Exam,//科举答题
        GangFight,//帮派口盟战
        GuanFuXuanShang,//官府悬赏战
        ZhouPaoHuan,//绕城环
        WeekCopyPanel,
        GangDailyFight,//帮派日守
        Drink,//摔跤
        GangPreFight,//帮派战
        GangCycle, // 帮派圈名战
		GangManorFight,//家族燕云台战
        Dragon,
        Card,
    }

    /// <summary>
    /// Chooses the comparer RefreshSubList sorts the sub-activity ids with; PVP is sorted with the
    /// same daily comparer as Daily.
    /// </summary>
    public enum SortType
    {
        Daily = 0,
        Limit = 1,
        PVP = 2,
        NotOpen = 3,
    }

    #endregion

    #region 静态成员

    /// <summary>
    /// Static, so a value set before the panel opens is still there when the category list is
    /// built; the shown code only reads it and never resets it.
    /// </summary>
    public static OpenPanelType TargetOpenPanelType
    {
        get;
        set;
    }

    /// <summary>
    /// The single id handed to every target lookup, whatever TargetOpenPanelType is: passed to
    /// CheckIsOpenPanel for DailyCopyPanel, to CheckIsOpenPanelByCommonId for the listed types and
    /// to CheckIfSelectMe for NormalCopyPanel.
    /// </summary>
    public static int TargetDailyCopyId
    {
        get;
        set;
    }

    /// <summary>
    /// Child paths resolved relative to this panel by AddSubObject in Init and found again by
    /// FindSubObject in Start.
    /// </summary>
    private const string mCloseBtn = "BG/CloseBtn";
    private const string mCalendarBtn = "CalendarBtn";
    public WorldBossPanel worldBoss { get; set; }

    private const string mSelectCopyScrollView = "CopySelect/ScrollView";
    private const string mSelectCopyScrollGrid = "CopySelect/ScrollView/ScrollGrid";

    private const string subActivityScrollViewPath = "CopySelect/ScrollView_Right";
    private const string subActivityScrollGridPath = "CopySelect/ScrollView_Right/ScrollGrid";

    private const string mActiviteNessLabel = "ActiveNess/MyActiveNess";
    private const string mActiveNessPro = "ActiveNess/Progress";
    /// <summary>
    /// Prefix only: AddActiveNessItem appends the 1-based reward number, giving paths such as
    /// ActiveNess/Rewards/1 and ActiveNess/Rewards/2.
    /// </summary>
    private const string mRewards = "ActiveNess/Rewards/";
    //常规活动按钮分类的父节点
    private Transform smztParentItemButton;

    //个人挑战按钮分类的父节点
    private Transform challengeParentItemButton;

    //根据活动类型新生成的ScrollGrid
    private UIGrid subActivityScrollGrid;
    private UIScrollView subActivityScrollView;

    private UILabel showPoint;
    private UISprite progress;
    //活动子项lebel
    private GameObject subActivityPrefab;
    //活动大项目
    private GameObject copyItemPrefab;
    //活动大类项
    private List<ActivityCategoryItem> categoryItemList = new List<ActivityCategoryItem>();
    //左侧活动选择项
    public UIGrid categoryGrid { get; set; }
    //标记生成的子活动
    private List<ActivityItemNew> subActivityButtonList = new List<ActivityItemNew>();

    //当前选中的活动
    public ActivityCategoryItem CurrentSelectedCategoryItem;
    //当前选中的活动子选项
    private PanelBase CurShowingSubPanel
    {
        // Sub-panel currently on screen; null after Start, and set back to null whenever
        // CloseCurrentShowingSubPanel hides it.
        get;
        set;
    }

    /// <summary>
    /// Last id list and sort passed to InitSubActivityList, kept so CloseCurrentShowingSubPanel can
    /// rebuild the right-hand list the same way.
    /// </summary>
    private int[] curSubActivityIDList;
    private SortType curSortType;
    //是否已打开目标活动
    private bool BHasOpenTargetPanel
    {
        // Lets OpenTargetSubActivityPanel be scheduled only for the first InitSubActivityList
        // after each category build; RefreshCopyCategoryItem clears it.
        get;
        set;
    }

    /// <summary>
    /// Set false at the start of Init and true once the category buttons have been created in
    /// RefreshCopyCategoryItem.
    /// </summary>
    public bool isInitOk
    {
        get;
        set;
    }

    /// <summary>
    /// Two-call gate used by CheckBeginInitCopyList; nothing here sets it back to false, so every
    /// call after the first rebuilds the categories.
    /// </summary>
    private bool bWaitingIniItem=false;
    #endregion
    /// <summary>
    /// Reward cells are built only once; stays true until AddActiveNessItem runs while liveness
    /// data exists.
    /// </summary>
    private bool isFirstLiveness = true;
    /// <summary>
    /// Highest reward threshold read from the liveness_reward constant; starts at 1 and only grows,
    /// and showProgress fills the bar completely at or above it.
    /// </summary>
    private int maxExpLiveness = 1;
    /// <summary>
    /// Child paths of the reward cells in configuration order, used to find the cells again in
    /// UpdateInfo and showProgress.
    /// </summary>
    private List<string> rewardList = new List<string>();

    //缓存子面板
    private Dictionary<int, PanelBase> openedSubPanelDic = new Dictionary<int, PanelBase>();
    #region Override Function

    /*
     * 准备子面板 
     */
    public override void Init()
    {
        try
        {
            // isInitOk is cleared first so it reads false until RefreshCopyCategoryItem finishes.
            // Only UnityException is caught, here and in most methods, and it is just logged;
            // other exception types propagate.
            isInitOk = false;
            base.Init();
            //根据父对象名称查找对应控件对象              
            //关闭按钮
            AddSubObject<UIButton>(mCloseBtn);
            AddSubObject<UIButton>(mCalendarBtn);
            //滚动面板
            AddSubObject<UIScrollView>(mSelectCopyScrollView);
            // The category grid and the right-hand grid and scroll view are kept in fields because
            // later methods rebuild and scroll them; the close and calendar buttons are only
            // registered here and looked up again in Start.
            categoryGrid = AddSubObject<UIGrid>(mSelectCopyScrollGrid);
            subActivityScrollGrid = AddSubObject<UIGrid>(subActivityScrollGridPath);
            subActivityScrollView = AddSubObject<UIScrollView>(subActivityScrollViewPath);

            showPoint = AddSubObject<UILabel>(mActiviteNessLabel);
            progress = AddSubObject<UISprite>(mActiveNessPro);

            //活动子项
            subActivityPrefab = Resources.Load("UI/Main/CopyScene/ActivityItemNew") as GameObject;
            // Both prefabs are instantiated later: this one once per category in
            // RefreshCopyCategoryItem, the sub-activity one in RefreshSubList.
            copyItemPrefab = Resources.Load("UI/Main/CopyScene/ActivityCategoryItem") as GameObject;

            // Builds the liveness reward cells now if liveness data is already present; otherwise
            // DealWithAsk builds them later.
            AddActiveNessItem();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public override void Show(bool enable)
    {
        try
        {
            base.Show(enable);
             
            //默认不显示，弹窗显示
            base.ShowTweenScale(false);
             
            // UnLoad makes the same call with true as first argument, so the two bracket the time
            // this panel is open.
            UIUtility.SwitchUI(false, false);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public override void UnLoad(string panelName)
    {
        try
        {
            // Only the category list is cleared; the pooled sub-activity items and the sub-panel
            // cache are left as they are.
            categoryItemList.Clear();
            base.UnLoad(panelName);
            UIUtility.SwitchUI(true, false);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public override void OnFinishTweenScale()
    {
        try
        {
            base.OnFinishTweenScale();
            // One of the two calls CheckBeginInitCopyList needs before it builds the category
            // list.
            CheckBeginInitCopyList();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    #endregion

    /// <summary>
    /// Asks the data managers for liveness, gang activity status, copy scene and world boss data;
    /// the gang tree is requested only when the player's gangId is positive.
    /// </summary>
    void Awake()
    {
        //初始化数据manager状态
        CommonActivityManager.AskLivenessInfo();
        GangModel.instance.ReqCGGangActivityStatus();
        if (PersonControl.Instance.gangId > 0)
        {
            GangModel.instance.ReqCGAskGangTree(1);
        }
        CopySceneManager.Instance.ReqCopySceneData();
        WorldBossDataModel.Instance.AskBossInfo();
    }

    void Start()
    {
        try
        {
            // Clears the showing sub-panel, wires the close and calendar buttons found by the
            // paths registered in Init, then plays the UIPlaySound on this object.
            CurShowingSubPanel = null;
            UIButton closeBtn = FindSubObject<UIButton>(mCloseBtn);
            UIEventListener.Get(closeBtn.gameObject).onClick += CloseClick;
            UIButton btCal = FindSubObject<UIButton>(mCalendarBtn);
            UIEventListener.Get(btCal.gameObject).onClick += OnCalendarClick;
            GetComponent<UIPlaySound>().Play();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// The first call only sets bWaitingIniItem, and each later call rebuilds the category list;
    /// with OnFinishTweenScale and RefreshPanel both calling it, the list appears after whichever
    /// of them comes second.
    /// </summary>
    public void CheckBeginInitCopyList()
    {
        if (bWaitingIniItem == false)
        {
            bWaitingIniItem = true;
        }
        else
        {
            InitCopyCategoryList();
        }
    }

    #region 初始化界面数据

    private void InitCopyCategoryList()
    {
        try
        {
            RefreshCopyCategoryItem();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Scans every category id except the last; for each configured sub-activity id above 0 it
    /// returns true as soon as one has an openLevel above the player's level, and false if none
    /// does or every list is null.
    /// </summary>
    private bool HaveNotOpen() {
        for (int i = 0; i < GameDefines.activity_category_ids.Length - 1; i++)
        {
            CommonActivityReference cat = Config.GetCommonActivityReference(GameDefines.activity_category_ids[i]);
            int[] subArray = cat.subActivityList;
            if (subArray == null)
                continue;
            for (int j = 0; j < subArray.Length; j++)
            {
                int actID = subArray[j];
                if (actID <= 0)
                    continue;
                CommonActivityReference act = Config.GetCommonActivityReference(actID);
                if (act.openLevel > PersonControl.Instance.level)
                    return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 刷新Activity面板的分类按钮
    /// </summary>
    private void RefreshCopyCategoryItem()
    {
        //清理categoryItemList
        categoryItemList.Clear();
       
        //销毁当前分类的所有子节点
        for (int i = categoryGrid.transform.childCount - 1; i >= 0; i--)
        {
            // Old category buttons are destroyed back to front before new ones are added, so the
            // grid only holds buttons of this build.
            NGUITools.Destroy(categoryGrid.transform.GetChild(i).gameObject);
        }

        // Only activities present in CopyInfoDic are considered; each is mapped to its
        // configuration row and kept when that row is an activity category.
        List<Msg_CopyInfo> activityList = new List<Msg_CopyInfo>(DataManager.Instance.CopyInfoDic.Values);
        List<CommonActivityReference> categoryList = new List<CommonActivityReference>();
        List<CommonActivityReference> sortCategoryList = new List<CommonActivityReference>();
        for (int i = 0; i < activityList.Count; i++)
        {
            Msg_CopyInfo copyInfo = activityList[i];
            CommonActivityReference copyActivityTbl = CopySceneUtility.GetCopyActivityTbl(copyInfo.CopyActivityType);
            if (copyActivityTbl != null)
            {
                if (CommonActivityManager.IsActivityCategory(copyActivityTbl.id))
                    categoryList.Add(copyActivityTbl);
            }
        }

        // Reorders the found categories by their position in GameDefines.activity_category_ids; a
        // category missing from that array is dropped, and a category found twice in CopyInfoDic
        // is added twice.
        for (int i = 0; i < GameDefines.activity_category_ids.Length; i++)
        {
            for (int j = 0; j < categoryList.Count; j++)
            {
                if (categoryList[j].id == GameDefines.activity_category_ids[i])
                    sortCategoryList.Add(categoryList[j]);
            }
        }

        for (int i = 0; i < sortCategoryList.Count; i++)
        {
            //如果是日常，并且日常的所有子项都没开始，就不显示日常大项
            if (sortCategoryList[i].id == GameDefines.activity_category_ids[GameDefines.activity_category_ids.Length-1])
            {
                // The last category in activity_category_ids is added only when HaveNotOpen finds
                // a sub-activity above the player's level in the other categories; every other
                // category is always added.
                if (!HaveNotOpen())
                    continue;
            }
            GameObject go = NGUITools.AddChild(categoryGrid.gameObject, copyItemPrefab);
            // The GameObject is named after the category id, and InitCopyItem receives this panel
            // as well as the row.
            go.name = sortCategoryList[i].id.ToString();
            ActivityCategoryItem item = go.GetComponent<ActivityCategoryItem>();
            item.InitCopyItem(sortCategoryList[i], this);
            categoryItemList.Add(item);
        }

        // BHasOpenTargetPanel is cleared so the next InitSubActivityList may open a sub-panel;
        // OpenTargetPanel runs after 0.1 s and SelectLastItem after 0.2 s, so reselection and
        // layout come after any automatic selection. Invoke finds methods by name, so renaming
        // either breaks these calls without a compile error.
        BHasOpenTargetPanel = false;
        Invoke("OpenTargetPanel", 0.1f);
        isInitOk = true;
        Invoke("SelectLastItem", 0.2f);
    }

    void SelectLastItem()
    {
        // Re-applies the toggle of whichever category CurrentSelectedCategoryItem holds, then
        // forces the grid to lay out its new children now.
        if (CurrentSelectedCategoryItem != null)
        {
            CurrentSelectedCategoryItem.SetToggle(true);
        }

        categoryGrid.repositionNow = true;
        categoryGrid.Reposition();
    }

    //根据活动类型判断是否有已开启的子活动
    private bool IsHasOpenSubItem(int[] copyId)
    {
        // Returns true at the first id that is above 0 and has an entry in CopyInfoDic; an empty
        // array gives false.
        bool bValue = false;
        for (int i = 0; i < copyId.Length; i++)
        {
            if (copyId[i] > 0 && DataManager.Instance.CopyInfoDic.ContainsKey(copyId[i]))
            {
                bValue = true;
                break;
            }
        }

        return bValue;
    }

    /// <summary>
    /// 打开相关的界面
    /// </summary>
    private void OpenTargetPanel()
    {
        try
        {
            // Default simulates a click on the first category through SendMessage with
            // DontRequireReceiver, so an object with no OnClick raises no error and nothing
            // happens.
            if (TargetOpenPanelType == OpenPanelType.Default)
            {
                if (categoryItemList.Count > 0)
                {
                    categoryItemList[0].gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                }
            }
            else if (TargetOpenPanelType == OpenPanelType.DailyCopyPanel)
            {
                // The other branches ask each category in order to handle TargetDailyCopyId and
                // stop at the first that returns true; if none matches, nothing opens.
                for (int i = 0; i < categoryItemList.Count; i++)
                {
                    if (categoryItemList[i].CheckIsOpenPanel(TargetDailyCopyId))
                    {
                        break;
                    }
                }
            }
            else if (TargetOpenPanelType == OpenPanelType.ArenaPkPanel || TargetOpenPanelType == OpenPanelType.WukuiPanel 
                || TargetOpenPanelType == OpenPanelType.PVPActivityPanel  || TargetOpenPanelType == OpenPanelType.WorldBoss
                ||TargetOpenPanelType == OpenPanelType.JianDanQinXin ||TargetOpenPanelType == OpenPanelType.ChaoDuYouHun
                ||TargetOpenPanelType == OpenPanelType.SpecialTimeAct ||TargetOpenPanelType == OpenPanelType.Exam
                ||TargetOpenPanelType == OpenPanelType.GangFight ||TargetOpenPanelType == OpenPanelType.GuanFuXuanShang
                ||TargetOpenPanelType == OpenPanelType.ZhouPaoHuan||TargetOpenPanelType == OpenPanelType.WeekCopyPanel
                ||TargetOpenPanelType == OpenPanelType.GangDailyFight||TargetOpenPanelType == OpenPanelType.Drink
                || TargetOpenPanelType == OpenPanelType.GangPreFight || TargetOpenPanelType == OpenPanelType.GangCycle
                ||TargetOpenPanelType == OpenPanelType.Dragon || TargetOpenPanelType == OpenPanelType.GangManorFight
                || TargetOpenPanelType == OpenPanelType.Card)
            {
                // WorldBoss and GangCycle are matched here but not in OpenTargetSubActivityPanel,
                // so for them only this category step runs.
                for (int i = 0; i < categoryItemList.Count; i++)
                {
                    if (categoryItemList[i].CheckIsOpenPanelByCommonId(TargetDailyCopyId))
                    {
                        break;
                    }
                }
            }
            else if (TargetOpenPanelType == OpenPanelType.NormalCopyPanel)
            {
                // NormalCopyPanel uses CheckIfSelectMe here and has no branch in
                // OpenTargetSubActivityPanel.
                for (int i = 0; i < categoryItemList.Count; i++)
                {
                    if (categoryItemList[i].CheckIfSelectMe(TargetDailyCopyId))
                    {
                        break;
                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="go"></param>
    private void CloseClick(GameObject go)
    {
        try
        {
            // Closing goes through this panel's own UnLoad, so the category list is cleared and
            // SwitchUI(true, false) is called on close.
            UnLoad(Panels.ActivityPanelNew);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// 打开日历
    /// </summary>
    /// <param name="go"></param>
    private void OnCalendarClick(GameObject go)
    {
        try
        {
            // The calendar panel is created through UIControl only when GetPanel does not find it,
            // then fetched again and shown.
            if (null == UIControl.GetPanel(Panels.ActivityCalendarPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.ActivityCalendarPanel);
            }
            ActivityCalendarPanel panel = UIControl.GetPanel(Panels.ActivityCalendarPanel) as ActivityCalendarPanel;
            panel.Show(true);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// 刷新显示状态数据，视窗切换活动后回调函数使用
    /// </summary>
    public void RefreshPanel()
    {
        try
        {
            //为解决：活动打开时提前跳过cell的bug
            CheckBeginInitCopyList();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    //清除cd
    public void ClearCoolTime(GCClearCoolTimeRet clearCoolTimeRet)
    {
    }

    public void SetLittleMarkStatus()
    {
        try
        {
            // Forwards the mark refresh to every category item and then every pooled sub-activity
            // item, skipping null entries, which includes destroyed Unity objects.
            for (int i = 0; i < categoryItemList.Count; i++)
            {
                if (null != categoryItemList[i])
                {
                    categoryItemList[i].SetLittleMarkStatus();
                }
            }

            for (int i = 0; i < subActivityButtonList.Count; i++)
            {
                if (null != subActivityButtonList[i])
                {
                    subActivityButtonList[i].SetLittleMarkStatus();
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    #endregion

    #region 右侧界面刷新功能
    /// <summary>
    /// Name of the category whose sub-list is shown; passed to BeginInitCopyInfo when a new
    /// sub-panel is created.
    /// </summary>
    private string CurSelectCopyItemName { get; set; }
    public void InitSubActivityList(int[] subActivityIDList, string copyItemName, SortType sort)
    {
        // The ids and sort are stored before the list is built so CloseCurrentShowingSubPanel can
        // rebuild the same list later.
        curSubActivityIDList = subActivityIDList;
        curSortType = sort;
        CurSelectCopyItemName = copyItemName;
        //添加子活动项
        RefreshSubList(subActivityIDList, sort);
        // targetItemIndex is reset to 0, so OnRepositionFinished makes no scroll correction after
        // this reposition.
        targetItemIndex = 0;
        subActivityScrollGrid.onReposition = OnRepositionFinished;
        subActivityScrollGrid.repositionNow = true;
        subActivityScrollGrid.Reposition();
        //打开目标面板
        if (BHasOpenTargetPanel == false)
        {
            BHasOpenTargetPanel = true;

            // Delayed by 0.01 s through Invoke by name; the target is looked for among the items
            // RefreshSubList has just built.
            Invoke("OpenTargetSubActivityPanel", 0.01f);
        }


        // Scrolls the right list back to its start each time this method runs.
        subActivityScrollView.SetDragAmount(0, 0, false);
    }

    int targetItemIndex;
    //防止reposition滑动继续
    public void OnRepositionFinished()
    {
        // Only when targetItemIndex is above 0: measures the first and target items relative to
        // the scroll view, moves the view horizontally by the difference of their centers, then
        // clamps it within bounds. Centers at x 0 and x 600 move the content by -600, so the
        // target sits where the first item was.
        if (targetItemIndex > 0)
        {
            Bounds curItemB = NGUIMath.CalculateRelativeWidgetBounds(subActivityScrollView.transform, subActivityButtonList[0].transform);
            Bounds targetItemB = NGUIMath.CalculateRelativeWidgetBounds(subActivityScrollView.transform, subActivityButtonList[targetItemIndex].transform);

            subActivityScrollView.MoveRelative(new Vector3(curItemB.center.x - targetItemB.center.x, 0f, 0f));
            subActivityScrollView.RestrictWithinBounds(true);
        }
    } 

    private void RefreshSubList(int[] subActivityIDList, SortType sort)
    {
        // Sorts a copy of the ids, so the caller's array, including curSubActivityIDList, keeps
        // its order.
        List<int> subIDList = new List<int>(subActivityIDList);

        switch (sort)
        {
            case SortType.Daily:
                subIDList.Sort(new CommonActivityManager.ActivityComparerDaily());
                break;
            case SortType.Limit:
                subIDList.Sort(new CommonActivityManager.ActivityComparerLimit());
                break;
            case SortType.PVP:
                subIDList.Sort(new CommonActivityManager.ActivityComparerDaily());
                break;
            case SortType.NotOpen:
                subIDList.Sort(new CommonActivityManager.ActivityComparerNotOpen());
                break;
        }
        subActivityIDList = subIDList.ToArray();
        // Counts items placed so far; it is also the index of the next pooled item to reuse.
        int curShowItemListCount = 0;
        
        if (subActivityIDList != null)
        {
            for (int i = 0; i < subActivityIDList.Length; i++)
            {
                CommonActivityReference copyActivityTbl = CopySceneUtility.GetCopyActivityTbl(subActivityIDList[i]);
                // An id with no configuration row is skipped and takes no slot, so later items
                // move up; sorted ids 3, 5, 9 with no row for 5 fill slots 0 and 1 with 3 and 9.
                if (copyActivityTbl == null)
                    continue;
                
                ActivityItemNew subPanel = null;
                if (copyActivityTbl != null)
                {
                    GameObject newPanelGo = null;
                    // Existing items are reused in order and reactivated, with their toggle turned
                    // off before re-initialization; new items are instantiated only when the pool
                    // runs out, so the pool never shrinks.
                    if (curShowItemListCount < subActivityButtonList.Count)
                    {
                        NGUITools.SetActive(subActivityButtonList[curShowItemListCount].gameObject, true);
                        subPanel = subActivityButtonList[curShowItemListCount];
                        subPanel.DisableToggleButton();
                        subPanel.InitCopyItem(copyActivityTbl, this);
                        newPanelGo = subPanel.gameObject;
                    }
                    else
                    {
                        newPanelGo = NGUITools.AddChild(subActivityScrollGrid.gameObject, subActivityPrefab);
                        subPanel = newPanelGo.GetComponent<ActivityItemNew>();
                        subPanel.InitCopyItem(copyActivityTbl, this);
                        subActivityButtonList.Add(subPanel);
                    }
                    //给目标活动的Button命名，方便查找
                    newPanelGo.name = copyActivityTbl.id.ToString();
                    curShowItemListCount++;
                }
               
            }
        }

        //隐藏多余的子活动项
        for (; curShowItemListCount < subActivityButtonList.Count; curShowItemListCount++)
        {
            // Surplus pooled items are given a null row and deactivated rather than destroyed,
            // ready for the next call.
            subActivityButtonList[curShowItemListCount].InitCopyItem(null, this);
            NGUITools.SetActive(subActivityButtonList[curShowItemListCount].gameObject, false);
        }
    }

    //打开目标面板
    private void OpenTargetSubActivityPanel()
    {
        try
        {
            // Default opens no sub-panel; the other branches ask each sub-activity item in list
            // order and stop at the first that returns true, using CheckIsOpenPanel for
            // DailyCopyPanel and CheckIsOpenPanelByCommonId for the listed types.
            if (TargetOpenPanelType == OpenPanelType.Default)
            {
            }
            else if (TargetOpenPanelType == OpenPanelType.DailyCopyPanel)
            {
                for (int i = 0; i < subActivityButtonList.Count; i++)
                {
                    if (subActivityButtonList[i].CheckIsOpenPanel(TargetDailyCopyId))
                    {
                        break;
                    }
                }
            }
            else if (TargetOpenPanelType == OpenPanelType.ArenaPkPanel || TargetOpenPanelType == OpenPanelType.WukuiPanel 
                || TargetOpenPanelType == OpenPanelType.PVPActivityPanel
                || TargetOpenPanelType == OpenPanelType.JianDanQinXin || TargetOpenPanelType == OpenPanelType.ChaoDuYouHun
                || TargetOpenPanelType == OpenPanelType.SpecialTimeAct || TargetOpenPanelType == OpenPanelType.Exam
                || TargetOpenPanelType == OpenPanelType.GangFight || TargetOpenPanelType == OpenPanelType.GuanFuXuanShang
                || TargetOpenPanelType == OpenPanelType.ZhouPaoHuan || TargetOpenPanelType == OpenPanelType.WeekCopyPanel
                || TargetOpenPanelType == OpenPanelType.GangDailyFight || TargetOpenPanelType == OpenPanelType.Drink
                || TargetOpenPanelType == OpenPanelType.GangPreFight || TargetOpenPanelType == OpenPanelType.Dragon
                || TargetOpenPanelType == OpenPanelType.GangManorFight || TargetOpenPanelType == OpenPanelType.Card)
            {
                //直接按对应的复合活动ID打开界面
                for (int i = 0; i < subActivityButtonList.Count; i++)
                {
                    if (subActivityButtonList[i].CheckIsOpenPanelByCommonId(TargetDailyCopyId))
                    {
                        break;
                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    #endregion


    #region 关闭子面板并且返回主面板的控制

    /// <summary>
    /// 关闭当前后缀面板，并返回主面板
    /// </summary>
    public bool CloseCurrentShowingSubPanel()
    {
        // Rebuilds the right-hand list from the stored ids and sort before hiding, and returns
        // true only when a sub-panel was on screen and got hidden; hidden panels stay in
        // openedSubPanelDic.
        bool bValue = false;
        try
        {
            if (curSubActivityIDList != null)
            {
                RefreshSubList(curSubActivityIDList, curSortType);
            }
            if (CurShowingSubPanel != null)
            {
                CurShowingSubPanel.Hide(true);
                CurShowingSubPanel = null;

                bValue = true;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }

        return bValue;
    }
    #endregion

    /// <summary>
    /// 根据生成的btn求配置表的索引打开活动
    /// </summary>
    /// <param name="copyActivityBase"></param>
    public void OpenSubActivityPanelByTbl(CommonActivityReference copyActivityBase)
    {
        // Activity id 8 is blocked while GetArenaOpenStatus is false: a red floating tip from
        // dictionary entry 301205 is shown and nothing else changes.
        if (copyActivityBase.id == 8 && CopySceneManager.Instance.GetArenaOpenStatus() == false)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301205)._CN, Color.red, 0f);
            return;
        }

        // The current sub-panel is hidden first, so this method leaves at most one sub-panel
        // showing.
        CloseCurrentShowingSubPanel();
        // A cached panel is reused and only shown again; it is not re-initialized with
        // BeginInitCopyInfo.
        PanelBase panel = openedSubPanelDic.ContainsKey(copyActivityBase.id) ? openedSubPanelDic[copyActivityBase.id] : null;
        if (panel != null)
        {
            panel.Show(true);
            CurShowingSubPanel = panel;
        }
        else if (copyActivityBase != null)
        {
            // Creates the sub-panel under this panel from the row's prefab path; the prefab's own
            // localPosition is saved before AddChild and written back to the prefab afterwards.
            GameObject subPanelPrehab = Resources.Load(copyActivityBase.uiPanelPrefabPath) as GameObject;
            Vector3 savePos = subPanelPrehab.transform.localPosition;
            GameObject panelGo = NGUITools.AddChild(this.gameObject, subPanelPrehab);
            subPanelPrehab.transform.localPosition = savePos;
            CurShowingSubPanel = panelGo.GetComponent<PanelBase>();
            // Cached under the activity id, so later opens of the same id take the reuse branch.
            openedSubPanelDic.Add(copyActivityBase.id, CurShowingSubPanel);
            // Only a CopyInfoBase gets the row and category name and is shown explicitly; other
            // PanelBase panels are cached as instantiated.
            CopyInfoBase copyInfoPanel = panelGo.GetComponent<CopyInfoBase>();
            if (copyInfoPanel != null)
            {
                copyInfoPanel.BeginInitCopyInfo(copyActivityBase, CurSelectCopyItemName);
                copyInfoPanel.Show(true);
            }
        }
    }

    /// <summary>
    /// buy times
    /// </summary>
    public void RefreshTimesOnBuyVipTimes(int copyActivityBaseId, int leftTotalVipTimes)
    {
        // Looks up the cached sub-panel by activity id and forwards the remaining VIP count only
        // if it is a SingleOrTeamCopy; otherwise nothing happens.
        PanelBase panel = openedSubPanelDic.ContainsKey(copyActivityBaseId) ? openedSubPanelDic[copyActivityBaseId] : null;
        if (panel != null && panel is SingleOrTeamCopy)
        {
            SingleOrTeamCopy singleOrTeamCopy = panel as SingleOrTeamCopy;
            singleOrTeamCopy.RefreshTimesOnVipBuyTimes(leftTotalVipTimes);
        }
    }

    public void RefreshGangPreFightPanel(int OpenServer) {
        
        // Found with GetComponentInChildren, which by default skips inactive children, so a hidden
        // panel gets no update.
        GangPreFightPanel panel = GetComponentInChildren<GangPreFightPanel>();
        if (null != panel)
        {
            panel.OnBossRankShow(OpenServer);
        }
    }

    public void RefreshCardCopyPanel() {
        // Same lookup as RefreshGangPreFightPanel, applied to the card copy panel.
        CardCopyPanel panel = GetComponentInChildren<CardCopyPanel>();
        if (null != panel)
        {
            panel.Refresh();
        }
    }

    public void RefreshSweepCopyData()
    {
        // CurSweepCopySceneId is used as the cache key, so a panel is found only when that id
        // equals the activity id it was cached under; both sweep data and sweep items are then
        // refreshed.
        PanelBase panel = openedSubPanelDic.ContainsKey(CopySceneManager.Instance.CurSweepCopySceneId) ? openedSubPanelDic[CopySceneManager.Instance.CurSweepCopySceneId] : null;
        if (panel != null && panel is SingleOrTeamCopy)
        {
            SingleOrTeamCopy singleOrTeamCopy = panel as SingleOrTeamCopy;
            singleOrTeamCopy.RefreshSweepCopyData();
            singleOrTeamCopy.RefreshSweepItem();
        }
    }

    #region 活跃度
    public void AddActiveNessItem()
    {
        // Does nothing until QianDaoManager has liveness info.
        if (QianDaoManager.Instance.livenessInfo == null)
        {
            return;
        }
        if (isFirstLiveness)
        {
            // constant1 holds comma-separated thresholds parsed with int.Parse, so a non-numeric
            // entry throws. The i-th threshold is paired with constant7[i] and given to the cell
            // at the prefix plus its 1-based number; thresholds 20,50 give cells 1 and 2 with
            // values 20 and 50 and raise maxExpLiveness to 50.
            Constant con = Config.GetConstant("liveness_reward");
            if (con != null)
            {
                string[] sss1 = con.constant1.Split(',');
                if (sss1 != null && sss1.Length > 0)
                {
                    int j = 1;
                    for (int i = 0; i < sss1.Length; ++i)
                    {
                        int value = int.Parse(sss1[i]);
                        if (value > maxExpLiveness)
                            maxExpLiveness = value;
                        ActiveNessRewardCell cell = AddSubObject<ActiveNessRewardCell>(mRewards + j);
                        cell.Init(j, value, con.constant7[i]);
                        rewardList.Add(mRewards + j);
                        j++;
                    }
                }
            }
            // Set even when the constant is missing, so the cells are never built a second time.
            isFirstLiveness = false;
        }
        UpdateInfo();
    }

    public void UpdateInfo()
    {
        if (QianDaoManager.Instance.livenessInfo == null)
        {
            return;
        }
        // Formats the current liveness points into dictionary text 6868 for the label.
        string exp = string.Format(Config.GetDictionary(6868)._CN, QianDaoManager.Instance.livenessInfo.CurExp);
        showPoint.text = exp;

        showProgress();

        // The liveness reward value in RewardDataManager is cleared to 0 before every reward cell
        // is refreshed.
        RewardDataManager.Instance.haveLivenessReward = 0;//活跃度里面的奖励领取情况
        for (int i = 0; i < rewardList.Count; ++i)
        {
            ActiveNessRewardCell cell = FindSubObject<ActiveNessRewardCell>(rewardList[i]);
            cell.UpdateInfo();
        }
    }
    /// <summary>
    /// Re-runs AddActiveNessItem, which builds the cells if they were skipped earlier and then
    /// refreshes the label, bar and cells.
    /// </summary>
    public void DealWithAsk()
    {

        AddActiveNessItem();
    }
    //显示进度条
    private float[] fProgress = {0f, 0.1f, 0.3f, 0.5f, 0.8f, 1f };     //判定阈值
    /// <summary>
    /// Maps liveness points onto a bar whose segment ends come from fProgress, not from the
    /// thresholds: points between two neighbouring thresholds fill proportionally between
    /// fProgress[Idx] and fProgress[Idx + 1] of the lower cell.
    /// </summary>
    private void showProgress()
    {
        //如果已达到最大一档
        if (QianDaoManager.Instance.livenessInfo.CurExp >= maxExpLiveness)
        {
            progress.fillAmount = 1f;
            return;
        }
        if (QianDaoManager.Instance.livenessInfo.CurExp <= 0)
        {
            progress.fillAmount = 0f;
            return;
        }
        // Defaults cover points at or below the first threshold: low 0, high the first threshold,
        // index 0; with a first threshold of 20 and 10 points, fill = 10 / 20 × (0.1 − 0) + 0 =
        // 0.05.
        int curIndex = 0;
        int low = 0;
        int high=FindSubObject<ActiveNessRewardCell>(rewardList[0]).Value;
        for (int i = 0; i < rewardList.Count-1; i++)
        {
            ActiveNessRewardCell curCell = FindSubObject<ActiveNessRewardCell>(rewardList[i]);//当前项
            ActiveNessRewardCell nextcell = FindSubObject<ActiveNessRewardCell>(rewardList[i+1]);//下一项
            // Looks for the pair with lower value < points ≤ upper value; high becomes the gap
            // between them. With cells 20 and 40, 30 points and a lower cell Idx of 1, fill = (30
            // − 20) / 20 × (0.3 − 0.1) + 0.1 = 0.2.
            if (curCell.Value < QianDaoManager.Instance.livenessInfo.CurExp&& nextcell.Value >= QianDaoManager.Instance.livenessInfo.CurExp)
            {
                curIndex = curCell.Idx;
                low = curCell.Value;
                high = nextcell.Value - curCell.Value;
                break;
            }
        }
        progress.fillAmount=(QianDaoManager.Instance.livenessInfo.CurExp - low) * 1.0f / high * (fProgress[curIndex + 1] - fProgress[curIndex]) + fProgress[curIndex];

    }
    #endregion
}
