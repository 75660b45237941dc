/*
 * Drives the copy-scene map window: a left grid of parent activity buttons built from
 * DataManager's copy data, a right scroll list of leaf sub-activity buttons, and one embedded sub
 * panel shown at a time. The left list is built only after both the open tween has finished and
 * RefreshPanel has been called, in either order. Building it schedules OpenTargetPanel, which uses
 * the static TargetOpenPanelType and TargetDailyCopyId to click or select a matching button. Each
 * item is handed this panel through InitCopyItem, and IniSubActivityList and
 * OpenSubActivityPanelByTbl are the public entry points for filling the right list and showing a
 * sub panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using selnero.message;

/// <summary>
/// 副本地图页面
/// </summary>
public class CopyScenePanel : PanelBase
{
    /// <summary>
    /// Names the activity the panel should jump to after its list is built. Default clicks the
    /// first parent button, and each other value selects one of the matching strategies in
    /// OpenTargetPanel and OpenTargetSubActivityPanel.
    /// </summary>
    public enum OpenPanelType
    {
        // 默认打开第一个页面
        Default,
        WukuiPanel,
        DailyCopyPanel,
        ArenaPkPanel,
        NormalCopyPanel,
        PVPActivityPanel,
        WorldBoss,
        JianDanQinXin,
        ChaoDuYouHun,
        SpecialTimeAct,
        Exam,
        GangFight,
        GuanFuXuanShang,
        ZhouPaoHuan,
        WeekCopyPanel,
        GangDailyFight,
        Drink,
        GangPreFight,
		GangCycle,
        GangManorFight, // 家族庄园争夺战
    }

    /// <summary>
    /// This is static, so it survives between openings of the panel. Nothing here resets it, so a
    /// caller that wants a specific activity must set it before opening.
    /// </summary>
    public static OpenPanelType TargetOpenPanelType { get; set; }

    /// <summary>
    /// Passed to CheckIsOpenPanel, CheckIsOpenPanelByCommonId or CheckIfSelectMe, depending on
    /// TargetOpenPanelType.
    /// </summary>
    public static int TargetDailyCopyId { get; set; }
    public WorldBossPanel worldBoss { get; set; }

    /// <summary>
    /// Set to the last activity passed to OpenSubActivityPanelByTbl, including one that is then
    /// refused because the arena is closed.
    /// </summary>
    public static CommonActivityReference lastactivitybase;

    /// <summary>
    /// These child paths are registered in Init, and the close button is fetched again by the same
    /// path in Start.
    /// </summary>
    private const string mCloseBtn = "Title/CloseBtn";
    private const string mTitleLabel = "Title/Label";

    private const string mSelectCopyScrollView = "CopySelect/ScrollView";
    private const string mSelectCopyScrollGrid = "CopySelect/ScrollView/ScrollGrid";

    private const string subActivityScrollViewPath = "CopySelect/ScrollView_Right";
    private const string subActivityScrollGridPath = "CopySelect/ScrollView_Right/ScrollGrid";

    /// <summary>
    /// Holds the one sub panel currently visible. CloseCurrentShowingSubPanel hides it and clears
    /// this, and OpenSubActivityPanelByTbl replaces it.
    /// </summary>
    private PanelBase CurShowingSubPanel { get; set; }

    private UnityEngine.Transform smztParentItemButton;
    private UnityEngine.Transform challengeParentItemButton;

    /// <summary>
    /// Holds the parent buttons in grid order. It is rebuilt by InitCopyList and cleared on UnLoad,
    /// and index 0 is the button the Default target clicks.
    /// </summary>
    private List<CopyItem> itemButtonList = new List<CopyItem>();
    private List<SubActivityCopyItem> subActivityButtonList = new List<SubActivityCopyItem>();  // 这是一个对象源不自己销毁

    private UIGrid subActivityScrollGrid;
    private UIScrollView subActivityScrollView;

    /// <summary>
    /// Caches sub panels by activity id. A panel is hidden, not destroyed, when another one opens,
    /// so opening the same id again reuses that instance and its state.
    /// </summary>
    private Dictionary<int, PanelBase> openedSubPanelDic = new Dictionary<int, PanelBase>();
    private GameObject subActivityPrefab;
    private GameObject copyItemPrefab;

    public bool isInitOk{ get; set; }
    public UIGrid grid { get; set; }

    public CopyItem CurrentSelectedItem;
    /// <summary>
    /// Two-call gate for building the list; see CheckBeginInitCopyList.
    /// </summary>
    private bool bWaitingIniItem = false;
    /// <summary>
    /// Makes sure OpenTargetSubActivityPanel is scheduled only once per rebuild of the parent list.
    /// AddCopyItem clears it, and the first IniSubActivityList after that sets it.
    /// </summary>
    private bool BHasOpenTargetPanel { get; set; }

    private int targetItemIndex = 0;  //对应报名中去或者开启的物理位置

    public override void Init()
    {
        try
        {
            // Stays false until AddCopyItem has created the parent buttons.
            isInitOk = false;

            base.Init();

            // 子类里面需要Close的时候用到前面的名称
            this.AddSubObject<UIButton>(mCloseBtn);
            this.AddSubObject<UILabel>(mTitleLabel);

            this.AddSubObject<UIScrollView>(mSelectCopyScrollView);
            grid = this.AddSubObject<UIGrid>(mSelectCopyScrollGrid);

            subActivityScrollGrid = this.AddSubObject<UIGrid>(subActivityScrollGridPath);
            subActivityScrollView = this.AddSubObject<UIScrollView>(subActivityScrollViewPath);

            // Both prefabs are loaded once here and instantiated per item later.
            subActivityPrefab = Resources.Load("UI/Main/CopyScene/SubActivityCopyItem") as GameObject;
            copyItemPrefab = Resources.Load("UI/Main/CopyScene/CopyItem") as GameObject;

            WorldBossDataModel.Instance.AskBossInfo();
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
            // 打开窗口的时候播放动画的过程中需要隐藏其他所有窗口
            ShowTweenScale(false);
            // SwitchUI(false) here is paired with SwitchUI(true) in UnLoad, so the other UI stays
            // hidden for as long as this panel is loaded.
            UIUtility.SwitchUI(false);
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
            // Only the parent button references are dropped here; the sub-activity pool list is
            // left as it is.
            itemButtonList.Clear();
            base.UnLoad(panelName);
            UIUtility.SwitchUI(true);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 打开动画播放完毕
    /// </summary>
    public override void OnFinishTweenScale()
    {
        try
        {
            base.OnFinishTweenScale();
            // This is one of the two calls CheckBeginInitCopyList needs before the list is built.
            this.CheckBeginInitCopyList();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void Awake()
    {
        CurShowingSubPanel = null;
    }

    void Start()
    {
        try
        {
            CopySceneManager.Instance.ReqCopySceneData();

            UIButton btnClose = this.FindSubObject<UIButton>(mCloseBtn);
            // The close handler hides a visible sub panel first, and only unloads the window on a
            // click when no sub panel is showing.
            UIEventListener.Get(btnClose.gameObject).onClick += CloseClick;

            gameObject.GetComponent<UIPlaySound>().Play();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// The first call only arms the flag and the second builds the list, so the list waits for both
    /// the open tween and a RefreshPanel call, whichever comes last. The flag is never cleared, so
    /// every later call rebuilds at once. For example, the tween end arms the flag, RefreshPanel
    /// builds the list, and a second RefreshPanel rebuilds it again.
    /// </summary>
    public void CheckBeginInitCopyList()
    {
        if (bWaitingIniItem)
        {
            InitCopyList();
        }
        else
        {
            bWaitingIniItem = true;
        }
    }

    // 副本地图的整体item
    private void InitCopyList()
    {
        try
        {
            itemButtonList.Clear();

            // 清空过去的列表
            CleanGridItems();

            // 重新创建新的列表
            AddCopyItem();

            Singleton<QuestManager>.Instance.UpdateTrunkCopyMission();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    private void CleanGridItems()
    {
        // 这里需要销毁Object
        for (int i = grid.transform.childCount - 1; i >= 0; i--)
        {
            // Children are walked from the last index down because each destroyed child leaves the
            // parent, which would shift the indices still to visit.
            NGUITools.Destroy(grid.transform.GetChild(i).gameObject);
        }
    }

    private void AddCopyItem()
    {
        // 副本列表的整体添加
        List<Msg_CopyInfo> sortedCopyInfoList = new List<Msg_CopyInfo>(Singleton<DataManager>.Instance.CopyInfoDic.Values);
        sortedCopyInfoList.Sort(new CopySceneManager.CopyListComparer());
        CommonActivityReference activityBase;
        int[] subActivityList;
        GameObject newCopyItemObj;

        for (int i = 0; i < sortedCopyInfoList.Count; ++i) // 迭代
        {
            Msg_CopyInfo copyData = sortedCopyInfoList[i];
            activityBase = CopySceneUtility.GetCopyActivityTbl(copyData.CopyActivityType);
            subActivityList = activityBase.subActivityList;

            // Only parent entries get a button here. An entry whose first sub-activity id is 0 is
            // a leaf and is shown later in the right list by IniSubActivityList, and activities
            // that IsActivityCategory reports are skipped as well.
            if (activityBase != null && subActivityList[0] != 0 && !CommonActivityManager.IsActivityCategory(activityBase.id))
            {
                //<是为了避免像军团战子活动不应该生成父活动按钮
                if (subActivityList[0] > 0 && !IsHasOpenSubItem(subActivityList))
                {
                    // A positive first id means the parent lists real sub-activities, and the
                    // parent is dropped when none of them is in CopyInfoDic. For example, {12, 13}
                    // with neither id present gives no button. A negative first id skips this
                    // check and always gets a button.
                    continue;
                }

                newCopyItemObj = NGUITools.AddChild(grid.gameObject, copyItemPrefab);
                newCopyItemObj.name = activityBase.id.ToString();

                CopyItem copyItem = newCopyItemObj.GetComponent<CopyItem>();
                copyItem.InitCopyItem(activityBase, this);

                itemButtonList.Add(copyItem);
                // 打开特定活动界面优化
                if (CopySceneManager.Instance.IsContainCommonActivityID(activityBase, 1))
                {
                    // Remembers the parent button whose activity contains common activity id 1.
                    // The button whose activity contains id 8 is kept the same way below.
                    smztParentItemButton = copyItem.transform;
                }

                if (CopySceneManager.Instance.IsContainCommonActivityID(activityBase, 8))
                {
                    challengeParentItemButton = copyItem.transform;
                }
            }
        }

        // Setting repositionNow and then calling Reposition lays the new buttons out in this
        // frame.
        grid.repositionNow = true;
        grid.Reposition();

        // Clearing this lets the next IniSubActivityList schedule one OpenTargetSubActivityPanel
        // for the new list.
        BHasOpenTargetPanel = false;

        // 打开活动界面,打开指定活动界面优化
        Invoke("OpenTargetPanel", 0.01f);

        isInitOk = true;
        // Invoke finds methods by name, so renaming OpenTargetPanel or SelectLastItem silently
        // stops these calls. SelectLastItem runs at 0.1 s, after OpenTargetPanel at 0.01 s, so the
        // re-selection happens after the target logic.
        Invoke("SelectLastItem", 0.1f);
    }

    private void SelectLastItem()
    {
        // Nothing in this class assigns CurrentSelectedItem; when it is null, nothing is
        // re-selected.
        if (CurrentSelectedItem != null)
        {
            CurrentSelectedItem.SetToggle(true);
        }
    }

    /// <summary>
    /// Returns true as soon as one positive id is found in CopyInfoDic. Zero and negative ids are
    /// ignored, and an empty array gives false.
    /// </summary>
    private bool IsHasOpenSubItem(int[] copyId)
    {
        bool bHasOpen = false;
        for (int i = 0; i < copyId.Length; i++)
        {
            if (copyId[i] > 0 && Singleton<DataManager>.Instance.CopyInfoDic.ContainsKey(copyId[i]))
            {
                bHasOpen = true;
                break;
            }
        }
        return bHasOpen;
    }

    /// <summary>
    /// This is the second trigger for CheckBeginInitCopyList; once the list exists, each call
    /// rebuilds the whole list.
    /// </summary>
    public void RefreshPanel()
    {
        try
        {
            this.CheckBeginInitCopyList();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
   
    public void ClearCoolTime(GCClearCoolTimeRet clearCoolTimeRet)
    {
    }

    /// <summary>
    /// Runs after the parent list is built. Default sends OnClick to the first button through
    /// SendMessage. The other types ask each button in order and stop at the first one that reports
    /// a match, so at most one button acts. An empty list or an unmatched id does nothing.
    /// </summary>
    private void OpenTargetPanel()
    {
        try
        {
            // 打开前置活动界面优化
            if ((int)TargetOpenPanelType == (int)OpenPanelType.Default)
            {
                if (itemButtonList.Count > 0)
                {
                    itemButtonList[0].gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                }
            }
            else if (TargetOpenPanelType == OpenPanelType.DailyCopyPanel)
            {
                for (int i = 0; i < itemButtonList.Count; i++)
                {
                    if (itemButtonList[i].CheckIsOpenPanel(TargetDailyCopyId))
                    {
                        break;
                    }
                }
            }
            else if (TargetOpenPanelType == OpenPanelType.ArenaPkPanel ||
                TargetOpenPanelType == OpenPanelType.WukuiPanel ||
                TargetOpenPanelType == OpenPanelType.PVPActivityPanel ||
                TargetOpenPanelType == OpenPanelType.WorldBoss ||
                TargetOpenPanelType == OpenPanelType.JianDanQinXin ||
                TargetOpenPanelType == OpenPanelType.ChaoDuYouHun ||
                TargetOpenPanelType == OpenPanelType.SpecialTimeAct ||
                TargetOpenPanelType == OpenPanelType.Exam ||
                TargetOpenPanelType == OpenPanelType.GangFight ||
                TargetOpenPanelType == OpenPanelType.GuanFuXuanShang ||
                TargetOpenPanelType == OpenPanelType.ZhouPaoHuan ||
                TargetOpenPanelType == OpenPanelType.WeekCopyPanel ||
                TargetOpenPanelType == OpenPanelType.GangDailyFight ||
                TargetOpenPanelType == OpenPanelType.Drink ||
                TargetOpenPanelType == OpenPanelType.GangPreFight ||
				TargetOpenPanelType == OpenPanelType.GangCycle ||
				TargetOpenPanelType == OpenPanelType.GangManorFight)
            {
                for (int i = 0; i < itemButtonList.Count; i++)
                {
                    if (itemButtonList[i].CheckIsOpenPanelByCommonId(TargetDailyCopyId))
                    {
                        break;
                    }
                }
            }
            else if (TargetOpenPanelType == OpenPanelType.NormalCopyPanel)
            {
                // 单独处理打开邯郸郡的Item
                for (int i = 0; i < itemButtonList.Count; i++)
                {
                    if (itemButtonList[i].CheckIfSelectMe(TargetDailyCopyId))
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

    // 这个就是更新我的队伍小标识
    public void SetLittleMarkStatus()
    {
        try
        {
            // The null checks skip items whose GameObjects have been destroyed.
            for (int i = 0; i < itemButtonList.Count; i++)
            {
                if (null != itemButtonList[i])
                {
                    itemButtonList[i].SetLittleMarkStatus();
                }
            }

            // 处理子活动的
            for (int i = 0; i < subActivityButtonList.Count; i++)
            {
                // The sub-activity pool also holds hidden, cleared items, and these are updated
                // too.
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

    private void CloseClick(GameObject button)
    {
        try
        {
            // Closing happens in two steps: a click while a sub panel is visible only hides it,
            // and a click while none is visible unloads this panel.
            if (!CloseCurrentShowingSubPanel())
            {
                // 点击关闭的时候，关闭界面要把所有的panel全部清空
                UnLoad(Panels.CopyScenePanel);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Holds the name of the parent item that filled the right list. It is handed to each newly
    /// created sub panel in OpenSubActivityPanelByTbl.
    /// </summary>
    private string CurSelectCopyItemName { get; set; }

    /// <summary>
    /// Fills the right list from subActivityIDList, reusing pooled SubActivityCopyItem objects by
    /// position and creating more only when the pool is short. Ids missing from CopyInfoDic, or
    /// whose activity has sub-activities of its own, are skipped, so nRealIndex counts only the
    /// items shown. With bCheckWeek, the first shown item whose openWeek is valid becomes the
    /// scroll target. For example, ids {5, 6, 7} with 6 absent and only 7 open this week give two
    /// items and target index 1.
    /// </summary>
    public void IniSubActivityList(int[] subActivityIDList, string copyItemName = "",bool bCheckWeek =false)
    {
        CurSelectCopyItemName = copyItemName;
        int nRealIndex = 0; //诸如自动开启离去了我们的考试
        CommonActivityReference activityBase = null;
        int selectIndex = 0;
        string[] weekList = null;
        int[] openMunthList = null;

         // 一定要这几个ID
        if (subActivityIDList != null)
        {
            for (int j = 0; j < subActivityIDList.Length; j++)
            {
                if (!Singleton<DataManager>.Instance.CopyInfoDic.ContainsKey(subActivityIDList[j]))
                {
                    continue;
                }

                activityBase = CopySceneUtility.GetCopyActivityTbl(subActivityIDList[j]);
                SubActivityCopyItem subCopyItem = null;
                int[] subActivityList = activityBase.subActivityList;

                // 原则上是不可能为空的, 但是目前右侧的列表里面会有0的情况，所以这里需要做一个判断
                // <是为了避免像军团战子活动不应该生成父活动按钮,要判断0,不然后继续下一步,如果是第一个MAX==0出现Bug
                if (activityBase != null && subActivityList[0] == 0)
                {
                    GameObject newSubCopyItemObj = null;

                    // A reused item has its toggle disabled before it is re-initialised. A new
                    // item is added to the pool and is never destroyed here.
                    if (nRealIndex < subActivityButtonList.Count)
                    {
                        NGUITools.SetActive(subActivityButtonList[nRealIndex].gameObject, true);
                        subCopyItem = subActivityButtonList[nRealIndex];
                        subCopyItem.DisableToggleButton();
                        subCopyItem.InitCopyItem(activityBase, this);
                        newSubCopyItemObj = subCopyItem.gameObject;
                    }
                    else
                    {
                        newSubCopyItemObj = NGUITools.AddChild(subActivityScrollGrid.gameObject, subActivityPrefab);
                        subCopyItem = newSubCopyItemObj.GetComponent<SubActivityCopyItem>();
                        subCopyItem.InitCopyItem(activityBase, this);
                        subActivityButtonList.Add(subCopyItem);
                    }

                    newSubCopyItemObj.name = activityBase.id.ToString();


                    if (bCheckWeek)
                    {
                        if (CopySceneManager.Instance.IsActiviteOpenWeekValid(activityBase.openWeek))
                        {
                            // Clearing the flag keeps the first valid match as the target.
                            bCheckWeek = false;
                            selectIndex = nRealIndex;
                        }
                    }
                    nRealIndex++;
                }
            }
        }

        // Pool items beyond the shown count are cleared with a null activity and hidden, not
        // destroyed. For example, a pool of 6 after showing 4 items hides indices 4 and 5.
        for (int i = nRealIndex; i < subActivityButtonList.Count; i++)
        {
            subActivityButtonList[i].InitCopyItem(null, this);
            NGUITools.SetActive(subActivityButtonList[i].gameObject, false);
        }

        targetItemIndex = selectIndex;
        // The callback is attached before Reposition so that OnRepositionFinished can scroll to
        // targetItemIndex after the layout.
        subActivityScrollGrid.onReposition = OnRepositionFinished;
        subActivityScrollGrid.repositionNow = true;
        subActivityScrollGrid.Reposition();

        // Only the first fill after a parent-list rebuild schedules the jump to a target
        // sub-activity.
        if (!BHasOpenTargetPanel)
        {
            BHasOpenTargetPanel = true;
            Invoke("OpenTargetSubActivityPanel", 0.01f);
        }

        subActivityScrollView.SetDragAmount(0f, 0f, false);
    }

    /// <summary>
    /// Scrolls horizontally so the target item sits where the first item sits, moving by the
    /// difference of their centres. For example, a first centre at x 0 and a target centre at x 360
    /// move the view by -360, and RestrictWithinBounds then pulls the view back inside the content.
    /// Index 0 needs no move.
    /// </summary>
    public void OnRepositionFinished()
    {
        if (targetItemIndex > 0)
        {
            Bounds bounds1 = NGUIMath.CalculateRelativeWidgetBounds(subActivityScrollView.transform, subActivityButtonList[0].transform);
            Bounds bounds2 = NGUIMath.CalculateRelativeWidgetBounds(subActivityScrollView.transform, subActivityButtonList[targetItemIndex].transform);
            subActivityScrollView.MoveRelative(new Vector3(bounds1.center.x - bounds2.center.x, 0f, 0f));
            subActivityScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Mirrors OpenTargetPanel on the right list, but only for non-Default types. WorldBoss,
    /// GangCycle and NormalCopyPanel are not matched here.
    /// </summary>
    private void OpenTargetSubActivityPanel()
    {
        try
        {
            if ((int)TargetOpenPanelType != (int)OpenPanelType.Default)
            {
                if (TargetOpenPanelType == OpenPanelType.DailyCopyPanel)
                {
                    for (int i = 0; i < subActivityButtonList.Count; i++)
                    {
                        if (subActivityButtonList[i].CheckIsOpenPanel(TargetDailyCopyId))
                        {
                            break;
                        }
                    }
                }
                else if (TargetOpenPanelType == OpenPanelType.ArenaPkPanel ||
                    TargetOpenPanelType == OpenPanelType.WukuiPanel ||
                    TargetOpenPanelType == OpenPanelType.PVPActivityPanel ||
                    TargetOpenPanelType == OpenPanelType.JianDanQinXin ||
                    TargetOpenPanelType == OpenPanelType.ChaoDuYouHun ||
                    TargetOpenPanelType == OpenPanelType.SpecialTimeAct ||
                    TargetOpenPanelType == OpenPanelType.Exam ||
                    TargetOpenPanelType == OpenPanelType.GangFight ||
                    TargetOpenPanelType == OpenPanelType.GuanFuXuanShang ||
                    TargetOpenPanelType == OpenPanelType.ZhouPaoHuan ||
                    TargetOpenPanelType == OpenPanelType.WeekCopyPanel ||
                    TargetOpenPanelType == OpenPanelType.GangDailyFight ||
                    TargetOpenPanelType == OpenPanelType.Drink ||
                    TargetOpenPanelType == OpenPanelType.GangPreFight ||
					TargetOpenPanelType == OpenPanelType.GangManorFight)
                {
                    for (int i = 0; i < subActivityButtonList.Count; i++)
                    {
                        if (subActivityButtonList[i].CheckIsOpenPanelByCommonId(TargetDailyCopyId))
                        {
                            break;
                        }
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
    /// Returns true only when a sub panel was visible and has been hidden; CloseClick uses this to
    /// decide whether to unload.
    /// </summary>
    public bool CloseCurrentShowingSubPanel()
    {
        bool closed = false;
        try
        {
            if (CurShowingSubPanel != null)
            {
                CurShowingSubPanel.Hide(true);
                CurShowingSubPanel = null;
                closed = true;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }

        return closed;
    }

    // 打开的时候需要关闭之前所有开启的panel
    public void OpenSubActivityPanelByTbl(CommonActivityReference copyActivityBase, bool teammode = false)
    {
        lastactivitybase = copyActivityBase;
        // Activity id 8 is refused with a tip while GetArenaOpenStatus is false, and the current
        // sub panel is left open.
        if (copyActivityBase.id == 8 && !CopySceneManager.Instance.GetArenaOpenStatus())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301205)._CN, Color.red, 0);
            return;
        }

        // Only one sub panel is visible at a time, so the current one is hidden before another is
        // shown or created.
        CloseCurrentShowingSubPanel();

        // A cached panel is simply shown again, without BeginInitCopyInfo being called.
        PanelBase openSubCopyPanel = openedSubPanelDic.ContainsKey(copyActivityBase.id) ? openedSubPanelDic[copyActivityBase.id] : null;
        if (openSubCopyPanel != null)
        {
            openSubCopyPanel.Show(true);
            CurShowingSubPanel = openSubCopyPanel;
        }
        else if (copyActivityBase != null)
        {
            GameObject prefab = Resources.Load(copyActivityBase.uiPanelPrefabPath) as GameObject;

            // 保持prefab里面的层级设置
            Vector3 targetPosition = prefab.transform.localPosition;

            // NGUITools.AddChild resets the new object's local transform, so the prefab position
            // read above is restored afterwards.
            GameObject copyPanelObj = NGUITools.AddChild(gameObject, prefab);

            copyPanelObj.transform.localPosition = targetPosition;

            CurShowingSubPanel = copyPanelObj.GetComponent<PanelBase>();

            // Cached by activity id, both for reuse and for the refresh methods below.
            openedSubPanelDic.Add(copyActivityBase.id, CurShowingSubPanel);

            CopyInfoBase copyInfoBase = copyPanelObj.GetComponent<CopyInfoBase>();
            if (copyInfoBase != null)
            {
                // Only newly created panels receive the activity data and the selected parent item
                // name.
                copyInfoBase.BeginInitCopyInfo(copyActivityBase, CurSelectCopyItemName);
                copyInfoBase.Show(true);
            }
        }

        // Team mode is applied to both new and cached panels when teammode is true; false leaves
        // the panel's mode unchanged.
        if (CurShowingSubPanel is SingleOrTeamCopy)
        {
            SingleOrTeamCopy singleOrTeamCopy = (SingleOrTeamCopy)CurShowingSubPanel;
            if (teammode)
            {
                singleOrTeamCopy.TeamMode();
            }
        }
    }

    /// <summary>
    /// Does nothing unless a SingleOrTeamCopy panel has already been created for that activity id.
    /// </summary>
    public void RefreshTimesOnBuyVipTimes(int copyActivityBaseId, int leftTotalVipTimes)
    {
        PanelBase openSubCopyPanel = openedSubPanelDic.ContainsKey(copyActivityBaseId) ? openedSubPanelDic[copyActivityBaseId] : null;
        if (openSubCopyPanel != null && openSubCopyPanel is SingleOrTeamCopy)
        {
            SingleOrTeamCopy singleOrTeamCopy = openSubCopyPanel as SingleOrTeamCopy;
            singleOrTeamCopy.RefreshTimesOnVipBuyTimes(leftTotalVipTimes);
        }
    }

    public void RefreshSweepCopyData()
    {
        // Uses CopySceneManager's sweep copy scene id as the cache key.
        PanelBase openSubCopyPanel = openedSubPanelDic.ContainsKey(CopySceneManager.Instance.CurSweepCopySceneId) ? openedSubPanelDic[CopySceneManager.Instance.CurSweepCopySceneId] : null;
        if (openSubCopyPanel != null && openSubCopyPanel is SingleOrTeamCopy)
        {
            SingleOrTeamCopy singleOrTeamCopy = openSubCopyPanel as SingleOrTeamCopy;
            singleOrTeamCopy.RefreshSweepCopyData();
        }
    }

    public void RefreshCardCopyPanel()
    {
        // GetComponentInChildren without arguments searches only active objects, so a hidden card
        // copy panel is not refreshed.
        CardCopyPanel cardCopyPanel = gameObject.GetComponentInChildren<CardCopyPanel>();
        if (null != cardCopyPanel)
        {
            cardCopyPanel.Refresh();
        }
    }
}
