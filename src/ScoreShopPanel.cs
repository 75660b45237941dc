/*
 * A paged shop window shows eight ShopCell slots per page and the player's betIntegral score. The
 * score is refreshed whenever AttrUtility raises OnMainPlayerDataChanged while the panel is
 * enabled. ShowPanel stores the shop type and whether to switch the UI off, resets to page 0,
 * fills the cells and score, and then shows the panel. Closing unloads the panel and switches the
 * UI back only if ShowPanel switched it off. The page buttons work the same way as in the other
 * paged shops: move, clamp, set button states, refill.
 */
using UnityEngine;
using SHJXCORE;

public class ScoreShopPanel : PanelBase {
    private const string mCloseBtn = "2_BtnClose";
    private const string mPrePageBtn = "6_ShopCellPanel/1_BtnPrePage";
    private const string mNextPageBtn = "6_ShopCellPanel/2_BtnNextPage";
    private const string mPageNumLabel = "6_ShopCellPanel/3_PageLabel";
    private const string mShopCell = "6_ShopCellPanel/0_ShopCellList/";
    private const string mScore = "Score/Label";

    private const int CellCountPerPage = 8;
    private int currentShopItemNum = 0;
    private int currentPageIndex = 0;
    private int maxPageIndex = 0;
    private int currentShopType;
    /// <summary>
    /// Set by ShowPanel and read by the close handler, so the SwitchUI(false) and SwitchUI(true)
    /// calls stay paired for each opening.
    /// </summary>
    private bool bUnloadToMain;
    private ShopCell[] shopCellList = new ShopCell[CellCountPerPage];
    public override void Init() {
        base.Init();
        AddSubObject<UIButton>(mCloseBtn);
        AddSubObject<UIButton>(mPrePageBtn);
        AddSubObject<UIButton>(mNextPageBtn);
        AddSubObject<UILabel>(mPageNumLabel);
        AddSubObject<UILabel>(mScore);
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < CellCountPerPage; i++) {
            sb.Append(mShopCell + i);
            shopCellList[i] = AddSubObject<ShopCell>(sb.ToString());
            sb.Length = 0;
        }
        sb = null;
    }
    /// <summary>
    /// Asks ShopManager for the shop items once, when the component awakes.
    /// </summary>
    void Awake() {
        Singleton<ShopManager>.Instance.SendAskShopItemMsg();
    }
    /// <summary>
    /// Subscribing in OnEnable and unsubscribing in OnDisable keeps one handler per enable and
    /// stops score updates while the panel is disabled.
    /// </summary>
    void OnEnable() {
        AttrUtility.OnMainPlayerDataChanged += RefreshGangBetScore;
    }
    void OnDisable() {
        AttrUtility.OnMainPlayerDataChanged -= RefreshGangBetScore;
    }
    void RefreshGangBetScore() {
        FindSubObject<UILabel>(mScore).text = string.Format("{0}", PersonControl.Instance.betIntegral);
    }
    /// <summary>
    /// The page is filled and the score set before Show, so the panel never shows with cells from
    /// an earlier opening.
    /// </summary>
    public void ShowPanel(int shopType,bool bUnloadToMain) {
        this.bUnloadToMain = bUnloadToMain;
        currentShopType = shopType;
        currentPageIndex = 0;
        RefeshShopCellList();
        RefreshGangBetScore();
        Show(true);
        if (bUnloadToMain) {
            UIUtility.SwitchUI(false, false);
        }
    }
    void Start() {
        UIButton closeBtn = FindSubObject<UIButton>(mCloseBtn);
        if (null != closeBtn) {
            UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
        }
        UIButton nextPageBtn = FindSubObject<UIButton>(mNextPageBtn);
        if (null != nextPageBtn) {
            UIEventListener.Get(nextPageBtn.gameObject).onClick += OnNextPageBtnClick;
        }
        UIButton prePageBtn = FindSubObject<UIButton>(mPrePageBtn);
        if (null != prePageBtn) {
            UIEventListener.Get(prePageBtn.gameObject).onClick += OnPrePageBtnClick;
        }
    }

    public void RefeshShopCellList() {
        try {
            // The item count is always read for shop type 16, while the cells get
            // currentShopItemNum from ShowPanel. The two only agree when ShowPanel is given 16.
            currentShopItemNum = Singleton<ShopManager>.Instance.GetShopListCount(16);
            // Example: 8 items gives exactly 1 page and disables both buttons, while 9 items gives
            // 2 pages.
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

            // Next is only enabled here and Prev only disabled. The page handlers set the other
            // states.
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
            // The exception is logged and swallowed, so a failure in the middle of the loop leaves
            // some slots from the earlier page.
            LogManager.Log("ShopPanel:RefeshShopCellList, " + ex.StackTrace, LogType.Error);
        }
    }

    #region call back
    /// <summary>
    /// Example with 2 pages: going from 0 to 1 meets 1 &gt;= 1, so the index clamps at 1, Next is
    /// disabled and Prev is enabled.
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
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
            FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
        }
        RefeshShopCellList();
    }
    /// <summary>
    /// Going below the first page clamps at 0 and disables Prev. Next is enabled again when at
    /// least one page exists.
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
    /// <summary>
    /// Restores UI only when this opening had switched it off.
    /// </summary>
    void OnCloseBtnClick(GameObject button) {
        UnLoad(Panels.ScoreShopPanel);
        if (bUnloadToMain) {
            UIUtility.SwitchUI(true, false);
        }
    }
    #endregion
}
