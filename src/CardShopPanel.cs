/*
 * Card shop page that owns five CardShopCell slots: four under ShopList named 1 to 4, then the
 * special cell. Show refreshes the essence count and every slot. Refresh hands slot i the shop
 * item at i + 1 with grid type i + 1, so the special cell gets grid type 5. The refresh button
 * checks the cooldown and the currency before asking CardManager to refresh the shop.
 */
using System.Collections.Generic;
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class CardShopPanel : PanelBase {

    public bool refresh { get; set; }

    private string mShopListPath = "ShopList";
    private string mSpecialCellPath = "SpecialShopCell";


    private string mMyCardInfo = "Num";
    private string mLastTime = "Time";

    private string mBtnRefresh = "Refresh";
    private string mRefreshMoney = "Refresh/RefreshMoney";
    private string mRefreshIcon = "Refresh/ItemIcon";

    private string mCardEssenceIcon = "Num/Icon";

    private List<CardShopCell> shopCells = new List<CardShopCell>();

    public override void Init() {
        base.Init();
        for (int i = 0; i < 4; i++) {
            var cell = AddSubObject<CardShopCell>(mShopListPath + "/" + (i + 1));
            cell.Init();
            shopCells.Add(cell);
        }

        var specialCell = AddSubObject<CardShopCell>(mSpecialCellPath);
        specialCell.Init();
        shopCells.Add(specialCell);

        AddSubObject<UILabel>(mMyCardInfo);
        AddSubObject<UILabel>(mLastTime);

        var refreshMoney = AddSubObject<UILabel>(mRefreshMoney);
        var refreshIcon = AddSubObject<UISprite>(mRefreshIcon);
        var btnRefresh = AddSubObject<UIImageButton>(mBtnRefresh);
        UIEventListener.Get(btnRefresh.gameObject).onClick += OnBtnRefreshClick;

        // The refresh cost text and icon are set once here, from CardManager's values at Init.
        refreshMoney.text = CardManager.Instance.refreshIngotNum + "";
        refreshIcon.spriteName = CardManager.Instance.refreshIngotType == 0 ? "ingot1" : "ingot2";
        refresh = false;

        var essenceIcon = AddSubObject<UISprite>(mCardEssenceIcon);
        UIEventListener.Get(essenceIcon.gameObject).onClick += ShowEssenceIconTips;
    }

    private void ShowEssenceIconTips(GameObject btn)
    {
        var itemData = new ItemData();
        itemData.templateId = 100017;
        Singleton<BagTipsManager>.Instance.OnItemTipsShow(itemData, 1);
    }

    /// <summary>
    /// Subscribes only while enabled, so the count label follows player data changes and no handler
    /// is left behind after the panel is disabled.
    /// </summary>
    void OnEnable() {
        AttrUtility.OnMainPlayerDataChanged += RefreshMoney;
    }

    void OnDisable() {
        AttrUtility.OnMainPlayerDataChanged -= RefreshMoney;
    }

    private void OnBtnRefreshClick(GameObject btn) {
        if (CardManager.Instance.refreshCD > 0) {
            return;
        }
        // Compares the player's gold, of the kind picked by refreshIngotType, against the refresh
        // cost. Too little shows a red float tip and sends nothing.
        if (PersonControl.Instance.GetPlayerGold(CardManager.Instance.refreshIngotType == 0 ? true : false) < CardManager.Instance.refreshIngotNum) {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300608)._CN, Color.red, 0f);
            return;
        }
        // Setting the cooldown to 3 before the request disables the button at once and blocks
        // repeat clicks while refreshCD stays above zero.
        CardManager.Instance.refreshCD = 3;
        RefreshBtn();
        CardManager.Instance.RefreshCardShop();

    }

    public void Refresh() {
        // nextTime is shown as an hour, so 21 becomes 21:00.
        FindSubObject<UILabel>(mLastTime).text = CardManager.Instance.nextTime + ":00";
        for (var i = 0; i < shopCells.Count; i++) {
            shopCells[i].SetInfo(CardManager.Instance.shopItems[i + 1], i + 1);
        }
    }

    public void RefreshBtn() {
        var btnRefresh = FindSubObject<UIImageButton>(mBtnRefresh);
        btnRefresh.isEnabled = CardManager.Instance.refreshCD <= 0;
    }

    public void RefreshMoney() {
        FindSubObject<UILabel>(mMyCardInfo).text = ItemHelper.GetItemCount(100017, true) + "";
    }


    public override void Show(bool active) {
        base.Show(active);
        RefreshMoney();
        Refresh();
    }
    public override void Hide(bool disable) {
        base.Hide(disable);
    }
}
