/*
 * Shows one reward item as an icon, a quality-colored sprite and a stack count, and sends clicks
 * on it to the bag cell handler with the bag tips type. Init must run before SetData, because
 * Refresh writes to the components that Init looks up.
 */
using UnityEngine;

public class RotateCell : MonoBehaviour {
	
	private const string mBg = "Bg";
	private const string mIcon = "Icon";
	private const string mFore = "Fore";
	private const string mQuality = "Quality";
	private const string mCountLabel = "CountLabel";
	
	private ItemData data;
	private UITexture icon;
	private UISprite quality;
	private UILabel countLabel;
	
	public void Init() {
		
		icon = transform.FindChild(mIcon).GetComponent<UITexture>();
		quality = transform.FindChild(mQuality).GetComponent<UISprite>();
		countLabel= transform.FindChild(mCountLabel).GetComponent<UILabel>();
		
	} 
	
	public void SetData(ItemData data) {
		this.data = data;
		Refresh();
	}
	
	private void Refresh() {
		if(data == null) {
			return;
		}
		Item item = Config.GetItem(data.templateId);
		if(item == null) {
			return;
		}
		icon.mainTexture = ItemHelper.GetIconTexture(item);
		quality.color = UIUtility.GetQualityColor(item.quality);
		// A count of 0 or less leaves the label blank, while 5 shows "5".
		countLabel.text = data.stackCount <= 0 ? string.Empty : data.stackCount + string.Empty;
	} 
	
	void OnClick() {
		if(data != null) {
			BagCellManager.Instance.OnBagCellClickHandle(data,(int)ShowItemTipsType.Bag);
		}
	}
}
