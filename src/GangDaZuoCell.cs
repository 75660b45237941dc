/*
 * A clickable cell that asks the server to start a session using GangManager's type and item id.
 * Once a second it also counts down the shared remaining seconds and shows them in its label.
 */
using UnityEngine;

public class GangDaZuoCell : PanelBase{
	private const string mTimeLabel = "Label";

	private UILabel timeLabel;

	void Awake()
	{
		timeLabel = transform.FindChild(mTimeLabel).GetComponent<UILabel>();
	}

	void Start()
	{
		UIEventListener.Get(gameObject).onClick += OnSelfClick;
	}

	void OnSelfClick(GameObject button)
	{
		// Clicks are ignored while a session is running, and are refused with a red tip during
		// resurrection.
		if (GangManager.Instance.IsGangDaZuoing) { return; }

		if (PersonControl.Instance.IsOnStatus(StatusNdx.Resurrection)) {
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522771)._CN, Color.red);
			return;
		}
		
		// The round counter is reset before the request, so the slot sprites restart from the
		// first slot.
		GangManager.Instance.GangDaZuoIndex = 0;
		GangModel.instance.ReqCGGatherBegin(GangManager.Instance.GangDaZuoType, GangManager.Instance.GangDaZuoItemId);
	}

	protected override void SelfUpdatePreSecond()
	{
		base.SelfUpdatePreSecond();
		// Counting stops at zero; the label keeps the last value written.
		if (GangManager.Instance.GangDaZuoLeftSec > 0) {
			GangManager.Instance.GangDaZuoLeftSec--;
			timeLabel.text = TimeStamp.GetFormatStrTime(GangManager.Instance.GangDaZuoLeftSec);
		}
	}
}
