/*
 * Shows the GangDaZuo ball overlay. It has a spinning sprite, an info box that can be toggled open
 * and shut, and eight slot sprites that change colour as rounds finish. StartGangDaZuo stores the
 * finish and fail callbacks, fills the labels, stops the player and schedules OnFinishHandle after
 * the given number of seconds through Unity's Invoke. Each frame, Update checks the player's
 * state; if the player acts, it cancels the pending finish and calls the fail callback instead.
 * OnFinishHandle advances the round counter held in GangManager and flips the sprite of the slot
 * for the round that just ended.
 */
using UnityEngine;
using SHJXCORE;

public class GangDaZuoBallPanel : PanelBase {
	private const string mBtnPath = "0_Bg";
	private const string mInfoPath = "1_Bg";
	private const string mExpLabelPath = "1_Bg/ExpLabel";
	private const string mSpriteLabelPath = "1_Bg/SpriteLabel";
	private const string mBallSpritePath = "3_Bg";
	private const string mBallRootPath = "4_Ball/";

	private Transform infoTrans;
	private UILabel expLabel;
	private UILabel spriteLabel;
	private UISprite ballSprite;
	/// <summary>
	/// The eight slot sprites are read from the children "4_Ball/0" to "4_Ball/7"; index k holds
	/// the slot for round k+1.
	/// </summary>
	private UISprite[] ballSpriteArr = new UISprite[8];

	private System.Action onFinishAction;
	private System.Action onFailedAction;

	/// <summary>
	/// Both texts are read from the dictionary table once per instance and later passed to
	/// string.Format with one value each.
	/// </summary>
	private string expTitle = Config.GetDictionary(522769)._CN;
	private string spriteTitle = Config.GetDictionary(522770)._CN;

	void Awake()
	{
		Init();
	}

	public override void Init()
	{
		base.Init();

		UIButton btn = AddSubObject<UIButton>(mBtnPath);
		UIEventListener.Get(btn.gameObject).onClick += OnBtnClickHandle;

		infoTrans = AddSubObject<Transform>(mInfoPath);
		// The info box starts hidden; the button at "0_Bg" flips it between shown and hidden.
		NGUITools.SetActive(infoTrans.gameObject, false);
		expLabel = AddSubObject<UILabel>(mExpLabelPath);
		spriteLabel = AddSubObject<UILabel>(mSpriteLabelPath);

		ballSprite = AddSubObject<UISprite>(mBallSpritePath);

		for (int i = 0; i < 8; ++i) {
            ballSpriteArr[i] = AddSubObject<UISprite>(mBallRootPath + i + "/0_Bg");
        }
	}

	public override void Show (bool active)
	{
		base.Show (active);
	}

	public override void Hide (bool disable)
	{
    }

	void Update()
	{
		try {
            if (null != ballSprite) {
                // Multiplying by deltaTime turns the ball 180 degrees per second whatever the
                // frame rate.
                ballSprite.transform.Rotate(Vector3.back * Time.deltaTime * 180f);
            }

			if (null == PersonControl.Instance) { return; }
			if (null == PersonControl.Instance.dummyPlayer) { return; }

			// Any of these breaks the session: a skill in use, running, attacking, death,
			// floating, magnet or resurrection status, soul mode, or riding. The scheduled finish
			// is cancelled, so only the fail callback runs.
			if (PersonControl.Instance.dummyPlayer.Skill >= 0 ||
				PersonControl.Instance.dummyPlayer.Run ||
				PersonControl.Instance.IsOnStatus(StatusNdx.Attacking) ||
				PersonControl.Instance.IsOnStatus(StatusNdx.Death) ||
				PersonControl.Instance.IsOnStatus(StatusNdx.Floating) ||
				PersonControl.Instance.IsOnStatus(StatusNdx.Magnet) ||
				PersonControl.Instance.IsOnStatus(StatusNdx.Resurrection) || 
				SoulManager.Instance.IsInSouling || 
				RideManager.IsRiding(PersonControl.Instance)) {
				CancelInvoke("OnFinishHandle");
				onFailedAction();
            }
		} catch {}
	    
	}

	void LateUpdate()
	{
		try {
			// The overlay's UIPanel is enabled only while the main panel is shown, so the overlay
			// hides along with it.
			MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
			if (null != mainPanel && null != GetComponent<UIPanel>()) {
				GetComponent<UIPanel>().enabled = mainPanel.IsShown;
            }
        } catch {}
	}

	private void OnBtnClickHandle(GameObject button)
	{
		NGUITools.SetActive(infoTrans.gameObject, !infoTrans.gameObject.activeSelf);
	}

	public void StartGangDaZuo(float time, System.Action finishHandle, System.Action failedHandle)
	{
		// Cancelling first means a repeated start replaces the earlier timer rather than adding a
		// second one.
		CancelInvoke("OnFinishHandle");

		onFinishAction = finishHandle;
		onFailedAction = failedHandle;

		Show(true);
		SetGangDaZuoLabel();
		PersonControl.Instance.StopMove();
		// Invoke finds OnFinishHandle by its name string, so renaming that method would stop the
		// finish from firing.
		Invoke("OnFinishHandle", time);
	}

	void OnFinishHandle()
	{
		onFinishAction();
		// The counter is raised after the callback, and ChangeSprite reads the new value minus
		// one; after the first finish (0 to 1), slot 0 is flipped.
		GangManager.Instance.GangDaZuoIndex++;
		ChangeSprite();
	}

	void ChangeSprite()
	{
		if (null != ballSpriteArr[GangManager.Instance.GangDaZuoIndex - 1]) {
			// Switches between the two sprite names; any name other than the first becomes the
			// first.
			ballSpriteArr[GangManager.Instance.GangDaZuoIndex - 1].spriteName =
			ballSpriteArr[GangManager.Instance.GangDaZuoIndex - 1].spriteName.Equals("banghuiUI04_dazuo02_cheng_02") ? "banghuiUI04_dazuo02_lan_02" : "banghuiUI04_dazuo02_cheng_02";
		}
    }

	public void SetGangDaZuoLabel()
	{
		expLabel.text = string.Format(expTitle, GangManager.Instance.GangDaZuoExp);
		spriteLabel.text = string.Format(spriteTitle, GangManager.Instance.GangDaZuoSprite);
    }
}
