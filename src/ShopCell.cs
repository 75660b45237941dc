/*
 * Shows one shop entry as a grid cell with the item's icon, quality colour, name, price, and
 * either an exchange cost or a purchase-limit badge, and forwards clicks to the shop and bag
 * managers. Awake registers the child widgets by path and blanks them. A caller then runs
 * Init(shopType, shopListIndex), which reads the entry from ShopManager.AllShopList, looks up its
 * Shop and Item configs and fills the widgets. Start hooks the icon button and the whole cell to
 * the two click handlers. These act only after Init has stored a positive shop id and an ItemData,
 * and they record the selection in ShopManager.CurrentSelectShopIndex.
 */
using System;

using UnityEngine;

using GameData;

public class ShopCell : PanelBase
{
    /// <summary>
    /// Child paths relative to this cell, used both to register widgets in Init and to look them up
    /// again with FindSubObject.
    /// </summary>
    private const string mBtnIcon = "1_Item";
    private const string mIcon = "1_Item/Icon";
    private const string mFore = "1_Item/Fore";
    private const string mQuality = "1_Item/Quality";

    private const string mNameLabel = "2_NameLabel";

    private const string mMoneyLabel = "PriceLabel/3_MoneyLabel";
    private const string mMoneyIcon = "PriceLabel/4_MoneyIcon";

    private const string mExMoneyLabel = "PriceLabel/5_ExMoneyLabel";
    private const string mExMoneyIcon = "PriceLabel/6_ExMoneyIcon";

    private const string mLimitBuy = "LimitBuy";
    private const string mLimitLabel = "LimitBuy/Label";
    private const string mLimitIcon = "LimitBuy/Limit";

    /// <summary>
    /// Sprite names for the limit badge, indexed by shop.limitCount[0]; slot 0 is empty because
    /// Init only shows the badge for limit types 1 to 4.
    /// </summary>
    private string[] limitIcons = new string[5] { string.Empty, "终身限购", "每月限购", "每周限购", "每日限购" };

    private UISprite foreSprite;
    private UISprite qualitySprite;

    /// <summary>
    /// Holds only the template id of the sold item, which the icon click hands to BagCellManager.
    /// </summary>
    private ItemData data;
    /// <summary>
    /// Id of the Shop config row shown, not its list position; 0 means nothing is shown and
    /// disables both click handlers.
    /// </summary>
    private int shopIndex;
    private int shopType;

    void Awake()
    {
        // Init comes first so the widgets that SetDefaultValue looks up have already been added.
        Init();

        SetDefaultValue();
    }

    /// <summary>
    /// Registers every child widget by path; the fore and quality sprites are also kept in fields
    /// for ShowQuality and HideQuality.
    /// </summary>
    public override void Init()
    {
        AddSubObject<UIButton>(mBtnIcon);

        AddSubObject<UITexture>(mIcon);
        foreSprite = AddSubObject<UISprite>(mFore);
        qualitySprite = AddSubObject<UISprite>(mQuality);

        AddSubObject<UILabel>(mNameLabel);

        AddSubObject<UILabel>(mMoneyLabel);
        AddSubObject<UISprite>(mMoneyIcon);

        AddSubObject<UILabel>(mExMoneyLabel);
        AddSubObject<UITexture>(mExMoneyIcon);

        AddSubObject<UILabel>(mLimitLabel);
        AddSubObject<Transform>(mLimitBuy);
        AddSubObject<UISprite>(mLimitIcon);
    }

    /// <summary>
    /// Fills the cell from entry shopListIndex of shop type shopType; a negative index leaves
    /// shopIndex at 0. Any exception is caught and logged with its stack trace, leaving the widgets
    /// in whatever state they had reached.
    /// </summary>
    public void Init(int shopType, int shopListIndex)
    {
        try
        {
            shopIndex = 0;
            this.shopType = shopType;

            if (shopListIndex >= 0)
            {
                shopIndex = ShopManager.Instance.AllShopList[shopType][shopListIndex].id;
            }

            ObjectBoxItem exMoneyObject = FindSubObject<UITexture>(mExMoneyIcon).GetComponent<ObjectBoxItem>();

            Shop shop = Config.GetShop(shopIndex);

            if (null != shop)
            {
                data = new ItemData();
                // saleItem holds one item id per career, so careerId 1 reads element 0.
                data.templateId = shop.saleItem[PersonControl.Instance.careerId - 1];
                Item saleItem = Config.GetItem(shop.saleItem[PersonControl.Instance.careerId - 1]);

                if (null != saleItem)
                {
                    FindSubObject<UITexture>(mIcon).mainTexture = ItemHelper.GetIconTexture(saleItem);
                    FindSubObject<UILabel>(mNameLabel).text = saleItem.name;
                    ShowQuality(saleItem.quality);

                    // The limit badge starts hidden; only the purchase-limit branch below turns it
                    // on.
                    NGUITools.SetActive(FindSubObject<Transform>(mLimitBuy).gameObject, false);

                    FindSubObject<UILabel>(mMoneyLabel).text = GameUtility.GetNumberString(shop.salePrice);

                    Item moneyItem = Config.GetItem(shop.moneyType);

                    if (null != moneyItem)
                    {
                        FindSubObject<UISprite>(mMoneyIcon).spriteName = moneyItem.icon;
                    }

                    // An exchange cost takes precedence: it fills the second price slot and
                    // returns, so the limit badge stays hidden even if the shop also has a limit.
                    if (shop.exchangeItemId > 0)
                    {
                        FindSubObject<UILabel>(mLimitLabel).text = string.Empty;
                        FindSubObject<UILabel>(mExMoneyLabel).text = shop.exchangeCount + string.Empty;
                        Item exItem = Config.GetItem(shop.exchangeItemId);
                        if (null != exItem)
                        {
							FindSubObject<UITexture>(mExMoneyIcon).mainTexture = ItemHelper.GetIconTexture(exItem);

                            if (null != exMoneyObject)
                            {
                                exMoneyObject.SetItem(exItem.id);
                            }
                        }

                        return;
                    }
                    else
                    {
                        // Without an exchange item the ObjectBoxItem is pointed at id 0.
                        if (null != exMoneyObject)
                        {
                            exMoneyObject.SetItem(0);
                        }
                    }

                    // limitCount[0] is the limit type (1 to 4, matching limitIcons) and
                    // limitCount[1] the cap; with 2 bought of a cap of 5 the label reads "2/5".
                    // Bought counts come from LimitItemList and default to 0 for shops not listed
                    // there.
                    if (shop.limitCount[0] > 0 && shop.limitCount[0] < 5)
                    {
                        FindSubObject<UILabel>(mExMoneyLabel).text = string.Empty;
                        FindSubObject<UITexture>(mExMoneyIcon).mainTexture = null;

                        int num = 0;
                        if (ShopManager.Instance.LimitItemList.ContainsKey(shop.id))
                        {
                            num = ShopManager.Instance.LimitItemList[shop.id];
                        }

                        FindSubObject<UILabel>(mLimitLabel).text = num.ToString() + "/" + shop.limitCount[1].ToString();

                        NGUITools.SetActive(FindSubObject<Transform>(mLimitBuy).gameObject, true);

                        FindSubObject<UISprite>(mLimitIcon).spriteName = limitIcons[shop.limitCount[0]];

                        return;
                    }

                    // Neither an exchange cost nor a limit applies, so both extra slots are
                    // cleared.
                    FindSubObject<UILabel>(mExMoneyLabel).text = string.Empty;
                    FindSubObject<UITexture>(mExMoneyIcon).mainTexture = null;
                    FindSubObject<UILabel>(mLimitLabel).text = string.Empty;
                }
            }
            else
            {
                // No Shop config exists for shopIndex, so every widget is blanked.
                SetDefaultValue();
                if (null != exMoneyObject)
                {
                    exMoneyObject.SetItem(0);
                }
            }
        }
        catch (Exception ex)
        {
            LogManager.Log("ShopCell:Init, " + ex.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// The icon button opens the item view through BagCellManager, while a click anywhere on the
    /// cell opens the quantity selector.
    /// </summary>
    void Start()
    {
        UIButton btn = FindSubObject<UIButton>(mBtnIcon);
        if (null != btn)
        {
            UIEventListener.Get(btn.gameObject).onClick += OnItemIconClick;
        }

        UIEventListener.Get(gameObject).onClick += OnItemCellClick;
    }

    private void SetDefaultValue()
    {
        FindSubObject<UITexture>(mIcon).mainTexture = null;
        HideQuality();
        FindSubObject<UILabel>(mNameLabel).text = string.Empty;

        FindSubObject<UILabel>(mMoneyLabel).text = string.Empty;
        FindSubObject<UISprite>(mMoneyIcon).spriteName = string.Empty;

        FindSubObject<UILabel>(mExMoneyLabel).text = string.Empty;
        FindSubObject<UITexture>(mExMoneyIcon).mainTexture = null;

        FindSubObject<UILabel>(mLimitLabel).text = string.Empty;
        FindSubObject<UISprite>(mLimitIcon).spriteName = string.Empty;
        NGUITools.SetActive(FindSubObject<Transform>(mLimitBuy).gameObject, false);
    }

    private void OnItemIconClick(GameObject button)
    {
        if (shopIndex > 0 && data != null)
        {
            // itemType defaults to 2. For shop types 18 to 25 it drops to 1 when the player's gang
            // does not own the matching manor, numbered shopType - 17, so type 18 is manor 1 and
            // type 25 is manor 8.
            int itemType = 2;
            if (shopType >= 18 && shopType <= 25)
            {
                if (!GangManager.Instance.IsOwnerManor(shopType - 18 + 1))
                {
                    itemType = 1;
                }
            }
            ShopManager.Instance.CurrentSelectShopIndex = shopIndex;
            BagCellManager.Instance.OnBagCellClickHandle(data, itemType);
        }
    }

    private void OnItemCellClick(GameObject button)
    {
        if (shopIndex > 0 && data != null)
        {
            // For manor shop types 18 to 25 a non-owner only produces an error log; the quantity
            // selector below still opens.
            if (shopType >= 18 && shopType <= 25)
            {
                if (!GangManager.Instance.IsOwnerManor(shopType - 18 + 1))
                {
                    Debug.LogError("gm");
                }
            }
            ShopManager.Instance.CurrentSelectShopIndex = shopIndex;
            ShopManager.Instance.ShowItemCountSelectPanel(shopIndex);
        }
    }

    /// <summary>
    /// Tints the fore sprite, the name label and, if it exists, the quality sprite with the colour
    /// UIUtility gives for this quality.
    /// </summary>
    private void ShowQuality(int quality)
    {
        Color iconColor = UIUtility.GetQualityColor(quality);
        NGUITools.SetActive(foreSprite.gameObject, true);
        foreSprite.color = iconColor;
        FindSubObject<UILabel>(mNameLabel).color = iconColor;
        if (null != qualitySprite)
        {
            NGUITools.SetActive(qualitySprite.gameObject, true);
            qualitySprite.color = iconColor;
        }
    }
    private void HideQuality()
    {
        NGUITools.SetActive(foreSprite.gameObject, false);
        if (null != qualitySprite)
        {
            NGUITools.SetActive(qualitySprite.gameObject, false);
        }
    }
}
