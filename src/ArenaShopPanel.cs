/*
 * Runs a paged shop view with eight ShopCell slots per page for the current shop type. SetShopType
 * stores the shop type and an item id whose icon is used for the quantity display. Init binds the
 * widgets and the eight cells, Start wires the page buttons and does the first refresh, and
 * ShowPanel returns to the first page for a new type. RefeshShopCellList gives each cell its list
 * index for the current page, then updates the page label, the money icon and quantity, and which
 * page buttons are enabled. The page buttons move currentPageIndex and then refresh again.
 */
using UnityEngine;
using System.Text;
using System;

public class ArenaShopPanel : PanelBase
{
    #region Widget
    const string mPrePageBtn = "6_ShopCellPanel/1_BtnPrePage";
    const string mNextPageBtn = "6_ShopCellPanel/2_BtnNextPage";
    const string mPageNumLabel = "6_ShopCellPanel/3_PageLabel";    
    const string mMoneyIcon = "6_ShopCellPanel/4_MoneyIcon";
    const string mMoneyLabel = "6_ShopCellPanel/5_MoneyLabel";
    const string mQtlIcon = "6_ShopCellPanel/6_QtlIcon";
    const string mQtlLabel = "6_ShopCellPanel/7_QtlLabel";
    const string mHelpTipsBtn = "6_ShopCellPanel/9910";
    const string mShopCell = "6_ShopCellPanel/0_ShopCellList/";
    #endregion    

    /// <summary>
    /// Also sizes shopCellList and sets the cell name suffixes, which run from 0 to 7.
    /// </summary>
    const int CellCountPerPage = 8;
    private int currentShopItemNum;
    private int currentPageIndex;
    /// <summary>
    /// Holds the page count rather than the last page index; valid page indices run from 0 to
    /// maxPageIndex - 1.
    /// </summary>
    private int maxPageIndex;
    private int currentShopType;
    /// <summary>
    /// Item id read by Init for the quantity icon and by SetMoneyLabel to decide whether the
    /// quantity widgets are shown.
    /// </summary>
    private int tempId;
    private ShopCell[] shopCellList = new ShopCell[CellCountPerPage];

    private int[] ShopTipsIndex = new int[5] {0, 9910, 9911, 9912, 9915 };
    #region 引擎提供主要函数    
    public ArenaShopPanel()
    {
    }
    /// <summary>
    /// Call this before Init, because Init reads tempId to set the quantity icon.
    /// </summary>
    public void SetShopType(int type,int itemId)
    {
        this.currentShopType = type;
        this.tempId = itemId;
    }
    #endregion

    /// <summary>
    /// Init
    /// </summary>
    public override void Init()
    {
        base.Init();
        AddSubObject<UIButton>(mPrePageBtn);
        AddSubObject<UIButton>(mNextPageBtn);
        AddSubObject<UILabel>(mPageNumLabel);
        AddSubObject<UISprite>(mMoneyIcon);
        AddSubObject<UISprite>(mQtlIcon);
        AddSubObject<UILabel>(mMoneyLabel);
        AddSubObject<UILabel>(mQtlLabel);
        AddSubObject<Transform>(mHelpTipsBtn);
        Item item = Config.GetItem(this.tempId);
        if (item != null)
        {
            FindSubObject<UISprite>(mQtlIcon).spriteName = item.icon;
        }
        StringBuilder sb = new StringBuilder();
        // Builds the cell paths "…/0_ShopCellList/0" through "…/7". Setting Length to 0 empties
        // the builder before each new path.
        for (int i = 0; i < CellCountPerPage; i++)
        {
            sb.Append(mShopCell + i);
            shopCellList[i] = AddSubObject<ShopCell>(sb.ToString());
            sb.Length = 0;
        }
        sb = null;

        currentPageIndex = 0;
    }

    /// <summary>
    /// Show
    /// </summary>
    /// <param name="active"></param>
    public override void Show(bool active)
    {   
        base.Show(active);
        base.ShowTweenScale(false);
        SetMoneyLabel();
    }

    /// <summary>
    /// Hide
    /// </summary>
    /// <param name="disable"></param>
    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    /// <summary>
    /// UnLoad
    /// </summary>
    /// <param name="panelName"></param>
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    #region 控件的事件
    /// <summary>
    /// Start runs once per component, so the click handlers are added a single time. ShowPanel only
    /// refreshes and does not add them again.
    /// </summary>
    void Start()
    {
        UIButton btNextPage = FindSubObject<UIButton>(mNextPageBtn);
        if (null != btNextPage)
        {
            UIEventListener.Get(btNextPage.gameObject).onClick += OnNextPageBtnClick;
        }
        UIButton btPrePage = FindSubObject<UIButton>(mPrePageBtn);
        if (null != btPrePage)
        {
            UIEventListener.Get(btPrePage.gameObject).onClick += OnPrePageBtnClick;
        }

        RefeshShopCellList();        

        SetMoneyLabel();                
        // Plays the UIPlaySound component attached to this same object.
        GetComponent<UIPlaySound>().Play();        
    }

    public void ShowPanel(int shopType)
    {
        currentShopType = shopType;
        // A new shop type always starts on the first page.
        currentPageIndex = 0;
        RefeshShopCellList();
        SetMoneyLabel();        
        GetComponent<UIPlaySound>().Play();        
        Show(true);
    }

    /// <summary>
    /// 刷新商店item列表
    /// </summary>
    public void RefeshShopCellList()
    {
        try
        {
            currentShopItemNum = ShopManager.Instance.GetShopListCount(currentShopType);
            // Counts pages by rounding up. For example, 17 items / 8 = 2.125, which gives 3 pages,
            // and 0 items gives 0 pages.
            maxPageIndex = Mathf.CeilToInt((float)currentShopItemNum / CellCountPerPage);
            int shopItemListIndex = 0;
            for (int i = 0; i < CellCountPerPage; i++)
            {
                ShopCell shopCell = shopCellList[i];
                if (null == shopCell)
                    continue;
                // Gives the global item index for this slot. For example, page 2, slot 3 gives
                // 2*8+3 = 19. With 17 items that index is out of range, so the cell is initialised
                // with -1 and shows as empty.
                shopItemListIndex = currentPageIndex * CellCountPerPage + i;
                shopCell.Init(currentShopType, shopItemListIndex >= currentShopItemNum ? -1 : shopItemListIndex);
            }
            // Shows a 1-based page number such as "2/3", but shows "0/0" when there are no items.
            FindSubObject<UILabel>(mPageNumLabel).text = string.Format("{0}/{1}", maxPageIndex > 0 ? currentPageIndex + 1 : currentPageIndex, maxPageIndex);
            
            // Indexes DefaultMoneyItemId by shop type. Any exception from this lookup, or from
            // anything else in the try block, is caught below and only logged.
            Item item = Config.GetItem(ShopManager.Instance.DefaultMoneyItemId[this.currentShopType]);
            if (item != null)
            {                
                FindSubObject<UISprite>(mMoneyIcon).spriteName = item.icon;
                // The quantity is the sum of the player's counts of the moneyType and moneyPrefer
                // items of the first entry for this shop type.
                if (ShopManager.Instance.AllShopList.ContainsKey(this.currentShopType))
                    FindSubObject<UILabel>(mQtlLabel).text = GameUtility.GetNumberString(
                        ItemHelper.GetItemCount(ShopManager.Instance.AllShopList[currentShopType][0].moneyType, true) +
                        ItemHelper.GetItemCount(ShopManager.Instance.AllShopList[currentShopType][0].moneyPrefer, true));
            }

            //下一页按钮是否可用
            if (maxPageIndex == 1 || maxPageIndex == 0)
            {
                FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
                FindSubObject<UIButton>(mNextPageBtn).isEnabled = false;
            }
            else
            {
                if (currentPageIndex != (maxPageIndex - 1))
                    FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
            }

            //前一页按钮是否可用
            if (currentPageIndex == 0)
            {
                FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
            }
        }
        catch (Exception e)
        {
            // Only the stack trace is logged, not the exception message.
            LogManager.Log("ShopPanel:RefeshShopCellList, " + e.StackTrace, LogType.Error);
        }
    }

    //Invoke RefreshMoneyLabel    
    public void RefeshMoneyLabel()
    {
        // Invoke finds the method by name after 0.5 seconds, so renaming SetMoneyLabel would break
        // this call without any compile error.
        Invoke("SetMoneyLabel", 0.5f);

    }
    /// <summary>
    /// 设置货币标签
    /// </summary>
    private void SetMoneyLabel()
    {
        int shopType = currentShopType;
        if (currentShopType >= (int)eShopType.Arena_1 && currentShopType <= (int)eShopType.Arena_5)
        {
            shopType = (int)eShopType.Arena_Common;
        }
        // The money icon and label are always hidden here. The quantity widgets are shown only
        // when tempId resolves to an item.
        NGUITools.SetActive(FindSubObject<UISprite>(mMoneyIcon).gameObject, false);
        NGUITools.SetActive(FindSubObject<UILabel>(mMoneyLabel).gameObject, false);
        Item item = Config.GetItem(tempId);
        if (item != null)
        {
            NGUITools.SetActive(FindSubObject<UISprite>(mQtlIcon).gameObject, true);
            NGUITools.SetActive(FindSubObject<UILabel>(mQtlLabel).gameObject, true);
            if (ShopManager.Instance.AllShopList.ContainsKey(this.currentShopType))
                FindSubObject<UILabel>(mQtlLabel).text = GameUtility.GetNumberString(
                    ItemHelper.GetItemCount(ShopManager.Instance.AllShopList[currentShopType][0].moneyType, true) +
                    ItemHelper.GetItemCount(ShopManager.Instance.AllShopList[currentShopType][0].moneyPrefer, true));
        }
        else
        {
            NGUITools.SetActive(FindSubObject<UISprite>(mQtlIcon).gameObject, false);
            NGUITools.SetActive(FindSubObject<UILabel>(mQtlLabel).gameObject, false);
        }
    }

    private void OnNextPageBtnClick(GameObject button)
    {        
        currentPageIndex++;
        // Clamps to the last page index. For example, with 3 pages, moving from page 1 to page 2
        // reaches maxPageIndex - 1 = 2, so Next is disabled. Prev is re-enabled only when there is
        // at least one page.
        if (currentPageIndex >= maxPageIndex - 1)
        {
            currentPageIndex = maxPageIndex - 1;
            FindSubObject<UIButton>(mNextPageBtn).isEnabled = false;
            if(maxPageIndex > 0)
                FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
        }
        else
        {
            FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
        }
        RefeshShopCellList();
    }

    private void OnPrePageBtnClick(GameObject button)
    {        
        currentPageIndex--;
        // Clamps at the first page, disables Prev there, and re-enables Next when at least one
        // page exists.
        if (currentPageIndex <= 0)
        {
            currentPageIndex = 0;
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
            if (maxPageIndex > 0)
                FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
        }
        else FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
        // The refresh works out the page count again and may change the button states once more.
        RefeshShopCellList();
    }
    #endregion 控件的事件   
}
