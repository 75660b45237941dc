/*
 * Builds and runs a function-menu panel whose buttons, tip markers and slide tween all sit under a
 * child named "tween position". Init caches the components by hierarchy path, and Start attaches
 * the click handlers to them. Show works out from player level, config constants and the feature
 * managers which buttons are open, applies that through SetButtonAvailable, sets the red-dot
 * markers and slides the menu in. The put-away and back controls play the tween in reverse, and
 * its finish callback unloads this panel and any loaded ModelPanel. Locked buttons in LockBtnList
 * stay clickable so that their handlers can show an unlock tip instead of opening a feature.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainFuncPanel : PanelBase
{
	/// <summary>
	/// Tip marker objects cached in Init; Show switches most of them on or off, and
	/// SetLittleMarkStatus switches the gang marker.
	/// </summary>
	private GameObject gangBtnTipsObj;

	private GameObject fabaoBtnTipsObj;

	private GameObject roleTipObj;

	private GameObject RankBtnTipsObj;

	private GameObject soulBtnTipsObj;

	private GameObject buildBtnTipsObj;

	private GameObject tianshuTipsObj;

	/// <summary>
	/// Button references cached in Init; several are also put in LockBtnList and passed to
	/// SetButtonAvailable in Show.
	/// </summary>
	private UIButton roleBtn;

	private UIButton HeChengBtn;

	private UIButton partnerBtn;

	private UIButton soulBtn;

	private UIButton fabaoBtn;

	private UIButton buildBtn;

	private UIButton rankBtn;

	private UIButton xingYunBtn;

	private UIButton wingBtn;

	private TweenPosition TweenPos;

	/// <summary>
	/// Init, Start, Show and SetLittleMarkStatus write these paths again as string literals rather
	/// than using the constants (Start uses only mAcutionBtn by name), so a hierarchy change has to
	/// be made in both places.
	/// </summary>
	private const string soulBtnTips = "tween position/Grid1/SoulBtn/Tips";

	private const string mRoleBtn = "tween position/Grid2/RoleBtn";

	private const string mHeChengBtn = "tween position/Grid2/HeChengBtn";

	private const string roleTipObjPath = "tween position/Grid2/RoleBtn/Tip";

	private const string mSocialBtn = "tween position/Grid2/SocialBtn";

	private const string mFriendBtnTips = "tween position/Grid2/SocialBtn/Tips";

	private const string mSkillBtn = "tween position/Grid2/SkillBtn";

	private const string mSkillBtnTips = "tween position/Grid2/SkillBtn/Tips";

	private const string mGemBtn = "tween position/Grid2/GemBtn";

	private const string mWingBtn = "tween position/Grid2/WingBtn";

	private const string mWingBtnTips = "tween position/Grid2/WingBtn/Tips";

	private const string mTianshuBtn = "tween position/Grid1/TianshuBtn";

	private const string mTianshuBtnTips = "tween position/Grid1/TianshuBtn/Tips";

	private const string mPartnerBtn = "tween position/Grid1/PartnerBtn";

	private const string mPartnerBtnTips = "tween position/Grid1/PartnerBtn/Tips";

	private const string mSoulBtn = "tween position/Grid1/SoulBtn";

	private const string mBuildBtn = "tween position/Grid1/BuildBtn";

	private const string mBuildTips = "tween position/Grid1/BuildBtn/Icon/Tips";

	private const string mFabaoBtn = "tween position/Grid1/FabaoBtn";

	private const string fabaoBtnTipsObjPath = "tween position/Grid1/FabaoBtn/Tip";

	private const string mXingYunBtn = "tween position/Grid1/XingYunBtn";

	private const string mXingYunBtnTips = "tween position/Grid1/XingYunBtn/Tips";

	private const string mFashionBtn = "tween position/Grid3/FashionBtn";

	private const string mGangBtn = "tween position/Grid3/GangBtn";

	private const string mGangBtnTips = "tween position/Grid3/GangBtn/Tips";

	private const string mSettingBtn = "tween position/Grid3/SettingBtn";

	private const string mRankBtn = "tween position/Grid3/RankBtn";

	private const string mRankBtnTips = "tween position/Grid3/RankBtn/Tips";

	private const string mMissionBtn = "tween position/Grid3/MissionBtn";

	private const string mAcutionBtn = "tween position/Grid3/AuctionBtn";

	private const string mPutAwayBtn = "tween position/PutAwayBtn";

	private const string mBackBtn = "tween position/BackBtn";

	private const string mModelRoot = "tween position/Char/Bg/Anchor/Camera";

	private const string mModelSpin = "tween position/Char/Bg";

	private const string mModelPanel = "tween position/Char/Bg/Anchor/Camera/ModelPanel";

	private const string mTweenPos = "tween position";

	/// <summary>
	/// Set true by Show and false by UnLoad.
	/// </summary>
	public bool bAlreadyShow;

	/// <summary>
	/// Buttons that SetButtonAvailable keeps enabled even when their feature is locked, so that
	/// clicks still reach the handlers that show how to unlock them.
	/// </summary>
	private List<UIButton> LockBtnList = new List<UIButton>();

	public float wid = 110f;

	/// <summary>
	/// Must run before Show and Start, since both read the fields filled here; a missing tip child
	/// makes the .gameObject access on it throw.
	/// </summary>
	public override void Init()
	{
		base.Init();
		HeChengBtn = AddSubObject<UIButton>("tween position/Grid2/HeChengBtn");
		roleBtn = AddSubObject<UIButton>("tween position/Grid2/RoleBtn");
		AddSubObject<UIButton>("tween position/Grid3/MissionBtn");
		AddSubObject<UIButton>("tween position/Grid2/SocialBtn");
		partnerBtn = AddSubObject<UIButton>("tween position/Grid1/PartnerBtn");
		soulBtn = AddSubObject<UIButton>("tween position/Grid1/SoulBtn");
		AddSubObject<UIButton>("tween position/Grid3/SettingBtn");
		AddSubObject<UIButton>("tween position/Grid3/FashionBtn");
		fabaoBtn = AddSubObject<UIButton>("tween position/Grid1/FabaoBtn");
		AddSubObject<UIButton>("tween position/Grid3/GangBtn");
		AddSubObject<UIButton>("tween position/Grid2/SkillBtn");
		buildBtn = AddSubObject<UIButton>("tween position/Grid1/BuildBtn");
		AddSubObject<UIButton>("tween position/Grid2/GemBtn");
		AddSubObject<UIButton>("tween position/Grid3/AuctionBtn");
		AddSubObject<UIButton>("tween position/PutAwayBtn");
		AddSubObject<UIWidget>("tween position/BackBtn");
		xingYunBtn = AddSubObject<UIButton>("tween position/Grid1/XingYunBtn");
		AddSubObject<UISprite>("tween position/Grid1/XingYunBtn/Tips");
		rankBtn = AddSubObject<UIButton>("tween position/Grid3/RankBtn");
		wingBtn = AddSubObject<UIButton>("tween position/Grid2/WingBtn");
		AddSubObject<UISprite>("tween position/Grid2/WingBtn/Tips");
		AddSubObject<UISprite>("tween position/Grid2/SocialBtn/Tips");
		AddSubObject<UISprite>("tween position/Grid2/SkillBtn/Tips");
		AddSubObject<UISprite>("tween position/Grid1/PartnerBtn/Tips");
		AddSubObject<UIButton>("tween position/Grid1/TianshuBtn");
		gangBtnTipsObj = AddSubObject<Transform>("tween position/Grid3/GangBtn/Tips").gameObject;
		fabaoBtnTipsObj = AddSubObject<Transform>("tween position/Grid1/FabaoBtn/Tip").gameObject;
		roleTipObj = AddSubObject<Transform>("tween position/Grid2/RoleBtn/Tip").gameObject;
		RankBtnTipsObj = AddSubObject<Transform>("tween position/Grid3/RankBtn/Tips").gameObject;
		soulBtnTipsObj = AddSubObject<Transform>("tween position/Grid1/SoulBtn/Tips").gameObject;
		buildBtnTipsObj = AddSubObject<Transform>("tween position/Grid1/BuildBtn/Icon/Tips").gameObject;
		tianshuTipsObj = AddSubObject<Transform>("tween position/Grid1/TianshuBtn/Tips").gameObject;
		TweenPos = AddSubObject<TweenPosition>("tween position");
		// Cleared first so that calling Init again does not add the same buttons twice.
		LockBtnList.Clear();
		LockBtnList.Add(fabaoBtn);
		LockBtnList.Add(wingBtn);
		LockBtnList.Add(xingYunBtn);
		LockBtnList.Add(soulBtn);
		// The Tianshu button has no field, so it is looked up again here after being registered
		// above.
		LockBtnList.Add(FindSubObject<UIButton>("tween position/Grid1/TianshuBtn"));
		LockBtnList.Add(partnerBtn);
	}

	/// <summary>
	/// The enable argument is ignored and the base panel is always shown. Each button's open state
	/// is recomputed on every call, so state changes made while the panel was closed appear when it
	/// is shown again.
	/// </summary>
	public override void Show(bool enable)
	{
		base.Show(true);
		float num = MainPanelMng.nhei - (float)Screen.width;
		bAlreadyShow = true;
		// Kept as a local because the soul red dot below is only shown when the player has at
		// least one soul.
		bool available = SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo.Count != 0;
		SetButtonAvailable(FindSubObject<UIButton>("tween position/Grid1/SoulBtn"), available);
		bool available2 = PersonControl.Instance.level >= GangManager.GetApplyLevelLimit();
		SetButtonAvailable(FindSubObject<UIButton>("tween position/Grid3/GangBtn"), available2);
		bool available3 = SHJXCORE.Singleton<WingManager>.Instance.WingLevel > 0;
		SetButtonAvailable(wingBtn, available3);
		bool available4 = PersonControl.Instance.FabaoInfo != null;
		SetButtonAvailable(fabaoBtn, available4);
		// Starts false, so the rank button stays locked when the "rankList_open_level" constant is
		// missing from config.
		bool available5 = false;
		Constant constant = Config.GetConstant("rankList_open_level");
		if (constant != null)
		{
			available5 = PersonControl.Instance.level >= constant.constant2;
		}
		SetButtonAvailable(rankBtn, available5);
		bool available6 = XunXianManager.GetOpenLevel() <= PersonControl.Instance.level;
		SetButtonAvailable(xingYunBtn, available6);
		bool available7 = RideManager.IsRideFuncOpen();
		SetButtonAvailable(partnerBtn, available7);
		bool available8 = SHJXCORE.Singleton<GemManager>.Instance.GetOpenLevel() <= PersonControl.Instance.level;
		SetButtonAvailable(FindSubObject<UIButton>("tween position/Grid2/GemBtn"), available8);
		bool available9 = false;
		Constant constant2 = Config.GetConstant("card_type");
		if (constant2 != null)
		{
			available9 = PersonControl.Instance.level >= constant2.constant2;
		}
		// Tianshu needs both the level from the "card_type" constant and a CardManager openStatus
		// of exactly 1.
		SetButtonAvailable(FindSubObject<UIButton>("tween position/Grid1/TianshuBtn"), available9 && CardManager.Instance.openStatus == 1);
		SetButtonAvailable(FindSubObject<UIButton>("tween position/Grid3/FashionBtn"), SHJXCORE.Singleton<FashionManager>.Instance.GetOpenLevel() <= PersonControl.Instance.level);
		// Slides the menu in; the forward finish callback does nothing, so the panel simply stays
		// open.
		PlayTweenPos(true);
		// Fabao red dot shows when the attribute panel reports a mark or a fabao skill can level
		// up.
		NGUITools.SetActive(fabaoBtnTipsObj, FabaoAttrPanel.iSShowRedMark() || SHJXCORE.Singleton<HeroSkillManager>.Instance.bHasLevelUpFabaoSkill);
		NGUITools.SetActive(soulBtnTipsObj, available && SHJXCORE.Singleton<SoulManager>.Instance.CalSoulRedDotsPos() > 0);
		NGUITools.SetActive(buildBtnTipsObj, EquipDataModle.Instance.HaveEquipCanStrength() || EquipDataModle.Instance.HaveEquipCanRefine());
		NGUITools.SetActive(tianshuTipsObj, CardManager.Instance.HaveCardGroupCanActive());
		// Same constant as the rank button check. Example: level 20 with constant2 = 30 hides the
		// marker; at level 30 it shows only if likeCount > 0 and haveStandLike() is true. When the
		// constant is missing, the marker is left as it was.
		Constant constant3 = Config.GetConstant("rankList_open_level");
		if (constant3 != null)
		{
			if (PersonControl.Instance.level >= constant3.constant2)
			{
				NGUITools.SetActive(RankBtnTipsObj, RandListDataModle.Instance.likeCount > 0 && RandListDataModle.Instance.haveStandLike());
			}
			else
			{
				RankBtnTipsObj.SetActive(false);
			}
		}
		// Hides the top bar while the menu is open; Hide and UnLoad bring the UI back.
		UIUtility.SetTopBarVisible(false);
		ValvaLor.ValvaLorTools.MemoryFree(1f);
	}

	/// <summary>
	/// Linear search by reference through LockBtnList; the list has six entries, so this costs
	/// little.
	/// </summary>
	private bool IsNeedLockFuncBtn(UIButton btn)
	{
		for (int i = 0; i < LockBtnList.Count; i++)
		{
			if (LockBtnList[i] == btn)
			{
				return true;
			}
		}
		return false;
	}

	public void OnFinishTweenPosForward()
	{
	}

	/// <summary>
	/// Runs when the reverse tween started by PutAwayBtnClick ends, so the panel unloads only after
	/// the slide-out animation.
	/// </summary>
	public void OnFinishTweenPosBackward()
	{
		CloseFunctionPanel();
	}

	/// <summary>
	/// Like Show, ignores its argument; restores the top bar that Show hid.
	/// </summary>
	public override void Hide(bool disable)
	{
		base.Hide(true);
		UIUtility.SetTopBarVisible(true);
	}

	/// <summary>
	/// Ignores panelName. Unloads ModelPanel first when it is loaded, then asks the panel manager
	/// to unload this panel, then calls UIUtility.SwitchUI(true, false).
	/// </summary>
	public override void UnLoad(string panelName)
	{
		bAlreadyShow = false;
		if (null != UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel))
		{
			ModelPanel modelPanel = UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel) as ModelPanel;
			modelPanel.UnLoad(Panels.ModelPanel);
		}
		UIControl.Instance.PanelManager.UnLoadPanel(Panels.MainFuncPanel, true);
		UIUtility.SwitchUI(true, false);
	}

	/// <summary>
	/// Unity calls Start once before the first frame this component updates, after Init has cached
	/// the fields. Any exception stops the remaining handlers from being attached and is only
	/// logged as a stack trace.
	/// </summary>
	private void Start()
	{
		try
		{
			UIEventListener.Get(roleBtn.gameObject).onClick = RoleBtnClick;
			UIEventListener.Get(HeChengBtn.gameObject).onClick = HeChengClick;
			UIButton uIButton = FindSubObject<UIButton>("tween position/Grid3/MissionBtn");
			UIEventListener.Get(uIButton.gameObject).onClick = MissionBtnClick;
			UIButton uIButton2 = FindSubObject<UIButton>("tween position/Grid2/SocialBtn");
			UIEventListener.Get(uIButton2.gameObject).onClick = SocialBtnClick;
			UIEventListener.Get(partnerBtn.gameObject).onClick = PartnerBtnClick;
			UIEventListener.Get(soulBtn.gameObject).onClick = SoulBtnClick;
			UIButton uIButton3 = FindSubObject<UIButton>("tween position/Grid3/SettingBtn");
			UIEventListener.Get(uIButton3.gameObject).onClick = SettingBtnClick;
			UIButton uIButton4 = FindSubObject<UIButton>("tween position/Grid3/FashionBtn");
			UIEventListener.Get(uIButton4.gameObject).onClick = FashionBtnClick;
			UIButton uIButton5 = FindSubObject<UIButton>("tween position/Grid3/GangBtn");
			UIEventListener.Get(uIButton5.gameObject).onClick = GangBtnClick;
			UIEventListener.Get(fabaoBtn.gameObject).onClick = FabaoBtnClick;
			UIButton uIButton6 = FindSubObject<UIButton>("tween position/Grid2/SkillBtn");
			UIEventListener.Get(uIButton6.gameObject).onClick = SkillBtnClick;
			UIEventListener.Get(buildBtn.gameObject).onClick = BuildBtnClick;
			UIButton uIButton7 = FindSubObject<UIButton>("tween position/Grid2/GemBtn");
			UIEventListener.Get(uIButton7.gameObject).onClick = OnGemBtnClick;
			// The auction button is wired to OtherBtn2Click, which opens the auction panel on its
			// buy view.
			UIEventListener.Get(FindSubObject<UIButton>(mAcutionBtn).gameObject).onClick = OtherBtn2Click;
			UIButton uIButton8 = FindSubObject<UIButton>("tween position/PutAwayBtn");
			UIWidget uIWidget = FindSubObject<UIWidget>("tween position/BackBtn");
			UIEventListener.Get(uIButton8.gameObject).onClick = PutAwayBtnClick;
			// The back widget and the put-away button share one handler, so both close the menu
			// through the reverse tween.
			UIEventListener.Get(uIWidget.gameObject).onClick = PutAwayBtnClick;
			UIButton uIButton9 = FindSubObject<UIButton>("tween position/Grid1/XingYunBtn");
			UIEventListener.Get(uIButton9.gameObject).onClick = XunXianBtnClick;
			// Overwrites the rankBtn field cached in Init with the same path lookup.
			rankBtn = FindSubObject<UIButton>("tween position/Grid3/RankBtn");
			UIEventListener.Get(rankBtn.gameObject).onClick = RankBtnClick;
			UIButton uIButton10 = FindSubObject<UIButton>("tween position/Grid2/WingBtn");
			UIEventListener.Get(uIButton10.gameObject).onClick = WingBtnClick;
			UIButton uIButton11 = FindSubObject<UIButton>("tween position/Grid1/TianshuBtn");
			UIEventListener.Get(uIButton11.gameObject).onClick = OnTianshuBtnClick;
			// Plays the open sound; throws, and is caught above, if no UIPlaySound sits on this
			// object.
			GetComponent<UIPlaySound>().Play();
		}
		catch (System.Exception ex)
		{
			LogManager.Log(ex.StackTrace, LogType.Log);
		}
	}

	/// <summary>
	/// Reads whether the "Icon" child is active, which SetButtonAvailable sets to match
	/// availability. The handlers use this rather than isEnabled because locked buttons in
	/// LockBtnList are always enabled. A null button or a missing Icon counts as locked.
	/// </summary>
	private bool IsButtonEnable(GameObject button)
	{
		if (null == button)
		{
			return false;
		}
		Transform transform = button.transform.FindChild("Icon");
		if (null == transform)
		{
			return false;
		}
		return transform.gameObject.activeSelf;
	}

	/// <summary>
	/// A null button is ignored. Sets isEnabled from available, except for buttons in LockBtnList,
	/// which stay enabled.
	/// </summary>
	private void SetButtonAvailable(UIButton button, bool available)
	{
		if (!(button != null))
		{
			return;
		}
		button.isEnabled = available;
		if (IsNeedLockFuncBtn(button))
		{
			button.isEnabled = true;
		}
		// The Icon and Lock children are swapped only when both exist; otherwise the icon state
		// stays as it is, and IsButtonEnable reads that state.
		Transform transform = button.transform.FindChild("Icon");
		Transform transform2 = button.transform.FindChild("Lock");
		if (transform != null && transform2 != null)
		{
			transform.gameObject.SetActive(available);
			transform2.gameObject.SetActive(!available);
		}
		// The label under the "GameObject" child gets a lighter grey (221 of 255 per channel) when
		// open and a darker grey (197 of 255) when locked; if it is missing, an error is logged.
		Transform transform3 = button.transform.FindChild("GameObject");
		if ((bool)transform3)
		{
			UILabel component = transform3.GetComponent<UILabel>();
			if ((bool)component)
			{
				if (available)
				{
					component.color = new Color(0.8666667f, 0.8666667f, 0.8666667f, 1f);
				}
				else
				{
					component.color = new Color(0.77254903f, 0.77254903f, 0.77254903f, 1f);
				}
			}
			else
			{
				Debug.LogError("u 文字未找到");
			}
		}
		else
		{
			Debug.LogError("T 文字未找到");
		}
	}

	/// <summary>
	/// Clears onFinished before adding, so only the callback for the current direction runs, even
	/// if the previous tween has not finished. The true argument registers the callback as
	/// one-shot.
	/// </summary>
	private void PlayTweenPos(bool Forward)
	{
		if (Forward)
		{
			TweenPos.onFinished.Clear();
			EventDelegate.Add(TweenPos.onFinished, OnFinishTweenPosForward, true);
		}
		else
		{
			TweenPos.onFinished.Clear();
			EventDelegate.Add(TweenPos.onFinished, OnFinishTweenPosBackward, true);
		}
		// Play(true) slides the menu in and Play(false) reverses it, which closes the panel
		// through OnFinishTweenPosBackward.
		TweenPos.Play(Forward);
	}

	private void HeChengClick(GameObject go)
	{
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenRolePanel(RolePanel.RolePanelType.Compouse);
	}

	private void RoleBtnClick(GameObject button)
	{
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenRolePanel();
	}

	private void MissionBtnClick(GameObject button)
	{
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenMissionPanel(MissionListPanel.OpenType.AcceptedList);
	}

	/// <summary>
	/// The static panel type is set before the social panel is initialised and shown, so it opens
	/// on FriendPanel.
	/// </summary>
	private void SocialBtnClick(GameObject button)
	{
		SocialPanel.socailType = SocialPanel.PanelType.FriendPanel;
		UIControl.Instance.Init(UIControl.SecendLevelUIType.SocialPanel);
		UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel).Show(true);
	}

	/// <summary>
	/// When the ride feature is locked, takes the first constant7 value of "mission_give_ride" as a
	/// mission id and shows a five-second red tip built from dictionary entry 302217 and that
	/// mission's task name. No tip appears when the mission is not found.
	/// </summary>
	private void PartnerBtnClick(GameObject btn)
	{
		if (IsButtonEnable(btn))
		{
			SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenPartnerPanel();
			return;
		}
		int num = Config.GetConstant("mission_give_ride").constant7[0];
		MissionBase missionBase = Config.GetMissionBase(num);
		if (missionBase != null)
		{
			string text = string.Format("完成{0}任务{1}开启坐骑功能！", Config.GetDictionary(302217)._CN, missionBase.GetTaskName());
			TipsManager.SetTips(TipsSystemType.FloatWordTips, text, Color.red, 5f);
		}
	}

	/// <summary>
	/// Locked case shows the description of pre-function 2 as a red floating tip; nothing appears
	/// when that entry is missing.
	/// </summary>
	private void SoulBtnClick(GameObject btn)
	{
		if (IsButtonEnable(btn))
		{
			SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenSoulPanel(SoulPanel.OpenPanelType.SoulFight);
			return;
		}
		PreFunction preFunction = Config.GetPreFunction(2);
		if (preFunction != null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, preFunction.GetDescription(), Color.red, 5f);
		}
	}

	private void SettingBtnClick(GameObject button)
	{
		UIControl.Instance.Init(UIControl.SecendLevelUIType.PlayerSettingPanel);
		UIControl.Instance.PanelManager.GetPanel(Panels.PlayerSettingPanel).Show(true);
	}

	private void FashionBtnClick(GameObject button)
	{
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenFashionPanel();
	}

	private void GangBtnClick(GameObject button)
	{
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenGangPanel(GangPanel.GangPanelType.Default);
	}

	/// <summary>
	/// Same pattern as SoulBtnClick, using pre-function 5 for the locked tip.
	/// </summary>
	private void FabaoBtnClick(GameObject button)
	{
		if (IsButtonEnable(button))
		{
			SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenFabaoPanel();
			return;
		}
		PreFunction preFunction = Config.GetPreFunction(5);
		if (preFunction != null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, preFunction.GetDescription(), Color.red, 5f);
		}
	}

	/// <summary>
	/// Sets the static skill panel type before it is initialised and shown, so it opens as the
	/// player skill panel.
	/// </summary>
	private void SkillBtnClick(GameObject button)
	{
		SkillPanel.CurSkillPanelType = SkillPanel.SkillPanelTypeEnum.PlayerSkillPanel;
		UIControl.Instance.Init(UIControl.SecendLevelUIType.SkillPanel);
		UIControl.Instance.PanelManager.GetPanel(Panels.SkillPanel).Show(true);
	}

	private void BuildBtnClick(GameObject button)
	{
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenEquipOptPanel(EquipDataModle.Instance.GetCurrentEquipTarget());
	}

	private void OnGemBtnClick(GameObject button)
	{
		UIControl.Instance.Init(UIControl.SecendLevelUIType.GemPanel);
		UIControl.Instance.PanelManager.GetPanel(Panels.GemPanel).Show(true);
	}

	/// <summary>
	/// Initialises the auction panel, then shows it and switches it to the buy view; nothing
	/// happens if the panel lookup does not return an AuctionPanel.
	/// </summary>
	private void OtherBtn2Click(GameObject button)
	{
		UIControl.Instance.Init(UIControl.SecendLevelUIType.AuctionPanel);
		AuctionPanel auctionPanel = UIControl.Instance.PanelManager.GetPanel(Panels.AuctionPanel) as AuctionPanel;
		if ((bool)auctionPanel)
		{
			auctionPanel.Show(true);
			auctionPanel.ShowPanel(AuctionPanel.AuctionPanelType.Buy);
		}
	}

	/// <summary>
	/// Same pattern, with pre-function 11 for the locked tip.
	/// </summary>
	private void XunXianBtnClick(GameObject button)
	{
		if (IsButtonEnable(button))
		{
			SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenXunXianPanel(XunXianPanel.OpenPanelType.Default);
			return;
		}
		PreFunction preFunction = Config.GetPreFunction(11);
		if (preFunction != null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, preFunction.GetDescription(), Color.red, 5f);
		}
	}

	private void RankBtnClick(GameObject button)
	{
		SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenRankPanel();
	}

	/// <summary>
	/// Initialises the wing panel only when it is not loaded yet, then shows it; pre-function 7
	/// gives the locked tip.
	/// </summary>
	private void WingBtnClick(GameObject button)
	{
		if (IsButtonEnable(button))
		{
			if (null == UIControl.Instance.PanelManager.GetPanel(Panels.WingPanel))
			{
				UIControl.Instance.Init(UIControl.SecendLevelUIType.WingPanel);
			}
			UIControl.Instance.PanelManager.GetPanel(Panels.WingPanel).Show(true);
			return;
		}
		PreFunction preFunction = Config.GetPreFunction(7);
		if (preFunction != null)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, preFunction.GetDescription(), Color.red, 5f);
		}
	}

	/// <summary>
	/// Starts the slide-out only; the panel is unloaded later, when the reverse tween finishes.
	/// </summary>
	private void PutAwayBtnClick(GameObject button)
	{
		PlayTweenPos(false);
	}

	public void CloseFunctionPanel()
	{
		UnLoad(Panels.MainFuncPanel);
	}

	/// <summary>
	/// When locked, the tip states the level from the "card_type" constant; for example, constant2
	/// = 30 puts 30 into the message. No tip appears when the constant is missing.
	/// </summary>
	public void OnTianshuBtnClick(GameObject button)
	{
		if (IsButtonEnable(button))
		{
			SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenCardPanel(cardOpenType.info);
			return;
		}
		Constant constant = Config.GetConstant("card_type");
		if (constant != null)
		{
			string text = $"角色等级到达{constant.constant2}级开启天书功能";
			TipsManager.SetTips(TipsSystemType.FloatWordTips, text, Color.red, 5f);
		}
	}

	/// <summary>
	/// Turns the red dot for one menu button on or off; Mail maps to the social button's marker,
	/// and enum values without a case here are ignored.
	/// </summary>
	public void SetLittleMarkStatus(Enum_LittleMarkType littleMarkType, bool bShow)
	{
		switch (littleMarkType)
		{
		case Enum_LittleMarkType.Mail:
			NGUITools.SetActive(FindSubObject<UISprite>("tween position/Grid2/SocialBtn/Tips").gameObject, bShow);
			break;
		case Enum_LittleMarkType.PlayerSkill:
			NGUITools.SetActive(FindSubObject<UISprite>("tween position/Grid2/SkillBtn/Tips").gameObject, bShow);
			break;
		case Enum_LittleMarkType.Ride:
			NGUITools.SetActive(FindSubObject<UISprite>("tween position/Grid1/PartnerBtn/Tips").gameObject, bShow);
			break;
		case Enum_LittleMarkType.XunXian:
			NGUITools.SetActive(FindSubObject<UISprite>("tween position/Grid1/XingYunBtn/Tips").gameObject, bShow);
			break;
		case Enum_LittleMarkType.Wing:
			NGUITools.SetActive(FindSubObject<UISprite>("tween position/Grid2/WingBtn/Tips").gameObject, bShow);
			break;
		case Enum_LittleMarkType.Gang:
			NGUITools.SetActive(gangBtnTipsObj, bShow);
			break;
		}
	}
}
