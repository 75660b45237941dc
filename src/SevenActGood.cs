/*
 * Shows one limited-purchase good for a given day. Init caches the child widgets, wires the icon
 * and buy button, and calls Refresh. Refresh fills the name, prices, icon and quality from the
 * item config, then calls RefreshCount for the remaining quota. The buy button is disabled for
 * days after ActivityDataModle's today. A buy click only sends a request; afterwards the sub panel
 * finds this cell through isMe and calls RefreshCount.
 */
using UnityEngine;
using selnero.message;


public class SevenActGood : MonoBehaviour {
	const string mIcon = "Icon";
	const string mQuality = "Icon/Quality";
	const string mCountLabel = "Icon/CountLabel";
	const string mName = "Name";
	const string mOldPrice = "Price/OldPrice";
	const string mCurPrice = "Price/CurPrice";
	const string mLimit = "Limit";
	const string mBtn = "Btn";
	const string mBtnLabel = "Btn/Name";

	int day;//第几天
	Msg_LimitGood myGood;
	UILabel name;
	UILabel count;
	UILabel oldPrice;
	UILabel curPrice;
	UILabel limit;
	UITexture icon;
	UISprite quality;
	UIImageButton btn;
	UISprite sprite;
	UILabel btnLabel;

	/// <summary>
	/// Matches by GoodId so the sub panel can find the cell to update after a purchase.
	/// </summary>
	public bool isMe(int goodId) {
		return myGood.GoodId == goodId;
	}

	/// <summary>
	/// Must run before Refresh, RefreshCount or isMe, because those read the widgets and myGood
	/// that it sets.
	/// </summary>
	public void Init(int day,Msg_LimitGood good) {
		this.day = day;
		myGood = good;
		name = transform.FindChild(mName).GetComponent<UILabel>();
		count = transform.FindChild (mCountLabel).GetComponent<UILabel> ();
		oldPrice = transform.FindChild(mOldPrice).GetComponent<UILabel>();
		curPrice = transform.FindChild(mCurPrice).GetComponent<UILabel>();
		limit = transform.FindChild(mLimit).GetComponent<UILabel>();
		icon = transform.FindChild(mIcon).GetComponent<UITexture>();
		quality = transform.FindChild(mQuality).GetComponent<UISprite>();
		UIEventListener.Get(icon.gameObject).onClick += OnItemClick;
		btn = transform.FindChild(mBtn).GetComponent<UIImageButton>();
		sprite = btn.transform.FindChild("Sprite").GetComponent<UISprite>();
		UIEventListener.Get(btn.gameObject).onClick += OnBtnBuyClick;
		btnLabel = transform.FindChild(mBtnLabel).GetComponent<UILabel>();
		Refresh();
	}

	void OnItemClick(GameObject obj) {
		if (myGood == null)
			return;
		// Only the template id is filled in; BagCellManager is asked to show it with a count of 1.
		ItemData item = new ItemData();
		item.templateId = myGood.TempId;
		BagCellManager.Instance.OnBagCellClickHandle(item, 1);
	}

	public void Refresh() {
		Item item = Config.GetItem(myGood.TempId);
		if (item != null) {
			name.text = item.name;
			count.text = myGood.Count + "";
			oldPrice.text = myGood.OldMoney + "";
			curPrice.text = myGood.CurMoney + "";
			icon.mainTexture = ItemHelper.GetIconTexture(item);
			quality.color = UIUtility.GetQualityColor(item.quality);
			RefreshCount();
		} else {
			// A missing config entry is logged, and the labels keep their previous text; the
			// button state below is still updated.
			Debugger.AddLog(E_LOG_TYPE.LogError,"找不到货物:"+myGood.TempId);
		}
		// Days after today get dictionary entry 3044 and a disabled button; today and earlier days
		// get entry 3045 and an enabled button.
		if (day > ActivityDataModle.Instance.today) {
			btn.isEnabled = false;
			btnLabel.text = Config.GetDictionary(3044)._CN;
		}else {
			btn.isEnabled = true;
			btnLabel.text = Config.GetDictionary(3045)._CN;
		}
			
	}

	public void RefreshCount() {
		// Example: a limit of 5 with 2 bought gives "3/5". Only at exactly 0 does the button use
		// the other sprite name.
		int remainNum = myGood.LimitCollectNum - myGood.CurCollectNum;
		if (remainNum == 0) {
			sprite.spriteName = "jingcaihuodongUI04_anniu3_02";
		} else {
			sprite.spriteName = "jingcaihuodongUI04_anniu_02";
		}
		limit.text = remainNum+"/"+myGood.LimitCollectNum;
	}
	
	void OnBtnBuyClick(GameObject btn) {
		if (myGood == null)
			return;
		// Sends this good's day and GoodId to ActivityDataModle; the count display is updated
		// later through RefreshCount.
		ActivityDataModle.Instance.AskLimitGood(day,myGood.GoodId);
	}
}
