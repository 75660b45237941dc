/*
 * Runs a paged shop of eight cells per page, backed by ShopManager's item list for shop type 17,
 * with a separate row of eight buy-back cells. Init registers the controls and fixes the shop type
 * and the currency item, Awake asks ShopManager for the shop items, and Start wires the page
 * buttons. Each Show resets to the first page and redraws. RefeshShopCellList is the single redraw
 * path: it recomputes the page count, hands each cell an item index, and updates the page label,
 * currency display and button states. The page handlers move currentPageIndex and then call it.
 */
using System;
using SHJXCORE;
using UnityEngine;

public class SoulShopPanel : PanelBase
{

    /// <summary>
    /// Path constants for the shop controls. The methods below repeat the same literal strings, so
    /// changing a constant alone does not move any lookup.
    /// </summary>
    private const string mPrePageBtn = "6_ShopCellPanel/1_BtnPrePage";

    private const string mNextPageBtn = "6_ShopCellPanel/2_BtnNextPage";

    private const string mPageNumLabel = "6_ShopCellPanel/3_PageLabel";

    private const string mMoneyIcon = "6_ShopCellPanel/4_MoneyIcon";

    private const string mMoneyLabel = "6_ShopCellPanel/5_MoneyLabel";

    private const string mHelpTipsBtn = "6_ShopCellPanel/9910";

    private const string mShopCell = "6_ShopCellPanel/0_ShopCellList/";

    private const string mBuyBackItem = "7_BuyBackPanel/0_BuyBackList/";

    /// <summary>
    /// The loops and page arithmetic below also use a literal 8 rather than this constant.
    /// </summary>
    private const int CellCountPerPage = 8;

    /// <summary>
    /// Item count for the current shop, read from ShopManager during each refresh.
    /// </summary>
    private int currentShopItemNum;

    private int currentPageIndex;

    /// <summary>
    /// Despite its name, this holds the page count (the ceiling of count / 8), not the last index;
    /// the last page is maxPageIndex - 1.
    /// </summary>
    private int maxPageIndex;

    /// <summary>
    /// Item id whose icon and owned quantity fill the money icon and label.
    /// </summary>
    private int tempId;

    private int currentShopType;

    private BuyBackCell[] mBuyBackCellArray = new BuyBackCell[8];

    private ShopCell[] shopCellList = new ShopCell[8];

    public SoulShopPanel()
    {
    }

    public override void Init()
    {
        base.Init();
        this.AddSubObject<UIButton>("6_ShopCellPanel/1_BtnPrePage");
        this.AddSubObject<UIButton>("6_ShopCellPanel/2_BtnNextPage");
        this.AddSubObject<UILabel>("6_ShopCellPanel/3_PageLabel");
        this.AddSubObject<UISprite>("6_ShopCellPanel/4_MoneyIcon");
        this.AddSubObject<UILabel>("6_ShopCellPanel/5_MoneyLabel");
        this.AddSubObject<Transform>("6_ShopCellPanel/9910");
        // One builder is reused for every path; setting Length to 0 after each use empties it
        // before the next append.
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        for (int i = 0; i < 8; i++)
        {
            stringBuilder.Append("6_ShopCellPanel/0_ShopCellList/" + i);
            this.shopCellList[i] = this.AddSubObject<ShopCell>(stringBuilder.ToString());
            stringBuilder.Length = 0;
        }
        for (int j = 0; j < 8; j++)
        {
            stringBuilder.Append("7_BuyBackPanel/0_BuyBackList/" + j);
            this.mBuyBackCellArray[j] = this.AddSubObject<BuyBackCell>(stringBuilder.ToString());
            stringBuilder.Length = 0;
        }
        stringBuilder = null;
        // Type 17 is the only shop type for which RefeshShopCellList reads an item count.
        this.currentShopType = 17;
        this.tempId = 100016;
    }

    public override void Show(bool active)
    {
        base.Show(active);
        base.ShowTweenScale(false);
        // Every Show starts again from page 0 and redraws, then plays the UIPlaySound component on
        // this object.
        this.ShowPanel();
        base.GetComponent<UIPlaySound>().Play();
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    private void Awake()
    {
        // Requests the shop item list whose count RefeshShopCellList reads.
        SHJXCORE.Singleton<ShopManager>.Instance.SendAskShopItemMsg();
    }

    public void ShowPanel()
    {
        this.currentPageIndex = 0;
        this.RefeshShopCellList();
    }

    private void Start()
    {
        // Each page button is wired only if it is found, so a missing button is skipped silently.
        UIButton uIButton = this.FindSubObject<UIButton>("6_ShopCellPanel/2_BtnNextPage");
        if (null != uIButton)
        {
            UIEventListener.Get(uIButton.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnNextPageBtnClick);
        }
        UIButton uIButton2 = this.FindSubObject<UIButton>("6_ShopCellPanel/1_BtnPrePage");
        if (null != uIButton2)
        {
            UIEventListener.Get(uIButton2.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnPrePageBtnClick);
        }
    }

    public void RefeshShopCellList()
    {
        try
        {
            int shopType = this.currentShopType;
            if (shopType == 17)
            {
                this.currentShopItemNum = SHJXCORE.Singleton<ShopManager>.Instance.GetShopListCount(17);
                Transform transform = this.FindSubObject<Transform>("6_ShopCellPanel/9910");
                transform.gameObject.name = 9955 + string.Empty;
            }
            // Page count: 17 items give ceil(2.125) = 3 pages, 16 give 2, and 0 give 0.
            this.maxPageIndex = Mathf.CeilToInt((float)this.currentShopItemNum / 8f);

            int num = 0;
            for (int i = 0; i < 8; i++)
            {
                ShopCell shopCell = this.shopCellList[i];
                if (!(null == shopCell))
                {
                    // Converts a slot to a global item index, for example page index 1, slot 3
                    // gives 11. Slots at or past the item count receive -1, so with 11 items,
                    // slots 3 to 7 on page index 1 get -1.
                    num = this.currentPageIndex * 8 + i;
                    shopCell.Init(this.currentShopType, (num < this.currentShopItemNum) ? num : -1);
                }
            }
            // Shows a one-based "current/total", for example "2/3"; with no pages it shows "0/0".
            this.FindSubObject<UILabel>("6_ShopCellPanel/3_PageLabel").text = string.Format("{0}/{1}", (this.maxPageIndex <= 0) ? this.currentPageIndex : (this.currentPageIndex + 1), this.maxPageIndex);

            Item item = Config.GetItem(this.tempId);
            if (item != null)
            {
                this.FindSubObject<UISprite>("6_ShopCellPanel/4_MoneyIcon").spriteName = item.icon;
                this.FindSubObject<UILabel>("6_ShopCellPanel/5_MoneyLabel").text = GameUtility.GetNumberString(ItemHelper.GetItemCount(item.id, true));
            }
            // With zero or one page, both buttons are disabled. Otherwise Next is enabled unless
            // this is the last page. This method never disables Next on the last page, so
            // OnNextPageBtnClick does that.
            if (this.maxPageIndex == 1 || this.maxPageIndex == 0)
            {
                this.FindSubObject<UIButton>("6_ShopCellPanel/1_BtnPrePage").isEnabled = false;
                this.FindSubObject<UIButton>("6_ShopCellPanel/2_BtnNextPage").isEnabled = false;
            }
            else if (this.currentPageIndex != this.maxPageIndex - 1)
            {
                this.FindSubObject<UIButton>("6_ShopCellPanel/2_BtnNextPage").isEnabled = true;
            }
            if (this.currentPageIndex == 0)
            {
                this.FindSubObject<UIButton>("6_ShopCellPanel/1_BtnPrePage").isEnabled = false;
            }
        }
        catch (Exception ex)
        {
            // Any exception is logged with its stack trace and swallowed, leaving whatever labels
            // and buttons were already set before the throw.
            LogManager.Log("ShopPanel:RefeshShopCellList, " + ex.StackTrace, LogType.Log);
        }
    }

    public void RefeshMoneyLabel()
    {
        // Calls SetMoneyLabel by name after 0.5 seconds, so renaming that method breaks this
        // string reference without a compile error.
        base.Invoke("SetMoneyLabel", 0.5f);
    }

    private void SetMoneyLabel()
    {
        Item item = Config.GetItem(this.tempId);
        if (item != null)
        {
            this.FindSubObject<UILabel>("6_ShopCellPanel/5_MoneyLabel").text = GameUtility.GetNumberString(ItemHelper.GetItemCount(item.id, true));
        }
    }

    /// <summary>
    /// Advances one page and clamps to the last page. For example, with 3 pages: from index 0 it
    /// moves to 1 with both buttons enabled; from index 1 it moves to 2, which reaches maxPageIndex
    /// - 1, so Next is disabled.
    /// </summary>
    private void OnNextPageBtnClick(GameObject button)
    {
        this.currentPageIndex++;
        if (this.currentPageIndex >= this.maxPageIndex - 1)
        {
            this.currentPageIndex = this.maxPageIndex - 1;
            this.FindSubObject<UIButton>("6_ShopCellPanel/2_BtnNextPage").isEnabled = false;
            if (this.maxPageIndex > 0)
            {
                this.FindSubObject<UIButton>("6_ShopCellPanel/1_BtnPrePage").isEnabled = true;
            }
        }
        else
        {
            this.FindSubObject<UIButton>("6_ShopCellPanel/2_BtnNextPage").isEnabled = true;
            this.FindSubObject<UIButton>("6_ShopCellPanel/1_BtnPrePage").isEnabled = true;
        }
        this.RefeshShopCellList();
    }

    /// <summary>
    /// Goes back one page and clamps at 0. On reaching the first page it disables Prev and enables
    /// Next, as long as at least one page exists.
    /// </summary>
    private void OnPrePageBtnClick(GameObject button)
    {
        this.currentPageIndex--;
        if (this.currentPageIndex <= 0)
        {
            this.currentPageIndex = 0;
            this.FindSubObject<UIButton>("6_ShopCellPanel/1_BtnPrePage").isEnabled = false;
            if (this.maxPageIndex > 0)
            {
                this.FindSubObject<UIButton>("6_ShopCellPanel/2_BtnNextPage").isEnabled = true;
            }
        }
        else
        {
            this.FindSubObject<UIButton>("6_ShopCellPanel/1_BtnPrePage").isEnabled = true;
        }
        this.RefeshShopCellList();
    }
}
