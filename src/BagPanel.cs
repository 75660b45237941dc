/*
 * Three UI classes for the role screen's bag area. BagPanel builds five paged bag grids in a
 * coroutine, wires the filter and side buttons, snaps horizontal drags to page stops and keeps a
 * five-dot page indicator in step with the scroll bar. Bag and body data are asked for in Awake,
 * and cells are filled only once both the UI and the matching BagManager finished flag are set.
 * BagTipsManager instantiates tip prefabs under the tips root and clears the previous tip or pair
 * of tips before each new one; the mission cell shown above the player is kept apart.
 * ChangeRoleNamePanel checks a typed name and sends it to the game server.
 */
using UnityEngine;
using System;
using System.Collections;
using SHJXCORE;
using GCGame;
using selnero.message;


/**
  *@class BagPanel 
  *UI name: UI/Main/RolePanel/BagPanel 
  *ShortCut: alt + b        
  *UISecondLevel Type: BagPanel    BagPanel   in   BagGridPanel
  *Dependent Panel: BagCell
  *Dependent Module: BagManager ,CompoundManager , EquipResolveManager
  *Open Other Panel: Open By XX
  *UI Description: 这个背包目前只有5页，每页36个
  *Create Date:
  *LastModify Date: 
  *@ingroup 
  */
public class BagPanel : PanelBase 
{
    #region Instance Member

    #region Member UI Path
    
    /// <summary>
    /// Paths are relative to the panel root. Init registers each one with AddSubObject, and later
    /// methods look them up with FindSubObject, so a path has to be registered in Init before it is
    /// used anywhere else.
    /// </summary>
    const string mScrollView = "0_ScrollView";
    const string mScrollGrid = "0_ScrollView/ScrollGrid";
    const string mAllBtn = "2_Cat/BtnAll";
	const string mEquipBtn = "2_Cat/BtnEquip";
	const string mUsableBtn = "2_Cat/BtnCost";
	const string mExpandBtn = "1_Bag/BtnExpand";
	const string mExpandBtnLabel = "1_Bag/BtnExpand/Label";
	const string mDisassemblyBtn = "1_Bag/BtnDisassembly";
    const string mChargeBtn = "1_Bag/BtnCharge";
    const string mScrollBar = "1_Bag/ScrollBar";
    const string mModelShowPanel = "ModelShowPanel";
    #endregion
    
    /// <summary>
    /// One indicator foreground per bag page. Array index i is the 0-based page index that
    /// RefeshTabIndex computes.
    /// </summary>
    string[] mTabIndexForeArray = {"1_Bag/TabIndexs/TabIndex1/Fore", "1_Bag/TabIndexs/TabIndex2/Fore",
												"1_Bag/TabIndexs/TabIndex3/Fore", "1_Bag/TabIndexs/TabIndex4/Fore",
												"1_Bag/TabIndexs/TabIndex5/Fore"};
	/// <summary>
	/// Filled in Init from mTabIndexForeArray. Its length must match the page count of 5 that every
	/// loop in this class uses.
	/// </summary>
	Transform[] mTabIndexTransArray = new Transform[5];
	

	
    #endregion

	ModelShowPanel modelShowPanel;
    
	/// <summary>
	/// Scroll bar value at the last page snap. OnDragFinished compares the current value with it to
	/// work out both the drag size and the direction.
	/// </summary>
	float lastScrollBarValue = 0;
	/// <summary>
	/// Latest scroll bar value seen by SelfLateUpdate. It is updated whenever the bar moves,
	/// including moves made by the snapping code itself.
	/// </summary>
	float scrollBarValue;
	/// <summary>
	/// Snap stops for the five pages: 0-based page k sits at k * 0.25.
	/// </summary>
	float[] valueArr = new float[]{0, 0.25f, 0.5f, 0.75f, 1};


	string constantStrIndex = "bag_expand";	//expand the bag conform to  <table id="9007" name="扩展背包" />,and  it's  record the <table id="8900090013" name="收起/打开 背包" />'s open? state

	/// <summary>
	/// Read from game config on every access; the value is not cached.
	/// </summary>
	public static int expandBagCount									//have expanded [column] bags
	{
		get {
			int expand_bag= Config.GetGameConfig ("player.bag.expand_num").getIntValue ();
			
			return expand_bag;
		}
	}


    
    #region override
    
    /// <summary>
    /// Every sub-object has to be registered here, because Start, the coroutines and the click
    /// handlers find them by path afterwards.
    /// </summary>
    public override void Init()
    {

        base.Init();
        
        AddSubObject<UIScrollView>(mScrollView);
        AddSubObject<UIGrid>(mScrollGrid);
        AddSubObject<UIButton>(mAllBtn);
        AddSubObject<UIButton>(mEquipBtn);
        AddSubObject<UIButton>(mUsableBtn);
        AddSubObject<UIButton>(mExpandBtn);
		AddSubObject<UILabel>(mExpandBtnLabel);
		AddSubObject<UIButton> (mDisassemblyBtn);
		UIImageButton mCharge =  AddSubObject<UIImageButton>(mChargeBtn);
        AddSubObject<UIScrollBar>(mScrollBar);
        modelShowPanel = AddSubObject<ModelShowPanel>(mModelShowPanel);

        // Registers the five page indicators, in the same order as mTabIndexForeArray.
        for (int i = 0; i < 5; i++)
        {
            mTabIndexTransArray[i] = AddSubObject<Transform>(mTabIndexForeArray[i]);
        }
        
    }
    
    /// <summary>
    /// Calls UIUtility.SwitchUI(false, false) after showing. UnLoad makes the matching
    /// SwitchUI(false, true) call when the panel goes away.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);
        
        UIUtility.SwitchUI(false, false);
    }
    
    /// <summary>
    /// Resets BagManager's bag list and clears BInitUIFinished before the base unload. The flag is
    /// set again only at the end of AddBagGridPanel when the panel is built anew.
    /// </summary>
    public override void UnLoad(string panelName)
    {
		Singleton <BagManager>.Instance.ResetBagList();
        Singleton<BagManager>.Instance.BInitUIFinished = false;
        base.UnLoad(panelName);
        
        UIUtility.SwitchUI(false, true);
    }
    
    #endregion
    
    
    #region Unity Call Back

    /// <summary>
    /// Both requests go out as soon as the object wakes, before Start begins building grids. A
    /// reply may therefore arrive either before or after the grids exist, and AddBagGridPanel
    /// checks the BagManager finished flags to cover both orders.
    /// </summary>
    public void Awake()
    {
        //初始化背包信息
        Singleton<BagManager>.Instance.SendAskBagMsg();
        //初始化身体装备信息
        Singleton<BagManager>.Instance.SendAskBodyMsg();
    }
    
    /// <summary>
    /// Hooks up the click handlers. The button at mExpandBtn goes to OnCompouseBtnClick, the one at
    /// mDisassemblyBtn to OnDisassemblyBtnClick, and the one at mChargeBtn to OnChargeBtnClick.
    /// </summary>
    void Start()
    {
        UIButton allBtn = FindSubObject<UIButton>(mAllBtn);
        UIEventListener.Get(allBtn.gameObject).onClick += OnAllBtnClick;
        
        UIButton equipBtn = FindSubObject<UIButton>(mEquipBtn);
        UIEventListener.Get(equipBtn.gameObject).onClick += OnEquipBtnClick;
        
        UIButton usableBtn = FindSubObject<UIButton>(mUsableBtn);
        UIEventListener.Get(usableBtn.gameObject).onClick += OnUsableBtnClick;

        UIImageButton compouse = FindSubObject<UIImageButton>(mExpandBtn);
        UIEventListener.Get(compouse.gameObject).onClick += OnCompouseBtnClick;

        UIImageButton disassemblyBg = FindSubObject<UIImageButton>(mDisassemblyBtn);
        UIEventListener.Get(disassemblyBg.gameObject).onClick += OnDisassemblyBtnClick;

        UIImageButton chargeBtnBg = FindSubObject<UIImageButton>(mChargeBtn);
        UIEventListener.Get(chargeBtnBg.gameObject).onClick += OnChargeBtnClick;
        
        // Page snapping runs when the user releases a drag on the scroll view.
        FindSubObject<UIScrollView>(mScrollView).onDragFinishedEx = OnDragFinished;
        
        // The grids are built over several frames, so the cells do not exist yet when Start
        // returns.
        StartCoroutine(AddBagGridPanel());
     
        RefeshMoneyInfo();
      

    }

    /// <summary>
    /// Polls the scroll bar on every late update. RefeshTabIndex runs only on frames where the
    /// value changed, and that includes changes made by OnDragFinished's snapping.
    /// </summary>
    protected override void SelfLateUpdate()
    {
        base.SelfLateUpdate();
        if (scrollBarValue != FindSubObject<UIScrollBar>(mScrollBar).value)
        {
            scrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
            RefeshTabIndex();
        }
    }

    #endregion
	
    /// <summary>
    /// Waits 0.05 s, then makes one page per frame from the BagGridPanel prefab. It then lays out
    /// the grid, resets the scroll position and selects the All filter. Finally it marks the UI as
    /// ready and fills bag cells and body equipment for any data that has already arrived.
    /// </summary>
    IEnumerator AddBagGridPanel()
    {
        yield return new WaitForSeconds(0.05f);
        UIGrid grid = FindSubObject<UIGrid>(mScrollGrid);

        GameObject obj = Resources.Load("UI/Main/Bag/BagGridPanel") as GameObject;

        for (int i = 0; i < 5; i++)
        {
            // Yields one frame before each page, so the five instantiations are spread over five
            // frames.
            yield return null;

            GameObject bagGridPanel = UnityEngine.Object.Instantiate(obj) as GameObject;
            // With i = 0 the name is "1)BagGridPanel"; with i = 4 it is "5)BagGridPanel".
            bagGridPanel.name = (i + 1).ToString() + ")BagGridPanel";
            bagGridPanel.transform.parent = grid.transform;
            bagGridPanel.transform.localPosition = Vector3.zero;
            bagGridPanel.transform.localScale = Vector3.one;
            BagGridPanel panel = bagGridPanel.GetComponent<BagGridPanel>();
            // Pages are handed a 1-based page number (1 to 5) along with 0 as the second argument.
            panel.Init(i + 1, 0);
        }

        // Runs once, after all five pages have been parented, so the layout covers the full set.
        grid.Reposition();
        
        UIScrollView scrollView = FindSubObject<UIScrollView>(mScrollView);
        if(null != scrollView)
        {
            scrollView.ResetPosition();
        }
        
        // Sets the default filter to All before any cells are built, which matches the All button.
        Singleton<BagCellManager>.Instance.CurrentShowBagInfo = Enum_ShowBagInfo.BAG_ALL;
        
        // This flag is raised before the data flags are checked. If the bag reply has not arrived
        // yet, nothing here fills the cells; InitBagInfo does the same work when it is called.
        Singleton<BagManager>.Instance.BInitUIFinished = true;

        //初始化背包信息
        if (Singleton<BagManager>.Instance.BInitBagMsgFinished)
        {
            yield return null;
            Singleton<BagCellManager>.Instance.InitBagCellList();
        }
        //初始化身体装备信息
        if (Singleton<BagManager>.Instance.BInitBodyMsgFinished)
        {
            // Body equipment is refreshed one frame after the bag cells, and only if the body
            // reply has already arrived.
            yield return null;
            if (null != modelShowPanel)
            {
                modelShowPanel.InitModelShowPanelInfo();
            }
            Singleton<EquipCellManager>.Instance.RefeshEquipCellList(ItemDef.EquipCellClickShowType.Deafult);
        }
    }
    
    /// <summary>
    /// Starts the bag cell refresh only while this GameObject is active, because Unity cannot start
    /// a coroutine on an inactive object. The refresh itself is put off by one frame.
    /// </summary>
    public void InitBagInfo()
    {
        if (gameObject.activeSelf)
        {
            StartCoroutine(AddBagInfo());
        }
    }
    
    IEnumerator AddBagInfo()
    {
        yield return null;
        Singleton<BagCellManager>.Instance.InitBagCellList();
    }
    
    /// <summary>
    /// Same pattern as InitBagInfo, applied to the model view and the equipment cells.
    /// </summary>
    public void InitBodyInfo()
    {
        if (gameObject.activeSelf)
        {
            StartCoroutine(AddBodyInfo());
        }
    }
    
    IEnumerator AddBodyInfo()
    {
        yield return null;
        if (null != modelShowPanel)
        {
            modelShowPanel.InitModelShowPanelInfo();
        }
        Singleton<EquipCellManager>.Instance.RefeshEquipCellList(ItemDef.EquipCellClickShowType.Deafult);
    }
    

    public void RefeshMoneyInfo()
    {

    }
    
    /// <summary>
    /// Each filter button stores its filter in BagCellManager before calling the matching handle,
    /// so the handle runs with the new filter already in place.
    /// </summary>
    void OnAllBtnClick(GameObject button)
    {
        Singleton<BagCellManager>.Instance.CurrentShowBagInfo = Enum_ShowBagInfo.BAG_ALL;
        Singleton<BagCellManager>.Instance.OnAllBtnClickHandle();
    }
    
    void OnEquipBtnClick(GameObject button)
    {
        Singleton<BagCellManager>.Instance.CurrentShowBagInfo = Enum_ShowBagInfo.BAG_EQUIP;
        Singleton<BagCellManager>.Instance.OnEquipBtnClickHandle();
    }
    
    void OnUsableBtnClick(GameObject button)
    {
        Singleton<BagCellManager>.Instance.CurrentShowBagInfo = Enum_ShowBagInfo.BAG_USE;
        Singleton<BagCellManager>.Instance.OnUsableBtnClickHandle();
    }

    //打开商店的回购一栏

    void OnDisassemblyBtnClick(GameObject button)
    {
        // Sets ShopPanel.FromRolePanel and unloads the RolePanel. It then builds ShopPanel and
        // shows its page 1. A UnityException raised along the way is logged rather than passed on.
        ShopPanel.FromRolePanel = true;

        UnLoad(Panels.RolePanel);

        try
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ShopPanel);
            ShopPanel thisPanel = UIControl.GetPanel(Panels.ShopPanel) as ShopPanel;

            if (null != thisPanel)
            {
                thisPanel.Show(true);
                //ShowPanel
                thisPanel.ShowPanel(1);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Marks EquipPanel as opened from the role panel, closes the RolePanel and opens the equip
    /// panel in Resolve mode.
    /// </summary>
    void OnChargeBtnClick(GameObject button)
    {
        EquipPanel.FromRolePanel = true;
        UnLoad(Panels.RolePanel);
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenEquipOptPanel(EquipSmelterType.Resolve);
    }

    /// <summary>
    /// Marks StorePanel as opened from the role panel, closes the RolePanel, then builds and shows
    /// StorePanel.
    /// </summary>
    void OnCompouseBtnClick(GameObject button)
    {
        StorePanel.FromRolePanel = true;
        UnLoad(Panels.RolePanel);
        UIControl.Instance.Init(UIControl.SecendLevelUIType.StorePanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.StorePanel).Show(true);
    }

    /// <summary>
    /// If the bag already holds BagCellManager.MaxCellNum cells or more, it closes this panel and
    /// opens ShopPanel page 1 instead. Otherwise it asks the player to confirm buying cells up to
    /// nCellId. For example, with bagNum 40 and nCellId 45, nNum is 5 and the cost comes from
    /// BagCostTool for cell 45. A negative cost is logged and nothing more happens.
    /// </summary>
    public void OnExpandBtnClick(int nCellId)
    {
        if (PersonControl.Instance.bagNum >= BagCellManager.MaxCellNum)
        {
            if (null != UIControl.GetPanel(Panels.BagPanel))
            {
                UIControl.GetPanel(Panels.BagPanel).UnLoad(Panels.BagPanel);
            }
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ShopPanel);
            ShopPanel thisPanel = UIControl.GetPanel(Panels.ShopPanel) as ShopPanel;

            if (null != thisPanel)
            {
                thisPanel.Show(true);
                thisPanel.ShowPanel(1);
            }
        }
        else
        {
            int nNum = nCellId - PersonControl.Instance.bagNum;
            int openCellCost = BagCostTool.Inst.GetCurrentExpandCost(nCellId);
            if (openCellCost <0)
            {
                LogManager.Log("openCellCost < 0", LogType.Error);
                return;
            }
            // The dictionary text is formatted with the cost as argument 0 and the number of cells
            // as argument 1.
            string content = string.Format(Config.GetDictionary(9552)._CN, openCellCost, nNum);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", content, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                // Gold is checked when OK is pressed rather than when the dialog opens, so gold
                // spent while the dialog was up is taken into account. If gold is short, a red
                // float tip is shown and no message is sent.
                if (openCellCost > PersonControl.Instance.GetPlayerGold(true))
                {
					TipsManager.SetTips(TipsSystemType.FloatWordTips,  Config.GetDictionary(9556)._CN,Color.red,0f);
                    return;
                }
                
                Singleton<BagManager>.Instance.SendExpandBagMsg(nCellId);
            }, null);
        }
    }

    
    /// <summary>
    /// Subscribes to the static event while the panel is enabled and unsubscribes in OnDisable, so
    /// the event does not keep calling into a disabled panel.
    /// </summary>
    void OnEnable()
    {
        AttrUtility.OnMainPlayerDataChanged += RefeshMoneyInfo;
    }
    
    void OnDisable()
    {
        AttrUtility.OnMainPlayerDataChanged -= RefeshMoneyInfo;
    }
    
    void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.BagPanel);
    }
    
    /// <summary>
    /// Maps the scroll value to a page: ceil(value * 5), then minus 1 unless the result is 0. At
    /// the stops, 0 → 0, 0.25 → ceil(1.25) = 2 → 1, 0.5 → 3 → 2, 0.75 → 4 → 3 and 1 → 5 → 4. A
    /// value between stops, such as 0.1, gives ceil(0.5) = 1 → 0.
    /// </summary>
    void RefeshTabIndex()
    {
        int nIndex = Mathf.CeilToInt(scrollBarValue*5); //5为页面个数
        if (nIndex != 0)
        {
            nIndex--;
        }
        for (int i = 0; i < 5; i++)
        {
            // Exactly one indicator is active: the one for the current page.
            NGUITools.SetActive(mTabIndexTransArray[i].gameObject, (i == nIndex));
        }
    }
    
    /// <summary>
    /// Snaps the bar to a page stop after a drag. A move of less than 0.03 from the last snap puts
    /// the bar back where it was. Otherwise the bar goes to the lower end of its interval if the
    /// value went down, or the upper end if it went up. For example, last 0.25 and now 0.4 snaps to
    /// 0.5; last 0.5 and now 0.4 snaps to 0.25.
    /// </summary>
    void OnDragFinished()
    {
        try
        {
        	float fSubValue = Mathf.Abs(lastScrollBarValue - scrollBarValue);

        	if (fSubValue < 0.03f)
        	{
        	    //刷新回原来的位置
        	    FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue;
        	    return;
        	}
        	else 
        	{
        	    // A value of exactly 0 falls outside every (valueArr[i], valueArr[i+1]] interval
        	    // below, so it is handled here and snaps to 0 or 0.25.
        	    if (scrollBarValue == 0f)
                {
                    //如果从page1开始划
                    //如果上-》下，则返回value[0]， 如果下-》上，则返回value[1]
                    FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue
                        ? valueArr[0]
                        : valueArr[1];
                }
                else
                {
                    // Each interval is open at the bottom and closed at the top. A value of 0.5
                    // therefore belongs to (0.25, 0.5].
                    for (int i = 0; i < valueArr.Length - 1; i++)
                    {
                        //判断滚动条落在哪一区间中
                        if (scrollBarValue > valueArr[i] && scrollBarValue <= valueArr[i + 1])
                        {
                            //如果上-》下，则返回value[i],如果下-》上，则返回value[i+1]
                            FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue
                                ? valueArr[i]
                                : valueArr[i + 1];
                            break;
                        }
                    }
                }

        	    // Stores the snapped value as the starting point for the next drag. Because of the
        	    // early return above, this line is reached only when a snap actually happened.
        	    lastScrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
        	}
        }
        catch (UnityException e)
        {
            LogManager.Log("BagPanel:OnScrollViewDragFinshed, " + e.ToString());
        }
    }

    public ModelShowPanel GetModelShowPanel()
    {
        return modelShowPanel;
    }
    /// <summary>
    /// setting by RolePanel when open mountPanel from  rolePanel
    /// </summary>
    /// <param name="active"></param>
    public void HideRoleBag(bool active)
    {
        // Hides or shows the whole panel, and turns the scroll view's UIPanel off or on together
        // with it.
        if (active)
        {
            NGUITools.SetActive(this.gameObject, false);
            FindSubObject<UIScrollView>(mScrollView).GetComponent<UIPanel>().enabled = false;
        }
        else
        {
            NGUITools.SetActive(this.gameObject, true);
            FindSubObject<UIScrollView>(mScrollView).GetComponent<UIPanel>().enabled = true;
        }
    }
}









/// <summary>
/// Singleton that shows tip prefabs under Panels.TipsRoot. Each show method except
/// OnMissionCellShow first destroys the current first and second tips, so only the newest tip, or
/// compare pair, stays on screen.
/// </summary>
public class BagTipsManager : Singleton<BagTipsManager>
{
    /// <summary>
    /// Holds whichever tip was shown last. The compare view uses it for the left-hand tip.
    /// </summary>
    private GameObject firstTipsObj;                                //显示第一个tips的gameobject
    private GameObject secondTipsObj;
    private Vector3 TipsPos = new Vector3(210f, 0f, 0f);
    /// <summary>
    /// In the compare view the two tips sit side by side, at +190 and −190 on x from the tips root.
    /// </summary>
    private Vector3 firstTipsPos = new Vector3(190f, 0f, 0f);
    private Vector3 secondTipsPos = new Vector3(-190f, 0f, 0f);
    private const string EquipCellTipsPanelPath = "UI/Main/Bag/EquipCellTipsPanel";
    private const string ItemCellTipsPanelPath = "UI/Main/Bag/ItemCellTipsPanel";
    private const string MissionCellTipsPanelPath = "UI/Main/Bag/MissionCell";
    private const string XunXianCellTipsPanelPath = "UI/Main/XunXian/XunXianCellTipsPanel";
    /// <summary>
    /// The mission cell is tracked apart from the two tip fields, and OnDestoryTipsObj does not
    /// remove it.
    /// </summary>
    public GameObject missionCellTipsObj;                           //多人任务道具出现在自己头顶的任务描述物体
    /// <summary>
    /// 显示一个装备tips
    /// </summary>
    /// <param name="equipCellId"></param>
    /// <param name="data"></param>
    /// <param name="itemShowType"></param>
    public void OnEquipSingleTipsShow(int equipCellId, ItemData data, int itemShowType = 0)
    {
        // Creates a single equipment tip, centred on the tips root, and raises it to the higher UI
        // layer.
        OnDestoryTipsObj(false);
        GameObject rootObj = GameObject.Find(Panels.TipsRoot);
        GameObject obj = Resources.Load(EquipCellTipsPanelPath) as GameObject;
        firstTipsObj = NGUITools.AddChild(rootObj, obj);
        firstTipsObj.transform.localPosition = Vector3.zero;

        if (null != firstTipsObj)
        {

            EquipCellTipsPanel panel = firstTipsObj.GetComponent<EquipCellTipsPanel>();
            if (null != panel)
            {
                panel.OnEquipSingleTipsShow(equipCellId, data, itemShowType);
                UIControl.Instance.SetHigherUILayer(firstTipsObj, firstTipsObj.transform);
            }
        } 
    }

    /// <summary>
    /// 显示装装备对比tips
    /// </summary>
    /// <param name="equipCellId"></param>
    /// <param name="data"></param>
    /// <param name="dataBody"></param>
    /// <param name="itemShowType"></param>
    public void OnEquipCompareTipsShow(int equipCellId, ItemData data, ItemData dataBody, int itemShowType = 0)
    {
        // Both tips come from the same equipment prefab. The first shows data with the flag set to
        // true, and the second shows dataBody with the flag set to false.
        OnDestoryTipsObj(false);
        GameObject rootObj = GameObject.Find(Panels.TipsRoot);
        GameObject obj = Resources.Load(EquipCellTipsPanelPath) as GameObject;
        firstTipsObj = NGUITools.AddChild(rootObj, obj);
        firstTipsObj.transform.localPosition = firstTipsPos;

        if (null != firstTipsObj)
        {

            EquipCellTipsPanel panel = firstTipsObj.GetComponent<EquipCellTipsPanel>();
            if (null != panel)
            {
                panel.OnEquipCompareTipsShow(equipCellId, data, true, itemShowType);
                UIControl.Instance.SetHigherUILayer(firstTipsObj, firstTipsObj.transform);
            }
        }

        secondTipsObj = NGUITools.AddChild(rootObj, obj);

        secondTipsObj.transform.localPosition = secondTipsPos;

        if (null != secondTipsObj)
        {
            EquipCellTipsPanel panel = secondTipsObj.GetComponent<EquipCellTipsPanel>();
            if (null != panel)
            {
                panel.OnEquipCompareTipsShow(equipCellId, dataBody, false, itemShowType);
                UIControl.Instance.SetHigherUILayer(secondTipsObj, secondTipsObj.transform);
            }
        }
    }
    /// <summary>
    /// 显示Item的tips
    /// </summary>
    /// <param name="data"></param>

    public void OnItemTipsShow(ItemData data, int itemShowType = 0)
    {
        // Same flow as the single equipment tip, but it uses the item tip prefab.
        OnDestoryTipsObj(false);
        GameObject rootObj = GameObject.Find(Panels.TipsRoot);
        GameObject obj = Resources.Load(ItemCellTipsPanelPath) as GameObject;
        firstTipsObj = NGUITools.AddChild(rootObj, obj);
        firstTipsObj.transform.localPosition = Vector3.zero;

        if (null != firstTipsObj)
        {
            ItemCellTipsPanel panel = firstTipsObj.GetComponent<ItemCellTipsPanel>();
            if (null != panel)
            {
                panel.OnItemTipsShow(data, itemShowType);
                UIControl.Instance.SetHigherUILayer(panel.gameObject, panel.transform);
            }
        }
    }

    /// <summary>
    /// 显示奖励物品
    /// </summary>
    /// <param name="item_tbl"></param>
    public void OnAwardItemShow(Item item_tbl)
    {
        // Item type 2 uses the equipment tip, and the other listed types use the item tip. Any
        // other type shows nothing, but earlier tips are still destroyed. Award tips are neither
        // repositioned nor raised to the higher layer here.
        OnDestoryTipsObj(false);
        GameObject rootObj = GameObject.Find(Panels.TipsRoot);
        switch (item_tbl.type)
        {
            case 2://装备类
                GameObject obj = Resources.Load(EquipCellTipsPanelPath) as GameObject;
                firstTipsObj = NGUITools.AddChild(rootObj, obj);
                if (null != firstTipsObj)
                {
                    EquipCellTipsPanel panel = firstTipsObj.GetComponent<EquipCellTipsPanel>();
                    if (null != panel)
                    {
                        panel.OnAwardItemShow(item_tbl.id);
                    }
                }
                break;
            case 1:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 9:
                GameObject obj1 = Resources.Load(ItemCellTipsPanelPath) as GameObject;
                firstTipsObj = NGUITools.AddChild(rootObj, obj1);
                if (null != firstTipsObj)
                {
                    ItemCellTipsPanel panel = firstTipsObj.GetComponent<ItemCellTipsPanel>();
                    if (null != panel)
                    {
                        panel.OnAwardItemShow(item_tbl.id);
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// DestroyImmediate removes the tips at once rather than at the end of the frame, so a tip
    /// created right after this call never appears next to the old one. Afterwards the fields
    /// compare equal to null under Unity's object equality.
    /// </summary>
    public void OnDestoryTipsObj(bool bShowModelPanel = true)
    {

        if (null != firstTipsObj)
        {
            GameObject.DestroyImmediate(firstTipsObj);
        }
        if (null != secondTipsObj)
        {
            GameObject.DestroyImmediate(secondTipsObj);
        }
		
    }
    /// <summary>
    /// 多人任务道具必要时在自己头上显示
    /// </summary>
    /// <param name="missionId"></param>
    /// <param name="itemId"></param>
    /// <param name="missionType"></param>
    /// <param name="usingProgressBar"></param>
    public void OnMissionCellShow(int missionId, int itemId, int missionType, bool usingProgressBar)
    {
        // At most one mission cell exists at a time; the call returns early if one is already
        // shown.
        if (null != missionCellTipsObj)
            return;
        GameObject rootObj = GameObject.Find(Panels.TipsRoot);
        GameObject obj = Resources.Load(MissionCellTipsPanelPath) as GameObject;
        missionCellTipsObj = NGUITools.AddChild(rootObj, obj);
        if (null != missionCellTipsObj)
        {
            missionCellTipsObj.transform.localPosition = new Vector3(0, 120, 0);
            MissionCell panel = missionCellTipsObj.GetComponent<MissionCell>();
            if (null != panel)
            {
                panel.Init(missionId, itemId, missionType, usingProgressBar);
            }
        }
        // If MainPanel exists but is not shown, the new cell is hidden right away.
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel && !mainPanel.IsShown)
        {
            NGUITools.SetActive(missionCellTipsObj, false);
        }
    }
    /// <summary>
    /// 当进入副本传送脚本时删除任务
    /// </summary>
    /// <param name="itemId"></param>
    public void OnMissionCellDelete(int itemId)
    {
        // An itemId above 0 removes the cell only if its ItemId matches; 0 or below removes it
        // regardless. Destroy takes effect at the end of the frame, so until then the field is not
        // null and OnMissionCellShow returns early.
        if (null != missionCellTipsObj)
        {
            if (itemId > 0)
            {
                MissionCell misCell = missionCellTipsObj.GetComponent<MissionCell>();
                if (misCell != null && misCell.ItemId == itemId)
                {
                    GameObject.Destroy(missionCellTipsObj);
                }
            }
            else
            {
                GameObject.Destroy(missionCellTipsObj);
            }
        }
    }

    /**
     *@brief 寻仙战报
     *@param1
     *@param2
     */
    public void OnTreasureTipsShow(TreasureData data,ItemDef.XunXianCellClickShowType showType)
    {
        // Both overloads use the same prefab, centred on the tips root. This one passes
        // TreasureData and a show type, while the overload below passes a Treasure table entry.
        OnDestoryTipsObj(false);
        GameObject rootObj = GameObject.Find(Panels.TipsRoot);
        GameObject obj = Resources.Load(XunXianCellTipsPanelPath) as GameObject;
        firstTipsObj = NGUITools.AddChild(rootObj, obj);
        firstTipsObj.transform.localPosition = Vector3.zero;

        if (null != firstTipsObj)
        {

            XunXianCellTipsPanel panel = firstTipsObj.GetComponent<XunXianCellTipsPanel>();
            if (null != panel)
            {
                panel.SetTreasureData(data,showType);
            }
        } 
    }
    public void OnTreasureTipsShow(Treasure data)
    {
        OnDestoryTipsObj(false);
        GameObject rootObj = GameObject.Find(Panels.TipsRoot);
        GameObject obj = Resources.Load(XunXianCellTipsPanelPath) as GameObject;
        firstTipsObj = NGUITools.AddChild(rootObj, obj);
        firstTipsObj.transform.localPosition = Vector3.zero;

        if (null != firstTipsObj)
        {

            XunXianCellTipsPanel panel = firstTipsObj.GetComponent<XunXianCellTipsPanel>();
            if (null != panel)
            {
                panel.SetTreasureTbl(data);
            }
        } 
    }
 
}


/**
  *@class ChangeRoleNamePanel  
  *UI name: UI/Main/RolePanel/ChangeRoleNamePanel
  *ShortCut:       
  *UISecondLevel Type: PopUPPanel
  *Dependent Panel: 
  *Dependent Module: 
  *Open Other Panel: Open By XX
  *UI Description: 
  *Create Date:
  *LastModify Date: 
  *@ingroup
  */

public class ChangeRoleNamePanel : PanelBase
{
    #region Instance Member

    #region Member UI Path
    
    const string mOkBtnPath = "Anchor_Bottom/0_OKButton";
    const string mNoBtnPath = "Anchor_Bottom/1_CancelButton";
    const string mNameInput = "NameInput";
    const string mTitleLabel = "Anchor_Center/ContentLabel";

    #endregion
    
    #region Member Variables

    private UIInput nameInput;
    
    #endregion

    #endregion
    
    #region override
    
    /// <summary>
    /// Registers the buttons, the input and the title label, and limits the name to 12 characters.
    /// It fills the title from the dictionary, then shows the panel as soon as Init finishes.
    /// </summary>
    public override void Init()
    {
        base.Init();
        
        UIImageButton okBtn = AddSubObject<UIImageButton>(mOkBtnPath);
        UIEventListener.Get(okBtn.gameObject).onClick += OkBtnClick;
        
        UIImageButton noBtn = AddSubObject<UIImageButton>(mNoBtnPath);
        UIEventListener.Get(noBtn.gameObject).onClick += NoBtnClick;
        
        nameInput = AddSubObject<UIInput>(mNameInput);
        nameInput.characterLimit = 12;
        
        UILabel titleLabel = AddSubObject<UILabel>(mTitleLabel);
        titleLabel.text = Config.GetDictionary(99011)._CN;
        //显示
        Show(true);
    }
    
    #endregion

    #region Unity Call Back
    /// <summary>
    /// Raises the panel to the highest UI layer once it has started.
    /// </summary>
    void Start()
    {
        //将面板设置为最高Layer
       UIControl.Instance.SetHigherUILayer(this.gameObject, this.transform);
    }
    
    /// <summary>
    /// The higher UI camera is on while this panel is enabled, and OnDisable switches back to the
    /// normal camera.
    /// </summary>
    void OnEnable()
    {
        UIControl.Instance.ShowHigherUICamera();
    }
    
    void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }
    #endregion
    
    /// <summary>
    /// An empty name gets a red float tip and stops here. Next comes the content check: Succsess
    /// goes on, NameLengthError maps to its error text and every other code maps to one general
    /// dictionary message. Any tip text ends the click. If the glyph check fails, the input is
    /// cleared without a tip. Otherwise the new name is sent and the panel unloads at once, without
    /// waiting for a reply from the server.
    /// </summary>
    void OkBtnClick(GameObject button)
    {
        //Name检查
        UIInput input = FindSubObject<UIInput>(mNameInput);
        string strCheckTips = string.Empty;
        if (string.IsNullOrEmpty(input.value))
        {
            Singleton <LoginManager>.Instance.SetFloatTips(Config.GetDictionary(8300)._CN, Color.red);
            return;
        }

        // 违禁字检测
        InputContentCheck.CheckRetCode retCode = InputContentCheck.CheckInputContent(input.value,
        InputContentCheck.CheckSourceType.Game);
        switch (retCode)
        {
            case InputContentCheck.CheckRetCode.Succsess:
                break;
            case InputContentCheck.CheckRetCode.NameLengthError: 
                strCheckTips = NetModuleError.Instance.GetErrorInfo((int)retCode, NetModuleError.ErrorType.InputRuleError);
                break;
            default: 
                strCheckTips = Config.GetDictionary(100211)._CN;
                break;
        }
        if (!string.IsNullOrEmpty(strCheckTips))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, strCheckTips, Color.red, 0f);
            return;
        }
        
       
        // The glyph check needs the input's child label for its bitmap font, and it is skipped if
        // there is no label.
        UILabel label = input.GetComponentInChildren<UILabel>();
        if (null != label && (null != input))
        {
            if (!InputContentCheck.CheckWordInvaild(input.value, label.bitmapFont, true))
            {
                input.value = string.Empty;
                return;
            }
        }
        
        CGChangeRoleName msg = new CGChangeRoleName();//send change RoleName message to  server 
        msg.RoleName = input.value;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
        //删除
        UnLoad(Panels.ChangeRoleNamePanel);
    }
    
    /// <summary>
    /// Cancel just unloads the panel; nothing is sent to the server.
    /// </summary>
    void NoBtnClick(GameObject button)
    {
        //删除
        UnLoad(Panels.ChangeRoleNamePanel);
    }
}
