/*
 * Shows a popup for one acquired item, then drains BagManager's item queue one entry at a time.
 * Each item slides in from x = 300 to the centre, and after one second it slides out to the left
 * and hides. After a short gap it dequeues the next entry. GameTimer callbacks chain these steps.
 */
using UnityEngine;

public class GetItemTipsPanel : PanelBase {
	private const string mIcon = "BagCell/Icon";
	private const string mFore = "BagCell/Fore";
	private const string mLabel = "Label";

	private UITexture iconSprite;
	private UISprite spriteFore;
	private UILabel label;

	public override void Init() {
		base.Init();
		iconSprite = AddSubObject<UITexture>(mIcon);
		spriteFore = AddSubObject<UISprite>(mFore);
		label = AddSubObject<UILabel>(mLabel);
	}

	public override void Show (bool active) {
		base.Show (active);
	}

	public override void Hide (bool disable) {
		base.Hide (disable);
	}

	public void SetInfo() {
		// Dequeues only when entries remain, so the chain ends once the queue is empty.
		if( SHJXCORE.Singleton<BagManager>.Instance.GetItemList.Count > 0)
			SetInfo(SHJXCORE.Singleton<BagManager>.Instance.GetItemList.Dequeue());
	}

	public void SetInfo(ItemData data) {
		Item item = Config.GetItem(data.templateId);
		// If the template lookup fails, the panel still shows with its previous contents.
		if (item != null) {
			iconSprite.mainTexture = ItemHelper.GetIconTexture(item);
			spriteFore.color = UIUtility.GetQualityColor(item.quality);
			// Dictionary entry 99000 is the format string and gets the colour code, the name and
			// the stack count, in that order.
			label.text = string.Format (Config.GetDictionary (99000)._CN, UIUtility.GetEncodeColor(item.quality), item.name, data.stackCount);
		}

		Show (true);
		transform.localPosition = new Vector3(300, 0, 0);
		TweenPosition.Begin(this.gameObject,0.1f,Vector3.zero);
		// Each callback removes its own timer when it fires before it schedules the next step, so
		// every step runs once.
		GameTimer.GetMe().AddTimer(FinishShow, 1, -1);
	}

	private void FinishShow()
	{
		GameTimer.GetMe().DelTimer(FinishShow);
		TweenPosition.Begin(this.gameObject,0.05f, new Vector3(-300, 0, 0));
		GameTimer.GetMe().AddTimer(FinishLeave, 0.1f, -1);
	}
	private void FinishLeave()
	{
		GameTimer.GetMe().DelTimer(FinishLeave);
		Hide(true);
		GameTimer.GetMe().AddTimer(ShowNext,0.2f,-1);
	}
	private void ShowNext()
	{
		GameTimer.GetMe().DelTimer(ShowNext);
		SetInfo();
	}
	private void Reset()
	{
		Hide(true);
	}
}
