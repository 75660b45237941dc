/*
 * Shows a popup for one title id. On first show it resets two edge sprites to the centre and moves
 * them outward with iTween, filling the two background sprites in step, then reveals the info
 * part. GameTimer then enables clicks after 1 second and plays the TweenAlpha after 2 seconds;
 * when that tween finishes, the panel hides. Hiding always goes through HideEx, because Hide is
 * overridden to do nothing.
 */
using UnityEngine;
using SHJXCORE;

public class NewTitlePanel : PanelBase
{
	const string mLeftBg = "0_Bg/0_LeftBg";
	const string mRightBg = "0_Bg/0_RightBg";
	const string mLeftBound = "0_Bg/1_LeftBound";
	const string mRightBound = "0_Bg/1_RightBound";
	
	const string mInfoPart = "1_Info";
	const string mTitleTexture = "1_Info/18_TitleTexture";
	const string mCloseBtn = "1_Info/19_CloseBtn";
	const string mNameLabel = "1_Info/20_NameLabel";
	const string mAttrLabel = "1_Info/20_AttrLabel";
	const string mUrlBtn = "0_Bg";

	UISprite leftBg;
	UISprite rightBg;

	UISprite leftBound;
	UISprite rightBound;
	
	Transform infoPart;
	UITexture titleTexture;
	UILabel nameLabel;
	UILabel attrLabel;

	bool bCanClick = false;

	float xPos = 188f; //背景的位置
	float time = 0.2f; //动画时长

	void Awake()
	{
		// Moves the panel 62 to the left and down by 80 on screens at least 640 high, or by 50 on
		// smaller ones, then starts it hidden.
		float xx = Screen.height >= 640 ? 80 : 50;
		transform.localPosition -= new Vector3(62f,xx,0f);
		HideEx();
	}

	public override void Init()
	{
		base.Init();
		leftBg = AddSubObject<UISprite>(mLeftBg);
		rightBg = AddSubObject<UISprite>(mRightBg);

		leftBound = AddSubObject<UISprite>(mLeftBound);
		rightBound = AddSubObject<UISprite>(mRightBound);

		//信息相关
		infoPart = AddSubObject<Transform>(mInfoPart);
		titleTexture = AddSubObject<UITexture>(mTitleTexture);
		nameLabel = AddSubObject<UILabel>(mNameLabel);
		attrLabel = AddSubObject<UILabel>(mAttrLabel);
		// A click anywhere on the panel closes it, and a click on the background opens the social
		// panel; both wait for bCanClick.
		UIEventListener.Get(gameObject).onClick += OnCloseBtnClick;
		Transform urlTrans = AddSubObject<Transform>(mUrlBtn);
		UIEventListener.Get(urlTrans.gameObject).onClick += OnUrlBtnClick;
	}
	
	//不要直接调用Hide
	public override void Hide(bool disable)
	{
		//do nothing
	}

	//直接隐藏，不通过动画
	public void HideEx()
	{
		bCanClick = false;

		isShown = false;
		transform.gameObject.SetActive(false);
	}

	//隐藏动画
	void HideAlpha()
	{
		TweenAlpha ta = GetComponent<TweenAlpha>();
		// Added as one-shot, so each fade fires OnFinish once and the handler is then removed.
		EventDelegate.Add(ta.onFinished,OnFinish,true);
		ta.PlayForward();
	}

	public void InitPanel(int titleId)
	{
		PanelBase panel = UIControl.GetPanel(Panels.DeadPanel);
		if (panel != null && panel.IsShown == true)
		                {
			return;
		}

		if (!IsShown)
		{
			// Stops any fade left from the last showing and restores full alpha before the panel
			// is shown again.
			GetComponent<TweenAlpha>().enabled = false;
			GetComponent<UIPanel>().alpha = 1f;

			NGUITools.SetActive(infoPart.gameObject,false);

			Show(true);

			Reset();
			StartAnim();
		}

		// If the panel is already up, only the name, texture and attribute text change; the
		// animation does not restart.
		TitleManager.SetTitleNameStyle(PersonControl.Instance, PersonControl.Instance.careerId, titleId, true, nameLabel, titleTexture);
		
		//加属性
		string attr = Singleton<TitleManager>.Instance.GetTitleAttrText(titleId, true, 1);
		string attr2 = Singleton<TitleManager>.Instance.GetTitleAttrText(titleId, true, 2);
		// A second attribute, when present, is joined to the first with "、".
		if (!string.IsNullOrEmpty(attr2))
			attr = attr + "、" + attr2;
		attrLabel.text = "[FFFA9E]属性：[-][00CA18]" + attr + "[-]";
	}
	
	void StartAnim()
	{
		iTween.MoveTo(leftBound.gameObject,iTween.Hash("islocal",true,"x",-xPos, "easeType", iTween.EaseType.linear,"time",time));
		iTween.MoveTo(rightBound.gameObject,iTween.Hash("islocal",true,"x",xPos, "easeType", iTween.EaseType.linear,"time",time,"oncomplete","OnAnimDone","oncompletetarget",gameObject,
		                                               "onupdate","OnAnimUpdate","onupdatetarget",gameObject));
	}
	
	void OnAnimUpdate()
	{
		// Each fill follows its edge's distance from the centre as a fraction of xPos; with xPos
		// 188, the left edge at x -94 gives 94/188 = 0.5.
		leftBg.fillAmount = - leftBound.transform.localPosition.x/xPos;
		rightBg.fillAmount = rightBound.transform.localPosition.x/xPos;
	}
	
	void OnAnimDone()
	{
		leftBg.fillAmount = 1f;
		rightBg.fillAmount = 1f;

		NGUITools.SetActive(infoPart.gameObject,true);

		GameTimer.GetMe().AddTimer(OpenClick,1f,1);
		GameTimer.GetMe().AddTimer(HideAlpha,2f,1);
	}
	
	//回调的都带一个参数
	void OnCloseBtnClick(GameObject button)
	{
		if (!bCanClick)
			return;
	
		HideEx();
	}
	
	void OnUrlBtnClick(GameObject button)
	{
		if (!bCanClick)
			return;

		HideEx();
		
		//头衔转发界面
		UIControl.Instance.PanelManager.HideAllSecendLevelUI(true,Panels.PKResultPanel);
		SocialPanel.socailType = SocialPanel.PanelType.TitlePanel;
		UIControl.Instance.Init(UIControl.SecendLevelUIType.SocialPanel);
		UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel).Show(true);
	}

	//打开点击
	void OpenClick()
	{
		bCanClick = true;
	}

	void OnFinish()
	{
		TweenAlpha ta = GetComponent<TweenAlpha>();
		// Rewinds the fade so the next HideAlpha plays from its start.
		ta.ResetToBeginning();

		HideEx();
	}

	//复位
	void Reset()
	{
		// Empties both fills and puts both edges at the centre, which is where StartAnim begins.
		leftBg.fillAmount = 0f;
		rightBg.fillAmount = 0f;

		//bgs 左右边界补
		leftBound.transform.localPosition = Vector3.zero;
		rightBound.transform.localPosition = Vector3.zero;
	}

}
