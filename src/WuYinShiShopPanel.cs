/*
 * Shows the storeWuYinShi shop eight cells per page, with the money icon and amount for that shop.
 * Awake asks the server for shop items and Show returns to page 0, but neither fills the cells;
 * RefeshShopCellList does that. It sets the cells, the page label, the money display and the arrow
 * states from currentShopItemNum, currentPageIndex and maxPageIndex, which it shares with the
 * arrow handlers. Each arrow handler moves the page index, sets the arrows, then calls
 * RefeshShopCellList again. RefeshMoneyLabel updates only the amount, half a second later.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Text;
using SHJXCORE;

/// <summary>
/// Single-type shop for storeWuYinShi, paged eight cells per page, with the money icon and count
/// taken from the default money item of this shop type.
/// </summary>
public class WuYinShiShopPanel : PanelBase
{
    private const string mPrePageBtn = "6_ShopCellPanel/1_BtnPrePage";
    private const string mNextPageBtn = "6_ShopCellPanel/2_BtnNextPage";
    private const string mPageNumLabel = "6_ShopCellPanel/3_PageLabel";
    private const string mMoneyIcon = "6_ShopCellPanel/4_MoneyIcon";
    private const string mMoneyLabel = "6_ShopCellPanel/5_MoneyLabel";
    private const string mShopCell = "6_ShopCellPanel/0_ShopCellList/";
    private const string mHelpTipsBtn = "6_ShopCellPanel/9910";

    /// <summary>
    /// Must equal the number of cells under the cell list node, which are named by index "0" to
    /// "7".
    /// </summary>
    private const int CellCountPerPage = 8;

    /// <summary>
    /// The help button's object is renamed to an entry from this table (index 5) when the list is
    /// refreshed.
    /// </summary>
    private int[] ShopTipsIndex = new int[] { 0, 9910, 9911, 9912, 9915, 9944 };

    private int currentShopItemNum = 0;
    private int currentPageIndex = 0;
    private int maxPageIndex = 0;
    int currentShopType = 0;

    private ShopCell[] shopCellList = new ShopCell[CellCountPerPage];

    public override void Init()
    {
        base.Init();
        this.AddSubObject<UIButton>(mPrePageBtn);
        this.AddSubObject<UIButton>(mNextPageBtn);
        this.AddSubObject<UISprite>(mMoneyIcon);
        this.AddSubObject<UILabel>(mMoneyLabel);
        this.AddSubObject<UILabel>(mPageNumLabel);
        this.AddSubObject<Transform>(mHelpTipsBtn);

        StringBuilder sb = new StringBuilder();
        // One StringBuilder is reused for every cell path; setting Length to 0 empties it before
        // the next index is appended.
        for (int i = 0; i < CellCountPerPage; i++)
        {
            sb.Append(mShopCell + i.ToString());
            shopCellList[i] = this.AddSubObject<ShopCell>(sb.ToString());
            sb.Length = 0;
        }
        sb = null;

        // The type is fixed here and never changes, so every refresh reads this shop's list.
        currentShopType = (int)emNPCFunctionType.storeWuYinShi;
    }

    public override void Show(bool active)
    {
        base.Show(active);

        base.ShowTweenScale(false);

        UIUtility.SwitchUI(false,false);

        // Show always returns to the first page but does not refresh the list itself.
        this.currentPageIndex = 0;

        // The panel object needs a UIPlaySound component, or this call throws.
        this.GetComponent<UIPlaySound>().Play();
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false,true);
    }

    void Awake()
    {
        // The shop item request is sent when the panel object wakes, before Start wires the arrows
        // and before any refresh reads the list.
        ShopManager.Instance.SendAskShopItemMsg();
    }

    void Start()
    {

        // Start wires only the two page arrows.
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
    }

    #region refesh shop cell list
    public void RefeshShopCellList()
    {
        try
        {
            switch (this.currentShopType)
            {
                case (int)emNPCFunctionType.storeWuYinShi:
                    this.currentShopItemNum = ShopManager.Instance.GetShopListCount((int)emNPCFunctionType.storeWuYinShi);
                    this.FindSubObject<UnityEngine.Transform>(mHelpTipsBtn).gameObject.name = ShopTipsIndex[5] + "";
                    break;
            }

            // The count is re-read after the switch, so it is set even though the switch has only
            // one case.
            this.currentShopItemNum = ShopManager.Instance.GetShopListCount((int)emNPCFunctionType.storeWuYinShi);
            // Page count rounds up: 9 items give 2 pages, and 0 items give 0 pages.
            this.maxPageIndex = Mathf.CeilToInt(this.currentShopItemNum / (float)WuYinShiShopPanel.CellCountPerPage);

            int tmpIndex = 0;
            for (int i = 0; i < WuYinShiShopPanel.CellCountPerPage; i++)
            {
                ShopCell cell = this.shopCellList[i];

                if (null == cell) continue;

                // Cell i shows item page * 8 + i, so cell 3 on the second page is item 11; with 10
                // items that is past the end, so the cell gets -1 and is hidden.
                tmpIndex = this.currentPageIndex * WuYinShiShopPanel.CellCountPerPage + i;
                cell.Init(currentShopType, tmpIndex >= this.currentShopItemNum ? -1 : tmpIndex);

                NGUITools.SetActive(cell.gameObject, tmpIndex < this.currentShopItemNum);
            }

            // Shows "2/2" on the second of two pages, and "0/0" for an empty shop.
            this.FindSubObject<UILabel>(mPageNumLabel).text = string.Format("{0}/{1}", this.maxPageIndex > 0 ? this.currentPageIndex + 1 : this.currentPageIndex, this.maxPageIndex);

            // A type missing from DefaultMoneyItemId makes this lookup fail. The exception is
            // caught below, after the cells and page label have already been updated.
            Item moneyItem = Config.GetItem(ShopManager.Instance.DefaultMoneyItemId[this.currentShopType]);

            if (null != moneyItem)
            {
                this.FindSubObject<UISprite>(mMoneyIcon).spriteName = moneyItem.icon;
                this.FindSubObject<UILabel>(mMoneyLabel).text = GameUtility.GetNumberString(ItemHelper.GetItemCount(moneyItem.id, true));
            }

            // With at most one page both arrows are disabled; otherwise Next is enabled unless
            // this is the last page, and Next is never disabled here.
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

            // Unlike ShopPanel, Prev is never re-enabled here. Only OnNextPageBtnClick turns it
            // back on.
            if (this.currentPageIndex == 0)
                this.FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
        }
        catch (Exception ex)
        {
            LogManager.Log("ShopPanel:RefeshShopCellList, " + ex.StackTrace, LogType.Error);
        }
    }
    #endregion

    #region click event
    /// <summary>
    /// Clamps to the last page, maxPageIndex - 1: with 3 pages, a click from page 1 reaches 2, Next
    /// is disabled and Prev enabled before the refresh runs.
    /// </summary>
    private void OnNextPageBtnClick(GameObject button)
    {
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
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
        }

        this.RefeshShopCellList();
    }

    /// <summary>
    /// Clamps to page 0; there Prev is disabled, and Next is enabled again whenever any page
    /// exists.
    /// </summary>
    private void OnPrePageBtnClick(GameObject button)
    {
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
    #endregion

    public void RefeshMoneyLabel()
    {
        // Invoke finds the method by its name string, so renaming SetMoneyLabel stops this call
        // from reaching it.
        Invoke("SetMoneyLabel", 0.5f);
    }

    private void SetMoneyLabel()
    {
        // Reads the same default money item as the refresh but updates only the amount, not the
        // icon.
        Item moneyItem = Config.GetItem(ShopManager.Instance.DefaultMoneyItemId[this.currentShopType]);

        if (null != moneyItem)
        {
            this.FindSubObject<UILabel>(mMoneyLabel).text = GameUtility.GetNumberString(ItemHelper.GetItemCount(moneyItem.id, true));
        }
    }

    private void OnCloseBtnClick(GameObject button)
    {
        this.UnLoad(Panels.ShopPanel);
    }
}
