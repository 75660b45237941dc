/*
 * Shows one buy-back slot (icon, quality tint and count) and asks the shop manager to buy its item
 * back when the slot is clicked. Init fills the visuals from the item config found by id and keeps
 * that config for the click. OnSelfClick checks bag space and the held amount of the item's
 * sold-for currency. It then turns the slot's position, read from the last character of its
 * GameObject name, into an index counted from the end of ShopManager's buy-back list.
 */
using UnityEngine;
using SHJXCORE;

public class BuyBackCell : MonoBehaviour {
    private const string mIcon = "Icon";
    private const string mFore = "Fore";
    private const string mQuality = "Quality";
    private const string mCountLabel = "CountLabel";

    private UITexture icon;
    private UISprite fore;
    private UISprite quality;//装备品级
    private UILabel countLabel;
    private int itemId;
    private int itemCount;

    private Item item_tbl;
    /// <summary>
    /// Expects children named Icon, Fore, Quality and CountLabel directly under this transform,
    /// because each lookup result is used at once.
    /// </summary>
    void Awake() {
        icon = transform.FindChild(mIcon).GetComponent<UITexture>();
        fore = transform.FindChild(mFore).GetComponent<UISprite>();
        quality = transform.FindChild(mQuality).GetComponent<UISprite>();
        countLabel = transform.FindChild(mCountLabel).GetComponent<UILabel>();
    }

    void Start() {
        UIEventListener.Get(gameObject).onClick += OnSelfClick;
    }

    public void Init(int itemId, int itemCount) {
        this.itemId = itemId;
        this.itemCount = itemCount;
        // With no config entry the slot shows empty: no texture, hidden quality sprites and a
        // blank count, and clicks on it do nothing.
        item_tbl = Config.GetItem(itemId);
        if (null != item_tbl) {
            icon.mainTexture = ItemHelper.GetIconTexture(item_tbl);
            NGUITools.SetActive(fore.gameObject,true);
            fore.color = UIUtility.GetQualityColor(item_tbl.quality);
            NGUITools.SetActive(quality.gameObject, true);
            quality.color = UIUtility.GetQualityColor(item_tbl.quality);
            countLabel.text = itemCount + "";
        } else {
            icon.mainTexture = null;
            NGUITools.SetActive(fore.gameObject, false);
            NGUITools.SetActive(quality.gameObject, false);
            countLabel.text = string.Empty;
        }
    }
    public void OnSelfClick(GameObject button) {
        // A slot with no config or with an id or count of zero or less ignores clicks.
        if (null != item_tbl&&itemId>0&&itemCount>0) {
            if (Singleton<BagManager>.Instance.CurrentCellNum >= PersonControl.Instance.bagNum) {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9732)._CN, Color.red, 0f);
                return;
            }
            int tempcount = ItemHelper.GetItemCount(item_tbl.soldItem,true);
            // The player must hold at least soldItemCount of the currency item; the tip text is
            // formatted with that required amount.
            if (tempcount < item_tbl.soldItemCount) {
                Item money = Config.GetItem(item_tbl.soldItem);
                if (null != money) {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9733)._CN + money.name, item_tbl.soldItemCount), Color.red, 0f);
                    return;
                }
            }
            int num = 0;
            // Only the last character is parsed, so "Cell3" gives 3 and "Cell12" gives 2; with 5
            // buy-back items, slot 3 sends 5 - 1 - 3 = 1, which means the slots run in reverse of
            // the list order.
            int.TryParse(gameObject.name.Substring(gameObject.name.Length - 1),out num);
            Singleton<ShopManager>.Instance.SendBuySaleItem(Singleton<ShopManager>.Instance.CurrentBuyBackItemCount - 1 - num);
        }
    }
}
