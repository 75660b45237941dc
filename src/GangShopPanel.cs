/*
 * Shows one shop's goods, eight cells per page, for the gang shop (types 101 to 110) or a second
 * range of shop types (18 to 25). Init binds the widgets and builds the eight ShopCell slots, and
 * Start wires the close and paging buttons. OnEnable asks ShopManager for the item list each time
 * the panel becomes active. ShowPanel sets the shop type and title, resets to the first page and
 * refreshes the cells and the currency label. The paging handlers move currentPageIndex and call
 * RefeshShopCellList, which maps each page and slot to an item index and toggles the cells and
 * arrows.
 */
using SHJXCORE;
using UnityEngine;
using System.Text;

/// <summary>
/// 帮会商店界面
/// </summary>
public class GangShopPanel : PanelBase
{
  const string mCloseBtn = "2_BtnClose";
  const string mPrePageBtn = "6_ShopCellPanel/1_BtnPrePage";
  const string mNextPageBtn = "6_ShopCellPanel/2_BtnNextPage";
  const string mPageNumLabel = "6_ShopCellPanel/3_PageLabel";
  const string mShopCell = "6_ShopCellPanel/0_ShopCellList/";
  const string mGangGongRoot = "GangGong";
  const string mGangGong = "GangGong/Label";
  const string mTips = "Tips";
  const string mShopNameLabel1 = "TypeBtnGrid/3_BtnDrug/3_Label";
  const string mShopNameLabel2 = "TypeBtnGrid/3_BtnDrug/2_Label";
  const int CellCountPerPage = 8;  //每页UI显示的格子数

  int currentShopItemNum;    //商店中物品的数量总数
  int currentPageIndex;   //ui列表当前页数
  int maxPageIndex;       //ui列表总页数
  int currentShopType;		//商店类型

  ShopCell[] shopCellList = new ShopCell[CellCountPerPage];
  System.Collections.ArrayList tmpShopList = new System.Collections.ArrayList();

  #region 初始化,注册按钮函数

  public override void Init()
  {
    base.Init();

    // The returned components are not kept; later code fetches them again with FindSubObject by
    // the same paths.
    this.AddSubObject<UIButton>(mCloseBtn);
    this.AddSubObject<UIButton>(mPrePageBtn);
    this.AddSubObject<UIButton>(mNextPageBtn);
    this.AddSubObject<UILabel>(mPageNumLabel);
    this.AddSubObject<UISprite>(mGangGongRoot);
    this.AddSubObject<UILabel>(mGangGong);
    this.AddSubObject<Transform>(mTips);
    this.AddSubObject<UILabel>(mShopNameLabel1);
    this.AddSubObject<UILabel>(mShopNameLabel2);
    //初始化每页固定8个格子控件列表
    StringBuilder sub = new StringBuilder();
    // Builds paths ending in 0 to 7 under the cell list, one ShopCell per slot, stored in
    // shopCellList by slot index. Resetting Length lets the same builder be reused for the next
    // path.
    for (int i = 0; i < CellCountPerPage; i++)
    {
      sub.Append(mShopCell + i);
      shopCellList[i] = this.AddSubObject<ShopCell>(sub.ToString());
      sub.Length = 0;
    }
    sub = null;
  }

  void OnEnable()
  {
    SHJXCORE.Singleton<ShopManager>.Instance.SendAskShopItemMsg();
  }

  public void ShowPanel(int shopType)
  {
    currentShopType = shopType;

    // Types outside both ranges keep whatever title, sprite and tips name were set before, but
    // still reset the page and refresh.
    if (currentShopType >= 101
      && currentShopType <= 110)
    {
      string sTitle = Config.GetDictionary(522782)._CN;

	    this.FindSubObject<UILabel>(mShopNameLabel1).text = sTitle;
		  this.FindSubObject<UILabel>(mShopNameLabel2).text = sTitle;

		  this.FindSubObject<UISprite>(mGangGongRoot).spriteName = "banggong";
      // The Tips object's GameObject name is set to a value that depends on the shop range.
      this.FindSubObject<Transform>(mTips).gameObject.name = "9946";
    }
    else if (currentShopType >= 18
      && currentShopType <= 25)
    {
      string sTitle = Config.GetDictionary(522785)._CN;

      this.FindSubObject<UILabel>(mShopNameLabel1).text = sTitle;
      this.FindSubObject<UILabel>(mShopNameLabel2).text = sTitle;

      this.FindSubObject<UISprite>(mGangGongRoot).spriteName = "gs";
      this.FindSubObject<Transform>(mTips).gameObject.name = "9950";
    }

    currentPageIndex = 0;
    RefeshShopCellList();
    RefeshMoneyLabel();
  }

  void Start()
  {
    UIButton closeButton = this.FindSubObject<UIButton>(mCloseBtn);
    if (null != closeButton)
    {
      UIEventListener.Get(closeButton.gameObject).onClick += OnCloseBtnClick;
    }

    UIButton nextPageBtn = this.FindSubObject<UIButton>(mNextPageBtn);
    if (null != nextPageBtn)
    {
      UIEventListener.Get(nextPageBtn.gameObject).onClick += OnNextPageBtnClick;
    }

    UIButton prePageBtn = this.FindSubObject<UIButton>(mPrePageBtn);
    if (null != prePageBtn)
    {
      UIEventListener.Get(prePageBtn.gameObject).onClick += OnPrePageBtnClick;
    }
  }

  #endregion
  #region 刷新商店显示
  public void RefeshShopCellList()
  {
    try
    {
      // The page count is the item count divided by 8 and rounded up: 20 items give 3 pages, and 0
      // items give 0.
      maxPageIndex = Mathf.CeilToInt(Singleton<ShopManager>.Instance.GetShopListCount(currentShopType) / (float)CellCountPerPage);
      int count = 0;
      for (int i = 0; i < CellCountPerPage; i++)
      {
        ShopCell shopCell = shopCellList[i];
        if (null == shopCell) continue;
        // Slot i on page p shows item p*8+i. With 20 items on page index 2, slots 0 to 3 show
        // items 16 to 19 and slots 4 to 7 are hidden. Visibility is checked against AllShopList
        // for the type, while the page count comes from GetShopListCount.
        count = currentPageIndex * CellCountPerPage + i;
        if (count < Singleton<ShopManager>.Instance.AllShopList[currentShopType].Count)
        {
          NGUITools.SetActive(shopCell.gameObject, true);
          shopCell.Init(currentShopType, count);
        }
        else
        {
          NGUITools.SetActive(shopCell.gameObject, false);
        }
      }
      // Page numbers are shown 1-based, for example "3/3", but as "0/0" when there are no pages.
      this.FindSubObject<UILabel>(mPageNumLabel).text = string.Format("{0}/{1}", (maxPageIndex > 0
        ? currentPageIndex + 1 : currentPageIndex), maxPageIndex);
      // With zero or one page, both arrows are disabled; otherwise Next is enabled unless the
      // current page is the last. Prev is only disabled here, on the first page; enabling it is
      // left to the paging handlers.
      if (maxPageIndex == 1 || maxPageIndex == 0)
      {
        this.FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
        this.FindSubObject<UIButton>(mNextPageBtn).isEnabled = false;
      }
      else if (currentPageIndex != maxPageIndex - 1)
      {
        this.FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
      }

      if (currentPageIndex == 0)
      {
        this.FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
      }
    }
    catch (System.Exception e)
    {
      LogManager.Log("ShopPanel:RefeshShopCellList, " + e.StackTrace, LogType.Error);
    }
  }
  #endregion
  #region 按钮点击事件
  void OnNextPageBtnClick(GameObject button)
  {
    currentPageIndex++;
    // Clamps to the last page: with 3 pages, moving from index 1 to 2 reaches maxPageIndex - 1, so
    // Next is disabled and Prev is enabled.
    if (currentPageIndex >= maxPageIndex - 1)
    {
      currentPageIndex = maxPageIndex - 1;
      this.FindSubObject<UIButton>(mNextPageBtn).isEnabled = false;
      if (maxPageIndex > 0)
      {
        this.FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
      }
    }
    else
    {
      this.FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
      this.FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
    }

    RefeshShopCellList();
  }

  void OnPrePageBtnClick(GameObject button)
  {
    currentPageIndex--;
    // Clamps at page 0, disables Prev, and re-enables Next when at least one page exists.
    if (currentPageIndex <= 0)
    {
      currentPageIndex = 0;
      this.FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;

      if (maxPageIndex > 0)
      {
        this.FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
      }

    }
    else
    {
      this.FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
    }

    RefeshShopCellList();
  }

  void OnCloseBtnClick(GameObject button)
  {
    // The gang shop returns to the gang panel through OnMyGangBtnClick, while the 18 to 25 range
    // destroys this panel's GameObject at once. Any other type does nothing.
    if (currentShopType >= 101
      && currentShopType <= 110)
    {
      GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
      if (null != gangPanel)
      {
        gangPanel.OnMyGangBtnClick();
      }
    }
    else if (currentShopType >= 18
      && currentShopType <= 25)
    {
      Object.DestroyImmediate(gameObject);
    }
  }
  #endregion

  /// <summary>
  /// Gang shop types show the member's MemberCurAttr, and types 18 to 25 show the count of the item
  /// named by the manor_contend_shop constant's constant2. The label is left unchanged when the
  /// data it needs is null.
  /// </summary>
  public void RefeshMoneyLabel()
  {
    if (currentShopType >= 101
      && currentShopType <= 110)
    {
      if (null != GangManager.Instance.GangMyselfInfo)
      {
        this.FindSubObject<UILabel>(mGangGong).text = GangManager.Instance.GangMyselfInfo.MemberCurAttr + "";
      }
    }
    else if (currentShopType >= 18
      && currentShopType <= 25)
    {
      Constant contendShop = Config.GetConstant("manor_contend_shop");
      if (null != contendShop)
      {
        this.FindSubObject<UILabel>(mGangGong).text = ItemHelper.GetItemCount(contendShop.constant2, true) + "";
      }
    }
  }
}
