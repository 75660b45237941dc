/*
 * A shop for buying treasures with the xianYuan currency. XianYuanShopPanel has two toggle tabs,
 * each with its own grid, and fills the active grid from every Shop table row of that tab's type,
 * reusing existing cells and creating new ones from the prefab for extra rows. Each
 * XianYuanShopCell shows the treasure for the player's career, disables the exchange button when
 * the price exceeds the balance, and sends the exchange request on click. A repeating 0.2-second
 * timer checks the balance and refreshes the goods only when it changes. Closing removes the timer
 * and shows the XunXian panel again.
 */
using UnityEngine;
using System.Collections.Generic;

public class XianYuanShopCell : PanelBase
{
	private const string mTreasureIcon = "1_Item";
	private const string mIcon= "1_Item/Icon";
	private const string mFore = "1_Item/Fore";
	private const string mQuality = "1_Item/Quality";
	private const string mNameLabel = "2_NameLabel";
	private const string mAttrLabel = "3_AttrLabel";
	private const string mExchangeBtn = "4_BtnExchange";
	private const string mCostLabel = "5_CostLabel/Label";
	
	/// <summary>
	/// The current row; after Init(null) it is null, which makes both click handlers do nothing.
	/// </summary>
	Shop Shop;
	
	void Awake()
	{
		// 添加空间
		this.AddSubObject<UIButton>(mTreasureIcon);
		this.AddSubObject<UITexture>(mIcon);		
		this.AddSubObject<UISprite>(mFore);
		this.AddSubObject<UISprite>(mQuality);		
		this.AddSubObject<UILabel>(mNameLabel);		
		this.AddSubObject<UILabel>(mAttrLabel);		
		this.AddSubObject<UILabel>(mCostLabel);		
		this.AddSubObject<UIImageButton>(mExchangeBtn);	
		
		// The controls are registered in Awake so that FindSubObject in SetDefaultValue and Init
		// can find them.
		SetDefaultValue();
	}
	
	public void Init(Shop tbl)
	{		
		this.Shop = tbl;
		
		if(tbl == null)
		{
			return;
		}
		
		// saleItem is indexed by career, with careerId 1 reading element 0. A missing treasure row
		// returns before any widget is touched, so the earlier content stays.
		Treasure treasure_tbl = Config.GetTreasure(tbl.saleItem[PersonControl.Instance.careerId-1]);
		if(treasure_tbl == null)
		{
			return;
		}
		
		this.FindSubObject<UITexture>(mIcon).mainTexture = TreasureUtility.GetIconTexture(treasure_tbl);		
		this.FindSubObject<UISprite>(mFore).color = TreasureUtility.GetColor(treasure_tbl.treasureQuality);		
		this.FindSubObject<UISprite>(mQuality).color = TreasureUtility.GetColor(treasure_tbl.treasureQuality);
		this.FindSubObject<UILabel>(mNameLabel).text = treasure_tbl.treasureName;
		this.FindSubObject<UILabel>(mNameLabel).color = TreasureUtility.GetColor(treasure_tbl.treasureQuality);
		this.FindSubObject<UILabel>(mAttrLabel).text = TreasureUtility.GetTreasureAttrText(treasure_tbl.id, " ");
		this.FindSubObject<UILabel>(mCostLabel).text = "" + tbl.salePrice;		
		if(tbl.salePrice > PersonControl.Instance.xianYuan)
		{
			this.FindSubObject<UILabel>(mCostLabel).color = Color.red;
		}
		// For example, a price of 100 with a balance of 99 disables the button, and a balance of
		// 100 enables it.
		this.FindSubObject<UIImageButton>(mExchangeBtn).isEnabled = tbl.salePrice <= PersonControl.Instance.xianYuan;
	}
	
	void Start()
	{
		// 添加回调函数
		UIButton treasureBtn = this.FindSubObject<UIButton>(mTreasureIcon);
		// Listeners are attached in Start, after Awake has registered the sub-objects.
		UIEventListener.Get(treasureBtn.gameObject).onClick += OnItemIconClick;		
		UIImageButton exchangeBtn = this.FindSubObject<UIImageButton>(mExchangeBtn);
		UIEventListener.Get(exchangeBtn.gameObject).onClick += OnExchangeClick;
	}
	
	private void SetDefaultValue()
	{
		this.FindSubObject<UITexture>(mIcon).mainTexture = null;		
		this.FindSubObject<UISprite>(mFore).color = Color.white;		
		this.FindSubObject<UISprite>(mQuality).color = Color.white;
		this.FindSubObject<UILabel>(mNameLabel).text = string.Empty;
		this.FindSubObject<UILabel>(mAttrLabel).text = string.Empty;
		this.FindSubObject<UILabel>(mCostLabel).text = string.Empty;		
	}
	
	private void OnItemIconClick(GameObject button)
	{
		if(Shop != null)
		{
			Treasure treasure_tbl = Config.GetTreasure(Shop.saleItem[PersonControl.Instance.careerId-1]);
			if(treasure_tbl != null)
			{
				SHJXCORE.Singleton<BagTipsManager>.Instance.OnTreasureTipsShow(treasure_tbl);
			}
		}
	}
	
	private void OnExchangeClick(GameObject button)
	{
		if(Shop == null)
		{
			return;
		}
		SHJXCORE.Singleton<XunXianManager>.Instance.SendExchangeTreasure(Shop.id);
	}
}

public class XianYuanShopPanel : PanelBase
{
	private const string mCloseBtn = "2_BtnClose";
	private const string mLingBaoScrollView = "3_ShopCellPanel/0_ScrollView";
	private const string mLingBaoGrid = "3_ShopCellPanel/0_ScrollView/Grid";
	private const string mYiBaoScrollView = "3_ShopCellPanel/1_ScrollView";
	private const string mYiBaoGrid = "3_ShopCellPanel/1_ScrollView/Grid";
	private const string mXianYuanLabel = "4_XianYuan/Label";
	private const string mCellPrefab = "UI/Main/XunXian/XianYuanShopCell";
	private const string mLingBaoBtn = "5_BtnLingBao";
	private const string mYiBaoBtn = "6_BtnYiBao";
		
	private GameObject cellPrefab;
	
	private List<XianYuanShopCell> shopCellList = new List<XianYuanShopCell>();	
	private ShopDef.ShopType shopType = ShopDef.ShopType.LING_BAO;	
	/// <summary>
	/// -1 does not match any non-negative balance, so the first RefreshXianYuan call repaints the
	/// label and goods.
	/// </summary>
	private int lastRefreshXianYuan = -1;
	
	public override void Init()
	{
		base.Init();
		
		// 添加控件
		this.AddSubObject<UIButton>(mCloseBtn);
		this.AddSubObject<UIToggle>(mLingBaoBtn);
		this.AddSubObject<UIToggle>(mYiBaoBtn);
		this.AddSubObject<UIScrollView>(mLingBaoScrollView);
		this.AddSubObject<UIGrid>(mLingBaoGrid);
		this.AddSubObject<UIScrollView>(mYiBaoScrollView);
		this.AddSubObject<UIGrid>(mYiBaoGrid);
		this.AddSubObject<UILabel>(mXianYuanLabel);
		
		// 画面资源
		cellPrefab = Resources.Load(mCellPrefab) as GameObject;
	}

	public override void Show(bool active)
	{
		base.Show(active);
		UIUtility.SwitchUI(false,false);
	}

	public override void UnLoad (string panelName)
	{
		// 移除刷新
		GameTimer.GetMe().DelTimer(RefreshXianYuan);
		
		// 退出
		base.UnLoad(panelName);
		
		UIUtility.SwitchUI(false,false);
		
		XunXianPanel xunXianPanel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
		if(xunXianPanel != null)
		{
			xunXianPanel.Show(true);
			xunXianPanel.RefreshUIAndState();
		}
	}
	
	void Start()
	{
		// 注册事件
		UIButton closeBtn = this.FindSubObject<UIButton>(mCloseBtn);
		UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;		
		UIToggle lingBaoBtn = this.FindSubObject<UIToggle>(mLingBaoBtn);
		EventDelegate.Add(lingBaoBtn.onChange, OnLingBaoBtnClick);		
		UIToggle yiBaoBtn = this.FindSubObject<UIToggle>(mYiBaoBtn);
		EventDelegate.Add(yiBaoBtn.onChange, OnYiBaoBtnClick);
		
		// 切换仙灵宝重洗货物  必须添加完监听回调 再设置否则界面刷新不出来
		lingBaoBtn.value = true;		
		
		// 更新显示
		RefreshXianYuan();
		
		// 定时刷新
		GameTimer.GetMe().AddTimer(RefreshXianYuan, 0.2f, -1);
	}
	
	private void OnCloseBtnClick(GameObject btn)
	{
		// Closing goes through UnLoad, which also stops the timer and shows XunXianPanel again.
		UnLoad(Panels.XianYuanShopPanel);
	}
	
	private void OnLingBaoBtnClick()
	{
		// onChange fires for both the toggle turning off and the one turning on, and only the one
		// turning on reloads goods.
		if(UIToggle.current.value)
		{
			RefreshGoods(ShopDef.ShopType.LING_BAO);
		}
	}
	
	private void OnYiBaoBtnClick()
	{
		if(UIToggle.current.value)
		{
			RefreshGoods(ShopDef.ShopType.YI_BAO);
		}
	}
	
	public void RefreshGoods()
	{
		RefreshGoods(shopType);
	}
	
	private void RefreshGoods(ShopDef.ShopType type)
	{
		UIGrid grid = null;		
		if(type == ShopDef.ShopType.LING_BAO)
		{
			grid = this.FindSubObject<UIGrid>(mLingBaoGrid);
		}
		else if(type == ShopDef.ShopType.YI_BAO)
		{
			grid = this.FindSubObject<UIGrid>(mYiBaoGrid);
		}		
		if(null == grid)
		{
			return;
		}
		 
		// shopType is updated only once a grid is found, so an unknown type keeps the previous tab
		// for the parameterless overload.
		shopType = type;
		Transform item = grid.transform;
		int count = 0;
		foreach(System.Collections.Generic.KeyValuePair<int, Shop> pair in Shop.m_dicValues)
		{
			Shop tbl = pair.Value;
			
			if(tbl.shopType != (int)type)
			{
				continue;
			}
			
			// count is the position among the matching rows. Existing children are reused in
			// order, and a new cell is added only when the grid runs out; for example, 3 children
			// and 5 rows reuse 3 cells and create 2.
			if(item.childCount <= count)
			{
				GameObject nGo = NGUITools.AddChild(grid.gameObject, cellPrefab);
				XianYuanShopCell nBorder = nGo.GetComponent<XianYuanShopCell>();
				nBorder.Init(tbl);
				shopCellList.Add(nBorder);
			}
			else
			{				
				Transform cell = item.GetChild(count);				
				XianYuanShopCell borderCell = cell.gameObject.GetComponent<XianYuanShopCell>();
				borderCell.Init(tbl);
			}
			count++;
		}
	}	
	
	public void RefreshXianYuan()
	{
		// Comparing against the last painted balance keeps the 0.2-second check cheap. The goods
		// are reinitialised so each cell's cost colour and button follow the new balance.
		if(lastRefreshXianYuan != PersonControl.Instance.xianYuan)
		{
			UILabel label = this.FindSubObject<UILabel>(mXianYuanLabel);
			label.text = "" + PersonControl.Instance.xianYuan;
			RefreshGoods();
			
			lastRefreshXianYuan = PersonControl.Instance.xianYuan;
		}
	}
}
