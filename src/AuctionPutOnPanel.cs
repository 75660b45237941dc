/*
 * Builds the auction put-on-sale panel: a paged grid of eligible bag items filtered by category
 * tabs, plus a form where the picked item's count and unit price are entered and sent. Awake
 * prepares the held ItemData, Init wires the controls, and Start resets to page 1 and the first
 * category before the first grid build. RefeshAuctionCellList fills the grid and then fires the
 * first cell's click, while OnAuctionCellClick loads a chosen item into the form. Sending disables
 * the put-on button until ResetPutOnSaleBtn is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using SHJXCORE;

public class AuctionPutOnPanel : PanelBase
{
	#region Parameter
	const string mBtnClose = "2_BtnClose";
	const string mBtnType = "1_Btns/Btn";
	const string mBtnPutOnSale = "2_PutOnSale/0_BtnPutOnSale";
	const string mCountLabel = "2_PutOnSale/1_CountLabel";
	const string mBtnReduce = "2_PutOnSale/1_CountLabel/BtnReduce";
	const string mBtnAdd = "2_PutOnSale/1_CountLabel/BtnAdd";
	const string mPriceLabel = "2_PutOnSale/2_PriceLabel";
	const string mCostLabel = "2_PutOnSale/3_CostLabel/Label";
	const string mAuctionCell = "2_PutOnSale/AuctionCell";
	const string mIcon = "2_PutOnSale/AuctionCell/Icon";
	const string mFore = "2_PutOnSale/AuctionCell/Fore";
	const string mNameLabel = "2_PutOnSale/AuctionCell/NameLabel";
	const string mPutOnSaleTrans = "2_PutOnSale";
	const string mAuctionCellRoot = "3_AuctionGridPanel";
	const string mBtnPrePage = "4_BtnPrePage";
	const string mBtnNextPage = "5_BtnNextPage";
	const string mPageNumLabel = "6_PageNumLabel";
	/// <summary>
	/// Cells per page; the grid must hold at least this many AuctionCell children, since every
	/// index below it is written on each refresh.
	/// </summary>
	const int Max_AuctionCell_Num = 24;

	private Transform			putOnTrans;
	private UIInput				countInput;
	private UIInput				priceInput;
	private int					currentAuctionItemType = 0;
	/// <summary>
	/// One toggle per category tab; the array length sets how many tab paths Init builds and which
	/// index becomes currentAuctionItemType.
	/// </summary>
	private UIToggle[]			typeToggleArr = new UIToggle[7];
	private ItemData			data;
	/// <summary>
	/// Count bounds enforced by OnCountValueChange; maxCount is reset from the chosen item's stack
	/// size.
	/// </summary>
	private int					minCount = 1;
	private int 				maxCount = 1;
	/// <summary>
	/// Price bounds: typing only clamps to maxPrice, while minPrice is enforced on submit and
	/// checked again before sending.
	/// </summary>
	private int 				minPrice = 2;
	private int					maxPrice = 999999;

	// 右侧格子
	private List<AuctionCell>	auctionCellList = new List<AuctionCell>();

	// 翻页
	private int					currentPageNum = 1;
	private int					maxPageNum = 1;

	#endregion Parameter

	void Awake()
	{
		// Created here so OnAuctionCellClick can fill this one instance through Init and the
		// put-on handlers can read its itemId.
		data = new ItemData();
		data.Reset();
	}

	#region BaseManager

	public override void Init ()
	{
		base.Init ();
		StringBuilder sb = new StringBuilder();

		for(int i = 0; i < typeToggleArr.Length; ++i)
		{
			sb.Length = 0;
			// Tab paths are the base path plus the index, so the seven toggles resolve to Btn0
			// through Btn6; the builder is cleared each pass so suffixes do not pile up.
			typeToggleArr[i] = AddSubObject<UIToggle>(sb.Append(mBtnType).Append(i).ToString());
			UIEventListener.Get(typeToggleArr[i].gameObject).onClick += OnBtnTypeToggleClick;
		}

		UIButton closeButton = AddSubObject<UIButton>(mBtnClose);
		UIEventListener.Get(closeButton.gameObject).onClick += OnCloseBtnClick;

		UIImageButton putOnButton = AddSubObject<UIImageButton>(mBtnPutOnSale);
		UIEventListener.Get(putOnButton.gameObject).onClick += OnPutOnBtnClick;

		UIButton reduceButton = AddSubObject<UIButton>(mBtnReduce);
		UIEventListener.Get(reduceButton.gameObject).onClick += OnReduceBtnClick;

		UIButton addButton = AddSubObject<UIButton>(mBtnAdd);
		UIEventListener.Get(addButton.gameObject).onClick += OnAddBtnClick;

		countInput = AddSubObject<UIInput>(mCountLabel);
		EventDelegate.Add(countInput.onChange, OnCountValueChange);

		priceInput = AddSubObject<UIInput>(mPriceLabel);
		EventDelegate.Add(priceInput.onChange, OnPriceValueChange);
		EventDelegate.Add(priceInput.onSubmit, OnPriceValueSubmit);

		UILabel costLabel = AddSubObject<UILabel>(mCostLabel);

		Transform auctionCell = AddSubObject<Transform>(mAuctionCell);
		UIEventListener.Get(auctionCell.gameObject).onClick += OnAuctionItemClick;
		AddSubObject<UITexture>(mIcon);
		AddSubObject<UISprite>(mFore);
		AddSubObject<UILabel>(mNameLabel);

		putOnTrans = AddSubObject<Transform>(mPutOnSaleTrans);

		Transform auctionCellRoot = AddSubObject<Transform>(mAuctionCellRoot);

		// Only children carrying an AuctionCell join the list, in hierarchy order, which fixes
		// which cell shows which slot of a page.
		for (int i = 0; i < auctionCellRoot.childCount; ++i)
		{
			Transform t = auctionCellRoot.GetChild(i);
			if(null != t)
			{
				AuctionCell cell = t.GetComponent<AuctionCell>();
				if(null != cell)
				{
					this.auctionCellList.Add(cell);
				}
			}
		}

		UIButton prePageButton = AddSubObject<UIButton>(mBtnPrePage);
		UIEventListener.Get(prePageButton.gameObject).onClick += OnBtnPrePageClick;

		UIButton nextPageButton = AddSubObject<UIButton>(mBtnNextPage);
		UIEventListener.Get(nextPageButton.gameObject).onClick += OnBtnNextPageClick;

		UILabel pageNumLabel = AddSubObject<UILabel>(mPageNumLabel);
	}

	public override void Show(bool active)
	{
		base.Show (active);
	}
	public override void UnLoad(string panelName)
	{
		base.UnLoad(panelName);

		UIUtility.SwitchUI(false, true);
	}
		

	void Start()
	{
		// Resetting here means the first grid build always shows page 1 of the first category.
		currentPageNum = 1;
		currentAuctionItemType = 0;

		RefeshAuctionCellList();
	}

	#region UIEventListener
	void OnCloseBtnClick(GameObject button)
	{
		UnLoad(Panels.AuctionPutOnPanel);

		if(null == UIControl.GetPanel(Panels.AuctionPanel)) {
			UIControl.Instance.Init(UIControl.SecendLevelUIType.AuctionPanel);
			AuctionPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.AuctionPanel) as AuctionPanel;
			if(null != panel) {
				panel.Show(true);
				panel.ShowPanel(AuctionPanel.AuctionPanelType.Sale);
			}
		}
	}

	void OnReduceBtnClick(GameObject button)
	{
		int count = 0;

		int.TryParse(countInput.value, out count);
		// No clamping here: setting the value raises the input's onChange, and OnCountValueChange
		// pulls it back into range.
		count--;

		countInput.value = count.ToString();
	}

	void OnAddBtnClick(GameObject button)
	{
		int count = 0;

		int.TryParse(countInput.value, out count);
		count++;

		countInput.value = count.ToString();
	}

	void OnCountValueChange()
	{
		int count = 0;
		// Unparseable text leaves count at 0, which is then raised to minCount.
		int.TryParse(countInput.value, out count);
		
		if(count < minCount){
			count = minCount;
			countInput.value = count.ToString();
		}
		if(count > maxCount){
			count = maxCount;
			countInput.value = count.ToString();
		}
	}

	void OnPriceValueChange()
	{
		int count = 0;
		int.TryParse(priceInput.value, out count);
		
		if(count > maxPrice){
			count = maxPrice;
			priceInput.value = count.ToString();
		}

		// Fee is a tenth of the price, rounded up: price 15 gives 1.5, shown as 2; price 2 gives
		// 1.
		int cost = Mathf.CeilToInt(count * 0.1f);
		FindSubObject<UILabel>(mCostLabel).text = cost.ToString();
	}

	void OnPriceValueSubmit()
	{
		int count = 0;
		int.TryParse(priceInput.value, out count);
		
		// Submit is where the lower bound is applied, so a price of 0 or blank text becomes 2 once
		// confirmed.
		if(count < minPrice){
			count = minPrice;
			priceInput.value = count.ToString();
		}

		if(count > maxPrice){
			count = maxPrice;
			priceInput.value = count.ToString();
		}

		int cost = Mathf.CeilToInt(count * 0.1f);
		FindSubObject<UILabel>(mCostLabel).text = cost.ToString();
	}

	void OnAuctionItemClick(GameObject button)
	{
		// Passes the held item and 1 to the bag cell handler when the preview cell is tapped.
		BagCellManager.Instance.OnBagCellClickHandle(data, 1);
	}

	void OnPutOnBtnClick(GameObject button)
	{
		int count = 0;
		int.TryParse(countInput.value, out count);

		int price = 0;
		int.TryParse(priceInput.value, out price);

		// Guards the case where text below minPrice was typed but never submitted; the count is
		// sent as parsed.
		if(price < minPrice){
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4023)._CN, Color.red, 0f);// 单价不能低于最低单价
			return;
		}

		AuctionManager.Instance.SendAskPutOnSaleMsg(data.itemId, price, count);

		// Stays disabled to block repeat requests; ResetPutOnSaleBtn is the only shown code that
		// enables it again.
		FindSubObject<UIImageButton>(mBtnPutOnSale).isEnabled = false;
	}
	#endregion UIEventListener

	#region Button
	public void OnAuctionCellClick(ItemData data)
	{
        try
        {
            // An empty slot, or an item with itemId 0, hides the sale form instead of showing
            // stale values.
            if (data == null || data.itemId == 0)
            {
                NGUITools.SetActive(putOnTrans.gameObject, false);
                return;
            }

            NGUITools.SetActive(putOnTrans.gameObject, true);		// 打开上架页
            
            this.data.Init(data);

            // A stackCount of 0 is treated as a single item, so the count range is at least 1 to
            // 1.
            this.maxCount = data.stackCount;
            if (0 == data.stackCount)
            {
                this.maxCount = 1;
            }

            // Form restarts at count 1 and price minPrice, and the fee label is set to 1, which
            // matches ceil(2 * 0.1).
            countInput.value = 1.ToString();
            priceInput.value = this.minPrice.ToString();

            FindSubObject<UILabel>(mCostLabel).text = 1.ToString();
            
            Item item_tbl = Config.GetItem(data.templateId);
            if (item_tbl != null)
            {
                FindSubObject<UITexture>(mIcon).mainTexture = ItemHelper.GetIconTexture(item_tbl);
                FindSubObject<UISprite>(mFore).color = UIUtility.GetQualityColor(item_tbl.quality);
                FindSubObject<UILabel>(mNameLabel).text = item_tbl.name;
                FindSubObject<UILabel>(mNameLabel).color = UIUtility.GetQualityColor(item_tbl.quality);
            }
        }
        catch (System.Exception e)
        {
            // Errors are logged with their stack trace and not rethrown, so a failing item leaves
            // the form partly filled.
            LogManager.Log("AuctionPutOnPanel: OnAuctionCellClick, " + e.StackTrace, LogType.Error);
        }
	}

	void OnBtnTypeToggleClick(GameObject button)
	{
		// Every toggle whose value is on sets the category and rebuilds the grid; the page number
		// is kept as it was.
		for(int i = 0; i < typeToggleArr.Length; ++i)
		{
			if( typeToggleArr[i].value )
			{
				this.currentAuctionItemType = i;
				RefeshAuctionCellList();
			}
		}
	}

	void OnBtnPrePageClick(GameObject button)
	{
		// Both page buttons stop at the bounds, 1 and maxPageNum, that the last refresh worked
		// out.
		if(currentPageNum <= 1)
			return ;

		this.currentPageNum--;

		RefeshAuctionCellList();
	}

	void OnBtnNextPageClick(GameObject button)
	{
		if( currentPageNum >= maxPageNum )
			return ;

		this.currentPageNum++;

		RefeshAuctionCellList();
	}
	#endregion Button
	#endregion BaseManager

	public void ResetPutOnSaleBtn()
	{
		FindSubObject<UIImageButton>(mBtnPutOnSale).isEnabled = true;
	}

	public void RefeshAuctionCellList()
	{
        try
        {
            // n counts every item that passes the filters, and index counts the cells filled on
            // the current page.
            int n = 0;
            int index = 0;

            // 刷新右侧格子
            for (int i = 0; i < BagManager.Instance.CurrentCellNum; ++i)
            {
                ItemData data = BagManager.Instance.BagList[i];
                if (null == data)
                {
                    continue;
                }

                Item item_tbl = Config.GetItem(data.templateId);
                if (null == item_tbl)
                {
                    continue;
                }

                // Slots with a nonzero bindState or a nonzero timingMode in the table are left out
                // of the grid.
                if (data.bindState != 0)
                {
                    continue;
                }

                if (item_tbl.timingMode != 0)
                {
                    continue;
                }

                if (CheckAuctionItemType(data, item_tbl) == false)
                {
                    continue;
                }

                // Only matches whose running number falls in the page window fill cells: page 2
                // takes matches 24 to 47.
                if ((this.currentPageNum - 1) * Max_AuctionCell_Num <= n && n < this.currentPageNum * Max_AuctionCell_Num)
                {
                    auctionCellList[index].Init(data);
                    index++;
                }

                n++;
            }

            // Cells past the last filled one are cleared with null so entries from a previous page
            // or category do not remain.
            for (int i = index; i < Max_AuctionCell_Num; ++i)
            {
                auctionCellList[i].Init(null);
            }

            // Page count rounds up, so 30 matches give 2 pages; with no matches the result 0 is
            // raised to 1, so the label reads 1/1.
            this.maxPageNum = Mathf.CeilToInt(n / (float)Max_AuctionCell_Num);
            this.maxPageNum = this.maxPageNum > 0 ? this.maxPageNum : 1;

            FindSubObject<UILabel>(mPageNumLabel).text = string.Format("{0}/{1}", this.currentPageNum, this.maxPageNum);

            // The first cell's click is fired with null after each rebuild.
            auctionCellList[0].OnSelfClick(null);
        }
        catch (Exception e)
        {
            LogManager.Log("AuctionPutOnPanel: RefeshAuctionCellList, " + e.StackTrace, LogType.Error);
        }
	}

	// 0:所有物品 1:装备 2:武器 3:副手 4:坐骑 5:宝石 6:其他
	bool CheckAuctionItemType(ItemData data, Item item_tbl)
	{
		// Branches run in order and each item falls into the first bucket its type and subType
		// match; an EQUIP with subType 7 passes only category 3, and anything outside the five
		// listed ranges passes only category 6.
		if(0 == currentAuctionItemType)
			return true;
		else
		{	
			if(item_tbl.type == (int)ItemDef.ItemType.EQUIP && item_tbl.subType == 0)
			{
				if(1 == currentAuctionItemType)
					return true;
			}
			else if(item_tbl.type == (int)ItemDef.ItemType.EQUIP && item_tbl.subType >= 1 && item_tbl.subType <= 5)
			{
				if(2 == currentAuctionItemType)
					return true;
			}
			else if(item_tbl.type == (int)ItemDef.ItemType.EQUIP && item_tbl.subType >= 6 && item_tbl.subType <= 9)
			{
				if(3 == currentAuctionItemType)
					return true;
			}
			else if(item_tbl.type == (int)ItemDef.ItemType.DRUGS && item_tbl.subType >= 1 && item_tbl.subType <= 3)
			{
				if(4 == currentAuctionItemType)
					return true;
			}
			else if(item_tbl.type == (int)ItemDef.ItemType.NOMAL && item_tbl.subType >= 2 && item_tbl.subType <= 8)
			{
				if(5 == currentAuctionItemType)
					return true;
			}
			else
			{
				if(6 == currentAuctionItemType)
					return true;
			}
		}

		return false;
	}
}
