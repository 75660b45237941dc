/*
 * Runs a paged shop window with category tabs. Awake asks ShopManager for shop data, Init binds
 * the child widgets by path, and Start attaches the click handlers. ShowPanel or a tab click sets
 * currentShopType and rewinds to the first page. RefeshShopCellList then reads that type's item
 * count from ShopManager, fills the eight ShopCell slots for the current page, and sets the page
 * label and arrow buttons. The pager handlers move currentPageIndex and call the same refresh, so
 * currentShopType, currentPageIndex and maxPageIndex are the state all of them share.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Text;
using SHJXCORE;

public class ShopPanel : PanelBase
{
    /// <summary>
    /// Static flag read on close: when it is true, closing the shop clears it and opens the role
    /// panel on its bag tab.
    /// </summary>
    public static bool FromRolePanel = false;

    /// <summary>
    /// Child paths below this panel, used by AddSubObject and FindSubObject; each string must match
    /// the prefab hierarchy for its widget to be found.
    /// </summary>
    private const string mCloseBtn = "2_BtnClose";
    private const string mDrugBtn = "TypeBtnGrid/3_BtnDrug";
    private const string mStoneBtn = "TypeBtnGrid/4_BtnStone";
    private const string mGemBtn = "TypeBtnGrid/7_BtnGem";
    private const string mRideBtn = "TypeBtnGrid/8_BtnRide";
    private const string mWingBtn = "TypeBtnGrid/9_BtnWing";
    private const string mPoshiBtn = "TypeBtnGrid/10_Btnposhi";
    private const string mPrePageBtn = "6_ShopCellPanel/1_BtnPrePage";
    private const string mdes = "6_ShopCellPanel/des";
    private const string mNextPageBtn = "6_ShopCellPanel/2_BtnNextPage";
    private const string mPageNumLabel = "6_ShopCellPanel/3_PageLabel";
    /// <summary>
    /// Prefix for the cell slots; Init appends 0 to 7 to it, giving paths such as
    /// "6_ShopCellPanel/0_ShopCellList/3".
    /// </summary>
    private const string mShopCell = "6_ShopCellPanel/0_ShopCellList/";
    private const string mQtlLabel = "QtlLabel";
    /// <summary>
    /// Slots per page; it sizes shopCellList and drives both the page count and the item index each
    /// slot shows.
    /// </summary>
    private const int CellCountPerPage = 8;

    private UIButton drugBtn;
    private UIButton stoneBtn;
    private UIButton gemBtn;
    private UIButton rideBtn;
    private UIButton wingBtn;
    private UIButton poshiBtn;
    private UILabel qtlLabel;

    /// <summary>
    /// Item count of the selected shop type, set by RefeshShopCellList.
    /// </summary>
    private int currentShopItemNum = 0;
    private int currentPageIndex = 0;
    /// <summary>
    /// Holds the page count despite its name: ceil(items / 8), so the last valid page index is
    /// maxPageIndex - 1.
    /// </summary>
    private int maxPageIndex = 0;
    /// <summary>
    /// An emNPCFunctionType value stored as int; it keys the shop list in ShopManager and lets tab
    /// clicks ignore the tab that is already open.
    /// </summary>
    int currentShopType = 0;

    private ShopCell[] shopCellList = new ShopCell[CellCountPerPage];

    public override void Init()
    {
        base.Init();

        this.AddSubObject<UIButton>(mCloseBtn);
        drugBtn = this.AddSubObject<UIButton>(mDrugBtn);
        stoneBtn = this.AddSubObject<UIButton>(mStoneBtn);
        gemBtn = this.AddSubObject<UIButton>(mGemBtn);
        rideBtn = this.AddSubObject<UIButton>(mRideBtn);
        wingBtn = this.AddSubObject<UIButton>(mWingBtn);
        poshiBtn = this.AddSubObject<UIButton>(mPoshiBtn);
        // The gem tab starts hidden; ShowPageBtn shows it once the player's level qualifies.
        NGUITools.SetActive(this.gemBtn.gameObject, false);
        this.AddSubObject<UILabel>(mdes);
        this.AddSubObject<UIButton>(mPrePageBtn);
        this.AddSubObject<UIButton>(mNextPageBtn);
        this.AddSubObject<UILabel>(mPageNumLabel);

        // One StringBuilder serves every slot; resetting Length each pass stops one path from
        // running into the next.
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < CellCountPerPage; i++)
        {
            sb.Append(mShopCell + i.ToString());
            // Slot i is stored at shopCellList[i], so array order matches the page arithmetic in
            // RefeshShopCellList.
            shopCellList[i] = this.AddSubObject<ShopCell>(sb.ToString());
            sb.Length = 0;
        }
        sb = null;

        this.qtlLabel = this.AddSubObject<UILabel>(mQtlLabel);
    }

    public override void Show(bool active)
    {
        base.Show(active);

        // Calls ShowTweenScale with false, then SwitchUI(false, false); UnLoad makes the matching
        // call with (false, true). ShowPageBtn rechecks gem tab visibility on each show.
        base.ShowTweenScale(false);

        UIUtility.SwitchUI(false,false);
        this.ShowPageBtn();
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false,true);
    }

    void Awake()
    {
        // Unity calls Awake before Start, so the shop item request is sent when the object wakes,
        // before any handler is attached.
        ShopManager.Instance.SendAskShopItemMsg();
    }

    public void ShowPageBtn()
    {
        // The required level is the first entry of constant7 on the "gem" constant. If that
        // constant is missing, the requirement stays 0 and every level passes. This method only
        // shows the tab and never hides it.
        int usergemLevel = 0;

        Constant tmp = Config.GetConstant("gem");
        if (null != tmp)
        {
            usergemLevel = tmp.constant7[0];
        }

        if (PersonControl.Instance.level >= usergemLevel && null != gemBtn)
        {
            NGUITools.SetActive(this.gemBtn.gameObject, true);
        }
    }

    public void ShowPanel(int shopType)
    {

        // Records the requested type and rewinds to page 0, then dispatches on the type. A type
        // not listed in the switch only updates this state.
        this.currentShopType = shopType;

        this.currentPageIndex = 0;

        switch (this.currentShopType)
        {
            case (int)emNPCFunctionType.store://药品
                this.OnDrugBtnClick(null);
                break;
            case (int)emNPCFunctionType.storeWuXing:
                this.OnStoneBtnClick(null);
                break;
            case (int)emNPCFunctionType.honer:
                this.OnHonerBtnClick(null);
                break;
            case (int)emNPCFunctionType.gem:
                this.OnGemBtnClick(null);
                break;
            case (int)emNPCFunctionType.Horse:
                this.OnRideBtnClick(null);
                break;
            case (int)emNPCFunctionType.Wing:
                this.OnWingBtnClick(null);
                break;
            case (int)emNPCFunctionType.StorePoshi:
                this.OnPoshiBtnClick(null);
                break;

            default:
                break;
        }
    }

    void Start()
    {
        // Close and pager buttons are looked up again by path instead of being kept in fields.
        UIButton closeBtn = this.FindSubObject<UIButton>(mCloseBtn);
        if (null != closeBtn)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
        }

        if (null != drugBtn)
        {
            UIEventListener.Get(drugBtn.gameObject).onClick += OnDrugBtnClick;
        }

        if (null != stoneBtn)
        {
            UIEventListener.Get(stoneBtn.gameObject).onClick += OnStoneBtnClick;
        }

        if (null != gemBtn)
        {
            UIEventListener.Get(gemBtn.gameObject).onClick += OnGemBtnClick;
        }

        if (null != rideBtn)
        {
            UIEventListener.Get(rideBtn.gameObject).onClick += OnRideBtnClick;
        }


        if (null != poshiBtn)
        {
            UIEventListener.Get(poshiBtn.gameObject).onClick += OnPoshiBtnClick;
        }

        if (null != wingBtn)
        {
            UIEventListener.Get(wingBtn.gameObject).onClick += OnWingBtnClick;
        }

        UIButton nextBtn = this.FindSubObject<UIButton>(mNextPageBtn);
        if (null != nextBtn)
        {
            UIEventListener.Get(nextBtn.gameObject).onClick += OnNextPageBtnClick;
        }

        UIButton preBtn = this.FindSubObject<UIButton>(mPrePageBtn);
        if (null != preBtn)
        {
            UIEventListener.Get(preBtn.gameObject).onClick += OnPrePageBtnClick;
        }

        // Plays the UIPlaySound on this GameObject when the panel starts, so that component must
        // be present.
        this.GetComponent<UIPlaySound>().Play();
    }

    public void RefeshMoneyLabel()
    {
        // Invoke finds SetMoneyLabel by its name string after 0.5 s, so renaming that method
        // breaks the delayed refresh without a compile error.
        Invoke("SetMoneyLabel", 0.5f);
    }

    private void SetMoneyLabel()
    {
        // The balance is the sum of the player's counts of two items, the first shop entry's
        // moneyType and moneyPrefer. For example, 120 of the first and 30 of the second shows 150,
        // formatted by GameUtility.GetNumberString. Nothing is set when the shop type has no list.
        if (ShopManager.Instance.AllShopList.ContainsKey(currentShopType))
        {
            int itemId = ShopManager.Instance.AllShopList[currentShopType][0].moneyType;
            int itemPreferId = ShopManager.Instance.AllShopList[currentShopType][0].moneyPrefer;
            qtlLabel.text = GameUtility.GetNumberString(ItemHelper.GetItemCount(itemId, true) + ItemHelper.GetItemCount(itemPreferId, true));
        }
    }

    #region refesh shop cell list
    public void RefeshShopCellList()
    {
        try
        {
            // Each case loads the type's item count, sets the matching tab's UIToggle so that tab
            // reads as selected, and clears or fills the description label. The gem shop shows
            // dictionary entry 9749. honer has no tab button, so it sets only the count and label.
            // The default case keeps the count from the previous type.
            switch (this.currentShopType)
            {
                case (int)emNPCFunctionType.store://药品
                    this.currentShopItemNum = ShopManager.Instance.GetShopListCount((int)emNPCFunctionType.store);
                    this.drugBtn.GetComponent<UIToggle>().value = true;
                    this.FindSubObject<UILabel>(mdes).text = string.Empty;
                    break;
                case (int)emNPCFunctionType.storeWuXing:
                    this.currentShopItemNum = ShopManager.Instance.GetShopListCount((int)emNPCFunctionType.storeWuXing);
                    this.stoneBtn.GetComponent<UIToggle>().value = true;
                    this.FindSubObject<UILabel>(mdes).text = string.Empty;
                    break;
                case (int)emNPCFunctionType.gem:
                    this.currentShopItemNum = ShopManager.Instance.GetShopListCount((int)emNPCFunctionType.gem);
                    this.gemBtn.GetComponent<UIToggle>().value = true;
                    this.FindSubObject<UILabel>(mdes).text = Config.GetDictionary(9749)._CN;
                    break;
                case (int)emNPCFunctionType.Horse:
                    {
                        this.currentShopItemNum = ShopManager.Instance.GetShopListCount((int)emNPCFunctionType.Horse);
                        this.rideBtn.GetComponent<UIToggle>().value = true;
                        this.FindSubObject<UILabel>(mdes).text = string.Empty;
                    }
                    break;
                case (int)emNPCFunctionType.Wing:
                    {
                        this.currentShopItemNum = ShopManager.Instance.GetShopListCount((int)emNPCFunctionType.Wing);
                        this.wingBtn.GetComponent<UIToggle>().value = true;
                        this.FindSubObject<UILabel>(mdes).text = string.Empty;
                    }
                    break;
                case (int)emNPCFunctionType.StorePoshi:
                    {
                        this.currentShopItemNum = ShopManager.Instance.GetShopListCount((int)emNPCFunctionType.StorePoshi);
                        this.poshiBtn.GetComponent<UIToggle>().value = true;
                        this.FindSubObject<UILabel>(mdes).text = string.Empty;
                    }
                    break;
                case (int)emNPCFunctionType.honer:
                    this.currentShopItemNum = ShopManager.Instance.GetShopListCount((int)emNPCFunctionType.honer);
                    this.FindSubObject<UILabel>(mdes).text = string.Empty;
                    break;
                default:
                    break;
            }

            // The float division happens before rounding up. With 17 items, 17 / 8 = 2.125 rounds
            // to 3 pages; 16 items give exactly 2 pages and 0 items give 0.
            this.maxPageIndex = Mathf.CeilToInt(this.currentShopItemNum / (float)ShopPanel.CellCountPerPage);

            // The currency label is hidden for shop type 4 and shown for every other type.
            this.qtlLabel.gameObject.SetActive(this.currentShopType != 4);

            if (ShopManager.Instance.AllShopList.ContainsKey(currentShopType))
            {
                // Same sum as SetMoneyLabel, computed immediately instead of after a delay.
                qtlLabel.text = GameUtility.GetNumberString(ItemHelper.GetItemCount(ShopManager.Instance.AllShopList[currentShopType][0].moneyType, true) + ItemHelper.GetItemCount(ShopManager.Instance.AllShopList[currentShopType][0].moneyPrefer, true));
            }

            int tmpIndex = 0;
            for (int i = 0; i < ShopPanel.CellCountPerPage; i++)
            {
                ShopCell cell = this.shopCellList[i];

                if (null == cell) continue;

                // Global item index for slot i on the current page. With 10 items on page 1, slots
                // 0 and 1 get indices 8 and 9. Slots 2 to 7 compute 10 to 15, so they are passed
                // -1 and hidden.
                tmpIndex = this.currentPageIndex * ShopPanel.CellCountPerPage + i;
                cell.Init(currentShopType, tmpIndex >= this.currentShopItemNum ? -1 : tmpIndex);

                NGUITools.SetActive(cell.gameObject, tmpIndex < this.currentShopItemNum);
            }

            // The label is one-based when pages exist, so page index 0 of 3 reads "1/3"; an empty
            // shop reads "0/0".
            this.FindSubObject<UILabel>(mPageNumLabel).text = string.Format("{0}/{1}", this.maxPageIndex > 0 ? this.currentPageIndex + 1 : this.currentPageIndex, this.maxPageIndex);

            // With zero or one page both arrows are disabled. Otherwise Next is enabled unless
            // this is the last page; OnNextPageBtnClick is what disables Next on the last page.
            if (this.maxPageIndex == 1 || this.maxPageIndex == 0)
            {
                this.FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
                this.FindSubObject<UIButton>(mNextPageBtn).isEnabled = false;
            }
            else
            {
                if (this.currentPageIndex != this.maxPageIndex - 1)
                {
                    this.FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
                }
            }

            // Prev is enabled exactly when the current page is not page 0, whatever the page
            // count.
            if (this.currentPageIndex == 0)
                this.FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
            else
                this.FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
        }
        catch (Exception ex)
        {
            // Any exception is logged with its stack trace only, and the rest of the refresh is
            // skipped.
            LogManager.Log("ShopPanel:RefeshShopCellList, " + ex.StackTrace, LogType.Error);
        }
    }
    #endregion

    #region click event
    private void OnDrugBtnClick(GameObject button)
    {
        // Clicking the tab that is already open does nothing, so the page is kept. Switching tabs
        // resets to page 0 and refreshes. The other tab handlers follow the same pattern.
        if (this.currentShopType != (int)emNPCFunctionType.store)
        {
            this.currentShopType = (int)emNPCFunctionType.store;
            currentPageIndex = 0;
            RefeshShopCellList();
        }
    }

    private void OnStoneBtnClick(GameObject button)
    {
        if (this.currentShopType != (int)emNPCFunctionType.storeWuXing)
        {
            this.currentShopType = (int)emNPCFunctionType.storeWuXing;
            currentPageIndex = 0;
            RefeshShopCellList();
        }
    }

    /// <summary>
    /// No button is wired to this handler; in this class only ShowPanel reaches it.
    /// </summary>
    private void OnHonerBtnClick(GameObject button)
    {
        if (this.currentShopType != (int)emNPCFunctionType.honer)
        {
            this.currentShopType = (int)emNPCFunctionType.honer;
            currentPageIndex = 0;
            RefeshShopCellList();
        }
    }

    private void OnGemBtnClick(GameObject button)
    {
        if (this.currentShopType != (int)emNPCFunctionType.gem)
        {
            this.currentShopType = (int)emNPCFunctionType.gem;
            currentPageIndex = 0;
            RefeshShopCellList();
        }
    }

    private void OnRideBtnClick(GameObject button)
    {
        if (this.currentShopType != (int)emNPCFunctionType.Horse)
        {
            this.currentShopType = (int)emNPCFunctionType.Horse;
            currentPageIndex = 0;
            RefeshShopCellList();
        }
    }

    private void OnWingBtnClick(GameObject button)
    {
        if (this.currentShopType != (int)emNPCFunctionType.Wing)
        {
            this.currentShopType = (int)emNPCFunctionType.Wing;
            currentPageIndex = 0;
            RefeshShopCellList();
        }
    }

    private void OnPoshiBtnClick(GameObject button)
    {
        if (this.currentShopType != (int)emNPCFunctionType.StorePoshi)
        {
            this.currentShopType = (int)emNPCFunctionType.StorePoshi;
            currentPageIndex = 0;
            RefeshShopCellList();
        }
    }

    private void OnNextPageBtnClick(GameObject button)
    {
        // Steps forward and clamps to the last index, maxPageIndex - 1. With 3 pages, moving from
        // page 1 to page 2 reaches the limit, so Next is disabled and Prev enabled. Moving from
        // page 0 to page 1 keeps Next enabled.
        currentPageIndex++;
        if (currentPageIndex >= maxPageIndex - 1)
        {
            currentPageIndex = maxPageIndex - 1;
            FindSubObject<UIButton>(mNextPageBtn).isEnabled = false;

            if (maxPageIndex > 0)
                FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
        }
        else
        {
            FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
        }

        this.RefeshShopCellList();
    }

    private void OnPrePageBtnClick(GameObject button)
    {
        // Steps back and clamps at 0. With 3 pages, moving from page 1 to page 0 disables Prev and
        // enables Next; moving from page 2 to page 1 keeps Prev enabled. The refresh afterwards
        // sets Prev again from the final index.
        currentPageIndex--;
        if (currentPageIndex <= 0)
        {
            currentPageIndex = 0;
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;

            if (maxPageIndex > 0)
                FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
        }
        else
        {
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
        }

        this.RefeshShopCellList();
    }

    private void OnCloseBtnClick(GameObject button)
    {
        // The panel unloads first. The flag is cleared before the role panel opens, so one setting
        // of the flag gives one reopen.
        this.UnLoad(Panels.ShopPanel);
        if (ShopPanel.FromRolePanel == true)
        {
            ShopPanel.FromRolePanel = false;
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenRolePanel(RolePanel.RolePanelType.BAG);
            
        }
    }
    #endregion
}
