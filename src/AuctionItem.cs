/*
 * Shows one auction listing as a row, in one of two layouts: Default for other players' goods and
 * SelfAuctionItem for the player's own sales. SetDetailInfo looks up the item config, keeps its
 * own copy of the listing, and fills the labels, icons and put-off button. Clicking a valid
 * Default row opens an AuctionItemBtns popup over the row and hands it that copy. The put-off
 * button on a self row asks the server to withdraw the sale.
 */
using UnityEngine;
using System;

public class AuctionItem : PanelBase
{
    public enum AuctionItemShowType
    {
        Default,
        SelfAuctionItem,
    };

    private const string mIcon = "1_Item/Icon";
    private const string mFore = "1_Item/Fore";
    private const string mQuality = "1_Item/Quality";
    private const string mLabel = "1_Item/Label";
    private const string mItemNameLabel = "2_ItemNameLabel";
    private const string mPlayerNameLabel = "3_PlayerNameLabel";
    private const string mLevelLabel = "4_LevelLabel";
    private const string mStackCountLabel = "5_StackCountLabel";
    private const string mPriceLabel = "6_PriceLabel";
    private const string mBtnPutOff = "7_BtnPutOff";

    private const string mMoneyIcon1 = "4_LevelLabel/Icon";
    private const string mMoneyIcon2 = "6_PriceLabel/Icon";

    private AuctionData data;

    private AuctionItemShowType currentType;

    private Transform root;
    #region Init

    /// <summary>
    /// Init runs before the data copy is created. data starts out reset, so any click before
    /// SetDetailInfo is ignored.
    /// </summary>
    void Awake()
    {
        Init();

        data = new AuctionData();
        data.Reset();

        currentType = AuctionItemShowType.Default;
    }

    /// <summary>
    /// Looks up each child by its path constant with AddSubObject. Later code reads the children
    /// back through FindSubObject using the same constants, so a path changed here must be changed
    /// at every use.
    /// </summary>
    public override void Init()
    {
        AddSubObject<UITexture>(mIcon);
        AddSubObject<UISprite>(mFore);
        AddSubObject<UISprite>(mQuality);
        AddSubObject<UILabel>(mLabel);
        AddSubObject<UILabel>(mItemNameLabel);
        AddSubObject<UILabel>(mPlayerNameLabel);
        AddSubObject<UILabel>(mLevelLabel);
        AddSubObject<UILabel>(mStackCountLabel);
        AddSubObject<UILabel>(mPriceLabel);

        UIImageButton btnPutOff = AddSubObject<UIImageButton>(mBtnPutOff);
        UIEventListener.Get(btnPutOff.gameObject).onClick += OnBtnPutOffClick;

        AddSubObject<Transform>(mMoneyIcon1);
        AddSubObject<Transform>(mMoneyIcon2);
    }

    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick += OnSelfClick;
    }

    #endregion

    #region Refresh

    /// <summary>
    /// root is the transform that OnSelfClick measures this row against to place its popup. Any
    /// exception is caught, and only its stack trace is logged.
    /// </summary>
    public void SetDetailInfo(AuctionData data, AuctionItemShowType type, Transform root)
    {
        try
        {
            this.root = root;
            Item item = Config.GetItem(data.itemId);
            // An item id with no config entry blanks the row and resets the copy, so the row stops
            // reacting to clicks.
            if (null == item)
            {
                SetDefaultInfo();
                return;
            }

            this.data.Init(data);

            currentType = type;

            // 图标
            FindSubObject<UITexture>(mIcon).mainTexture = ItemHelper.GetIconTexture(item);

            // 填充形象图
            FindSubObject<UISprite>(mFore).color = UIUtility.GetQualityColor(item.quality);

            // 外边框
            FindSubObject<UISprite>(mQuality).color = UIUtility.GetQualityColor(item.quality);

            // 数量
            FindSubObject<UILabel>(mLabel).text = (type == AuctionItemShowType.Default) ? string.Empty : data.stackCount.ToString();

            // 道具名
            FindSubObject<UILabel>(mItemNameLabel).text = item.name;
            FindSubObject<UILabel>(mItemNameLabel).color = UIUtility.GetQualityColor(item.quality);

            // 玩家名 or 上架剩余时间, 根据类型显示不同数据
            FindSubObject<UILabel>(mPlayerNameLabel).text = (type == AuctionItemShowType.Default)
                ? data.playerName : string.Format(Config.GetDictionary(8703)._CN, data.proTime.ToString());

            // 等级 or 价格, 根据类型显示不同数据
            FindSubObject<UILabel>(mLevelLabel).text = (type == AuctionItemShowType.Default) ? item.level.ToString() : data.price.ToString();

            // 堆叠数量, 根据类型显示不同数据
            FindSubObject<UILabel>(mStackCountLabel).text = (type == AuctionItemShowType.Default) ? data.stackCount.ToString() : string.Empty;

            // 价格, 根据类型显示不同数据
            FindSubObject<UILabel>(mPriceLabel).text = (type == AuctionItemShowType.Default) ? data.price.ToString() : string.Empty;

            // 银币Icon 自己出售的道具
            NGUITools.SetActive(FindSubObject<Transform>(mMoneyIcon1).gameObject, type != AuctionItemShowType.Default);

            // 元宝Icon 其他玩家道具
            NGUITools.SetActive(FindSubObject<Transform>(mMoneyIcon2).gameObject, type == AuctionItemShowType.Default);

            NGUITools.SetActive(FindSubObject<UIImageButton>(mBtnPutOff).gameObject, type != AuctionItemShowType.Default);
            return;
        }
        catch (Exception e)
        {
            LogManager.Log("AuctionItem,SetDetailInfo: " + e.StackTrace, LogType.Error);
		}
    }

    /// <summary>
    /// Reset clears bVaild, which makes both click handlers return early.
    /// </summary>
    private void SetDefaultInfo()
    {
        data.Reset();

        FindSubObject<UITexture>(mIcon).mainTexture = null;
        FindSubObject<UILabel>(mItemNameLabel).text = string.Empty;
        FindSubObject<UILabel>(mPlayerNameLabel).text = string.Empty;
        FindSubObject<UILabel>(mLevelLabel).text = string.Empty;
        FindSubObject<UILabel>(mStackCountLabel).text = string.Empty;
        FindSubObject<UILabel>(mPriceLabel).text = string.Empty;

        NGUITools.SetActive(FindSubObject<UIImageButton>(mBtnPutOff).gameObject, false);
    }
    #endregion

    #region Clicked

    /// <summary>
    /// Only a valid Default row opens the popup, so self rows and blank rows do nothing when
    /// clicked.
    /// </summary>
    void OnSelfClick(GameObject button)
    {
        if (null == data || !data.bVaild || currentType != AuctionItemShowType.Default)
            return;

        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(root, this.transform);
        GameObject prefabObj = Resources.Load(Panels.AuctionItemBtns) as GameObject;
        GameObject go = NGUITools.AddChild(gameObject, prefabObj);
        // bounds.center.y is the row's centre in root space. A row above the root's origin keeps
        // the popup at 0. A row at or below the origin, for example at -50, lifts the popup by 130
        // units.
        go.transform.localPosition = new Vector3(0f, bounds.center.y > 0 ? 0 : 130, 0);
        AuctionItemBtns auctionItemBtns = go.GetComponent<AuctionItemBtns>();
        if (null != auctionItemBtns)
        {
            // The popup receives this row so that a confirmed purchase can destroy it.
            auctionItemBtns.Init(data, this);
        }
    }

    void OnBtnPutOffClick(GameObject button)
    {
        if (null == data || !data.bVaild)
            return;

        // The slot is not cleared here; SelfAuctionList changes only when OnPutOffSaleHandle
        // processes the matching guid.
        AuctionManager.Instance.SendAskPutOffSaleMsg(data.itemGuid);
    }
    #endregion
}
