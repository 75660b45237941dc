/*
 * Runs the warehouse screen: a paged store grid beside a scrolling bag view, with money and
 * cell-count labels. Awake requests store and bag data, Init registers the widgets by path and
 * caches the store cells, and Start binds the buttons and builds five bag grid pages in a
 * coroutine. Bag cells are filled only once both BagManager flags say the UI is built and the bag
 * message has arrived, so whichever of the two comes last triggers the fill. LateUpdate polls the
 * bag scrollbar to light one of five tabs, and OnDragFinished snaps the bar to one of five page
 * positions.
 */
using UnityEngine;
using System.Collections;
using System;

public class StorePanel : PanelBase
{
	#region 变量
	//关闭按钮
	private const string mCloseBtn = "2_BtnClose";
	//扩充仓库按钮
	private const string mExpandBtn = "3_Store/BtnExpandStore";
	//已用格子数文本
	private const string mCellNumLabel = "3_Store/StoreNum/CellNumLabel";
	//仓库页数文本
	private const string mStorePageNumLabel = "3_Store/PageNumLabel";
	//仓库-上一页
	private const string mStoreBtnPrePage = "3_Store/BtnPrePage";
	//仓库-下一页
	private const string mStoreBtnNextPage = "3_Store/BtnNextPage";
	//仓库格子的根
	private const string mStoreCellRoot = "3_Store/0_GridPanel";
	//金币文本
	private const string mGoldLabel = "4_Bag/1_Money/Gold/GoldLabel";
	//绑定金币文本
	private const string mBindGoldLabel = "4_Bag/1_Money/BindGold/BindGoldLabel";
	//铜币文本
	private const string mCoinLabel = "4_Bag/1_Money/Coin/CoinLabel";
	//背包格子数文本
	private const string mBagNumLabel = "4_Bag/BagNum/CellNumLabel";
	//scrollView
	private const string mScrollView = "4_Bag/2_ScrollView";
	//scrollGrid
	private const string mScrollGrid = "4_Bag/2_ScrollView/Grid";
	//scrollbar
	private const string mScrollBar = "4_Bag/3_ScrollBar";

	//每页仓库格子数量
	private const int StoreCellNumPrePage = 25;
	//最大页数
	private const int maxStorePageNum = 5;
	//滑动条最近一次进入的数值
	private float lastScrollBarValue = 0;
	//滑动条当前数值
	private float scrollBarValue = 0;
	//标签IndexNormal数组
	private string[] mTabIndexForeArray = {
		"4_Bag/4_TabIndexs/TabIndex1/Fore",
		"4_Bag/4_TabIndexs/TabIndex2/Fore",
		"4_Bag/4_TabIndexs/TabIndex3/Fore",
		"4_Bag/4_TabIndexs/TabIndex4/Fore",
		"4_Bag/4_TabIndexs/TabIndex5/Fore"};
	//标签IndexNormalTransform类型数据
	private Transform[] mTabIndexTransArray = new Transform[5];
	//滑动条数值数组
	private float[] valueArr = new float[]{0f, 0.25f, 0.5f, 0.75f, 1f};
	//常数
	private string constantStrIndex = "store_expand";
	//仓库格子对象
	private StoreCell[] StoreItemData = new StoreCell[StoreCellNumPrePage];
	//当前仓库页数
	private int currentStorePageNum = 1;
	#endregion

	#region Unity Messages
	/// <summary>
	/// When set, closing this panel reopens the role panel on its bag view and clears the flag.
	/// </summary>
	public static bool FromRolePanel = false;

	void Awake()
	{
		SHJXCORE.Singleton<StoreManager>.Instance.SendAskStoreDataMsg();
		SHJXCORE.Singleton<BagManager>.Instance.SendAskBagMsg();
	}

	/// <summary>
	/// 初始化
	/// </summary>
	public override void Init()
	{
		base.Init();
		AddSubObject<UIButton>(mCloseBtn);
		AddSubObject<UIImageButton>(mExpandBtn);
		// The expand button starts hidden when the store already has its maximum number of open
		// cells.
		if(PersonControl.Instance.storeNum == StoreManager.MaxCellNum)
		{
			HideExpandBtn();
		}
		AddSubObject<UILabel>(mCellNumLabel);
		AddSubObject<UIButton>(mStoreBtnPrePage);
		AddSubObject<UIButton>(mStoreBtnNextPage);
		AddSubObject<UILabel>(mStorePageNumLabel);
		Transform storeCellTrans = AddSubObject<Transform>(mStoreCellRoot);
		// The i-th child fills slot i, so the grid root must have at most 25 children; a child
		// without a StoreCell leaves its slot null.
		for(int i = 0; i < storeCellTrans.childCount; i++)
		{
			Transform childTransform = storeCellTrans.GetChild(i);
			if(null != childTransform)
			{
				StoreCell storeItem = childTransform.GetComponent<StoreCell>();
				if(null != storeItem)
				{
					StoreItemData[i] = storeItem;
				}
			}
		}
		AddSubObject<UILabel>(mGoldLabel);
		AddSubObject<UILabel>(mBindGoldLabel);	
		AddSubObject<UILabel>(mCoinLabel);
		AddSubObject<UILabel>(mBagNumLabel);
		AddSubObject<UIScrollView>(mScrollView);
		AddSubObject<UIGrid>(mScrollGrid);
		// The five tab Fore objects are cached in the same order as the five scrollbar positions
		// in valueArr.
		AddSubObject<UIScrollBar>(mScrollBar);
		//加载标签Fore类型的对象
		for(int i = 0; i < 5; ++i)
			mTabIndexTransArray[i] = AddSubObject<Transform>(mTabIndexForeArray[i]);;
	}

	public override void Show(bool active)
	{
		base.Show(active);
		ShowTweenScale(false);
		// UnLoad calls SwitchUI again with a second argument of true after the panel is unloaded.
		UIUtility.SwitchUI(false, false);
	}

	public override void UnLoad(string panelName)
	{
		SHJXCORE.Singleton<BagManager>.Instance.ResetBagList();
		// Clearing this flag makes the next opening wait for AddBagGridPanel to rebuild the pages
		// before bag cells are filled.
		SHJXCORE.Singleton<BagManager>.Instance.BInitUIFinished = false;
		base.UnLoad(panelName);
		UIUtility.SwitchUI(false, true);
	}

	void Start()
	{
		UIButton closeBtn = FindSubObject<UIButton>(mCloseBtn);
		UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
		UIImageButton expandBtn = FindSubObject<UIImageButton>(mExpandBtn);
		UIEventListener.Get(expandBtn.gameObject).onClick += OnExpandBtnClick;
		UIButton preBtn = FindSubObject<UIButton>(mStoreBtnPrePage);
		UIEventListener.Get(preBtn.gameObject).onClick += OnStorePreBtnClick;
		UIButton nextBtn = FindSubObject<UIButton>(mStoreBtnNextPage);
		UIEventListener.Get(nextBtn.gameObject).onClick += OnStoreNextBtnClick;
		RefeshMoneyInfo();
		RefreshBagNum();
		// The scroll view reports each finished drag to OnDragFinished, which snaps the bar to a
		// page.
		FindSubObject<UIScrollView>(mScrollView).onDragFinishedEx = OnDragFinished; //滑动完毕的回调函数OnDragFinished
		StartCoroutine(AddBagGridPanel());
	}

	IEnumerator AddBagGridPanel()
	{
		// The short delay and the yield before each page spread the five instantiations over
		// separate frames.
		yield return new WaitForSeconds(0.05f);
		UIGrid grid = FindSubObject<UIGrid>(mScrollGrid);
		GameObject obj = Resources.Load("UI/Main/Bag/BagGridPanel") as GameObject;
		int i = 0;
		while(i < 5) //默认显示5页
		{
			yield return null;
			GameObject bagGridPanel = Instantiate(obj) as GameObject;
			// The page number is stored in the object's name, "1" to "5", so it can be read back
			// from the name.
			bagGridPanel.name = (i+1).ToString(); //给UIGridPanel命名 为了方便程序把它的页数读出来
			bagGridPanel.transform.parent = grid.transform;
			bagGridPanel.transform.localPosition = Vector3.zero;
			bagGridPanel.transform.localScale = Vector3.one;
			BagGridPanel panel = bagGridPanel.GetComponent<BagGridPanel>();
			// Each page is initialised with its 1-based page number and 9.
			panel.Init((i+1),9);
			i++;
		}
		// Reposition lays out the new pages, and ResetPosition returns the view to its start.
		grid.Reposition();
		UIScrollView scrollView = FindSubObject<UIScrollView>(mScrollView);
		if(null != scrollView)
		{
			scrollView.ResetPosition();
		}
		SHJXCORE.Singleton<BagCellManager>.Instance.CurrentShowBagInfo = Enum_ShowBagInfo.BAG_ALL;
		SHJXCORE.Singleton<BagManager>.Instance.BInitUIFinished = true;
		// If the bag data arrived before the pages were built, the fill happens here one frame
		// later; otherwise InitBagInfo does it.
		if(SHJXCORE.Singleton<BagManager>.Instance.BInitBagMsgFinished)
		{
			yield return null;
			SHJXCORE.Singleton<BagCellManager>.Instance.InitBagCellList();
		}
	}

	/// <summary>
	/// Refreshes the bag count, then fills the bag cells one frame later through AddBagInfo.
	/// </summary>
	public void InitBagInfo()
	{
		RefreshBagNum();
		StartCoroutine(AddBagInfo());
	}

	/// <summary>
	/// 加载背包物品图标
	/// </summary>
	/// <returns>The bag info.</returns>
	IEnumerator AddBagInfo()
	{
		yield return null;
		SHJXCORE.Singleton<BagCellManager>.Instance.InitBagCellList();
	}
	#endregion

	#region 内部函数
	/// <summary>
	/// 刷新仓库格子中道具信息
	/// </summary>
	public void RefeshStoreItemData()
	{
		try
		{
			// Both labels read "current/total", for example "2/5" on the second store page.
			FindSubObject<UILabel>(mStorePageNumLabel).text = string.Format("{0}/{1}", currentStorePageNum, maxStorePageNum);
			FindSubObject<UILabel>(mCellNumLabel).text = string.Format ("{0}/{1}", SHJXCORE.Singleton<StoreManager>.Instance.CurrentCellNum, PersonControl.Instance.storeNum);
			int innerIndex = 0;
			int count = StoreManager.MaxCellNum;
			int i= 0;
			while(i < count)
			{
				// All MaxCellNum entries are scanned; a null entry is skipped without advancing
				// innerIndex, so items after it move up one display cell.
				ItemData itemData = SHJXCORE.Singleton<StoreManager>.Instance.StoreList[i];
				if(null == itemData)
				{
					i++;
					continue;
				}
				// Page p covers store indices (p-1)*25 up to p*25-1; page 2 shows indices 25 to
				// 49.
				if(i >= (currentStorePageNum - 1) * StoreCellNumPrePage 
				   && i < currentStorePageNum * StoreCellNumPrePage)
				{
					// Indices at or past the number of open cells are shown locked; with 30 open
					// cells, index 30 onward on page 2 is locked.
					bool locked = (i >= PersonControl.Instance.storeNum);
					StoreItemData[innerIndex].Init(itemData, StoreCell.StoreCellType.Store, locked);
					innerIndex++;
				}
				i++;
			}
		}
		catch(Exception e)
		{
			// Any exception here is caught and logged, so a failed refresh leaves the grid partly
			// updated.
			LogManager.Log("StorePanel,RefeshStoreItemData: " + e.StackTrace);
		}
	}

	/// <summary>
	/// 关闭按钮点击回调函数
	/// </summary>
	/// <param name="button">Button.</param>
	private void OnCloseBtnClick(GameObject button)
	{
		UnLoad(Panels.StorePanel);
		if(FromRolePanel)
		{
			FromRolePanel = false;
			SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenRolePanel(RolePanel.RolePanelType.BAG);
		}
	}

	/// <summary>
	/// 上一页按钮响应函数
	/// </summary>
	/// <param name="button">Button.</param>
	private void OnStorePreBtnClick(GameObject button)
	{
		// Paging is clamped to pages 1 through maxStorePageNum; a click at either end does
		// nothing.
		if(currentStorePageNum <= 1)
		{
			return;
		}
		currentStorePageNum --;
		RefeshStoreItemData();
	}
	
	/// <summary>
	/// 下一页按钮响应函数
	/// </summary>
	/// <param name="button">Button.</param>
	private void OnStoreNextBtnClick(GameObject button)
	{
		if(currentStorePageNum >= maxStorePageNum)
		{
			return;
		}
		currentStorePageNum ++;
		RefeshStoreItemData();
	}

	/// <summary>
	/// 扩充仓库按钮点击的回调函数
	/// </summary>
	/// <param name="button">Button.</param>
	private void OnExpandBtnClick(GameObject button)
	{
		// The click does nothing once every cell is open.
		if(PersonControl.Instance.storeNum < StoreManager.MaxCellNum)
		{
			int openCellCost = GetCurrentExpandCost();
			// A negative cost is the value GetCurrentExpandCost returns when the constant is
			// missing.
			if(openCellCost < 0)
			{
				LogManager.Log("StorePanel:OnExpandBtnClick, 扩充仓库消耗的元宝数量小于0？？", LogType.FATAL);
				return;
			}
			TipsManager.SetTips(TipsSystemType.ConfirmTips,"提示", 
			                    string.Format(Config.GetDictionary(9555)._CN, openCellCost, StoreManager.OpenCellNumPreTime),
			                    ConfirmTipsType.Cancel_Ok_Button,delegate() {
				//元宝不足
				if(openCellCost > PersonControl.Instance.GetPlayerGold(true))
				{
					// Gold is checked when OK is pressed, not when the dialog opens, so the
					// current balance decides; when it is short only a red floating tip appears.
					TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9553)._CN, Color.red, 0f);
					return;
				}
				SHJXCORE.Singleton<StoreManager>.Instance.SendExpandStoreMsg();
			},null);
		}
	}

	/// <summary>
	/// 获得当前这次扩充仓库消耗的钱数
	/// </summary>
	/// <returns>The current expand cost.</returns>
	private int GetCurrentExpandCost()
	{
		Constant curConstant = Config.GetConstant(constantStrIndex);
		if(null != curConstant)
		{
			// Integer division counts how many expansions have already happened. For example, were
			// the default 20 cells and the step 5, 30 open cells would give index 2, the cost of
			// the third expansion.
			int index = (PersonControl.Instance.storeNum - StoreManager.DefaultCellNum) / StoreManager.OpenCellNumPreTime;
			return curConstant.constant7[index];
		}
		return -1;
	}

	/// <summary>
	/// 刷新玩家的拥有璀璨晶石和铜钱数
	/// </summary>
	public void RefeshMoneyInfo()
	{
		//初始化金币
		UILabel goldLabel = FindSubObject<UILabel>(mGoldLabel);
		if(null != goldLabel)
		{
			// The gold label shows bankMoney and the bound gold label bindBankMoney, while the
			// coin label shows the gold field formatted by GameUtility.GetNumberString.
			goldLabel.text = PersonControl.Instance.bankMoney + string.Empty;
		}
		//初始化绑定金币
		UILabel bindGoldLabel = FindSubObject<UILabel>(mBindGoldLabel);
		if(null != bindGoldLabel)
		{
			bindGoldLabel.text = PersonControl.Instance.bindBankMoney + string.Empty;
		}
		//初始化铜钱
		UILabel coinLabel = FindSubObject<UILabel>(mCoinLabel);
		if(null != coinLabel)
		{
			coinLabel.text = GameUtility.GetNumberString(PersonControl.Instance.gold);
		}
	}

	/// <summary>
	/// 刷新背包中格子数量情况
	/// </summary>
	public void RefreshBagNum()
	{
		UILabel label = FindSubObject<UILabel>(mBagNumLabel);
		if(null != label)
		{
			label.text = string.Format("{0}/{1}", SHJXCORE.Singleton<BagManager>.Instance.CurrentCellNum,
			                           		PersonControl.Instance.bagNum);
		}
	}

	void OnEnable()
	{
		// The money labels refresh whenever main player data changes while the panel is enabled.
		AttrUtility.OnMainPlayerDataChanged += new AttrUtility.VoidDelegate(RefeshMoneyInfo);
	}

	void OnDisable()
	{
		// Removing a new delegate for the same method and target detaches the one added in
		// OnEnable, since delegates compare equal by method and target.
		AttrUtility.OnMainPlayerDataChanged -= new AttrUtility.VoidDelegate(RefeshMoneyInfo);
	}

	/// <summary>
	/// 隐藏扩充仓库按钮
	/// </summary>
	public void HideExpandBtn()
	{
		UIImageButton expandBtn = FindSubObject<UIImageButton>(mExpandBtn);
		NGUITools.SetActive(expandBtn.gameObject, false);
	}

	/// <summary>
	/// 刷新标签控件状态.
	/// 1.对scrollBar滑动后进行页数判定，附值scrollBarValue
	/// 2.设置Fore的激活状态，选中状态亮，其他状态暗
	/// </summary>
	private void RefeshTabIndex()
	{
		//根据值确定页数
		float page = Mathf.CeilToInt(scrollBarValue * 5);
		// A value of 0 stays page 0; otherwise the ceiling is lowered by one. For example 0.2
		// gives page 0, 0.25 gives ceil(1.25)-1 = 1, and 1 gives 4.
		if(page != 0)
			page--;
		// Only the tab whose index equals the page is shown; the other Fore objects are hidden.
		for(int i = 0; i < 5; ++i)
		{
			//设置Fore的激活状态
			NGUITools.SetActive(mTabIndexTransArray[i].gameObject, i == page );
		}
	}
	#endregion

	#region 响应函数
	/// <summary>
	/// 当滑动条滑动结束之后所作的事件
	/// 设置scrollBar的值，使滑动后的值处于valueArr数组值之一
	/// </summary>
	private void OnDragFinished()
	{
		try
		{
			// scrollBarValue is the value LateUpdate last read. A move under 0.03 from the last
			// snapped position snaps back, so small drags leave the page unchanged.
			if(Mathf.Abs(lastScrollBarValue - scrollBarValue) < 0.03f)
			{
				FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue;
				return;
			}
			
			// A value of exactly 0 is not inside any (low, high] interval below, so it is handled
			// here.
			if(scrollBarValue == 0)
			{
				FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[0] : valueArr[1];
			}
			else
			{
				for(int i = 0; i < valueArr.Length - 1; i++)
				{
					// The value is placed in an interval (valueArr[i], valueArr[i+1]] and snapped
					// to its lower end when moving down, upper end when moving up. Last 0.25 and
					// value 0.4 snap to 0.5; last 0.5 and value 0.4 snap to 0.25.
					if(scrollBarValue > valueArr[i] && scrollBarValue <= valueArr[i+1])
					{
						FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[i] : valueArr[i+1];
						break;
					}
				}
			}
			
			// The snapped value becomes the reference for the next drag's direction and threshold.
			lastScrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
		}
		catch(UnityException exception)
		{
			LogManager.Log("BagPanel:OnScrollViewDragFinshed, " + exception.ToString());
		}
	}

	/// <summary>
	/// 滑动条数值变动之后是否刷新的相应函数
	/// 标签是否切换判定读取
	/// </summary>
	void LateUpdate()
	{
		//如果滑动前后值不等刷新标签
		if(scrollBarValue != FindSubObject<UIScrollBar>(mScrollBar).value)
		{
			// Polled every frame, so a value set by OnDragFinished updates the tabs on the next
			// LateUpdate.
			scrollBarValue = FindSubObject<UIScrollBar>(mScrollBar).value;
			RefeshTabIndex();
		}
	}
	#endregion
}
