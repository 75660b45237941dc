/*
 * Shows the items of one shop type eight per page, plus a row of eight buy-back cells. ShowPanel
 * picks the type, returns to the first page and calls RefeshShopCellList, which gives each
 * ShopCell the shop type and a list index, or -1 past the end. It also updates the page label,
 * currency icon, amount and page buttons. The page buttons wired in Start move currentPageIndex
 * and redraw. RefeshMoneyLabel updates the amount and buy-back cells half a second later.
 */
using UnityEngine;
using System;
using System.Text;
using SHJXCORE;

public class EquipShopPanel : PanelBase
{
    #region 路径
    const string mPrePageBtn = "6_ShopCellPanel/1_BtnPrePage";
    const string mNextPageBtn = "6_ShopCellPanel/2_BtnNextPage";
    const string mPageNumLabel = "6_ShopCellPanel/3_PageLabel";
    const string mMoneyIcon = "6_ShopCellPanel/4_MoneyIcon";
    const string mMoneyLabel = "6_ShopCellPanel/5_MoneyLabel";
    const string mHelpTipsBtn = "6_ShopCellPanel/9910";
    const string mShopCell = "6_ShopCellPanel/0_ShopCellList/";
    const string mBuyBackItem = "7_BuyBackPanel/0_BuyBackList/";
    #endregion

    #region 基础
    private int currentShopItemNum = 0;
    private int currentPageIndex = 0;
    private int maxPageIndex = 0;
    /// <summary>
    /// RefeshShopCellList uses a literal 8 for paging and the buy-back array is sized 8, so these
    /// must change together with this value.
    /// </summary>
    private const int CellCountPerPage = 8;

    //单个货币购买的类型
    int currentShopType = 0;

    //回购
    private BuyBackCell[] mBuyBackCellArray = new BuyBackCell[8];

    ShopCell[] shopCellList = new ShopCell[CellCountPerPage];

    #region 提示 数组序号对应提示类型
    int[] ShopTipsIndex = new int[] { 0, 9910, 9911, 9912, 9915, 9944 };
    #endregion
    #endregion

    #region 初始化界面
    //初始化界面
    public override void Init()
    {
        base.Init();

        AddSubObject<UIButton>(mPrePageBtn);
        AddSubObject<UIButton>(mNextPageBtn);
        AddSubObject<UILabel>(mPageNumLabel);

        AddSubObject<UISprite>(mMoneyIcon);
        AddSubObject<UILabel>(mMoneyLabel);

        AddSubObject<Transform>(mHelpTipsBtn);

        // One builder is reused; setting Length to 0 empties it, so each path is the list prefix
        // plus the cell number 0 to 7.
        StringBuilder strBuild = new StringBuilder();
        for (int i = 0; i < CellCountPerPage; i++)
        {
            strBuild.Append(mShopCell + i);
            shopCellList[i] = AddSubObject<ShopCell>(strBuild.ToString());
            strBuild.Length = 0;
        }
        for (int i = 0; i < CellCountPerPage; i++)
        {
            strBuild.Append(mBuyBackItem + i);
            mBuyBackCellArray[i] = AddSubObject<BuyBackCell>(strBuild.ToString());
            strBuild.Length = 0;
        }
        strBuild = null;
    }

    public override void Show(bool active)
    {

        base.Show(active);
        ShowTweenScale(false);
        GetComponent<UIPlaySound>().Play();
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);

    }

    void Awake()
    {
        // The shop item list is requested once, when the component wakes, before any ShowPanel
        // call can use it.
        ShopManager.Instance.SendAskShopItemMsg();
    }

    public void ShowPanel(int shopType)
    {
        currentShopType = shopType;
        currentPageIndex = 0;
        RefeshShopCellList();
        Show(true);
    }


    #endregion

    #region 刷新界面

    void Start()
    {
        UIButton button = FindSubObject<UIButton>(mNextPageBtn);
        if (null != button)
        {
            UIEventListener.Get(button.gameObject).onClick += OnNextPageBtnClick;
        }
        button = FindSubObject<UIButton>(mPrePageBtn);
        if (null != button)
        {
            UIEventListener.Get(button.gameObject).onClick += OnPrePageBtnClick;
        }

    }

    public void RefeshShopCellList()
    {
        try
        {
            currentShopItemNum = ShopManager.Instance.GetShopListCount(currentShopType);
            FindSubObject<Transform>(mHelpTipsBtn).gameObject.name = ShopTipsIndex[5] + string.Empty;
            // maxPageIndex holds the page count: 17 items give ceil(17/8) = 3, pages 0 to 2, and a
            // first-page label of 1/3; 0 items give 0 and the label 0/0.
            maxPageIndex = Mathf.CeilToInt(currentShopItemNum * 1.0f / 8);
            int index = 0;
            for (int i = 0; i < CellCountPerPage; i++)
            {
                ShopCell itemCell = shopCellList[i];
                if (null == itemCell)
                {
                    continue;
                }
                index = currentPageIndex * 8 + i;
                // Example: page 2 of 17 items covers indices 16 to 23, so only the first cell gets
                // 16 and the other seven get -1.
                itemCell.Init(currentShopType, index >= currentShopItemNum ? -1 : index);
            }

            FindSubObject<UILabel>(mPageNumLabel).text = string.Format("{0}/{1}", maxPageIndex > 0 ? currentPageIndex + 1 : currentPageIndex, maxPageIndex);

            //设置货币图标类型
            if (ShopManager.Instance.AllShopList.ContainsKey(currentShopType))
            {
                // The currency icon and amount come from the first entry of this shop type's list.
                Item _item = Config.GetItem(ShopManager.Instance.AllShopList[currentShopType][0].moneyType);
                if (_item != null)
                {
                    FindSubObject<UISprite>(mMoneyIcon).spriteName = _item.icon;
                    FindSubObject<UILabel>(mMoneyLabel).text = GameUtility.GetNumberString(ItemHelper.GetItemCount(_item.id, true));
                }
            }

            // Here Next is only enabled, not disabled, on a multi-page list, and Prev is only
            // disabled on page 0; the click handlers set the remaining button states.
            if (maxPageIndex == 1 || maxPageIndex == 0)
            {
                FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
                FindSubObject<UIButton>(mNextPageBtn).isEnabled = false;
            }
            else
            {
                if (currentPageIndex != maxPageIndex - 1)
                {
                    FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
                }
            }

            if (currentPageIndex == 0)
            {
                FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
            }
        }
        catch (System.Exception ex)
        {
            LogManager.Log("ShopPanel:RefeshShopCellList, " + ex.StackTrace, LogType.Log);
        }
    }

    /// <summary>
    /// 刷新货币
    /// </summary>
    public void RefeshMoneyLabel()
    {
      // Invoke finds the method by name, so this string must match SetMoneyLabel.
      Invoke("SetMoneyLabel",0.5f);
    }

    void SetMoneyLabel()
    {
          if (ShopManager.Instance.AllShopList.ContainsKey(currentShopType))
          {
              Item _item = Config.GetItem(ShopManager.Instance.AllShopList[currentShopType][0].moneyType);
              if (_item != null)
              {
                  FindSubObject<UILabel>(mMoneyLabel).text = GameUtility.GetNumberString(ItemHelper.GetItemCount(_item.id, true));
              }
          }
          // The buy-back cells, the newest sale first (BuyBackCell sends its index counted so).
          for (int i = 0; i < CellCountPerPage; i++)
          {
              // Example: with 3 buy-back items, cells 0 to 2 get indices 2, 1 and 0, and cells 3
              // to 7 are given item id 0 and count 0.
              int index = ShopManager.Instance.CurrentBuyBackItemCount - 1 - i;
              mBuyBackCellArray[i].Init(index >= 0 ? ShopManager.Instance.BuyBackList[index].itemId : 0, index >= 0 ? ShopManager.Instance.BuyBackList[index].itemCount : 0);
          }
    }
    #endregion

    #region 回调
    private void OnNextPageBtnClick(GameObject button)
    {
        currentPageIndex++;
        // Reaching or passing the last page clamps to it, disables Next and enables Prev when
        // pages exist.
        if (currentPageIndex >= maxPageIndex - 1)
        {
            currentPageIndex = maxPageIndex - 1;
            FindSubObject<UIButton>(mNextPageBtn).isEnabled = false;
            if (maxPageIndex > 0)
            {
                FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
            }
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
        // Reaching or passing page 0 clamps to it, disables Prev and enables Next when pages
        // exist.
        if (currentPageIndex <= 0)
        {
            currentPageIndex = 0;
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = false;
            if (maxPageIndex > 0)
            {
                FindSubObject<UIButton>(mNextPageBtn).isEnabled = true;
            }
        }
        else
        {
            FindSubObject<UIButton>(mPrePageBtn).isEnabled = true;
        }
        RefeshShopCellList();
    }

    #endregion
}
