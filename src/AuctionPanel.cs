/*
 * Drives an auction window with two modes: buying, where listings are browsed by category,
 * subtype, quality and sort order or searched by name, and selling, where the player's own
 * listings are shown. Init looks up child widgets by path and attaches click handlers. Each filter
 * click stores its values in fields and sends a request through the AuctionManager singleton. The
 * grid is rebuilt in a coroutine from the manager's 20-slot lists when RefeshAuctionItemList or
 * RefeshSelfAuctionList is called. Whether the search box holds text decides if sort, quality and
 * page clicks go out as a name search or a category request.
 */
using Shjx;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AuctionPanel : PanelBase
{
    /// <summary>
    /// Every path constant below is relative to this panel and is given to AddSubObject or
    /// FindSubObject to reach a child widget.
    /// </summary>
    const string mBtnClose = "2_BtnClose";
    const string mBtnBuy = "3_BtnBuy";
    const string mBtnSale = "4_BtnSale";

    const string mScrollViewPanel = "5_Types/ScrollView";
    const string mAuctionPanel = "6_BtnAuction";

    const string mSearchPanel = "7_AuctionItem/1_Search";

    const string mBuyTitlePanel = "7_AuctionItem/0_Title/Buy";
    const string mSaleTitlePanel = "7_AuctionItem/0_Title/Sale";

    const string mBtnWeapon = "5_Types/ScrollView/Table/0_BtnWeapon/1_Bg";
    const string mBtnArmor = "5_Types/ScrollView/Table/1_BtnArmor/1_Bg";
    const string mBtnDecoration = "5_Types/ScrollView/Table/2_BtnDecoration/1_Bg";
    const string mBtnDrug = "5_Types/ScrollView/Table/3_BtnDrug/1_Bg";
    const string mBtnMaterial = "5_Types/ScrollView/Table/4_BtnMaterial/1_Bg";
    const string mBtnOther = "5_Types/ScrollView/Table/5_BtnOther/1_Bg";

    /// <summary>
    /// These toggle paths end in "Btn" and Init appends an index to each one. With weaponToggleArr
    /// of length 4, the weapon subtype toggles are .../Tween/Btn0 through .../Tween/Btn3.
    /// </summary>
    const string mBtnWeaponToggle = "5_Types/ScrollView/Table/0_BtnWeapon/Tween/Btn";
    const string mBtnArmorToggle = "5_Types/ScrollView/Table/1_BtnArmor/Tween/Btn";
    const string mBtnDecorationToggle = "5_Types/ScrollView/Table/2_BtnDecoration/Tween/Btn";
    const string mBtnDrugToggle = "5_Types/ScrollView/Table/3_BtnDrug/Tween/Btn";
    const string mBtnMaterialToggle = "5_Types/ScrollView/Table/4_BtnMaterial/Tween/Btn";

    const string mBtnAuction = "6_BtnAuction/0_BtnAuction";
    const string mCountLabel = "6_BtnAuction/1_CountLabel";
    const string mTipsLabel = "6_BtnAuction/3_TipsDetail";

    const string mBtnQuality = "7_AuctionItem/0_Title/Buy/0_BtnQuality";
    const string mBtnLevel = "7_AuctionItem/0_Title/Buy/1_BtnLevel";
    const string mBtnStackCount = "7_AuctionItem/0_Title/Buy/2_BtnStackCount";
    const string mBtnPrice = "7_AuctionItem/0_Title/Buy/3_BtnPrice";

    const string mLevelArrow = "7_AuctionItem/0_Title/Buy/1_BtnLevel/1_Arrow";
    const string mStackCountArrow = "7_AuctionItem/0_Title/Buy/2_BtnStackCount/1_Arrow";
    const string mPriceArrow = "7_AuctionItem/0_Title/Buy/3_BtnPrice/1_Arrow";

    const string mQualityTrans = "7_AuctionItem/0_Title/Buy/AuctionQualityBtns";
    /// <summary>
    /// Init appends the button index and then "/Highlight". Button 2 is
    /// .../AuctionQualityBtns/Btn2, and its highlight sprite is
    /// .../AuctionQualityBtns/Btn2/Highlight.
    /// </summary>
    const string mQualityBtns = "7_AuctionItem/0_Title/Buy/AuctionQualityBtns/Btn";
    const string mQualityArrow = "7_AuctionItem/0_Title/Buy/AuctionQualityBtns/BtnArrow";

    const string mInputLabel = "7_AuctionItem/1_Search/0_InputLabel";
    const string mBtnSearch = "7_AuctionItem/1_Search/1_BtnSearch";

    const string mScrollView = "7_AuctionItem/2_ScrollView";
    const string mGrid = "7_AuctionItem/2_ScrollView/Grid";

    const string mBankMoneyLabel = "7_AuctionItem/3_BankMoney/BankMoneyLabel";
    const string mNotFindItemLabel = "7_AuctionItem/Label";
    const string mAuctionItemRoot = "7_AuctionItem/Root";

    public enum AuctionPanelType
    {
        Invaild = -1,
        Buy,
        Sale,
    }
    /// <summary>
    /// Starts as Invaild, so the first Buy or Sale switch is never skipped by the same-mode guard
    /// in OnBuyBtnClick and OnSaleBtnClick.
    /// </summary>
    AuctionPanelType currentPanelType = AuctionPanelType.Invaild;

    Transform buyTrans;

    /// <summary>
    /// These array lengths set how many subtype toggles Init looks up for each category. The toggle
    /// at index i later requests subtype i + 1.
    /// </summary>
    UIToggle[] weaponToggleArr = new UIToggle[4];
    UIToggle[] armorToggleArr = new UIToggle[5];
    UIToggle[] decorationToggleArr = new UIToggle[4];
    UIToggle[] drugToggleArr = new UIToggle[2];
    UIToggle[] materialToggleArr = new UIToggle[2];

    /// <summary>
    /// The six quality buttons and their highlight sprites share indices, and that index is sent as
    /// the quality value.
    /// </summary>
    UIButton[] qualityBtnArr = new UIButton[6];
    UISprite[] qualityBtnForeArr = new UISprite[6];
    UIButton qualityArrow;

    Transform saleTrans;
    Transform searchTrans;

    Transform buyTitleTrans;
    Transform saleTitleTrans;

    UISprite levelArrow;
    UISprite stackCountArrow;
    UISprite priceArrow;

    UIInput inputLabel;
    UILabel notFindItemLabel;

    AuctionItem[] auctionItemArr = new AuctionItem[20];

    //选中拍卖物品类型  button子类型
    int auctionItemType = 0;
    int auctionItemSubType = 0;
    //排序类型
    int qualityType = 0;
    /// <summary>
    /// 0 means no sort. 1 and 2 belong to the level button, 3 and 4 to the stack-count button, and
    /// 5 and 6 to the price button; each button alternates between its own pair.
    /// </summary>
    int sortType = 0;
    //起始列表数
    int startIndex = 0;

    /// <summary>
    /// Looks up every child widget once and attaches the click listeners. The sale-side group, the
    /// sale column titles and the not-found label start hidden, while the category list and search
    /// box stay as they are. Calls whose result is discarded here reach paths that later code
    /// fetches again with FindSubObject.
    /// </summary>
    public override void Init()
    {
        base.Init();
        UIButton btn = AddSubObject<UIButton>(mBtnClose);
        UIEventListener.Get(btn.gameObject).onClick += OnCloseBtnClick;

        btn = AddSubObject<UIButton>(mBtnBuy);
        UIEventListener.Get(btn.gameObject).onClick += OnBuyBtnClick;
        btn = AddSubObject<UIButton>(mBtnSale);
        UIEventListener.Get(btn.gameObject).onClick += OnSaleBtnClick;

        // saleTrans is the group holding the put-on button, the count label and the tips label.
        buyTrans = AddSubObject<Transform>(mScrollViewPanel);
        saleTrans = AddSubObject<Transform>(mAuctionPanel);
        NGUITools.SetActive(saleTrans.gameObject, false);

        searchTrans = AddSubObject<Transform>(mSearchPanel);

        buyTitleTrans = AddSubObject<Transform>(mBuyTitlePanel);
        saleTitleTrans = AddSubObject<Transform>(mSaleTitlePanel);
        NGUITools.SetActive(saleTitleTrans.gameObject, false);

        UIImageButton imgbtn = AddSubObject<UIImageButton>(mBtnAuction);
        UIEventListener.Get(imgbtn.gameObject).onClick += OnBtnAuctionClick;
        AddSubObject<UILabel>(mCountLabel);
        AddSubObject<UILabel>(mTipsLabel);

        // Each of the six category toggles is looked up at its 1_Bg child, and the click listener
        // is attached to that object.
        UIToggle tg = AddSubObject<UIToggle>(mBtnWeapon);
        UIEventListener.Get(tg.gameObject).onClick += this.OnBtnWeaponClick;
        tg = AddSubObject<UIToggle>(mBtnArmor);
        UIEventListener.Get(tg.gameObject).onClick += this.OnBtnArmorClick;
        tg = AddSubObject<UIToggle>(mBtnDecoration);
        UIEventListener.Get(tg.gameObject).onClick += this.OnBtnDecorationClick;
        tg = AddSubObject<UIToggle>(mBtnDrug);
        UIEventListener.Get(tg.gameObject).onClick += this.OnBtnDrugClick;
        tg = AddSubObject<UIToggle>(mBtnMaterial);
        UIEventListener.Get(tg.gameObject).onClick += this.OnBtnMaterialClick;
        tg = AddSubObject<UIToggle>(mBtnOther);
        UIEventListener.Get(tg.gameObject).onClick += this.OnBtnOtherClick;

        // One StringBuilder is reused for all indexed paths. Setting Length to 0 clears it before
        // each path is built.
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < weaponToggleArr.Length; ++i)
        {
            sb.Length = 0;
            weaponToggleArr[i] = AddSubObject<UIToggle>(sb.Append(mBtnWeaponToggle + i).ToString());
            UIEventListener.Get(weaponToggleArr[i].gameObject).onClick += OnBtnWeaponToggleClick;
        }
        for (int i = 0; i < armorToggleArr.Length; ++i)
        {
            sb.Length = 0;
            armorToggleArr[i] = AddSubObject<UIToggle>(sb.Append(mBtnArmorToggle + i).ToString());
            UIEventListener.Get(armorToggleArr[i].gameObject).onClick += OnBtnArmorToggleClick;
        }
        for (int i = 0; i < decorationToggleArr.Length; ++i)
        {
            sb.Length = 0;
            decorationToggleArr[i] = AddSubObject<UIToggle>(sb.Append(mBtnDecorationToggle + i).ToString());
            UIEventListener.Get(decorationToggleArr[i].gameObject).onClick += OnBtnDecorationToggleClick;
        }
        for (int i = 0; i < drugToggleArr.Length; ++i)
        {
            sb.Length = 0;
            drugToggleArr[i] = AddSubObject<UIToggle>(sb.Append(mBtnDrugToggle + i).ToString());
            UIEventListener.Get(drugToggleArr[i].gameObject).onClick += OnBtnDrugToggleClick;
        }
        for (int i = 0; i < materialToggleArr.Length; ++i)
        {
            sb.Length = 0;
            materialToggleArr[i] = AddSubObject<UIToggle>(sb.Append(mBtnMaterialToggle + i).ToString());
            UIEventListener.Get(materialToggleArr[i].gameObject).onClick += OnBtnMaterialToggleClick;
        }

        btn = AddSubObject<UIButton>(mBtnQuality);
        UIEventListener.Get(btn.gameObject).onClick += OnQualityBtnClick;
        btn = AddSubObject<UIButton>(mBtnLevel);
        UIEventListener.Get(btn.gameObject).onClick += OnLevelBtnClick;
        btn = AddSubObject<UIButton>(mBtnStackCount);
        UIEventListener.Get(btn.gameObject).onClick += OnStackCountBtnClick;
        btn = AddSubObject<UIButton>(mBtnPrice);
        UIEventListener.Get(btn.gameObject).onClick += OnPriceBtnClick;

        levelArrow = AddSubObject<UISprite>(mLevelArrow);
        stackCountArrow = AddSubObject<UISprite>(mStackCountArrow);
        priceArrow = AddSubObject<UISprite>(mPriceArrow);

        AddSubObject<Transform>(mQualityTrans);
        qualityArrow = AddSubObject<UIButton>(mQualityArrow);
        UIEventListener.Get(qualityArrow.gameObject).onClick += OnQualityArrowClick;
        for (int i = 0; i < qualityBtnArr.Length; ++i)
        {
            sb.Length = 0;
            qualityBtnArr[i] = AddSubObject<UIButton>(sb.Append(mQualityBtns + i).ToString());
            UIEventListener.Get(qualityBtnArr[i].gameObject).onClick += OnQualityBtnsClick;
            // The builder still holds the button path at this point, so appending "/Highlight"
            // gives that button's highlight child rather than a path from the panel root.
            qualityBtnForeArr[i] = AddSubObject<UISprite>(sb.Append("/Highlight").ToString());
        }

        inputLabel = AddSubObject<UIInput>(mInputLabel);
        UIImageButton searchImgBtn = AddSubObject<UIImageButton>(mBtnSearch);
        UIEventListener.Get(searchImgBtn.gameObject).onClick += OnBtnSearchClick;

        AddSubObject<UIScrollView>(mScrollView);
        AddSubObject<UIGrid>(mGrid);

        AddSubObject<UILabel>(mBankMoneyLabel);
        notFindItemLabel = AddSubObject<UILabel>(mNotFindItemLabel);
        NGUITools.SetActive(notFindItemLabel.gameObject, false);

        AddSubObject<Transform>(mAuctionItemRoot);
    }
    /// <summary>
    /// Plays the scale tween with false and calls UIUtility.SwitchUI(false, false). Closing the
    /// panel makes the matching (false, true) call.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);
        base.ShowTweenScale(false);
        UIUtility.SwitchUI(false, false);
    }
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }
    //展现某个界面
    public void ShowPanel(AuctionPanelType auctionPanelType)
    {
        // Reuses the tab handlers with a null sender. Asking for the mode already shown does
        // nothing because of their guard, and Invaild is ignored.
        switch (auctionPanelType)
        {
            case AuctionPanelType.Buy:
                OnBuyBtnClick(null);
                break;
            case AuctionPanelType.Sale:
                OnSaleBtnClick(null);
                break;
            default:
                break;
        }
    }
	/// <summary>
	/// Needs a UIPlaySound component on the same object. Otherwise GetComponent returns null and
	/// Play throws.
	/// </summary>
	void Start ()
    {
        RefeshBankMoneyLabel();
        GetComponent<UIPlaySound>().Play();
	}

    void OnCloseBtnClick(GameObject button)
    {
        // Unloads the panel before the UI switch call; no request goes to AuctionManager on close.
        UnLoad(Panels.AuctionPanel);
        UIUtility.SwitchUI(false, true);
    }

    /// <summary>
    /// Shows the category list, search box and buy titles and hides the sale parts. It then clears
    /// the grid and requests category 1, the same one OnBtnWeaponClick sends, with subtype,
    /// quality, sort and start index at 0 and page type 1. Because the request uses FirstLevel, the
    /// search text is cleared and later sort or page clicks take the category path.
    /// </summary>
    void OnBuyBtnClick(GameObject button)
    {
        if (currentPanelType == AuctionPanelType.Buy)
            return;
        currentPanelType = AuctionPanelType.Buy;
        NGUITools.SetActive(buyTrans.gameObject, true);
        NGUITools.SetActive(saleTrans.gameObject, false);
        NGUITools.SetActive(searchTrans.gameObject, true);
        NGUITools.SetActive(buyTitleTrans.gameObject, true);
        NGUITools.SetActive(saleTitleTrans.gameObject, false);
        // Setting the tab toggle here keeps it in step when the mode is switched from code through
        // ShowPanel, where no click took place.
        UIToggle toogle = FindSubObject<UIButton>(mBtnBuy).GetComponent<UIToggle>();
        if (null != toogle)
        {
            toogle.value = true;
        }
        DestoryAuctionItem();
        SendAuctionSaleListMsg(1, 0, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
    }
    void OnSaleBtnClick(GameObject button)
    {
        if (currentPanelType == AuctionPanelType.Sale)
            return;

        // The not-found label belongs to buy mode, so it is hidden first to keep a leftover search
        // message out of sale mode.
        NGUITools.SetActive(notFindItemLabel.gameObject, false);

        currentPanelType = AuctionPanelType.Sale;
        NGUITools.SetActive(buyTrans.gameObject, false);
        NGUITools.SetActive(saleTrans.gameObject, true);
        NGUITools.SetActive(searchTrans.gameObject, false);
        NGUITools.SetActive(buyTitleTrans.gameObject, false);
        NGUITools.SetActive(saleTitleTrans.gameObject, true);
        // The tips text comes from a dictionary entry and is rewritten on every switch to sale
        // mode.
        FindSubObject<UILabel>(mTipsLabel).text = Config.GetDictionary(8702)._CN;
        UIToggle toogle = FindSubObject<UIButton>(mBtnSale).GetComponent<UIToggle>();
        if (null != toogle)
        {
            toogle.value = true;
        }
        // The grid is cleared and drawn from SelfAuctionList as it stands before the fresh request
        // goes out. Newer data is drawn only when RefeshSelfAuctionList runs again.
        DestoryAuctionItem();
        RefeshSelfAuctionList();
        //发送请求自己上架物品
        SHJXCORE.Singleton<AuctionManager>.Instance.SendAskPutOnSaleListMsg();
    }

    void OnBtnAuctionClick(GameObject button)
    {
        // Unloads this panel first. It then creates and shows the put-on panel only if UIControl
        // does not already hold one.
        UnLoad(Panels.AuctionPanel);
        if (null == UIControl.GetPanel(Panels.AuctionPutOnPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.AuctionPutOnPanel);
            UIControl.Instance.PanelManager.GetPanel(Panels.AuctionPutOnPanel).Show(true);
        }
    }
    //搜索
    void OnBtnSearchClick(GameObject button)
    {
        // Searches with quality, sort and start index reset to 0. An empty box is turned away
        // inside SendSearchAuctionSaleListMsg with a tip and no request.
        if (null != inputLabel)
        {
            SendSearchAuctionSaleListMsg(inputLabel.value, 0, 0, 0, 1);
        }
    }
    //点击武器按钮
    void OnBtnWeaponClick(GameObject button)
    {
        // Each top-level category button sends its own category number. The order is 1 weapon, 2
        // armor, 3 decoration, 4 drug, 5 material and 6 other, with subtype, quality, sort and
        // start index all 0 and the search box cleared through FirstLevel.
        SendAuctionSaleListMsg(1, 0, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
    }
    //点击衣服按钮
    void OnBtnArmorClick(GameObject button)
    {
        SendAuctionSaleListMsg(2, 0, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
    }
    //点击饰品按钮
    void OnBtnDecorationClick(GameObject button)
    {
        SendAuctionSaleListMsg(3, 0, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
    }
    //点击药水按钮
    void OnBtnDrugClick(GameObject button)
    {
        SendAuctionSaleListMsg(4, 0, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
    }
    //点击材料按钮
    void OnBtnMaterialClick(GameObject button)
    {
        SendAuctionSaleListMsg(5, 0, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
    }
    //点击其他按钮
    void OnBtnOtherClick(GameObject button)
    {
        SendAuctionSaleListMsg(6, 0, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
    }

    //点击武器的子类型按钮
    void OnBtnWeaponToggleClick(GameObject button)
    {
        // Sends one request for each toggle whose value is true, with index + 1 as the subtype.
        // The first toggle asks for subtype 1, leaving subtype 0 as the whole-category request.
        // The subtype handlers below follow the same scheme with their own category numbers.
        for (int i = 0; i < weaponToggleArr.Length; ++i)
        {
            if (weaponToggleArr[i].value)
            {
                SendAuctionSaleListMsg(1, i + 1, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
            }
        }
    }
    //点击衣服的子类型按钮
    void OnBtnArmorToggleClick(GameObject button)
    {
        for (int i = 0; i < armorToggleArr.Length; ++i)
        {
            if (armorToggleArr[i].value)
            {
                SendAuctionSaleListMsg(2, i + 1, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
            }
        }
    }
    //点击饰品的子类型按钮
    void OnBtnDecorationToggleClick(GameObject button)
    {
        for (int i = 0; i < decorationToggleArr.Length; ++i)
        {
            if (decorationToggleArr[i].value)
            {
                SendAuctionSaleListMsg(3, i + 1, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel); ;
            }
        }
    }
    //点击药水的子类型按钮
    void OnBtnDrugToggleClick(GameObject button)
    {
        for (int i = 0; i < drugToggleArr.Length; ++i)
        {
            if (drugToggleArr[i].value)
            {
                SendAuctionSaleListMsg(4, i + 1, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
            }
        }
    }
    //点击材料的子类型按钮
    void OnBtnMaterialToggleClick(GameObject button)
    {
        for (int i = 0; i < materialToggleArr.Length; ++i)
        {
            if (materialToggleArr[i].value)
            {
                SendAuctionSaleListMsg(5, i + 1, 0, 0, 0, 1, AuctionDef.SelectLevel.FirstLevel);
            }
        }
    }

    //点击物品品质按钮
    void OnQualityBtnsClick(GameObject button)
    {
        for (int i = 0; i < qualityBtnArr.Length; ++i)
        {
            // The index of each toggled quality button is the quality value, so the first button
            // sends 0, which is also the field's starting value.
            if (qualityBtnArr[i].GetComponent<UIToggle>().value)
            {
                // With text in the search box the request is a name search; otherwise the stored
                // category and subtype are reused. In both cases the start index returns to 0 and
                // the current sortType is kept.
                if (null != inputLabel && !string.IsNullOrEmpty(inputLabel.value))
                {
                    SendSearchAuctionSaleListMsg(inputLabel.value, i, sortType, 0, 1);
                }
                else
                {
                    SendAuctionSaleListMsg(auctionItemType, auctionItemSubType, i, sortType, 0, 1);
                }

                // The quality list is closed once a selection has been sent.
                NGUITools.SetActive(FindSubObject<Transform>(mQualityTrans).gameObject, false);
            }
        }
    }
    void OnQualityArrowClick(GameObject button)
    {
        NGUITools.SetActive(FindSubObject<Transform>(mQualityTrans).gameObject, false);
    }
    void OnQualityBtnClick(GameObject button)
    {
        // Opens the quality list and lights only the highlight whose index equals qualityType,
        // which marks the quality last requested.
        NGUITools.SetActive(FindSubObject<Transform>(mQualityTrans).gameObject, true);
        for (int i = 0; i < qualityBtnForeArr.Length; ++i)
        {
            NGUITools.SetActive(qualityBtnForeArr[i].gameObject, i == qualityType);//高亮
        }
    }

    //点击物品等级按钮
    void OnLevelBtnClick(GameObject button)
    {
        // Hides the other two columns' arrows, since only one sort key is active at a time.
        NGUITools.SetActive(stackCountArrow.gameObject, false);
        NGUITools.SetActive(priceArrow.gameObject, false);
        // Alternates within the level pair. From 0 or any other key the first click gives 1, then
        // 2, then 1 again; a price sort of 6 becomes 1.
        if (sortType == 1 || sortType == 2)
        {
            sortType = sortType == 1 ? 2 : 1;
        }
        else
        {
            sortType = 1;
        }
        // The new sort is applied from the first page (start 0) with the current quality. It goes
        // out as a name search if the box has text, and otherwise as the stored category request.
        if (null != inputLabel && !string.IsNullOrEmpty(inputLabel.value))
        {
            SendSearchAuctionSaleListMsg(inputLabel.value, qualityType, sortType, 0, 1);
        }
        else
        {
            SendAuctionSaleListMsg(auctionItemType, auctionItemSubType, qualityType, sortType, 0, 1);
        }
        RefeshSortBtns();
    }
	//点击物品数量按钮
    void OnStackCountBtnClick(GameObject button)
    {
        NGUITools.SetActive(levelArrow.gameObject, false);
        NGUITools.SetActive(priceArrow.gameObject, false);
        // Uses the same scheme with the pair 3 and 4, so 1 becomes 3, 3 becomes 4, and 4 becomes
        // 3.
        if (sortType == 3 || sortType == 4)
        {
            sortType = sortType == 3 ? 4 : 3;
        }
        else
        {
            sortType = 3;
        }
        if (null != inputLabel && !string.IsNullOrEmpty(inputLabel.value))
        {
            SendSearchAuctionSaleListMsg(inputLabel.value, qualityType, sortType, 0, 1);
        }
        else
        {
            SendAuctionSaleListMsg(auctionItemType, auctionItemSubType, qualityType, sortType, 0, 1);
        }
        RefeshSortBtns();
	}
	//点击物品价格按钮
    void OnPriceBtnClick(GameObject button)
    {
        NGUITools.SetActive(stackCountArrow.gameObject, false);
        NGUITools.SetActive(levelArrow.gameObject, false);
        // Uses the same scheme with the pair 5 and 6, so 0 becomes 5, 5 becomes 6, and 2 becomes
        // 5.
        if (sortType == 5 || sortType == 6)
        {
            sortType = sortType == 5 ? 6 : 5;
        }
        else
        {
            sortType = 5;
        }
        if (null != inputLabel && !string.IsNullOrEmpty(inputLabel.value))
        {
            SendSearchAuctionSaleListMsg(inputLabel.value, qualityType, sortType, 0, 1);
        }
        else
        {
            SendAuctionSaleListMsg(auctionItemType, auctionItemSubType, qualityType, sortType, 0, 1);
        }
        RefeshSortBtns();
    }

    /// <summary>
    /// Shows the arrow for the active key and points it by parity. The first value of each pair (1,
    /// 3, 5) rotates it -180 degrees around z, and the second (2, 4, 6) leaves zero rotation.
    /// Arrows of other keys are not touched here, because the click handlers hide them beforehand.
    /// </summary>
    void RefeshSortBtns()
    {
        if (sortType == 1 || sortType == 2)
        {
            NGUITools.SetActive(levelArrow.gameObject, true);
            FindSubObject<UISprite>(mLevelArrow).transform.localRotation = Quaternion.Euler(sortType == 1 ? new Vector3(0, 0, -180) : new Vector3(0, 0, 0));
        }
        if (sortType == 3 || sortType == 4)
        {
            NGUITools.SetActive(stackCountArrow.gameObject, true);
            FindSubObject<UISprite>(mStackCountArrow).transform.localRotation = Quaternion.Euler(sortType == 3 ? new Vector3(0, 0, -180) : new Vector3(0, 0, 0));
        }
        if (sortType == 5 || sortType == 6)
        {
            NGUITools.SetActive(priceArrow.gameObject, true);
            FindSubObject<UISprite>(mPriceArrow).transform.localRotation = Quaternion.Euler(sortType == 5 ? new Vector3(0, 0, -180) : new Vector3(0, 0, 0));
        }
    }
    /// <summary>
    /// Hides all three arrows; it is called when a request goes out with sortType 0. The null
    /// checks let it run before Init has filled the fields.
    /// </summary>
    private void ResetSortBtns()
    {
        if (null != levelArrow)
        {
            NGUITools.SetActive(levelArrow.gameObject, false);
        }
        if (null != stackCountArrow)
        {
            NGUITools.SetActive(stackCountArrow.gameObject, false);
        }
        if (null != priceArrow)
        {
            NGUITools.SetActive(priceArrow.gameObject, false);
        }
    }

    //换页按钮
    public void OnChangePageBtnClick(AuctionDef.PageType pageType)
    {
        // Page requests keep the stored quality and sort. Next page asks from startIndex + 20 with
        // page type 1, so 40 becomes 60. Previous page sends the current startIndex unchanged with
        // page type 0.
        switch (pageType)
        {
            case AuctionDef.PageType.PREPAGE:
                // Text in the box sends the page request as a name search. Tab and category
                // requests clear the box through FirstLevel, so after them the stored category is
                // paged.
                if (null != inputLabel && !string.IsNullOrEmpty(inputLabel.value))
                {
                    //上一页按钮
                    SendSearchAuctionSaleListMsg(inputLabel.value, qualityType, sortType, startIndex, 0);
                }
                else
                {
                    SendAuctionSaleListMsg(auctionItemType, auctionItemSubType, qualityType, sortType, startIndex, 0);
                }
                break;
            case AuctionDef.PageType.NEXTPAGE:
                if (null != inputLabel && !string.IsNullOrEmpty(inputLabel.value))
                {
                    //下一页按钮
                    SendSearchAuctionSaleListMsg(inputLabel.value, qualityType, sortType, startIndex + 20, 1);
                }
                else
                {
                    SendAuctionSaleListMsg(auctionItemType, auctionItemSubType, qualityType, sortType, startIndex + 20, 1);
                }
                break;
            default:
                break;
        }
    }

    //排序条件变化后需要重新捡取
    void SendAuctionSaleListMsg(int auctionItemType, int auctionItemSubType, int quality, int sortType, int startIndex, int pageType, AuctionDef.SelectLevel selectLevel = AuctionDef.SelectLevel.SecondLevel)
    {
        // All filter values are stored before sending so that later sort, quality and page clicks
        // can send them again. A name search leaves the stored category and subtype untouched.
        this.auctionItemType = auctionItemType;
        this.auctionItemSubType = auctionItemSubType;
        this.qualityType = quality;
        this.sortType = sortType;
        this.startIndex = startIndex;

        SHJXCORE.Singleton<AuctionManager>.Instance.SendAskAuctionSaleListMsg(auctionItemType, auctionItemSubType, quality, sortType, startIndex, pageType);

        // A request without sort hides the arrows. When a sort is set, the click handlers call
        // RefeshSortBtns after this returns.
        if (this.sortType == 0)
        {
            ResetSortBtns();
        }

        // FirstLevel requests come from the tab and category buttons. Clearing the box makes the
        // next sort, quality or page click take the category path instead of searching.
        if (selectLevel == AuctionDef.SelectLevel.FirstLevel && null != inputLabel)
        {
            inputLabel.value = string.Empty;
        }
    }
    void SendSearchAuctionSaleListMsg(string name, int quality, int sortType, int startIndex, int pageType)
    {
        // An empty name shows a red floating tip and returns before any field changes, so the
        // previous filters stay in effect.
        if (string.IsNullOrEmpty(name))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8706)._CN, Color.red);
            return;
        }
        this.qualityType = quality;
        this.sortType = sortType;
        this.startIndex = startIndex;
        SHJXCORE.Singleton<AuctionManager>.Instance.SendSearchAuctionListMsg(name, quality, sortType, startIndex, pageType);

        if (this.sortType == 0)
        {
            ResetSortBtns();
        }
    }
	/// <summary>
	/// Writes the player's gold from PersonControl as a plain number string. Start calls it, and
	/// being public it can also be called from outside the panel.
	/// </summary>
	public void RefeshBankMoneyLabel() // 刷新银行金额
    {
        FindSubObject<UILabel>(mBankMoneyLabel).text = PersonControl.Instance.GetPlayerGold().ToString();
    }

    public void RefeshAuctionItemList(int maxItemCount, int startIndex, bool bSearch)
    {
        // Records the start index of the list being drawn, which the page buttons later build on.
        this.startIndex = startIndex;
        // Draws only in buy mode. The not-found label appears only for a search that returned zero
        // items, not for an empty category.
        if (currentPanelType == AuctionPanelType.Buy)
        {
            if (maxItemCount == 0 && bSearch)
            {
                NGUITools.SetActive(notFindItemLabel.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(notFindItemLabel.gameObject, false);
            }
            // Drawing is deferred to a coroutine that waits 0.1 s before clearing and rebuilding
            // the grid.
            StartCoroutine(AddAuctionItem(maxItemCount, startIndex));
        }
    }
    /// <summary>
    /// Rebuilds the buy list in order: a previous-page button when not on the first page, one
    /// AuctionItem per valid entry, then a next-page button when more items remain. With
    /// maxItemCount 45 and startIndex 20, both buttons are added (20 is not 0, and 45 &gt; 40).
    /// With startIndex 40, only the previous button is added (45 &gt; 60 fails).
    /// </summary>
    IEnumerator AddAuctionItem(int maxItemCount, int startIndex)
    {
        yield return new WaitForSeconds(0.1f);
        DestoryAuctionItem();
        UIGrid grid = FindSubObject<UIGrid>(mGrid);
        GameObject obj = Resources.Load(Panels.AuctionItem) as GameObject;
        //添加翻页按钮
        GameObject pageObj = Resources.Load(Panels.AuctionChangePageBtn) as GameObject;
        if (startIndex != 0)
        {
            GameObject changePageBtnObj = NGUITools.AddChild(grid.gameObject, pageObj);
            AuctionChangePageBtn btn = changePageBtnObj.GetComponent<AuctionChangePageBtn>(); 
            if (null != btn)
            {
                btn.Init(AuctionDef.PageType.PREPAGE);
            }
        }
        for (int i = 0; i < 20; ++i)	// 列表
        {
            // Reads fixed slots 0 to 19 of AuctionItemList, so that list must have at least 20
            // entries. Null or not-bVaild slots get no grid child.
            AuctionData data = SHJXCORE.Singleton<AuctionManager>.Instance.AuctionItemList[i];
            if (null != data && data.bVaild)
            {
                GameObject auctionItemObj = NGUITools.AddChild(grid.gameObject, obj);
                AuctionItem item = auctionItemObj.GetComponent<AuctionItem>();
                if (null != item)
                {
                    item.SetDetailInfo(data, AuctionItem.AuctionItemShowType.Default, FindSubObject<Transform>(mAuctionItemRoot));
                }
            }
        }
        //添加翻页按钮
        if (maxItemCount > startIndex + 20)
        {
            GameObject changePageBtnObj = NGUITools.AddChild(grid.gameObject, pageObj);
            AuctionChangePageBtn btn = changePageBtnObj.GetComponent<AuctionChangePageBtn>();
            if (null != btn)
            {
                btn.Init(AuctionDef.PageType.NEXTPAGE);
            }
        }
        // Reposition lays out the new children, and ResetPosition scrolls back to the start of the
        // list.
        grid.Reposition();
        UIScrollView scrollView = FindSubObject<UIScrollView>(mScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }
    //刷新已上架物品
    public void RefeshSelfAuctionList()
    {
        // Runs only in sale mode. The count label fills a dictionary format string with the
        // manager's current put-on-sale number and the fixed 20.
        if (currentPanelType == AuctionPanelType.Sale)
        {
            FindSubObject<UILabel>(mCountLabel).text = string.Format(Config.GetDictionary(8701)._CN, SHJXCORE.Singleton<AuctionManager>.Instance.Current_PutOnSale_Num, 20);
            StartCoroutine(AddSelfAuctionItem());
        }
    }
    IEnumerator AddSelfAuctionItem()
    {
        // Waits one frame, then fills the grid from SelfAuctionList slots 0 to 19 with the
        // SelfAuctionItem display type. No page buttons are added for this list.
        yield return null;
        DestoryAuctionItem();
        UIGrid grid = FindSubObject<UIGrid>(mGrid);
        GameObject obj = Resources.Load(Panels.AuctionItem) as GameObject;
        for (int i = 0; i < 20; ++i)	// 列表
        {
            AuctionData data = SHJXCORE.Singleton<AuctionManager>.Instance.SelfAuctionList[i];
            if (null != data && data.bVaild)
            {
                GameObject auctionItemObj = NGUITools.AddChild(grid.gameObject, obj);
                AuctionItem item = auctionItemObj.GetComponent<AuctionItem>();
                if (null != item)
                {
                    item.SetDetailInfo(data, AuctionItem.AuctionItemShowType.SelfAuctionItem, FindSubObject<Transform>(mAuctionItemRoot));
                }
            }
        }
        grid.Reposition();
        UIScrollView scrollView = FindSubObject<UIScrollView>(mScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }
    void DestoryAuctionItem()
    {
        // Children are first copied into a list and then destroyed, because destroying them while
        // indexing the live child list would shift the indices. DestroyImmediate removes them at
        // once, so items added right after and the following Reposition see only the new children.
        // Destroy waits until the end of the frame and would not give this.
        List<GameObject> destoryObj = new List<GameObject>();
        UIGrid grid = FindSubObject<UIGrid>(mGrid);
        if (null != grid)
        {
            int count = grid.transform.childCount;
            for (int i = 0; i < count; ++i)
            {
                destoryObj.Add(grid.transform.GetChild(i).gameObject);

            }
            for (int i = 0; i < destoryObj.Count; ++i)
            {
                DestroyImmediate(destoryObj[i]);
            }
        }
    }
    public void BuyHandle()
    {
        // Re-lays out the grid's current children and resets the scroll position, without sending
        // a request or rebuilding any item.
        UIGrid grid = FindSubObject<UIGrid>(mGrid);
        grid.Reposition();

        UIScrollView scrollView = FindSubObject<UIScrollView>(mScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }
}
