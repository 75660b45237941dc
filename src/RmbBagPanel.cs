/*
 * Shows the purchasable bags of one type at a time (ride, wing, advanced ride, exp, magic,
 * advanced wing) in pages of six, along with page dots, page buttons, a page label and the
 * player's VIP level and money. Choosing a type reloads RmbBagManager data, destroys the old pages
 * and starts AddRmbBagCell, which picks the bags, creates one RmbBagPagePanel per page and lays
 * out the grid. Buttons and drags both keep curPage, the scroll bar and lastScrollBarValue in
 * step, with page k at scroll value k/(pageCount-1). OpenRmbBagByItem opens on a given bag's type,
 * then scrolls to that bag's page and highlights it once loading is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RmbBagPanel : PanelBase {

	private List<RmbBagPagePanel> pageList = new List<RmbBagPagePanel>();
	private List<RmbBag> validRmbBagList = new List<RmbBag>();
	private List<int> sortList = new List<int>();

    const string mCloseBtn = "2_BtnClose";
    const string mRideBtn = "3_BtnRide";
    const string mWingBtn = "4_BtnWing";
    const string mRideAdv = "5_BtnRideAdv";
    const string mExpBtn = "6_BtnExp";
    const string mMagicBtn = "7_BtnMagic";
    const string mWingAdvBtn = "8_BtnWingAdv";
	const string mScrollView = "9_RmbBagCellPanel/1_ScrollView";
	const string mGrid = "9_RmbBagCellPanel/1_ScrollView/Grid";
	const string mScrollBar = "9_RmbBagCellPanel/2_ScrollBar";
    const string mPageGrid = "9_RmbBagCellPanel/3_Grid";
   
	const string mVipLevelLabel = "10_InfoPanel/0_VipLabel";
	const string mVipUrlBtn = "10_InfoPanel/0_VipLabel/0_VipBg";
	const string mIngotLabel = "10_InfoPanel/1_IngotInfo";
	const string mBindBankMoneyLabel = "10_InfoPanel/2_BindMoneyInfo";
	const string mChargeBtn = "10_InfoPanel/3_BtnCharge";

    const string mVipTip = "10_InfoPanel/0_VipLabel/0_Tips";
    const string mBtnLeft = "Btns/LRClick/Left";
    const string mBtnRight = "Btns/LRClick/Right";
    const string mPageLabel = "Btns/LRClick/Label";

    private UILabel page;

	private UIButton rideBtn;
	private UIButton wingBtn;
	private UIButton rideAdvBtn;
	private UIButton expBtn;
	private UIButton magicBtn;
	private UIButton wingAdvBtn;

	private UIScrollView scrollView;
	private UIGrid grid;
	private UIScrollBar scrollBar;
	private UIGrid pageGrid;

	private UISprite vipLabel;
	private UIButton vipUrlBtn;
	private UILabel ingotLabel;
	private UILabel bindBankLabel;
	private UIButton chargeBtn;
	private Transform vipTips;

	private RmbBagDef.RmbBagType currentRmbBagType;
	private bool bStartRefresh = false;
	/// <summary>
	/// Set only by RefreshRmbBagPanel and cleared when AddRmbBagCell finishes. While set, it drops
	/// repeat refresh requests and makes openRmbBagShopByItem wait.
	/// </summary>
	private bool bRefreshPanel = false;
	/// <summary>
	/// Number of bags chosen for display in the current type; each page holds six.
	/// </summary>
	private int cellCount = 0;
	private int pageCount = 0;

    /// <summary>
    /// Bag that OpenRmbBagByItem scrolls to. Its cell's highlight is removed after a later drag.
    /// </summary>
    private RmbBag targetRmbBag = null;
	private GameObject[] pagePointObj = new GameObject[9];

    private object param1 = null;
    private object param2 = null;

    //大于6时，需要显示左右类型。
    private int sumPage = 1;
    //当前页
    private int curPage = 0;
    //最后滚动条的位置
    private float lastScrollBarValue = 0;
    /// <summary>
    /// Scroll bar value as last polled in SelfLateUpdate; RefeshTabIndex and OnDragFinished read
    /// this copy.
    /// </summary>
    private float scrollBarValue;


	public override void Init()
	{
		base.Init();

		try
		{
			AddSubObject<UIButton>(mCloseBtn);

			rideBtn = AddSubObject<UIButton>(mRideBtn);
			wingBtn = AddSubObject<UIButton>(mWingBtn);
			rideAdvBtn = AddSubObject<UIButton>(mRideAdv);
			expBtn = AddSubObject<UIButton>(mExpBtn);
			magicBtn = AddSubObject<UIButton>(mMagicBtn);
			wingAdvBtn = AddSubObject<UIButton>(mWingAdvBtn);

			scrollView = AddSubObject<UIScrollView>(mScrollView);
			grid = AddSubObject<UIGrid>(mGrid);
			scrollBar = AddSubObject<UIScrollBar>(mScrollBar);
			pageGrid = AddSubObject<UIGrid>(mPageGrid);

			vipLabel = AddSubObject<UISprite>(mVipLevelLabel);
			vipUrlBtn = AddSubObject<UIButton>(mVipUrlBtn);
			ingotLabel = AddSubObject<UILabel>(mIngotLabel);
            bindBankLabel = AddSubObject<UILabel>(mBindBankMoneyLabel);
			chargeBtn = AddSubObject<UIButton>(mChargeBtn);
            page = AddSubObject<UILabel>(mPageLabel);
            EventDelegate.Add(AddSubObject<UIButton>(mBtnLeft).onClick, pageLeft);
            EventDelegate.Add(AddSubObject<UIButton>(mBtnRight).onClick, pageRight);
			NGUITools.SetActive(chargeBtn.gameObject,false);

			vipTips = AddSubObject<Transform>(mVipTip);

			// Only the first nine page-dot children are collected, matching the size of
			// pagePointObj.
			for (int i = 0; i < pageGrid.transform.childCount; i++)
			{ // 获取 页码框
				if (i >= 9)
				{ //暂时做9页
					continue;
				}
				pagePointObj[i] = pageGrid.transform.GetChild(i).transform.FindChild("Bg").gameObject;
			}
		}
		catch (UnityEngine.UnityException ex)
		{
			LogManager.Log("IngotShopPanel,Init Error: " + ex.StackTrace, LogType.Error);
		}

	}

	public override void Show(bool active)
	{
		base.Show(active);
		ShowTweenScale(false);
		UIUtility.SwitchUI(false, false);
	}

    private void pageLeft()
    {
        // Moves back one page and sets the bar to that page's stop; for example, page 1 of 3 gives
        // 1/2 = 0.5. Storing it in lastScrollBarValue makes the next drag measure from here.
        if (curPage > 0)
        {
            curPage--;
            scrollBar.value = curPage / (pageCount - 1.0f);
            lastScrollBarValue = scrollBar.value;
            Refresh();
        }
    }
    private void pageRight()
    { 
        // sumPage equals pageCount after AddRmbBagCell, so this stops at the last page.
        if (curPage < sumPage-1)
        {
            curPage++;
            scrollBar.value = curPage / (pageCount - 1.0f);
            lastScrollBarValue = scrollBar.value;
            Refresh();
        }
    }


    /// <summary>
    /// 刷新页码
    /// </summary>
    private void Refresh() {
        // With fewer than six cells the label is always 1/1. Otherwise curPage is zero-based, so
        // page 0 of 2 shows 1/2.
        if (cellCount<6)
        {
            page.text = "1/1";
        }
        else
        {
            page.text = string.Concat(((curPage + 1)).ToString(), "/", sumPage.ToString());
        }
    }

	public override void UnLoad(string panelName)
	{
		ClearList();
	
		base.UnLoad(panelName);

		UIUtility.SwitchUI(true, false);
	}

	private void Awake()
	{
		try
		{
			currentRmbBagType = RmbBagDef.RmbBagType.RIDE;
			bRefreshPanel = false;

            SHJXCORE.Singleton<RmbBagManager>.Instance.SendAskRmbBuyStateMsg();
		}
		catch (UnityEngine.UnityException ex)
		{
			LogManager.Log("IngotShopPanel,Awake Error: " + ex.StackTrace, LogType.Error);
		}
	}
	
	private void Start()
	{
		try
		{
			scrollView.onDragFinishedEx = OnDragFinished;

            UIButton closeBtn = FindSubObject<UIButton>(mCloseBtn);
            if (null != closeBtn) UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;

            if (null != rideBtn) UIEventListener.Get(rideBtn.gameObject).onClick += OnRideBtnClick;
            if (null != wingBtn) UIEventListener.Get(wingBtn.gameObject).onClick += OnWingBtnClick;
            if (null != rideAdvBtn) UIEventListener.Get(rideAdvBtn.gameObject).onClick += OnRideAdvBtnClick;
            if (null != expBtn) UIEventListener.Get(expBtn.gameObject).onClick += OnExpBtnClick;
            if (null != magicBtn) UIEventListener.Get(magicBtn.gameObject).onClick += OnMagicBtnClick;
            if (null != wingAdvBtn) UIEventListener.Get(wingAdvBtn.gameObject).onClick += OnWingAdvBtnClick;

			if (null != chargeBtn) UIEventListener.Get(chargeBtn.gameObject).onClick += OnChargeBtnClick;
			if (null != vipUrlBtn) UIEventListener.Get(vipUrlBtn.gameObject).onClick += OnVipUrlBtnClick;

			ClearList();
		}
		catch (UnityEngine.UnityException ex)
		{
			LogManager.Log("RmbBagPanel,Start Error: " + ex.StackTrace, LogType.Error);
		}
	}

	protected override void SelfLateUpdate()
	{
		try
		{
			base.SelfLateUpdate();

			if (scrollBarValue != scrollBar.value)
			{
				scrollBarValue = scrollBar.value;
				RefeshTabIndex();
			}
		}
		catch (UnityEngine.UnityException ex)
		{
			LogManager.Log("RmbBagPanel,LateUpdate Error: " + ex.StackTrace, LogType.Error);
		}
	}

	private void OnRideBtnClick(GameObject button)
	{
		// Each tab button reloads only when the type actually changes.
		if (currentRmbBagType != RmbBagDef.RmbBagType.RIDE)
		{
			currentRmbBagType = RmbBagDef.RmbBagType.RIDE;
			refreshRmbBagPanel();
		}
	}

	private void OnWingBtnClick(GameObject button)
	{
		if (currentRmbBagType != RmbBagDef.RmbBagType.WING)
		{
			currentRmbBagType = RmbBagDef.RmbBagType.WING;
			refreshRmbBagPanel();
		}
	}

	private void OnRideAdvBtnClick(GameObject button)
	{
		if (currentRmbBagType != RmbBagDef.RmbBagType.RIDE_ADV)
		{
			currentRmbBagType = RmbBagDef.RmbBagType.RIDE_ADV;
			refreshRmbBagPanel();
		}
	}

	private void OnExpBtnClick(GameObject button)
	{
		if (currentRmbBagType != RmbBagDef.RmbBagType.EXP)
		{
			currentRmbBagType = RmbBagDef.RmbBagType.EXP;
			refreshRmbBagPanel();
		}
	}

	private void OnMagicBtnClick(GameObject button)
	{
		if (currentRmbBagType != RmbBagDef.RmbBagType.MAGIC)
		{
			currentRmbBagType = RmbBagDef.RmbBagType.MAGIC;
			refreshRmbBagPanel();
		}
	}

	private void OnWingAdvBtnClick(GameObject button)
	{
		if (currentRmbBagType != RmbBagDef.RmbBagType.WING_ADV)
		{
			currentRmbBagType = RmbBagDef.RmbBagType.WING_ADV;
			refreshRmbBagPanel();
		}
	}

    public void OpenRmbBagByItem(RmbBag rmbBag, object param1 = null, object param2 = null)
    {
        targetRmbBag = rmbBag;
        //先初始化面板进入的背包类型
        currentRmbBagType = (RmbBagDef.RmbBagType)targetRmbBag.bagType;
        this.param1 = param1;
        this.param2 = param2;
		// The refresh loads the target bag's type; the polling below scrolls once loading is done.
		refreshRmbBagPanel();
        // Polls every 0.2 seconds, starting after 0.2 seconds, until openRmbBagShopByItem cancels
        // it.
        InvokeRepeating("openRmbBagShopByItem", 0.2f, 0.2f);
    }
    private void openRmbBagShopByItem()
    {
        // Stops polling when there is no target and keeps polling while bRefreshPanel is set.
        // Otherwise it scrolls once and stops.
        if (targetRmbBag == null)
        {
            CancelInvoke("openRmbBagShopByItem");
        }
        else if(bRefreshPanel){}
        else
        {
            CancelInvoke("openRmbBagShopByItem");

			//滚动到目标背包所在页，并添加特效。
            if (SHJXCORE.Singleton<RmbBagManager>.Instance.rmbBagCellList.ContainsKey(targetRmbBag.id) 
				&& null != SHJXCORE.Singleton<RmbBagManager>.Instance.rmbBagCellList[targetRmbBag.id])
            {
                // Scrolls to the cell's page stop: page 2 of 3 gives 2/2 = 1, and a single page
                // gives 0.
                int num = SHJXCORE.Singleton<RmbBagManager>.Instance.rmbBagCellList[targetRmbBag.id].pageNum;
                scrollBar.value = pageCount > 1 ? num / (pageCount - 1.0f) : 0f;
                lastScrollBarValue = scrollBar.value;
                SHJXCORE.Singleton<RmbBagManager>.Instance.rmbBagCellList[targetRmbBag.id].AddEffect();
              
            }
        }
    }

	public void RefreshRmbBagPanel()
	{
		// Ignores calls while an earlier refresh through this method is still building pages.
		if (!bRefreshPanel)
		{
			bRefreshPanel = true;
			refreshRmbBagPanel();
		}
	}

	private void refreshRmbBagPanel()
	{
		try
		{
            UnityEngine.Debug.Log("---->refreshRmbBagPanel...");
			SHJXCORE.Singleton<RmbBagManager>.Instance.refreshData();
			// Reset must run before the coroutine so the old pages and cell entries are gone
			// before new ones are added.
			RefreshBtnToggle();
			RefreshMoneyInfo();
			Reset();
            StartCoroutine(AddRmbBagCell());
		}
		catch (UnityEngine.UnityException ex)
		{
			LogManager.Log("IngotShopPanel,refreshShopPanel Error: " + ex.StackTrace, LogType.Error);
		}
	}

	private void RefreshBtnToggle()
	{
		switch (currentRmbBagType)
		{
			case RmbBagDef.RmbBagType.RIDE:
				// Only the current type's toggle is set; a type not listed leaves the toggles as
				// they are.
				rideBtn.GetComponent<UIToggle>().value = true;
				break;
			case RmbBagDef.RmbBagType.WING:
				wingBtn.GetComponent<UIToggle>().value = true;
				break;
			case RmbBagDef.RmbBagType.RIDE_ADV:
				rideAdvBtn.GetComponent<UIToggle>().value = true;
				break;
			case RmbBagDef.RmbBagType.EXP:
				expBtn.GetComponent<UIToggle>().value = true;
				break;
			case RmbBagDef.RmbBagType.MAGIC:
				magicBtn.GetComponent<UIToggle>().value = true;
				break;
			case RmbBagDef.RmbBagType.WING_ADV:
				wingAdvBtn.GetComponent<UIToggle>().value = true;
				break;
			default:
				break;
		}
	}

	private void Reset()
	{
		bStartRefresh = false;

		if (null != grid)
		{
			for (int i = 0; i < pageList.Count; ++i)
			{
				if (null != pageList[i].gameObject)
				{
					// DestroyImmediate removes the old pages at once instead of at the end of the
					// frame.
					DestroyImmediate(pageList[i].gameObject);
				}
			}
		}

		ClearList();
	}

	private void ClearList()
	{
		validRmbBagList.Clear();
		sortList.Clear();
		pageList.Clear();

		SHJXCORE.Singleton<RmbBagManager>.Instance.rmbBagCellList.Clear();
	}

	private IEnumerator AddRmbBagCell()
	{
        // Waits one frame before reading the manager's lists.
        yield return null;
        List<RmbBag> rmbBagList = null;

		switch (currentRmbBagType)
		{
			case RmbBagDef.RmbBagType.RIDE:
				rmbBagList = SHJXCORE.Singleton<RmbBagManager>.Instance.RideList;
				break;
			case RmbBagDef.RmbBagType.WING:
				rmbBagList = SHJXCORE.Singleton<RmbBagManager>.Instance.WingList;
				break;
			case RmbBagDef.RmbBagType.RIDE_ADV:
				rmbBagList = SHJXCORE.Singleton<RmbBagManager>.Instance.RideAdvList;
				break;
			case RmbBagDef.RmbBagType.EXP:
				rmbBagList = SHJXCORE.Singleton<RmbBagManager>.Instance.ExpList;
				break;
			case RmbBagDef.RmbBagType.MAGIC:
				rmbBagList = SHJXCORE.Singleton<RmbBagManager>.Instance.MagicList;
				break;
			case RmbBagDef.RmbBagType.WING_ADV:
				rmbBagList = SHJXCORE.Singleton<RmbBagManager>.Instance.WingAdvList;
				break;
			default:
				break;
		}
        
		// A type with no list stops here without building pages.
		if (null == rmbBagList)
		{
			LogManager.Log("RmbBagPanel,AddRmbBagCell Error; currentRmbBagType = " + currentRmbBagType, LogType.Error);
	
			yield break;
		}

        cellCount = 0;
		///计算可用该类型的背包数量
		for (int i = 0; i < rmbBagList.Count; ++i)
		{
			if (null == rmbBagList[i])
			{
				continue;
			}
			// A negative result from GetBuyMaxID keeps only the first non-null bag and stops.
			// Otherwise every bag whose id is one above it is kept; for example, 3 keeps bags with
			// id 4.
			int nBuyMaxID = SHJXCORE.Singleton<RmbBagManager>.Instance.GetBuyMaxID((int)currentRmbBagType);
			if (nBuyMaxID < 0)
			{
				validRmbBagList.Add(rmbBagList[i]);
				++cellCount;
				break;
			}

			if (rmbBagList[i].id == nBuyMaxID + 1)
			{
				validRmbBagList.Add(rmbBagList[i]);
				++cellCount;
			}
		}
		
        //计算页数；一页6个
        pageCount = Mathf.CeilToInt((float)cellCount / 6.0f);
		// Seven bags give ceil(7/6) = 2 pages, and paging restarts at the first page.
		sumPage = pageCount;
        curPage = 0;

        GameObject pagePrefab = Resources.Load("UI/Main/RmbBag/RmbBagPagePanel") as GameObject;
        for (int i = 0; i < pageCount; ++i)
        {
			GameObject rmbBagPageObj = NGUITools.AddChild(grid.gameObject, pagePrefab);
			if (null != rmbBagPageObj)
			{
				RmbBagPagePanel rmbBagPage = rmbBagPageObj.GetComponent<RmbBagPagePanel>();
				
				if (null != rmbBagPage)
				{
					// Each page gets its own index and the whole valid list.
					rmbBagPage.InitPanel(i, currentRmbBagType, validRmbBagList);
					pageList.Add(rmbBagPage);
				}
			}
        }

		RefreshGridView();

        // The flags are set one frame after layout. bRefreshPanel is cleared only when the
        // coroutine reaches this end.
        yield return null;
		bStartRefresh = true;
		UnityEngine.Debug.Log("bstartrefrush = true");

        bRefreshPanel = false;
	}

	private void OnChargeBtnClick(GameObject button)
	{
		UnLoad(Panels.IngotShopPanel);
		ChargeDataModel.Instance.OpenVipPanel(vipType.charge);
	}

	private void OnVipUrlBtnClick(GameObject button)
	{
		UnLoad(Panels.IngotShopPanel);
		// Creates the VIP panel through UIControl if it is not loaded yet, then shows it.
		if (null == UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel))
		{
			UIControl.Instance.Init(UIControl.SecendLevelUIType.VipPanel);
		}
		
		UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel).Show(true);
	}

	private void OnCloseBtnClick(GameObject button)
	{
		UnLoad(Panels.RmbBagPanel);
	}

	private void OnEnable()
	{
		// Paired with OnDisable, so player data changes refresh the money labels only while the
		// panel is enabled.
		AttrUtility.OnMainPlayerDataChanged += RefreshMoneyInfo;
	}

	private void OnDisable()
	{
		AttrUtility.OnMainPlayerDataChanged -= RefreshMoneyInfo;
	}

	private void RefreshMoneyInfo()
	{
		// The sprite name comes from the VIP level, so level 3 gives VIP3. The tip shows while a
		// VIP reward is available.
		vipLabel.spriteName = "VIP" + PersonControl.Instance.VipLevel;
		NGUITools.SetActive(vipTips.gameObject, VipManager.Instance.haveVipReward());

		ingotLabel.text = PersonControl.Instance.bankMoney + string.Empty;
		bindBankLabel.text = PersonControl.Instance.bindBankMoney + string.Empty;
	}

	public void RefreshGridView()
	{
		try
		{
			grid.Reposition();
			scrollView.ResetPosition();
			scrollView.gameObject.transform.localPosition = new Vector3(0, 25.8f, 0);

            // Dots appear only with more than six cells, which means two or more pages. The row
            // shifts left 30 units per extra page, so 3 pages give x = -60, and only the first
            // pageCount dots stay active.
            if (cellCount>6)
            {
                NGUITools.SetActive(pageGrid.gameObject, true);
                pageGrid.transform.localPosition = new Vector3((float)(-(pageCount-1) * 30), -223f);

                for (int i = 0; i < pageGrid.transform.childCount; i++)
                { // 显示 页码框
                    NGUITools.SetActive(pageGrid.transform.GetChild(i).gameObject, i < (pageCount));
                }
            }
            else
            {
                NGUITools.SetActive(pageGrid.gameObject, false);
            }

            RefeshTabIndex();
            Refresh();
			// A rebuilt view starts at page 0, so the next drag is measured from 0.
			lastScrollBarValue = 0;	
		}
		catch (UnityEngine.UnityException ex)
		{
			LogManager.Log("IngotShopPanel,RefreshGridView Error: " + ex.StackTrace, LogType.Error);
		}	
	}

    private void RefeshTabIndex()
    {
        // Maps the scroll value to a page index. With 3 pages, 0 gives 0, 0.5 gives ceil(1.5)-1 =
        // 1 and 1 gives 2. Only active dots are switched.
        float num = Mathf.CeilToInt(scrollBarValue * pageCount);
        if (num != 0)
        {
            num--;
        }

        for (int i = 0; i < pageGrid.transform.childCount; i++)
        {
            if (pageGrid.transform.GetChild(i).gameObject.activeSelf)
            {
                if (num == i)
                {
                    NGUITools.SetActive(pagePointObj[i], true);
                }
                else
                {
                    NGUITools.SetActive(pagePointObj[i], false);
                }
            }
        }
    }

    private void OnDragFinished()
    {
        try
        {
            //如果滚动的很微小，不对滚动条位置做调整
            if (Mathf.Abs(lastScrollBarValue - scrollBarValue) < 0.03f)
            {
                // Drags under 0.03 put the bar back where the last snap left it.
                FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue;
                return;
            }
            // Snapping only happens with more than six cells, with page k at k/(pageCount-1).
            if (cellCount > 6)
            {
                if (scrollBarValue == 0)
                {
                    // At 0 the bar goes to 0 when the last value was higher, and to the second
                    // page's stop otherwise.
                    scrollBar.value = lastScrollBarValue > scrollBarValue ? 0 : (1 / (pageCount - 1.0f));
                }
                else
                {
                    for (int i = 0; i < pageCount; i++)
                    {
                        // A value between two stops goes to the lower stop when the drag moved
                        // back and to the upper one otherwise. Either way curPage moves one step
                        // and is clamped. With 3 pages, last 0 and now 0.3, the bar snaps to 0.5
                        // and curPage becomes 1.
                        if (scrollBarValue > (i / (pageCount - 1.0f)) && scrollBarValue <= ((i + 1) / (pageCount - 1.0f)))
                        {
                            if (lastScrollBarValue > scrollBarValue)
                            {
                                scrollBar.value = i / (pageCount - 1.0f);

                                curPage--;
                                curPage = System.Math.Max(0, curPage);
                                Refresh();
                            }
                            else
                            {
                                scrollBar.value = (i + 1)/(pageCount - 1.0f);

                                curPage++;
                                curPage = System.Math.Min(pageCount, curPage);
                                Refresh();
                            }
                            break;
                        }
                    }
                }
                lastScrollBarValue = scrollBar.value;
            }

            // Any drag that passes the 0.03 check removes the highlight that OpenRmbBagByItem
            // placed on the target bag's cell.
            if (targetRmbBag != null && SHJXCORE.Singleton<RmbBagManager>.Instance.rmbBagCellList.ContainsKey(targetRmbBag.id))
            {
                //移除召唤道具时 加上的特效。
                SHJXCORE.Singleton<RmbBagManager>.Instance.rmbBagCellList[targetRmbBag.id].DelEffect();

            }
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log("IngotShopPanel:OnScrollViewDragFinshed, " + ex.ToString());
        }
    }
}
