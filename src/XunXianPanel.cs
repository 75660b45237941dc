/*
 * Drives a panel with a paged bag grid, a paged equipped-items grid and a five-point map view that
 * is swapped in place of the equipped grid. Awake and RefreshUIAndState send three request
 * messages through the XunXianManager singleton, and AddGridPanel builds the bag pages over
 * several frames before filling cells through XunXianCellManager and XunXianEquipCellManager.
 * LateUpdate watches both scroll bars to light the matching page tab, and the drag-finished
 * handlers snap each bar onto a page value. Button handlers pass single and automatic runs to
 * XunXianManager, while currentShowType, isDoingXunXian and isDoingOneKeyXunXian decide which
 * labels and roots are shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class XunXianPanel : PanelBase
{
	#region NGUI Control Name Define

	private const string mCloseBtn = "2_BtnClose";

	private const string mEquipRoot = "3_equiped";
	private const string mFightValueLabel = "3_equiped/FightValueLabel/Label";

    private const string mScrollViewBag = "4_Bag/0_ScrollView";
	private const string mScrollGridBag = "4_Bag/0_ScrollView/ScrollGrid";

	private const string mScrollView = "3_equiped/ScrollView";
	private const string mScrollGrid = "3_equiped/ScrollView/Grid";

	private const string mGoldLabel = "5_Buttons/Gold/Label";
	private const string mBindGoldLabel = "5_Buttons/BindGold/Label";
	private const string mCoinLabel = "5_Buttons/Coin/Label";
    private const string mXianYuanLabel = "5_Buttons/XianYuan/Label";

	private const string mGoXunXianBtn = "5_Buttons/BtnGoXunXian";
	private const string mGoXunXianBtnTips = "5_Buttons/BtnGoXunXian/Tips";
	private const string mGoXunXianGoLabel = "5_Buttons/BtnGoXunXian/LabelGo";
	private const string mGoXunXianBackLabel = "5_Buttons/BtnGoXunXian/LabelBack";
	private const string mExchangeBtn = "5_Buttons/BtnExchange";
    private const string mOneKeySwallowBtn = "5_Buttons/BtnOneKey";

    /// <summary>
    /// Paths of the highlight object for each bag page tab, in page order; Init reads exactly
    /// bagPageNum entries, so the length must match it.
    /// </summary>
    private string[] mTabIndexForeArrayBag = {"4_Bag/TabIndexs/TabIndex1/Fore", "4_Bag/TabIndexs/TabIndex2/Fore", "4_Bag/TabIndexs/TabIndex3/Fore", "4_Bag/TabIndexs/TabIndex4/Fore", "4_Bag/TabIndexs/TabIndex5/Fore"};
	private const string mScrollBarBag = "4_Bag/ScrollBar";
    private string[] mTabIndexForeArray = {"3_equiped/TabIndexs/TabIndex1/Fore", "3_equiped/TabIndexs/TabIndex2/Fore"};
	private const string mScrollBar = "3_equiped/ScrollBar";

	private const string mXunXianRoot = "6_XunXian";
	private const string mZhiBenGeLouCostLabel = "6_XunXian/1_Top/Cost/Value";
	private const string mZhiBenGeLouBtn = "6_XunXian/1_Top/BtnGo";
	private const string mCurrentCostIcon = "6_XunXian/3_Buttons/Cost/Icon";
	private const string mCurrentCostLabel = "6_XunXian/3_Buttons/Cost/Value";
	private const string mNormalXunXianBtn = "6_XunXian/3_Buttons/BtnXunXian";
	private const string mNormalXunXianBtnTips = "6_XunXian/3_Buttons/BtnXunXian/Tips";
	private const string mOneKeyXunXianBtn = "6_XunXian/3_Buttons/BtnOneKey";
	private const string mOneKeyXunXianStartLabel = "6_XunXian/3_Buttons/BtnOneKey/StartLabel";
	private const string mOneKeyXunXianStopLabel = "6_XunXian/3_Buttons/BtnOneKey/StopLabel";
	private const string mXunXianPointName = "6_XunXian/2_Map/PointList/{0}/NameLabel";
	private const string mXunXianPointLight = "6_XunXian/2_Map/PointList/{0}/IconLight";
	private const string mXunXianPointDark = "6_XunXian/2_Map/PointList/{0}/IconDark";
	private const string mXunXianPointMovingMark = "6_XunXian/2_Map/PointList/MovingMark";
	
	#endregion

	/// <summary>
	/// Scroll-bar values that the bag pages snap to, one per page, spaced k/4 for five pages; page
	/// i sits at valueArrBag[i].
	/// </summary>
	private float[] valueArrBag = { 0f, 0.25f, 0.5f, 0.75f, 1f };
	/// <summary>
	/// Snap values for the two equipped pages: page 0 at 0, page 1 at 1. SetEquipPage also uses its
	/// length as the valid page range.
	/// </summary>
	private float[] valueArr = { 0f, 1f };

	/// <summary>
	/// The "last" values hold the snapped position after the previous drag, and the others cache
	/// the bar value seen in LateUpdate; the drag handlers compare the two.
	/// </summary>
	private float lastScrollBarValueBag = 0f, scrollBarValueBag = 0f;
	private float lastScrollBarValue = 0f, scrollBarValue = 0f;
	private Transform[] mTabIndexTransArrayBag = new Transform[bagPageNum];
	private Transform[] mTabIndexTransArray = new Transform[equipPageNum];

	/// <summary>
	/// True while the map view replaces the equipped view; MoveXunXianPoint and its async callback
	/// check it before attaching the effect.
	/// </summary>
	private bool isDoingXunXian = false;
	private bool isDoingOneKeyXunXian = false;
	public bool IsDoingOneKeyXunXian
	{
		get
		{
			return isDoingOneKeyXunXian;
		}
	}

	/// <summary>
	/// Set once the player enters the map view from this panel instance; it hides the go-button tip
	/// and is copied into the manager on close.
	/// </summary>
	private bool bAlreadyShowTips = false;

	private const int bagPageNum = 5;
	private const int equipPageNum = 2;
	public const int equipPageSlotCount = 6;
	private const int XunXianPointNum = 5;

	public enum OpenPanelType
	{
		Default = 1,
		XunXian = 2,
	}
	/// <summary>
	/// Static, so it outlives the panel instance: SetIsDoingXunXian stores the chosen view here and
	/// RefreshUIAndState restores it the next time the panel starts.
	/// </summary>
	public static OpenPanelType currentShowType = OpenPanelType.Default;

	/// <summary>
	/// Requests fresh bag, body and position data and zeroes both stored positions before Init and
	/// Start run.
	/// </summary>
	public void Awake()
	{	
		SendAskMsg();
		SHJXCORE.Singleton<XunXianManager>.Instance.lastXunXianPosition = 0;
		SHJXCORE.Singleton<XunXianManager>.Instance.currentXunXianPosition = 0;
	}
	
	#region Init & UnLoad

	/// <summary>
	/// Registers every control path with the base lookup so FindSubObject can return it later. A
	/// UnityException thrown here is only logged, so any registrations after the failing line are
	/// skipped.
	/// </summary>
	public override void Init ()
	{
		try
		{
			base.Init ();
			AddSubObject <Transform>(mEquipRoot);
			AddSubObject <Transform>(mXunXianRoot);
			AddSubObject <UIButton>(mCloseBtn);
			AddSubObject <UIScrollView>(mScrollViewBag);
			AddSubObject <UIGrid>(mScrollGridBag);
			AddSubObject <UIScrollView>(mScrollView);
			AddSubObject <UIGrid>(mScrollGrid);
			AddSubObject <UILabel>(mGoldLabel);
			AddSubObject <UILabel>(mBindGoldLabel);
			AddSubObject <UILabel>(mCoinLabel);
            AddSubObject <UILabel>(mXianYuanLabel);
            AddSubObject <UILabel>(mFightValueLabel);
			AddSubObject <UIImageButton>(mGoXunXianBtn);
			AddSubObject <Transform>(mGoXunXianBtnTips);
			AddSubObject <UILabel>(mGoXunXianGoLabel);
			AddSubObject <UILabel>(mGoXunXianBackLabel);
			AddSubObject <UIImageButton>(mExchangeBtn);
			AddSubObject <UIImageButton>(mOneKeySwallowBtn);
			AddSubObject <UIScrollBar>(mScrollBarBag);
			AddSubObject <UIScrollBar>(mScrollBar);
			AddSubObject <UILabel>(mZhiBenGeLouCostLabel);
			AddSubObject <UISprite>(mCurrentCostIcon);
			AddSubObject <UILabel>(mCurrentCostLabel);
			AddSubObject <UIImageButton>(mZhiBenGeLouBtn);
			AddSubObject <UIImageButton>(mNormalXunXianBtn);
			AddSubObject <Transform>(mNormalXunXianBtnTips);
			AddSubObject <UIButton>(mOneKeyXunXianBtn);
			AddSubObject <UILabel>(mOneKeyXunXianStartLabel);
			AddSubObject <UILabel>(mOneKeyXunXianStopLabel);
			// The returned transform is not used; the call matters only for registering the path.
			Transform childMarkTrans = AddSubObject <Transform>(mXunXianPointMovingMark);
			for (int j = 0; j < bagPageNum; j++)
			{
				mTabIndexTransArrayBag[j] = AddSubObject<Transform>(mTabIndexForeArrayBag[j]);       
			}
			for (int j = 0; j < equipPageNum; j++)
			{
				mTabIndexTransArray[j] = AddSubObject<Transform>(mTabIndexForeArray[j]);      
			}
			// Collects equipped cells page by page: children 0 through equipPageSlotCount
			// inclusive, so seven per page and fourteen in total, appended in page-then-slot
			// order.
			for(int i = 0; i < equipPageNum; i++)
			{
				Transform page = FindSubObject<UIGrid>(mScrollGrid).transform.GetChild(i);
				for(int k = 0; k <= equipPageSlotCount ; k++)
				{
					Transform trans = page.GetChild(k);
					XunXianEquipCell cell = trans.GetComponent<XunXianEquipCell>();
					SHJXCORE.Singleton<XunXianEquipCellManager>.Instance.EquipCellList.Add(cell);
				}
			}
			// Map points are numbered from 1, matching the 1-based child names in the path format
			// and the config ids read in RefreshXunXianInfo.
			for(int m = 1; m <= XunXianPointNum; m++)
			{
				AddSubObject <UILabel>(string.Format(mXunXianPointName, m));
				AddSubObject <UISprite>(string.Format(mXunXianPointLight, m));
				AddSubObject <UISprite>(string.Format(mXunXianPointDark, m));
			}
		}
		catch (UnityException e)
		{
			LogManager.Log (e.ToString());
		}
	}

	public override void Show(bool active)
	{
		base.Show(active);
		// Paired with the SwitchUI(false, true) call in UnLoad.
		UIUtility.SwitchUI(false, false);
	}

	/// <summary>
	/// Stops any automatic run and clears the manager's list and UI-ready flag before the base
	/// unload, so replies that come after closing see the UI as not built.
	/// </summary>
	public override void UnLoad (string panelName)
	{
		SHJXCORE.Singleton<XunXianManager>.Instance.StopAutoXunXian();
		SHJXCORE.Singleton<XunXianManager>.Instance.ResetTreasureList();
		SHJXCORE.Singleton<XunXianManager>.Instance.BInitUIFinished = false;
		base.UnLoad(panelName);
		UIUtility.SwitchUI(false, true);
	}

	#endregion

	
	#region Unity Message handle

	/// <summary>
	/// Hooks every button, lets each map point's light sprite act as the single-run button, hides
	/// the moving mark, then builds the panel through RefreshUIAndState.
	/// </summary>
	void Start () 
	{
		try
		{
			UIButton closeBtn = FindSubObject <UIButton>(mCloseBtn);
			UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;

			UIImageButton goXunXianBtn = FindSubObject <UIImageButton>(mGoXunXianBtn);
			UIEventListener.Get(goXunXianBtn.gameObject).onClick += OnGoXunXianBtnClick;
			UIImageButton exchangeBtn = FindSubObject <UIImageButton>(mExchangeBtn);
			UIEventListener.Get(exchangeBtn.gameObject).onClick += OnExchangeBtnClick;
            UIImageButton onekeyswallowBtn = FindSubObject<UIImageButton>(mOneKeySwallowBtn);
            UIEventListener.Get(onekeyswallowBtn.gameObject).onClick += OnOneKeySwallowBtnClick;
			UIImageButton advanceXunXianBtn = FindSubObject <UIImageButton>(mZhiBenGeLouBtn);
			UIEventListener.Get(advanceXunXianBtn.gameObject).onClick += OnAdvanceXunXianBtnClick;
			UIImageButton normalXunXianBtn = FindSubObject <UIImageButton>(mNormalXunXianBtn);
			UIEventListener.Get(normalXunXianBtn.gameObject).onClick += OnNormalXunXianBtnClick;
			UIImageButton oneKeyXunXianBtn = FindSubObject<UIImageButton>(mOneKeyXunXianBtn);
			UIEventListener.Get(oneKeyXunXianBtn.gameObject).onClick += OnOneKeyXunXianBtnClick;
			
			// onDragFinishedEx fires when a drag ends; the handlers snap the bar to a page.
			FindSubObject <UIScrollView>(mScrollViewBag).onDragFinishedEx = OnDragFinishedBag;
			FindSubObject <UIScrollView>(mScrollView).onDragFinishedEx = OnDragFinished;
			
			for(int i = 1; i <= XunXianPointNum; i++)
			{
				UISprite lightSprite = FindSubObject <UISprite>(string.Format(mXunXianPointLight, i));
				UIEventListener.Get(lightSprite.gameObject).onClick += OnNormalXunXianBtnClick;
			}
			FindSubObject<Transform>(mXunXianPointMovingMark).gameObject.SetActive(false);

			RefreshUIAndState();

			this.GetComponent<UIPlaySound>().Play();
		}
		catch (UnityException e)
		{
			LogManager.Log (e.ToString());
		}
	}
	
	/// <summary>
	/// Polls both scroll bars every frame. A changed value is cached in scrollBarValue fields,
	/// which the drag handlers later read, and the page tab highlight is redrawn.
	/// </summary>
	void LateUpdate()
	{
		try
		{
            if (scrollBarValueBag != FindSubObject<UIScrollBar>(mScrollBarBag).value)
			{
				scrollBarValueBag = FindSubObject <UIScrollBar>(mScrollBarBag).value;
				RefeshTabIndexBag();
			}
			if(scrollBarValue != FindSubObject <UIScrollBar>(mScrollBar).value)
			{
				scrollBarValue = FindSubObject <UIScrollBar>(mScrollBar).value;
				RefeshTabIndex();
			}
		}
		catch (UnityException e)
		{
			LogManager.Log (e.ToString());
		}
	}

	#endregion

	#region AddGrid

	/// <summary>
	/// Coroutine that rebuilds the five bag pages. The scroll view stays hidden while one page is
	/// instantiated per frame, each given its 1-based page number, and it is reset and shown once
	/// all exist.
	/// </summary>
	IEnumerator AddGridPanel()
	{
		UIGrid grid = FindSubObject <UIGrid>(mScrollGridBag);
		UIScrollView scrollView = FindSubObject <UIScrollView>(mScrollViewBag);
		NGUITools.SetActive(scrollView.gameObject, false);
		
		GameObject obj = Resources.Load("UI/Main/XunXian/XunXianGridPanel") as GameObject;

		for (int i = 0; i < bagPageNum; i++)
		{
			yield return null;
			
			GameObject bagGridPanel = NGUITools.AddChild(grid.gameObject, obj);
			XunXianGridPanel panel = bagGridPanel.GetComponent<XunXianGridPanel>();
			panel.Init(i+1);
		}
		grid.repositionNow = true;
		scrollView.ResetPosition();
		NGUITools.SetActive(scrollView.gameObject, true);
		// Marks the UI as ready in the manager; the two flags checked next say whether the bag and
		// body replies have already arrived.
		SHJXCORE.Singleton<XunXianManager>.Instance.BInitUIFinished = true;


		if(SHJXCORE.Singleton<XunXianManager>.Instance.BInitBagMsgFinished)
		{
			// Waits a frame so the grid reposition requested above can run before the cells are
			// filled.
			yield return null;
			SHJXCORE.Singleton<XunXianCellManager>.Instance.InitCellList(ItemDef.XunXianCellClickShowType.Deafult);
		}
		if(SHJXCORE.Singleton<XunXianManager>.Instance.BInitBodyMsgFinished)
		{
			yield return null;
			RefeshMoneyInfo();
            SHJXCORE.Singleton<XunXianEquipCellManager>.Instance.RefeshCellList();
		}
	}
	#endregion

	#region RefreshUI

	/// <summary>
	/// Fills the bag cells one frame later, and only while the panel is shown.
	/// </summary>
	public void InitBagInfo()
	{
		if(IsShown)
			StartCoroutine(RefreshBagInfo());
	}

	IEnumerator RefreshBagInfo()
	{
		yield return null;
		SHJXCORE.Singleton<XunXianCellManager>.Instance.InitCellList(ItemDef.XunXianCellClickShowType.Deafult);
	}

    /// <summary>
    /// Refreshes money labels at once and the equipped cells one frame later, only while the panel
    /// is shown.
    /// </summary>
    public void InitBodyInfo()
    {
		if( IsShown )
		{
	 	   RefeshMoneyInfo();
	 	   StartCoroutine(RefreshBodyInfo());		
		}
    }
    
    IEnumerator RefreshBodyInfo()
    {
        yield return null;
        SHJXCORE.Singleton<XunXianEquipCellManager>.Instance.RefeshCellList();
    }

	/// <summary>
	/// Resets the manager's run state and positions, destroys the bag pages so AddGridPanel can
	/// rebuild them in order next time, removes the moving-mark effect and hides the panel.
	/// </summary>
	public void ClearStateAndHide()
	{
		SHJXCORE.Singleton<XunXianManager>.Instance.StopAutoXunXian();
		SHJXCORE.Singleton<XunXianManager>.Instance.ResetTreasureList();
		SHJXCORE.Singleton<XunXianManager>.Instance.BInitUIFinished = false;
		SHJXCORE.Singleton<XunXianManager>.Instance.lastXunXianPosition = 0;
		SHJXCORE.Singleton<XunXianManager>.Instance.currentXunXianPosition = 0;
		
		// 清楚格子,因为顺序会乱，所以重新初始化一次
		UIGrid grid = FindSubObject <UIGrid>(mScrollGridBag);
		// Destroy is deferred to the end of the frame, so childCount does not shrink during this
		// loop and every child is visited.
		for(int i = 0; i < grid.transform.childCount; i++)
		{
			Transform child = grid.transform.GetChild(i);
			if(child != null)
				Destroy(child.gameObject);
		}
		
		DeleteEffect();

		Hide (true);
	}

	/// <summary>
	/// Builds the whole panel: sends the three requests, starts the bag-page coroutine, collects
	/// the equipped cells if Init did not, refreshes money and restores the view from
	/// currentShowType. The automatic-run state always starts off.
	/// </summary>
	public void RefreshUIAndState()
	{
		SendAskMsg();

		StartCoroutine(AddGridPanel());

		// 装备栏
		if(SHJXCORE.Singleton<XunXianEquipCellManager>.Instance.EquipCellList.Count == 0)
		{
			for(int i = 0; i < equipPageNum; i++)
			{
				Transform page = FindSubObject <UIGrid>(mScrollGrid).transform.GetChild(i);
				for(int k = 0; k <= equipPageSlotCount ; k++)
				{
					Transform trans = page.GetChild(k);
					XunXianEquipCell cell = trans.GetComponent<XunXianEquipCell>();
					SHJXCORE.Singleton<XunXianEquipCellManager>.Instance.EquipCellList.Add(cell);
				}
			}
		}

		RefeshMoneyInfo();

		// 寻仙状态
		switch(currentShowType)
		{
		case OpenPanelType.Default:
			SetIsDoingXunXian(false);
			break;
		case OpenPanelType.XunXian:
			SetIsDoingXunXian(true);
			break;
		}
		// 一键寻仙按钮
		SetIsDoingOneKeyXunXian(false);
	}

    void SendAskMsg()
    {
		SHJXCORE.Singleton<XunXianManager>.Instance.SendAskBagTreasureMsg();
		SHJXCORE.Singleton<XunXianManager>.Instance.SendAskBodyTreasureMsg();
		SHJXCORE.Singleton<XunXianManager>.Instance.SendAskCurrentXunXianPosMsg();
    }

	/// <summary>
	/// Writes the shortened money values from PersonControl and the equipment combat power into
	/// their labels; any label that is not found is skipped. Also subscribed to
	/// OnMainPlayerDataChanged while the panel is enabled.
	/// </summary>
	public void RefeshMoneyInfo()
	{	
		UILabel goldLabel = FindSubObject <UILabel>(mGoldLabel);
		if(null != goldLabel)
		{
			goldLabel.text = Utility.GetShortenNum(PersonControl.Instance.bankMoney);
		}
		UILabel bindGoldLabel = FindSubObject <UILabel>(mBindGoldLabel);
		if(null != bindGoldLabel)
		{
			bindGoldLabel.text = Utility.GetShortenNum(PersonControl.Instance.bindBankMoney);
		}
		UILabel coinLabel = FindSubObject <UILabel>(mCoinLabel);
		if(null != coinLabel)
		{
			coinLabel.text = Utility.GetShortenNum(PersonControl.Instance.gold);
		}
        UILabel XianYuanLabel = FindSubObject<UILabel>(mXianYuanLabel);
        if (null != XianYuanLabel)
        {
            XianYuanLabel.text = Utility.GetShortenNum(PersonControl.Instance.xianYuan);
        }
        UILabel fightValueLabel = FindSubObject<UILabel>(mFightValueLabel);
        if (null != fightValueLabel)
        {
			fightValueLabel.text = string.Empty + SHJXCORE.Singleton<XunXianManager>.Instance.GetEquipCombatPower();
        }
		
	}


	/// <summary>
	/// Draws the map: names each of the five points from config, lights only the active point, and
	/// shows the active point's cost. Points with no config entry are left untouched.
	/// </summary>
	public void RefreshXunXianInfo()
	{
		// 寻仙
		int activeIndex = CalculateRealXunXianPointIndex(SHJXCORE.Singleton<XunXianManager>.Instance.currentXunXianPosition);
		
		// 至尊寻仙
		Constant constant = Config.GetConstant("advance_xunxian");
		// The same constant7[0] is the amount checked in OnAdvanceXunXianBtnClick.
		FindSubObject <UILabel>(mZhiBenGeLouCostLabel).text = string.Empty + constant.constant7[0];
		for(int i = 1; i <= XunXianPointNum; i++)
		{
			XunXian xunXian = Config.GetXunXian(i);
			if(xunXian != null)
			{
				UILabel pointNameLabel = FindSubObject <UILabel>(string.Format(mXunXianPointName, i));
				UISprite pointLightSprite = FindSubObject <UISprite>(string.Format(mXunXianPointLight, i));
				UISprite pointDarkSprite = FindSubObject <UISprite>(string.Format(mXunXianPointDark, i));
				pointNameLabel.text = xunXian.name;
				NGUITools.SetActive(pointLightSprite.gameObject, i == activeIndex);
				
				if(i == activeIndex)
				{
					// cost[1] is the number shown, and cost[0] is an item id used only to look up
					// the icon.
					FindSubObject <UILabel>(mCurrentCostLabel).text = string.Empty + xunXian.cost[1];
					Item item =  Config.GetItem(xunXian.cost[0]);
					if(item != null)
					{
						FindSubObject <UISprite>(mCurrentCostIcon).spriteName = item.icon;
					}
				}
			}
		}
	}

	/// <summary>
	/// Maps a stored position to a 1-based map point. Positions below 4 stay as they are, 6 becomes
	/// 4 and 7 becomes 5; 4, 5 and anything above 7 are returned unchanged. Example: position 6
	/// lights point 4.
	/// </summary>
	int CalculateRealXunXianPointIndex(int currentActivePos)
	{
		int activeIndex = currentActivePos;
		if(currentActivePos < 4)
		{
			activeIndex = currentActivePos;
		}
		else if(currentActivePos == 6)
		{
			activeIndex = 4;
		}
		else if(currentActivePos == 7)
		{
			activeIndex = 5;
		}
		return activeIndex;
	}

	#endregion
	
	#region OnButtonClick

	/// <summary>
	/// Subscribing here and removing in OnDisable keeps the money labels updated only while the
	/// panel is active.
	/// </summary>
	private void OnEnable()
	{
		AttrUtility.OnMainPlayerDataChanged += RefeshMoneyInfo;
	}

	private void OnDisable()
	{
		AttrUtility.OnMainPlayerDataChanged -= RefeshMoneyInfo;
	}

	/// <summary>
	/// Turns the bar value into a tab index as ceil(value*5) minus 1, with 0 kept as 0. The snap
	/// values map to their own page: 0 gives 0, 0.5 gives ceil(2.5)=3 then 2, and 1 gives 4.
	/// </summary>
	void RefeshTabIndexBag()
	{
        float temp = Mathf.CeilToInt(scrollBarValueBag * bagPageNum);
		if(temp != 0)
			temp = temp-1;
		for(int i = 0; i < bagPageNum; i++)
		{	
			NGUITools.SetActive(mTabIndexTransArrayBag[i].gameObject, i == temp);
		}
	}

	/// <summary>
	/// Same mapping for two pages: 0 gives tab 0, 1 gives ceil(2)-1 = 1, and a mid value such as
	/// 0.3 gives ceil(0.6)-1 = 0.
	/// </summary>
	void RefeshTabIndex()
	{
		float temp = Mathf.CeilToInt(scrollBarValue * equipPageNum);
        if (temp != 0)
            temp = temp - 1;
        for (int i = 0; i < equipPageNum; i++)
        {
            NGUITools.SetActive(mTabIndexTransArray[i].gameObject, i == temp);
        }
	}

	/// <summary>
	/// Snaps the bag bar after a drag. A move under 0.03 from the last snapped value returns to it.
	/// Otherwise the value's bracket (valueArrBag[i], valueArrBag[i+1]] is found and the bar goes
	/// to the lower bound when dragged back and the upper bound when dragged forward. Example: last
	/// 0.25 and now 0.4 give 0.5; last 0.75 and now 0.6 give 0.5.
	/// </summary>
	void OnDragFinishedBag()
	{
		try
		{
			if (Mathf.Abs(lastScrollBarValueBag - scrollBarValueBag) < 0.03f)
			{
                FindSubObject<UIScrollBar>(mScrollBarBag).value = lastScrollBarValueBag;
				return;
			}
			// Zero belongs to no bracket, so it is handled here. Since the small-move check has
			// passed, the last value is above 0 and the result is 0.
			if (scrollBarValueBag == 0)
			{
				FindSubObject <UIScrollBar>(mScrollBarBag).value = lastScrollBarValueBag > scrollBarValueBag ? valueArrBag[0] : valueArrBag[1];
			}
			else
			{
				for (int i = 0; i < valueArrBag.Length - 1; i++)
				{
                    if (scrollBarValueBag > valueArrBag[i] && scrollBarValueBag <= valueArrBag[i + 1])
					{
						FindSubObject <UIScrollBar>(mScrollBarBag).value = lastScrollBarValueBag > scrollBarValueBag ? valueArrBag[i] : valueArrBag[i + 1];
						break;
					}
				}
			}
			// Stores the snapped value as the base for the next drag; LateUpdate picks up the
			// change and moves the tab.
			lastScrollBarValueBag =FindSubObject <UIScrollBar>(mScrollBarBag).value;
		}
		catch (UnityException e)
		{
			LogManager.Log ("XunXianPanel:OnScrollViewDragFinshed, " + e.ToString());
		}
	}

	/// <summary>
	/// Same snapping as OnDragFinishedBag, using the two equipped-page values: any drag of 0.03 or
	/// more goes to page 1 going forward and to page 0 going back.
	/// </summary>
	void OnDragFinished()
	{
		try
		{
			if (Mathf.Abs(lastScrollBarValue - scrollBarValue) < 0.03f)
			{
				FindSubObject <UIScrollBar>(mScrollBar).value = lastScrollBarValue;
				return;
			}
			if (scrollBarValue == 0)
			{
				FindSubObject <UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[0] : valueArr[1];
			}
			else
			{
				for (int i = 0; i < valueArr.Length - 1; i++)
				{
					if (scrollBarValue > valueArr[i] && scrollBarValue <= valueArr[i + 1])
					{
						FindSubObject <UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[i] : valueArr[i + 1];
						break;
					}
				}
			}
			lastScrollBarValue = FindSubObject <UIScrollBar>(mScrollBar).value;
		}
		catch (UnityException e)
		{
			LogManager.Log ("XunXianPanel:OnScrollViewDragFinshed, " + e.ToString());
		}
	}

    /// <summary>
    /// Jumps the equipped bar straight to a page; an index outside 0..1 is ignored.
    /// </summary>
    public void SetEquipPage(int pageIndex)
    {
        if (pageIndex >= 0 && pageIndex < valueArr.Length)
        {
            FindSubObject<UIScrollBar>(mScrollBar).value = valueArr[pageIndex];
        }
    }

	/// <summary>
	/// Swaps between the equipped view and the map view and flips the go button's two labels.
	/// Leaving the map view also destroys the moving-mark effect. The choice is saved in
	/// currentShowType.
	/// </summary>
	public void SetIsDoingXunXian(bool value)
	{
		isDoingXunXian = value;
		if(value)
		{
			FindSubObject <UILabel>(mGoXunXianGoLabel).gameObject.SetActive(false);
			FindSubObject <UILabel>(mGoXunXianBackLabel).gameObject.SetActive(true);
			FindSubObject <Transform>(mEquipRoot).gameObject.SetActive(false);
			FindSubObject <Transform>(mXunXianRoot).gameObject.SetActive(true);
		}
		else
		{
			FindSubObject <UILabel>(mGoXunXianGoLabel).gameObject.SetActive(true);
			FindSubObject <UILabel>(mGoXunXianBackLabel).gameObject.SetActive(false);
			FindSubObject <Transform>(mEquipRoot).gameObject.SetActive(true);
			FindSubObject <Transform>(mXunXianRoot).gameObject.SetActive(false);
			DeleteEffect();
		}
		currentShowType = value ? OpenPanelType.XunXian : OpenPanelType.Default;
	}

	/// <summary>
	/// Shows the stop label while an automatic run is active and the start label otherwise; the
	/// manager is not called here.
	/// </summary>
	public void SetIsDoingOneKeyXunXian(bool value)
	{
		isDoingOneKeyXunXian = value;
		if(value)
		{
			FindSubObject <UILabel>(mOneKeyXunXianStartLabel).gameObject.SetActive(false);
			FindSubObject <UILabel>(mOneKeyXunXianStopLabel).gameObject.SetActive(true);
		}
		else
		{
			FindSubObject <UILabel>(mOneKeyXunXianStartLabel).gameObject.SetActive(true);
			FindSubObject <UILabel>(mOneKeyXunXianStopLabel).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Toggles the map view. When an automatic run is going, it is stopped first and a confirmation
	/// is shown: the first callback leaves the map view and clears the automatic flag, the second
	/// restarts the automatic run.
	/// </summary>
	void OnGoXunXianBtnClick(GameObject button)
	{
		if(isDoingXunXian)
		{
			if(isDoingOneKeyXunXian)
			{
				SHJXCORE.Singleton<XunXianManager>.Instance.StopAutoXunXian();
				TipsManager.SetTips( TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(307027)._CN, 
				                    ConfirmTipsType.Cancel_Ok_Button, delegate()
				                    {
										SetIsDoingXunXian(false);
										SetIsDoingOneKeyXunXian(false);
				                    }, delegate()
				                    {
										SHJXCORE.Singleton<XunXianManager>.Instance.StartAutoXunXian();
				                    });

			}
			else
			{
				SetIsDoingXunXian(false);
			}
		}
		else
		{
			SetIsDoingXunXian(true);
            // Hides the go-button tip for this instance; see SetLittleMarkStatus.
            bAlreadyShowTips = true;
		}

	}

	/// <summary>
	/// Clears this panel's state and hides it before opening the XianYuanShopPanel.
	/// </summary>
	void OnExchangeBtnClick(GameObject button)
	{
		ClearStateAndHide();
		UIControl.Instance.Init(UIControl.SecendLevelUIType.XianYuanShopPanel);
		XianYuanShopPanel panel = UIControl.GetPanel(Panels.XianYuanShopPanel) as XianYuanShopPanel;
		panel.Show(true);
	}

    void OnOneKeySwallowBtnClick(GameObject button)
    {
        SHJXCORE.Singleton<XunXianManager>.Instance.OneKeySwallow();
    }

	/// <summary>
	/// Needs the advance_xunxian constant and a VipLevel of at least 14; the request goes out only
	/// after CheckCostBankMoneyTip runs its callback for the constant7[0] cost.
	/// </summary>
	void OnAdvanceXunXianBtnClick(GameObject button)
	{
		Constant constant = Config.GetConstant("advance_xunxian");
		if(constant != null)
		{
			if(PersonControl.Instance.VipLevel < 14)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordExTips, "Vip等级不足，至少需要至尊VIP4级以上才可以使用该功能", Color.red, 0);
				return;
			}

			GameUtility.CheckCostBankMoneyTip(constant.constant7[0], delegate() {
				// 寻仙消息
				SHJXCORE.Singleton<XunXianManager>.Instance.SendAdvanceXunXianMsg();
			}, null);
		}
	}
	
	/// <summary>
	/// Also wired to each map point's light sprite. While an automatic run is active it only shows
	/// a tip and sends nothing.
	/// </summary>
	void OnNormalXunXianBtnClick(GameObject button)
	{
		if(isDoingOneKeyXunXian)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(307026)._CN, Color.red, 0);
			return;
		}
		// 寻仙消息
		SHJXCORE.Singleton<XunXianManager>.Instance.SendNormalXunXianMsg();
	}

	/// <summary>
	/// Starts or stops the manager's automatic run and flips the flag to match, so the button label
	/// follows.
	/// </summary>
	void OnOneKeyXunXianBtnClick(GameObject button)
	{
		if(isDoingOneKeyXunXian)
		{
			SHJXCORE.Singleton<XunXianManager>.Instance.StopAutoXunXian();
			SetIsDoingOneKeyXunXian(! isDoingOneKeyXunXian);
		}
		else
		{
			SHJXCORE.Singleton<XunXianManager>.Instance.StartAutoXunXian();
			SetIsDoingOneKeyXunXian(! isDoingOneKeyXunXian);
		}
	}

	/// <summary>
	/// Saves this instance's tip flag into the manager so it lasts after the panel is gone. An
	/// active automatic run is paused behind a confirmation: one callback unloads the panel, the
	/// other restarts the run.
	/// </summary>
	void OnCloseBtnClick(GameObject button)
	{
		if(bAlreadyShowTips)
		{
			SHJXCORE.Singleton<XunXianManager>.Instance.bAlreadyShowTips = true;
		}

		if(isDoingOneKeyXunXian)
		{
			SHJXCORE.Singleton<XunXianManager>.Instance.StopAutoXunXian();
			TipsManager.SetTips( TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(307027)._CN, 
                                ConfirmTipsType.Cancel_Ok_Button, delegate()
                                {
                                    UnLoad(Panels.XunXianPanel);
                                }, delegate()
                                {
                                    SHJXCORE.Singleton<XunXianManager>.Instance.StartAutoXunXian();
                                });
		}
		else
		{
			UnLoad(Panels.XunXianPanel);
		}
	}
	#endregion

	
	
	#region MoveXunXianPoint
	/// <summary>
	/// Places the moving mark on the active point and plays its particle. The effect is loaded only
	/// when the mark has no child yet and the map view is open.
	/// </summary>
	public void MoveXunXianPoint()
	{
		GameObject markObj = FindSubObject <Transform>(mXunXianPointMovingMark).gameObject;
		Transform movingMarkTrans = markObj.transform;
		if(movingMarkTrans.childCount == 0 && isDoingXunXian)
		{
			SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1215, 
			                                                                         delegate(int tableId, Object obj, System.Object param) {
					if (null != obj)
					{
						PanelBase panel = UIControl.GetPanel(Panels.XunXianPanel);
						// The load is asynchronous, so by now the panel may be gone or the map
						// view left; in that case the loaded object is destroyed instead of
						// attached.
						if (null != panel && null != movingMarkTrans && isDoingXunXian)
						{
							GameObject goTouchEffect = obj as GameObject;
							goTouchEffect.transform.parent = movingMarkTrans;
							goTouchEffect.transform.localPosition = Vector3.zero;
							goTouchEffect.transform.localScale = Vector3.one;
							NGUITools.SetLayer(goTouchEffect, LayerMask.NameToLayer(GameDefines.LayerEffect));
						}
						else
						{
							Destroy(obj);
						}
					}
			},null, movingMarkTrans);
		}

		int currentActiveIndex = CalculateRealXunXianPointIndex(SHJXCORE.Singleton<XunXianManager>.Instance.currentXunXianPosition);
		// Uses the same position mapping as RefreshXunXianInfo, so the mark sits on the lit point.
		UISprite sprite = FindSubObject <UISprite>(string.Format(mXunXianPointLight, currentActiveIndex));
		Transform pointTrans = sprite.transform;

		markObj.SetActive(true);
		markObj.transform.position = pointTrans.position;
		
		ParticleSystem particleSystem = markObj.GetComponentInChildren<ParticleSystem>();
		if(particleSystem != null)
		{
			particleSystem.Play();
		}
	}
	#endregion
	
	#region Tip
	/// <summary>
	/// The single-run tip shows when the manager's bShowTips is set and its bAlreadyShowTips is
	/// not. The go-button tip needs that too, and also that this instance has not yet entered the
	/// map view.
	/// </summary>
	public void SetLittleMarkStatus()
	{
		NGUITools.SetActive(FindSubObject<Transform>(mNormalXunXianBtnTips).gameObject, SHJXCORE.Singleton<XunXianManager>.Instance.bShowTips && !SHJXCORE.Singleton<XunXianManager>.Instance.bAlreadyShowTips);
		NGUITools.SetActive(FindSubObject<Transform>(mGoXunXianBtnTips).gameObject, !bAlreadyShowTips && SHJXCORE.Singleton<XunXianManager>.Instance.bShowTips && !SHJXCORE.Singleton<XunXianManager>.Instance.bAlreadyShowTips);
	}
	#endregion

	#region DeleteEffect

	/// <summary>
	/// Destroys every child of the moving mark; because Destroy is deferred, the forward loop sees
	/// every child. The mark's next MoveXunXianPoint call then loads a fresh effect.
	/// </summary>
	void DeleteEffect()
	{
		GameObject markObj = FindSubObject <Transform>(mXunXianPointMovingMark).gameObject;
		Transform movingMarkTrans = markObj.transform;
		for(int i = 0; i < movingMarkTrans.childCount; i++)
		{
			if(movingMarkTrans.GetChild(i) != null)
				Destroy(movingMarkTrans.GetChild(i).gameObject);
		}
	}
	#endregion
}
