/*
 * Drives a paged shop window: tab buttons pick a shop type, and each rebuild asks IngotShopManager
 * to refresh its data, filters that type's items by VIP level and put-on state, then spawns one
 * page prefab per six items under a scroll grid. Paging works through the scroll bar, whose value
 * i / (pageCount - 1) marks page i. The left/right buttons, the drag snap and an item-targeted
 * open all set that value, while LateUpdate polls it to light the matching page dot. bRefreshPanel
 * guards against overlapping rebuilds, and bStartRefresh turns on the per-second manager refresh
 * once pages exist. Closing can reopen the panel that asked for the shop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IngotShopPanel : PanelBase
{
    /// <summary>
    /// Child paths passed to AddSubObject and FindSubObject; they must match the prefab hierarchy
    /// under this panel.
    /// </summary>
    const string mCloseBtn = "2_BtnClose";
    const string mRecommendBtn = "3_BtnRecommend";
    const string mDailyBtn = "4_BtnDaily";
    const string mTrainBtn = "5_BtnTrain";
    const string mGemBtn = "6_BtnGem";
    const string mSpecialBtn = "7_BtnSpecial";
    const string mVipBtn = "8_BtnVip";
    const string mScrollView = "9_ShopCellPanel/1_ScrollView";
    const string mGrid = "9_ShopCellPanel/1_ScrollView/Grid";
    const string mScrollBar = "9_ShopCellPanel/2_ScrollBar";
    const string mPageGrid = "9_ShopCellPanel/3_Grid";

    const string mVipLevelLabel = "10_InfoPanel/0_VipLabel";
    const string mVipUrlBtn = "10_InfoPanel/0_VipLabel/0_VipBg";
    const string mIngotLabel = "10_InfoPanel/1_IngotInfo";
    const string mBindBankMoneyLabel = "10_InfoPanel/2_BindMoneyInfo";
    const string mChargeBtn = "10_InfoPanel/3_BtnCharge";

    const string mVipTip = "10_InfoPanel/0_VipLabel/0_Tips";
    //left btn
    const string mBtnLeft = "Btns/LRClick/Left";
    //right btn
    const string mBtnRight = "Btns/LRClick/Right";
    //mPageLabel
    const string mPageLabel = "Btns/LRClick/Label";

    /// <summary>
    /// Cap on the page-indicator dots cached in pagePointObj; grid children past this count get no
    /// entry.
    /// </summary>
    const int PAGE_MAX = 9;

    UILabel page;
    UIButton recommendBtn;
    UIButton dailyBtn;
    UIButton trainBtn;
    UIButton gemBtn;
    UIButton specialBtn;
    UIButton vipBtn;
    UIScrollView scrollView;
    UIGrid grid;
    UIScrollBar scrollBar;
    UIGrid pageGrid;

    UISprite vipLabel;
    UIButton vipUrlBtn;
    UILabel ingotLabel;
    UILabel bindBankLabel;
    UIButton chargeBtn;

    IngotShopDef.IngotShopType currentIngotShopType;

    private Transform vipTips;

    /// <summary>
    /// Set once AddIngotShopCell has built the pages and cleared by Reset; while it is set, each
    /// per-second tick asks the manager to refresh the current shop type.
    /// </summary>
    private bool bStartRefresh;
    /// <summary>
    /// True from the start of a guarded rebuild until AddIngotShopCell finishes; RefreshShopPanel
    /// skips while it is set, and openIngotShopByItem waits for it to clear.
    /// </summary>
    private bool bRefreshPanel;
    /// <summary>
    /// cellCount is the number of items that passed the filters; after a rebuild, pageCount and
    /// sumPage both equal ceil(cellCount / 6).
    /// </summary>
    private int cellCount;
    private int pageCount;
    /// <summary>
    /// targetShop, uiFuncType, param1 and param2 come from OpenIngotShopByItem: the item to scroll
    /// to and highlight, and the panel plus the arguments that OnCloseBtnClick reopens.
    /// </summary>
    private YuanbaoShop targetShop;
    private OpenUIFuncUtil.Enum_UIFuncType uiFuncType;
    private object param1;
    private object param2;
    private int curPage;
    /// <summary>
    /// lastScrollBarValue is the scroll position of the last page snap; scrollBarValue is the value
    /// last seen in SelfLateUpdate. OnDragFinished compares the two to tell the drag direction.
    /// </summary>
    private float lastScrollBarValue;
    private float scrollBarValue;
    private List<IngotPagePanel> pageList = new List<IngotPagePanel>();
    /// <summary>
    /// Items that passed the filters, kept in shop list order; sortList gets one key per item and
    /// is sorted on its own, and both lists go to each page's InitPanel.
    /// </summary>
    private List<YuanbaoShop> vaildShopList = new List<YuanbaoShop>();
    private List<int> sortList = new List<int>();
    private GameObject[] pagePointObj = new GameObject[PAGE_MAX];
    private int sumPage = 1;

    public override void Init()
    {
        base.Init();
        try
        {
            AddSubObject<UIButton>(mCloseBtn);
            recommendBtn = AddSubObject<UIButton>(mRecommendBtn);
            dailyBtn = AddSubObject<UIButton>(mDailyBtn);
            trainBtn = AddSubObject<UIButton>(mTrainBtn);
            gemBtn = AddSubObject<UIButton>(mGemBtn);
            specialBtn = AddSubObject<UIButton>(mSpecialBtn);
            vipBtn = AddSubObject<UIButton>(mVipBtn);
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
            // The left/right buttons are bound here; the tab and other click handlers are bound in
            // Start.
            EventDelegate.Add(AddSubObject<UIButton>(mBtnLeft).onClick, pageLeft);
            EventDelegate.Add(AddSubObject<UIButton>(mBtnRight).onClick, pageRight);
            
            //充值暂时关闭     --1115
            NGUITools.SetActive(chargeBtn.gameObject, false);
            vipTips = AddSubObject<Transform>(mVipTip);

            // Caches the Bg child of each of the first PAGE_MAX dots; RefeshTabIndex shows or
            // hides these to mark the current page.
            for (int i = 0; i < pageGrid.transform.childCount; i++)
            {
                if (i >= PAGE_MAX)
                {
                    continue;
                }
                pagePointObj[i] = pageGrid.transform.GetChild(i).transform.FindChild("Bg").gameObject;

            }
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopPanel,Init Error: " + e.StackTrace, LogType.Error);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
        ShowTweenScale(false);
        // Paired with SwitchUI(true) in UnLoad.
        UIUtility.SwitchUI(false);
    }

    void pageLeft()
    {
        // Moves one page back: with pageCount 3 and curPage 2, the bar goes to 1 / 2 = 0.5.
        // Recording lastScrollBarValue makes the next drag compare against this page, not the old
        // one.
        if (curPage > 0)
        {
            curPage--;
            scrollBar.value = curPage / (float)(pageCount - 1);
            lastScrollBarValue = scrollBar.value;
            Refresh();
        }
    }

    void pageRight()
    {
        // Stops at the last page. sumPage equals pageCount after a rebuild, so with no items
        // (sumPage 0) the button does nothing.
        if (curPage < sumPage - 1)
        {
            curPage++;
            scrollBar.value = curPage / (float)(pageCount - 1);
            lastScrollBarValue = scrollBar.value;
            Refresh();
        }
    }
    void Refresh()
    {
        // Fewer than six items always fit one page, so the label reads 1/1. Otherwise it is
        // 1-based: 13 items give 3 pages, and curPage 1 shows 2/3.
        if (cellCount < 6)
        {
            page.text = 1 + "/" + 1;
        }
        else
        {
            page.text = (curPage + 1) + "/" + sumPage;
        }
    }

    public override void UnLoad(string panelName)
    {
        // Clears the lists and the manager's shared cell dictionary before unloading;
        // SwitchUI(true) undoes the SwitchUI(false) in Show.
        ClearList();
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true);
    }

    void Awake()
    {
        try
        {
            // Starts on the recommend tab and asks the manager for item data; Awake itself builds
            // no pages.
            currentIngotShopType = IngotShopDef.IngotShopType.RECOMMEND_SHOP;
            bRefreshPanel = false;
            SHJXCORE.Singleton<IngotShopManager>.Instance.SendAskIngotShopItemMsg();
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopPanel,Awake Error: " + e.StackTrace, LogType.Error);
        }
    }

    void Start()
    {
        try
        {
            // Snap paging depends on this callback. The close button is looked up here because
            // Init registers it without keeping a reference.
            scrollView.onDragFinishedEx = OnDragFinished;
            UIButton closeBtn = FindSubObject<UIButton>(mCloseBtn);
            if (null != closeBtn)
            {
                UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
            }
            if (null != recommendBtn)
            {
                UIEventListener.Get(recommendBtn.gameObject).onClick += OnRecommendBtnClick;
            }
            if (null != dailyBtn)
            {
                UIEventListener.Get(dailyBtn.gameObject).onClick += OnDailyBtnClick;
            }
            if (null != trainBtn)
            {
                UIEventListener.Get(trainBtn.gameObject).onClick += OnTrainBtnClick;
            }
            if (null != gemBtn)
            {
                UIEventListener.Get(gemBtn.gameObject).onClick += OnGemBtnClick;
            }
            if (null != specialBtn)
            {
                UIEventListener.Get(specialBtn.gameObject).onClick += OnSpecialBtnClick;
            }
            if (null != vipBtn)
            {
                UIEventListener.Get(vipBtn.gameObject).onClick += OnVipBtnClick;
            }
            if (null != chargeBtn)
            {
                UIEventListener.Get(chargeBtn.gameObject).onClick += OnChargeBtnClick;
            }
            if (null != vipUrlBtn)
            {
                UIEventListener.Get(vipUrlBtn.gameObject).onClick += OnVipUrlBtnClick;
            }

            // Empties the lists, including the manager's shopCellList, so no cell entries carry
            // over.
            ClearList();
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopPanel,Start Error: " + e.StackTrace, LogType.Error);
        }
    }

    protected override void SelfUpdatePreSecond()
    {
        try
        {
            base.SelfUpdatePreSecond();
            // Adds 1000 to the manager's ServerTickCount on each call of this per-second hook.
            SHJXCORE.Singleton<IngotShopManager>.Instance.ServerTickCount += 1000;

            // Skipped during a rebuild, since Reset clears bStartRefresh until the new pages
            // exist.
            if (bStartRefresh)
            {
                SHJXCORE.Singleton<IngotShopManager>.Instance.RefershShopPanle(currentIngotShopType);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopPanel,Update Error: " + e.StackTrace, LogType.Error);
        }
    }

    protected override void SelfLateUpdate()
    {
        try
        {
            base.SelfLateUpdate();

            // Polls the bar instead of subscribing to it, so the page dots follow drags, button
            // paging and programmatic sets alike; scrollBarValue also feeds OnDragFinished.
            if (scrollBarValue != scrollBar.value)
            {
                scrollBarValue = scrollBar.value;
                RefeshTabIndex();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopPanel,LateUpdate Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Each tab handler rebuilds only when the type changes; clicking the current tab does nothing.
    /// </summary>
    void OnRecommendBtnClick(GameObject button)
    {
        if (currentIngotShopType != IngotShopDef.IngotShopType.RECOMMEND_SHOP)
        {
            currentIngotShopType = IngotShopDef.IngotShopType.RECOMMEND_SHOP;
            refreshShopPanel();
        }
    }

    void OnDailyBtnClick(GameObject button)
    {
        if (currentIngotShopType != IngotShopDef.IngotShopType.DAILY_SHOP)
        {
            currentIngotShopType = IngotShopDef.IngotShopType.DAILY_SHOP;
            refreshShopPanel();
        }
    }

    void OnTrainBtnClick(GameObject button)
    {
        if (currentIngotShopType != IngotShopDef.IngotShopType.TRAIN_SHOP)
        {
            currentIngotShopType = IngotShopDef.IngotShopType.TRAIN_SHOP;
            refreshShopPanel();
        }
    }

    void OnGemBtnClick(GameObject button)
    {
        if (currentIngotShopType != IngotShopDef.IngotShopType.GEM_SHOP)
        {
            currentIngotShopType = IngotShopDef.IngotShopType.GEM_SHOP;
            refreshShopPanel();
        }
    }

    void OnSpecialBtnClick(GameObject button)
    {
        if (currentIngotShopType != IngotShopDef.IngotShopType.SPECIAL_SHOP)
        {
            currentIngotShopType = IngotShopDef.IngotShopType.SPECIAL_SHOP;
            refreshShopPanel();
        }
    }

    void OnVipBtnClick(GameObject button)
    {
        if (currentIngotShopType != IngotShopDef.IngotShopType.VIP_SHOP)
        {
            // With isgmOpen set, the VIP tab needs VipLevel 11 or more. Below that, a red float
            // tip with the Config.GetDictionary(7500) text is shown, and RefreshBtnToggle moves
            // the toggle back to the current tab, leaving the type unchanged.
            if (MainPanel.isgmOpen)
            {
                if (PersonControl.Instance.VipLevel >= 11)
                {
                    currentIngotShopType = IngotShopDef.IngotShopType.VIP_SHOP;
                    refreshShopPanel();
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7500)._CN, Color.red);
                    RefreshBtnToggle();
                }
            }
            else
            {
                // Without isgmOpen, the VIP tab opens at any VIP level.
                currentIngotShopType = IngotShopDef.IngotShopType.VIP_SHOP;
                refreshShopPanel();
            }
            
        }

    }

    public void OpenIngotShopByItem(YuanbaoShop Shop, OpenUIFuncUtil.Enum_UIFuncType uiFuncType, object param1 = null, object param2 = null)
    {
        // The shop type comes from the item, so the tab matching its shopType is the one built.
        targetShop = Shop;
        currentIngotShopType = (IngotShopDef.IngotShopType)targetShop.shopType;
        
        this.uiFuncType = uiFuncType;
        this.param1 = param1;
        this.param2 = param2;
        
        // Goes through the guarded RefreshShopPanel, so no new rebuild starts if one is already
        // running; the poll below then waits for the running one to finish.
        RefreshShopPanel();
        // Polls every 0.2 s, the first time after 0.2 s, until the pages built by the coroutine
        // exist.
        InvokeRepeating("openIngotShopByItem", 0.2f, 0.2f);
    }

    void openIngotShopByItem()
    {
        // Stops polling if there is no target. While a rebuild is in progress it returns and tries
        // again on the next poll.
        if (targetShop == null)
        { 
            CancelInvoke("openIngotShopByItem");
            return; 
        }
       if (bRefreshPanel)
       {
           return;
       }
        
        
        CancelInvoke("openIngotShopByItem");
        

        // Looks up the target's cell in the manager's shopCellList by shop id. With no entry, or a
        // null one, polling has already stopped and nothing scrolls.
        if (SHJXCORE.Singleton<IngotShopManager>.Instance.shopCellList.ContainsKey(targetShop.id) && null != SHJXCORE.Singleton<IngotShopManager>.Instance.shopCellList[targetShop.id])
        {

            int targetPage = SHJXCORE.Singleton<IngotShopManager>.Instance.shopCellList[targetShop.id].pageNum;
            // Page 2 of 4 sets the bar to 2 / 3 ≈ 0.667. With one page, the division is skipped
            // and the bar stays at 0.
            scrollBar.value = pageCount > 1 ? targetPage / (float)(pageCount - 1) : 0;
            lastScrollBarValue = scrollBar.value;
            curPage = targetPage;
            Refresh();

            // Highlights the target cell; OnDragFinished removes the effect on the next drag.
            SHJXCORE.Singleton<IngotShopManager>.Instance.shopCellList[targetShop.id].AddEffect();
        } 
    }

    /// <summary>
    /// 刷新货币和刷新商品
    /// </summary>
    public void RefreshShopPanel()
    {
        // Ignores calls while bRefreshPanel is set. The tab handlers call refreshShopPanel
        // directly and do not pass through this guard.
        if (!bRefreshPanel)
        {
            bRefreshPanel = true;
            refreshShopPanel();
        }
    }

    void refashBtnText()
    {
        // Sets each tab's label, the third child of the button, to one of two fixed sets chosen by
        // MainPanel.isgmOpen.
        if (MainPanel.isgmOpen)
        {
            recommendBtn.transform.GetChild(2).GetComponent<UILabel>().text = "推荐";
            dailyBtn.transform.GetChild(2).GetComponent<UILabel>().text = "日常";
            trainBtn.transform.GetChild(2).GetComponent<UILabel>().text = "养成";
            gemBtn.transform.GetChild(2).GetComponent<UILabel>().text = "宝石";
            specialBtn.transform.GetChild(2).GetComponent<UILabel>().text = "个性";
            vipBtn.transform.GetChild(2).GetComponent<UILabel>().text = "VIP专属";
        }
        else
        {
            recommendBtn.transform.GetChild(2).GetComponent<UILabel>().text = "GM1";
            dailyBtn.transform.GetChild(2).GetComponent<UILabel>().text = "GM2";
            trainBtn.transform.GetChild(2).GetComponent<UILabel>().text = "GM3";
            gemBtn.transform.GetChild(2).GetComponent<UILabel>().text = "GM4";
            specialBtn.transform.GetChild(2).GetComponent<UILabel>().text = "GM5";
            vipBtn.transform.GetChild(2).GetComponent<UILabel>().text = "GM6";
        }
    }

    void refreshShopPanel()
    {
        try
        {
            // Order matters: manager data is refreshed first, then the labels, toggle and money.
            // Reset then destroys the old pages and clears the lists before the coroutine appends
            // new items to them.
            SHJXCORE.Singleton<IngotShopManager>.Instance.refashSHopData();

            refashBtnText();
            RefreshBtnToggle();
            RefreshMoneyInfo();
            Reset();
            StartCoroutine(AddIngotShopCell());
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopPanel,refreshShopPanel Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Turns on the UIToggle of the button matching currentIngotShopType; a type with no case
    /// changes nothing.
    /// </summary>
    void RefreshBtnToggle()
    {
        switch (currentIngotShopType)
        {
            case IngotShopDef.IngotShopType.RECOMMEND_SHOP:
                recommendBtn.GetComponent<UIToggle>().value = true;
                break;
            case IngotShopDef.IngotShopType.DAILY_SHOP:
                dailyBtn.GetComponent<UIToggle>().value = true;
                break;
            case IngotShopDef.IngotShopType.TRAIN_SHOP:
                trainBtn.GetComponent<UIToggle>().value = true;
                break;
            case IngotShopDef.IngotShopType.GEM_SHOP:
                gemBtn.GetComponent<UIToggle>().value = true;
                break;
            case IngotShopDef.IngotShopType.SPECIAL_SHOP:
                specialBtn.GetComponent<UIToggle>().value = true;
                break;
            case IngotShopDef.IngotShopType.VIP_SHOP:
                vipBtn.GetComponent<UIToggle>().value = true;
                break;
            default:
                break;
        }
    }

    private void Reset()
    {
        // Stops the per-second manager refresh until the rebuild sets bStartRefresh again.
        bStartRefresh = false;

        if (null != grid)
        {
            for (int i = 0; i < pageList.Count; i++)
            {
                // DestroyImmediate removes the old pages at once rather than at the end of the
                // frame, so they are gone from the grid before the new pages are added and
                // repositioned.
                if (null != pageList[i].gameObject)
                {
                    UnityEngine.Object.DestroyImmediate(pageList[i].gameObject);
                }
            }
        }

        ClearList();
    }

    private void ClearList()
    {
        vaildShopList.Clear();
        sortList.Clear();
        pageList.Clear();
        // shopCellList lives in IngotShopManager and is shared, so clearing it here also empties
        // what openIngotShopByItem and OnDragFinished look up.
        SHJXCORE.Singleton<IngotShopManager>.Instance.shopCellList.Clear();
    }

    private IEnumerator AddIngotShopCell()
    {
        // Waits one frame before reading the shop lists and building pages.
        yield return null;

        List<YuanbaoShop> shopList = null;

        switch (currentIngotShopType)
        {
            case IngotShopDef.IngotShopType.RECOMMEND_SHOP:
                shopList = SHJXCORE.Singleton<IngotShopManager>.Instance.RecommendShopList;
                break;
            case IngotShopDef.IngotShopType.DAILY_SHOP:
                shopList = SHJXCORE.Singleton<IngotShopManager>.Instance.DailyShopList;
                break;
            case IngotShopDef.IngotShopType.TRAIN_SHOP:
                shopList = SHJXCORE.Singleton<IngotShopManager>.Instance.TrainShopList;
                break;
            case IngotShopDef.IngotShopType.GEM_SHOP:
                shopList = SHJXCORE.Singleton<IngotShopManager>.Instance.GemShopList;
                break;
            case IngotShopDef.IngotShopType.SPECIAL_SHOP:
                shopList = SHJXCORE.Singleton<IngotShopManager>.Instance.SpecialShopList;
                break;
            case IngotShopDef.IngotShopType.VIP_SHOP:
                shopList = SHJXCORE.Singleton<IngotShopManager>.Instance.VipShopList;
                break;
        }

        // A type with no list is logged, and no pages are built.
        if (null == shopList)
        {
            LogManager.Log("IngotShopPanel,AddIngotShopCell Error; currentIngotShopType = " + currentIngotShopType, LogType.Error);
        }
        else
        {
            cellCount = 0;

            for (int i = 0; i < shopList.Count; i++)
            {
                if (null == shopList[i])
                {
                    continue;
                }

                // Filters out null entries, items whose vipNeed[1] exceeds the player's VipLevel,
                // and items that CheckItemPutOn rejects; only the items left are counted.
                if (shopList[i].vipNeed[1] > PersonControl.Instance.VipLevel)
                {
                    continue;
                }
                if (!SHJXCORE.Singleton<IngotShopManager>.Instance.CheckItemPutOn(shopList[i]))
                {
                    continue;
                }

                // The recommend tab with isgmOpen sorts by the recommend value; every other case
                // sorts by orderIndex.
                if (currentIngotShopType == IngotShopDef.IngotShopType.RECOMMEND_SHOP && MainPanel.isgmOpen)
                {
                    sortList.Add(shopList[i].recommend);
                }
                else
                {
                    sortList.Add(shopList[i].orderIndex);
                }
                vaildShopList.Add(shopList[i]);
                cellCount++;
            }

            // Only the keys are sorted; vaildShopList stays in shop list order. Six items fill a
            // page, so 13 items give ceil(13 / 6) = 3 pages and 0 items give none.
            sortList.Sort();
            pageCount = Mathf.CeilToInt(cellCount / 6f);
            sumPage = pageCount;
            curPage = 0;

            GameObject pagePrefab = Resources.Load("UI/Main/IngotShop/IngotPagePanel") as GameObject;
           
            // Adds one page prefab per page under the grid, each told its index; every page gets
            // the same full item list and key list.
            for (int i = 0; i < pageCount; i++)
            {
                GameObject shopPageObj = NGUITools.AddChild(grid.gameObject, pagePrefab);
                
                if (null != shopPageObj)
                {
                    IngotPagePanel shopPage = shopPageObj.GetComponent<IngotPagePanel>();
                    if (null != shopPage)
                    {
                        shopPage.InitPanel(i, currentIngotShopType, vaildShopList, sortList);
                        
                        pageList.Add(shopPage);
                    }
                }
            }

            RefreshGridView();
            // Waits a frame after layout before turning on the periodic refresh and clearing the
            // rebuild guard, which lets openIngotShopByItem proceed.
            yield return null;

            bStartRefresh = true;
            Debug.Log("bstartrefrush = true");
            bRefreshPanel = false;
        }
    }

    void OnChargeBtnClick(GameObject button)
    {
        // Each of these handlers unloads this panel before opening another one.
        UnLoad(Panels.IngotShopPanel);
        ChargeDataModel.Instance.OpenVipPanel(vipType.charge);
    }

    void OnVipUrlBtnClick(GameObject button)
    {
        // Creates VipPanel through UIControl if it is not loaded yet, then shows it.
        UnLoad(Panels.IngotShopPanel);

        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.VipPanel);
        }

        UIControl.Instance.PanelManager.GetPanel(Panels.VipPanel).Show(true);
    }

    void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.IngotShopPanel);
        // Returns the player to the panel that opened the shop through OpenIngotShopByItem. For
        // the equipment, ride and soul panels, param1 and param2 are passed on so that panel can
        // select its target.
        if (uiFuncType != OpenUIFuncUtil.Enum_UIFuncType.Invaild)
        {
            switch (uiFuncType)
            {
                case OpenUIFuncUtil.Enum_UIFuncType.Fabao:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenFabaoPanel();
                    break;
                case OpenUIFuncUtil.Enum_UIFuncType.EquipStrengthen:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenEquipOptPanel(EquipSmelterType.Strength);
                    EquipPanel panel = UIControl.GetPanel(Panels.EquipPanel) as EquipPanel;
                    if (null != panel)
                    {
                        panel.OpenTargetEquip(param1, param2);
                    }
                    break;
                case OpenUIFuncUtil.Enum_UIFuncType.EquipRefine:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenEquipOptPanel(EquipSmelterType.Refine);
                    EquipPanel panel1 = UIControl.GetPanel(Panels.EquipPanel) as EquipPanel;
                    if (null != panel1)
                    {
                        panel1.OpenTargetEquip(param1, param2);
                    }
                    break;
                case OpenUIFuncUtil.Enum_UIFuncType.EquipWash:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenEquipOptPanel(EquipSmelterType.Wash);
                    EquipPanel panel2= UIControl.GetPanel(Panels.EquipPanel) as EquipPanel;
                    if (null != panel2)
                    {
                        panel2.OpenTargetEquip(param1, param2);
                    }
                    break;
                case OpenUIFuncUtil.Enum_UIFuncType.Ride:
                   
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenPartnerPanel();
                    PartnerPanel panel3= UIControl.GetPanel(Panels.PartnerPanel) as PartnerPanel;
                    if (null != panel3)
                    {
                        panel3.GetBeastPanel().OpenTargetRide(param1, param2);
                    }
                    break;
                case OpenUIFuncUtil.Enum_UIFuncType.Wing:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWingPanel();
                    break;
                case OpenUIFuncUtil.Enum_UIFuncType.SoulAttr:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenSoulPanel(SoulPanel.OpenPanelType.SoulAttr);
                    SoulPanel panel4= UIControl.GetPanel(Panels.SoulPanel) as SoulPanel;
                    if (null != panel4)
                    {
                        panel4.OpenTargetSoul(param1, param2);
                    }
                    break;
                case OpenUIFuncUtil.Enum_UIFuncType.SoulSkill:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenSoulPanel(SoulPanel.OpenPanelType.SoulSkill);
                    SoulPanel panel5 = UIControl.GetPanel(Panels.SoulPanel) as SoulPanel;
                    if (null != panel5)
                    {
                        panel5.OpenTargetSoulSkill(param1 ,param2);
                    }
                    break;
                case OpenUIFuncUtil.Enum_UIFuncType.SoulElement:
                    SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenSoulPanel(SoulPanel.OpenPanelType.SoulFight);
                    SoulPanel panel6 = UIControl.GetPanel(Panels.SoulPanel) as SoulPanel;
                    if (null != panel6)
                    {
                        panel6.OpenTargetSoul(param1, param2);
                    }
                    break;
                default:
                    break;
            }
        }
    }

    private void OnEnable()
    {
        // Keeps the VIP and money labels live while the panel is enabled; OnDisable removes the
        // handler so a disabled panel gets no callbacks.
        AttrUtility.OnMainPlayerDataChanged += RefreshMoneyInfo;
    }

    private void OnDisable()
    {
        AttrUtility.OnMainPlayerDataChanged -= RefreshMoneyInfo;
    }

    private void RefreshMoneyInfo()
    {
        // The sprite name is VIP plus the level, so level 5 gives VIP5; the tip marker shows when
        // haveVipReward returns true.
        vipLabel.spriteName = "VIP" + PersonControl.Instance.VipLevel;
        NGUITools.SetActive(vipTips.gameObject, VipManager.Instance.haveVipReward());
        ingotLabel.text = PersonControl.Instance.bankMoney + string.Empty;
        bindBankLabel.text = PersonControl.Instance.bindBankMoney + string.Empty;
    }

    public void RefreshGridView()
    {
        try
        {
            // Lays out the new pages, returns the scroll view to its start and pins it to a fixed
            // local offset.
            grid.Reposition();
            scrollView.ResetPosition();

            scrollView.transform.localPosition = new Vector3(0, 25.8f, 0);

            // Dots appear only with more than six items, that is, two or more pages. The row
            // shifts left by 30 per extra page, so 3 pages put it at x = -60, and only the first
            // pageCount dots stay active.
            if (cellCount > 6)
            {
                NGUITools.SetActive(pageGrid.gameObject, true);
                pageGrid.transform.localPosition = new Vector3( -(pageCount - 1) * 30, -223, 0);
                for (int i = 0; i < pageGrid.transform.childCount; i++)
                {
                    NGUITools.SetActive(pageGrid.transform.GetChild(i).gameObject, i < pageCount);
                }
            }
            else
            {
                NGUITools.SetActive(pageGrid.gameObject, false);
            }

            RefeshTabIndex();
            Refresh();

            // Matches the reset scroll position, so the first drag compares against page 0.
            lastScrollBarValue = 0;
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopPanel,RefreshGridView Error: " + e.StackTrace, LogType.Error);
        }
    }

    private void RefeshTabIndex()
    {
        // Maps the bar value to a dot as ceil(value × pageCount) − 1, with 0 kept as 0. With 3
        // pages, 0 maps to dot 0, 0.3 to ceil(0.9) − 1 = 0, 0.5 to 1 and 1 to 2.
        float nodeIndex = Mathf.CeilToInt(scrollBarValue * pageCount);
        if (nodeIndex != 0)
        {
            nodeIndex -= 1;
        }

        for (int i = 0; i < pageGrid.transform.childCount; i++)
        {
            // Only active dots are touched; the matching one shows its Bg and the rest hide
            // theirs.
            if (pageGrid.transform.GetChild(i).gameObject.activeSelf)
            {
                if (nodeIndex == i)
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
            // A drag of less than 0.03 from the last snapped page springs back to that page.
            if (Mathf.Abs(lastScrollBarValue - scrollBarValue) < 0.03f)
            {
                FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue;
                return;
            }

            // Snapping applies only with more than six items; with one page, the bar stays where
            // the drag ended.
            if (cellCount > 6)
            {
                // At the very start, the bar snaps to page 0 when moving back, and otherwise to
                // page 1 at 1 / (pageCount − 1).
                if (scrollBarValue == 0)
                {
                    scrollBar.value = lastScrollBarValue > scrollBarValue ? 0 : 1 / (float)(pageCount - 1);
                    curPage = lastScrollBarValue > scrollBarValue ? 0 : 1;
                    Refresh();
                }
                else
                {
                    // Finds the segment (i/(n−1), (i+1)/(n−1)] that holds the value, then snaps to
                    // its lower edge when dragging back and its upper edge when dragging forward.
                    // With 4 pages, a drag from 0.333 to 0.5 lands in i = 1 and snaps forward to
                    // 0.667, page 2; a drag back to 0.2 lands in i = 0 and snaps to 0, page 0.
                    for (int i = 0; i < pageCount; i++)
                    {
                        if (scrollBarValue > i / (float)(pageCount - 1) && scrollBarValue <= (i + 1) / (float)(pageCount - 1))
                        {
                            if (lastScrollBarValue > scrollBarValue)
                            {
                                scrollBar.value = i / (float)(pageCount - 1);
                                curPage = i;
                                curPage = Math.Max(0, curPage);
                                Refresh();
                            }
                            else
                            {
                                scrollBar.value = (i + 1) / (float)(pageCount - 1);
                                curPage = i + 1;
                                curPage = Math.Min(pageCount, curPage);
                                Refresh();
                            }
                            break;
                        }
                    }
                }
                // Records the snapped position as the base for the next drag and page button
                // press.
                lastScrollBarValue = scrollBar.value;
            }

            // Any drag removes the highlight added when the shop was opened for a target item.
            if (targetShop != null && SHJXCORE.Singleton<IngotShopManager>.Instance.shopCellList.ContainsKey(targetShop.id))
            {
                SHJXCORE.Singleton<IngotShopManager>.Instance.shopCellList[targetShop.id].DelEffect();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("IngotShopPanel:OnScrollViewDragFinshed, " + e.ToString(), LogType.Log);
        }
    }
}
