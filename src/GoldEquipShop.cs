/*
 * A paged shop window lists the items of shop type 15 or 36, picked by two toggles, in eight
 * ShopCell slots per page. It also shows how much the player holds of that shop's default currency
 * and of the item tempId. Start hooks up the page buttons, fills the current page and the currency
 * labels, and plays the attached sound. A toggle change resets to page 0 and refills.
 * RefeshShopCellList gets the item count from ShopManager, works out the page count and binds each
 * slot to an absolute item index, or to -1 when the slot is empty. The prev/next handlers move and
 * clamp currentPageIndex and set the button states before refilling.
 */
using UnityEngine;
using SHJXCORE;
using System.Text;
public class GoldEquipShop : PanelBase {
    private const string mClose = "2_BtnClose";
    private const string mPrePageBtn = "6_ShopCellPanel/1_BtnPrePage";
    private const string mNextPageBtn = "6_ShopCellPanel/2_BtnNextPage";
    private const string mPageNumLabel = "6_ShopCellPanel/3_PageLabel";
    private const string mMoneyIcon = "6_ShopCellPanel/4_MoneyIcon";
    private const string mMoneyLabel = "6_ShopCellPanel/5_MoneyLabel";
    private const string mQtlIcon = "6_ShopCellPanel/6_QtlIcon";
    private const string mQtlLabel = "6_ShopCellPanel/7_QtlLabel";
    private const string mHelpTipsBtn = "6_ShopCellPanel/9910";
    private const string mShopCell = "6_ShopCellPanel/0_ShopCellList/";

    private const string mEquip = "Toggle/";

    /// <summary>
    /// The slot index in RefeshShopCellList uses the literal 8, so that value must change together
    /// with this constant.
    /// </summary>
    private const int CellCountPerPage = 8;
    private int currentShopItemNum = 0;
    private int currentPageIndex = 0;
    private int maxPageIndex = 0;
    /// <summary>
    /// Written only by the toggle handler. It picks the list count and indexes
    /// ShopManager.DefaultMoneyItemId for the currency labels.
    /// </summary>
    private int currentShopType;
    /// <summary>
    /// Set in Init. Its config item supplies the second icon and the held count shown in the Qtl
    /// label.
    /// </summary>
    private int tempId;
    private UIToggle[] equipToggle = new UIToggle[2];

    private ShopCell[] shopCellList = new ShopCell[CellCountPerPage];
    private int[] ShopTipsIndex = new int[] { 0, 9910, 9911, 9912, 9915 };
    private int[] equipType = new int[] { 15, 36 };

    public override void Init() {
        base.Init();
        tempId = 709001;
        AddSubObject<UIButton>(mClose);
        EventDelegate.Add(FindSubObject<UIButton>(mClose).onClick, OnBtnCloseClick);
        AddSubObject<UIButton>(mPrePageBtn);
        AddSubObject<UIButton>(mNextPageBtn);
        AddSubObject<UILabel>(mPageNumLabel);
        AddSubObject<UISprite>(mMoneyIcon);
        AddSubObject<UISprite>(mQtlIcon);
        AddSubObject<UILabel>(mMoneyLabel);
        AddSubObject<UILabel>(mQtlLabel);
        AddSubObject<Transform>(mHelpTipsBtn);
        // The Qtl icon is set once here. SetMoneyLabel later only shows or hides it and updates
        // its count.
        Item temp_tbl = Config.GetItem(tempId);
        if (null != temp_tbl) {
            FindSubObject<UISprite>(mQtlIcon).spriteName = temp_tbl.icon;
        }
        
        // The builder is cleared after each pass with Length = 0, which gives the cell paths
        // "6_ShopCellPanel/0_ShopCellList/0" through ".../7".
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < CellCountPerPage; i++) {
            sb.Append(mShopCell + i);
            shopCellList[i] = AddSubObject<ShopCell>(sb.ToString());
            sb.Length = 0;
        }
        sb = null;
        // Toggle "Toggle/i" maps to equipType[i], so toggle 0 selects 15 and toggle 1 selects 36.
        for (int i = 0; i < 2; i++) {
            equipToggle[i] = AddSubObject<UIToggle>(mEquip + i);
            EventDelegate.Add(equipToggle[i].onChange, OnToggleEquipExchange);
        }

        currentPageIndex = 0;
    }
    public override void Show(bool active) {
        base.Show(active);
        ShowTweenScale(false);
        UIUtility.SwitchUI(false, false);
    }
    public override void Hide(bool disable) {
        base.Hide(disable);
    }
    public override void UnLoad(string panelName) {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }
    void OnBtnCloseClick() {
        UnLoad(Panels.GoldEquipShopPanel);
    }
    /// <summary>
    /// Null checks let a missing page button go unbound without stopping the first fill.
    /// </summary>
    void Start() {
        UIButton nextPageBtn = FindSubObject<UIButton>(mNextPageBtn);
        if (null != nextPageBtn) {
            UIEventListener.Get(nextPageBtn.gameObject).onClick += OnNextPageBtnClick;
        }
        UIButton prePageBtn = FindSubObject<UIButton>(mPrePageBtn);
        if (null != prePageBtn) {
            UIEventListener.Get(prePageBtn.gameObject).onClick += OnPrePageBtnClick;
        }


        RefeshShopCellList();
        SetMoneyLabel();
        // Expects a UIPlaySound on this same GameObject.
        GetComponent<UIPlaySound>().Play();
    }

    /// <summary>
    /// A shop type change always starts again from the first page.
    /// </summary>
    void OnToggleEquipExchange() {
        for (int i = 0; i < 2; i++) {
            if (equipToggle[i].value) {
                currentShopType = equipType[i];
                currentPageIndex = 0;
                RefeshShopCellList();
            }
        }
    }
    /// <summary>
    /// Example: 19 items gives 19 / 8.0 = 2.375, rounded up to 3 pages. Page index 2 fills slots
    /// with items 16 to 18, sets the other five slots to -1 and labels it "3/3". With 0 items the
    /// label reads "0/0".
    /// </summary>
    public void RefeshShopCellList() {
        try {
            // Only types 15 and 36 update currentShopItemNum. Any other type keeps the previous
            // count.
            switch (currentShopType) {
                case 15:
                    currentShopItemNum = Singleton<ShopManager>.Instance.GetShopListCount(15);
                    break;
                case 36:
                    currentShopItemNum = Singleton<ShopManager>.Instance.GetShopListCount(36);
                    break;
            }
            maxPageIndex = Mathf.CeilToInt(currentShopItemNum / (CellCountPerPage * 1.0f));
            int shopItemIndex = 0;
            for (int i = 0; i < CellCountPerPage; i++) {
                ShopCell cell = shopCellList[i];
                if (null == cell) {
                    continue;
                }
                shopItemIndex = currentPageIndex * 8 + i;
                cell.Init(currentShopType, shopItemIndex >= currentShopItemNum ? -1 : shopItemIndex);
            }
            FindSubObject<UILabel>(mPageNumLabel).text = string.Format("{0}/{1}", maxPageIndex > 0 ? (currentPageIndex + 1) : currentPageIndex, maxPageIndex);
            Item temp_tbl = Config.GetItem(Singleton<ShopManager>.Instance.DefaultMoneyItemId[currentShopType]);
            if (null != temp_tbl) {
                FindSubObject<UISprite>(mMoneyIcon).spriteName = temp_tbl.icon;
                FindSubObject<UILabel>(mMoneyLabel).text = GameUtility.GetNumberString(ItemHelper.GetItemCount(temp_tbl.id, true));
            }
            // One or zero pages disables both buttons. Otherwise Next is only ever enabled here
            // and Prev only ever disabled, so the page handlers set the other states.
            if (maxPageIndex == 1 || maxPageIndex == 0) {
                FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
                FindSubObject<UIButton>(mNextPageBtn).isEnabled = false;
            } else {
                if (currentPageIndex != (maxPageIndex - 1))
                    FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
            }
            if (currentPageIndex == 0)
                FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
        } catch (System.Exception ex) {
            // Any exception is logged with its stack trace and swallowed, which can leave some
            // cells or labels from the earlier page.
            LogManager.Log("ShopPanel:RefeshShopCellList, " + ex.StackTrace, LogType.Error);
        }
    }
    public void RefeshMoneyLabel() {
        // Invoke finds SetMoneyLabel by its name as a string, so renaming that method would
        // quietly stop the delayed 0.5-second refresh.
        Invoke("SetMoneyLabel", 0.5f);
    }
    /// <summary>
    /// Each currency pair hides both its icon and its label when the config item is missing, rather
    /// than showing stale text.
    /// </summary>
    void SetMoneyLabel() {
        Item temp_tbl = Config.GetItem(Singleton<ShopManager>.Instance.DefaultMoneyItemId[currentShopType]);
        if (null != temp_tbl) {
            NGUITools.SetActive(FindSubObject<UISprite>(mMoneyIcon).gameObject, true);
            NGUITools.SetActive(FindSubObject<UILabel>(mMoneyLabel).gameObject, true);
            FindSubObject<UILabel>(mMoneyLabel).text = GameUtility.GetNumberString(ItemHelper.GetItemCount(temp_tbl.id, true));
        } else {
            NGUITools.SetActive(FindSubObject<UISprite>(mMoneyIcon).gameObject, false);
            NGUITools.SetActive(FindSubObject<UILabel>(mMoneyLabel).gameObject, false);
        }


        temp_tbl = Config.GetItem(tempId);
        if (null != temp_tbl) {
            NGUITools.SetActive(FindSubObject<UISprite>(mQtlIcon).gameObject, true);
            NGUITools.SetActive(FindSubObject<UILabel>(mQtlLabel).gameObject, true);
            FindSubObject<UILabel>(mQtlLabel).text = GameUtility.GetNumberString(ItemHelper.GetItemCount(temp_tbl.id, true));
        } else {
            NGUITools.SetActive(FindSubObject<UISprite>(mQtlIcon).gameObject, false);
            NGUITools.SetActive(FindSubObject<UILabel>(mQtlLabel).gameObject, false);
        }


    }
    #region call back
    /// <summary>
    /// Example with 3 pages: going from index 1 to 2 meets 2 &gt;= 3 - 1, so the index clamps at 2,
    /// Next is disabled and Prev is enabled. Going from 0 to 1 takes the else branch and enables
    /// both buttons.
    /// </summary>
    void OnNextPageBtnClick(GameObject button) {
        currentPageIndex++;
        if (currentPageIndex >= maxPageIndex - 1) {
            currentPageIndex = maxPageIndex - 1;
            FindSubObject<UIButton>(mNextPageBtn).isEnabled = false;
            if (maxPageIndex > 0) {
                FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
            }

        } else {
            FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
        }

        RefeshShopCellList();
    }
    /// <summary>
    /// Example: going from index 1 to 0 clamps at 0 and disables Prev. Next is enabled again only
    /// when there is at least one page.
    /// </summary>
    void OnPrePageBtnClick(GameObject button) {
        currentPageIndex--;
        if (currentPageIndex <= 0) {
            currentPageIndex = 0;
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
            if (maxPageIndex > 0) {
                FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
            }

        } else {
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
        }

        RefeshShopCellList();
    }
    #endregion
}
