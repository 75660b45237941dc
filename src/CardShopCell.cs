/*
 * One card shop slot: cardGoods holds goods parsed from config, and CardShopCell renders one slot
 * from a server shop item. SetInfo picks the config list that matches CardManager's current
 * refreshType and takes the entry at the item's Index. It then fills the card view or the item
 * view, the price, the buy button state and a corner tag. The buy button sends BuyCard with the
 * slot's grid type, and OnClick opens card details or an item tip. Init is called first with the
 * same child paths that FindSubObject later uses.
 */
using UnityEngine;
using selnero.message;
using SHJXCORE;

/// <summary>
/// Fields come from one comma-separated entry in the order type, id, moneyType, moneyNum, discount.
/// Type 0 is a card and 1 an item, and discount is a percentage.
/// </summary>
public class cardGoods {
    public int type;
    public int id;
    public int moneyType;
    public int moneyNum;
    public int discount;
}

public class CardShopCell : PanelBase {
    private Msg_CardShopItem item;
    private cardGoods curGoods;

    private int gridType;

    private string mCard = "Card";
    private string mCardIcon = "Card/Icon";
    private string mTypeBg = "Card/Type";
    private string mQuality = "Card/Quality";
    private string mName = "Name";
    private string mItemIcon = "ItemIcon";

    private string mBtn = "Btn";
    private string mNum = "Num";
    private string mBtnLabel = "Btn/Label";

    private string mTips = "Tips";
    private string mTipsLabel = "Tips/Label";

    private string mItem = "Item";
    private string mItemGoodsIcon = "Item/Icon";
    private string mItemQuality = "Item/Quality";

    public override void Init() {
        AddSubObject<Transform>(mCard);
        AddSubObject<UITexture>(mCardIcon);
        AddSubObject<UISprite>(mTypeBg);
        AddSubObject<UISprite>(mQuality);

        AddSubObject<UILabel>(mName);
        AddSubObject<UISprite>(mItemIcon);

        AddSubObject<UILabel>(mNum);
        AddSubObject<UILabel>(mBtnLabel);

        AddSubObject<UISprite>(mTips);
        AddSubObject<UILabel>(mTipsLabel);

        AddSubObject<Transform>(mItem);
        AddSubObject<UITexture>(mItemGoodsIcon);
        AddSubObject<UISprite>(mItemQuality);

        var btn = AddSubObject<UIImageButton>(mBtn);
        UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
    }

    public void SetInfo(Msg_CardShopItem item, int gridType) {
        this.item = item;
        this.gridType = gridType;
        var cardShop = Config.GetCardShop(item.Id);
        // Each refresh list is semicolon-separated and indexed by item.Index, so Index 2 picks the
        // third entry. Any refreshType other than 0 or 1 leaves curGoods with every field zero.
        curGoods = new cardGoods();
        if (CardManager.Instance.refreshType == 0) {
            var autoInfo = cardShop.autoRefresh.Split(';');
            curGoods = convertToGoods(autoInfo[item.Index]);
        } else if (CardManager.Instance.refreshType == 1) {
            var ingotInfo = cardShop.ingotRefresh.Split(';');
            curGoods = convertToGoods(ingotInfo[item.Index]);
        }
        if (curGoods.type == 0) {
            NGUITools.SetActive(FindSubObject<Transform>(mCard).gameObject, true);
            NGUITools.SetActive(FindSubObject<Transform>(mItem).gameObject, false);
            var cardBase = Config.GetCardBase(curGoods.id);
            FindSubObject<UILabel>(mName).text = cardBase.name;
            // cardType is 1-based here, so cardType 1 uses element 0 of cardTypeBgNames.
            FindSubObject<UISprite>(mTypeBg).spriteName = CardManager.Instance.cardTypeBgNames[cardBase.cardType - 1];
            FindSubObject<UISprite>(mQuality).color = UIUtility.GetQualityColor(cardBase.quality);
            FindSubObject<UITexture>(mCardIcon).mainTexture = ResourceManager.Instance.LoadResourceSync<Texture>(cardBase.halfBodyIcon);
        } else if (curGoods.type == 1) {
            NGUITools.SetActive(FindSubObject<Transform>(mCard).gameObject, false);
            NGUITools.SetActive(FindSubObject<Transform>(mItem).gameObject, true);
            var itemBase = Config.GetItem(curGoods.id);
            FindSubObject<UILabel>(mName).text = itemBase.name;
            FindSubObject<UITexture>(mItemGoodsIcon).mainTexture = ItemHelper.GetIconTexture(itemBase);
            FindSubObject<UISprite>(mItemQuality).color = UIUtility.GetQualityColor(itemBase.quality);
        }

        // moneyType 0 and 1 pick the currency sprite; other values keep the previous sprite.
        if (curGoods.moneyType == 0) {
            FindSubObject<UISprite>(mItemIcon).spriteName = "lingpo1";
        } else if(curGoods.moneyType == 1) {
            FindSubObject<UISprite>(mItemIcon).spriteName = "ingot1";
        }
        // The price is rounded up after the discount: moneyNum 150 at discount 85 gives 127.5,
        // shown as 128.
        FindSubObject<UILabel>(mNum).text = Mathf.CeilToInt(curGoods.moneyNum * curGoods.discount / 100f) + "";
        var btn = FindSubObject<UIImageButton>(mBtn);
        if (item.Status == 0) {
            btn.isEnabled = true;
            // Grid type 5 is the special cell in CardShopPanel and gets its own button text.
            FindSubObject<UILabel>(mBtnLabel).text = gridType == 5 ? Config.GetDictionary(301828)._CN : Config.GetDictionary(301829)._CN;
        } else if (item.Status == 1) {
            btn.isEnabled = false;
            FindSubObject<UILabel>(mBtnLabel).text = Config.GetDictionary(301830)._CN;
        }

        var tips = FindSubObject<UISprite>(mTips);
        var tipsLabel = FindSubObject<UILabel>(mTipsLabel);
        // Only one tag shows, and a discount tag wins over the tag for a card whose
        // CheckCardEnough is false. Discount 85 gives 8.5, which is rounded up to 9 before the
        // dictionary text is appended.
        if (curGoods.discount < 100) {
            tips.spriteName = "card_tips2";
            tipsLabel.text = Mathf.CeilToInt(curGoods.discount / 10f) + Config.GetDictionary(301831)._CN;
        } else if (curGoods.type == 0 && !CardManager.Instance.CheckCardEnough(curGoods.id)) {
            tips.spriteName = "card_tips1";
            tipsLabel.text = Config.GetDictionary(301832)._CN;
        } else {
            tips.spriteName = string.Empty;
            tipsLabel.text = string.Empty;
        }

    }

    private void OnBtnClick(GameObject btn) {
        if (item == null) {
            return;
        }
        CardManager.Instance.BuyCard(item.Id, gridType);
    }
    private cardGoods convertToGoods(string info) {
        var curGoods = new cardGoods();
        var goods = info.Split(',');
        // Expects at least five integer fields; int.Parse throws on text that is not a number.
        curGoods.type = int.Parse(goods[0]);
        curGoods.id = int.Parse(goods[1]);
        curGoods.moneyType = int.Parse(goods[2]);
        curGoods.moneyNum = int.Parse(goods[3]);
        curGoods.discount = int.Parse(goods[4]);
        return curGoods;
    }

    /// <summary>
    /// For a card, shows details only if the player's cardItems contain that id, using the first
    /// match. For an item, shows a tip for one unit of it.
    /// </summary>
    private void OnClick() {
        if (curGoods == null) {
            return;
        }
        if (curGoods.type == 0) {
            Msg_CardItem cardItem = null;
            for (var i = 0; i < CardManager.Instance.cardItems.Count; i++) {
                if (curGoods.id == CardManager.Instance.cardItems[i].Id) {
                    cardItem = CardManager.Instance.cardItems[i];
                    break;
                }
            }
            if (cardItem != null) {
                var cardPanel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
                if (cardPanel != null) {
                    cardPanel.ShowDetail(cardItem);
                }
            }
        } else if (curGoods.type == 1) {
            var itemBase = Config.GetItem(curGoods.id);
            if (itemBase != null) {
                var itemData = new ItemData();
                itemData.templateId = itemBase.id;
                itemData.stackCount = 1;
                Singleton<BagTipsManager>.Instance.OnItemTipsShow(itemData, 1);
            }
        }
    }
}
