/*
 * Announces a newly unlocked skill. ShowPanel looks up the SkillBase row, fills in the name and
 * icons, shows the panel and registers BeginShow on a 10-second timer; OnFinishTweenScale reveals
 * the skill group and enables clicks. BeginShow flies a copy of the icon to the matching main
 * skill button and schedules FinishShow 1.1 s later. FinishShow hides the panel, attaches a
 * temporary effect to that button, refreshes the equipped skills and resumes quest tracing.
 * bOpenSkill records that FinishShow ran since the last ShowPanel, which Hide checks before
 * refreshing the skill list itself.
 */
using System;
using UnityEngine;
using SHJXCORE;

/// <summary>
/// 开几号技能面板
/// </summary>
public class OpenSkillPanel : PanelBase
{
	private const string mSkill = "Skill";
	private const string mSkillName = "Skill/SkillName";
	private const string mSkillIcon = "Skill/SkillIcon";
	private const string mMoveSkillIcon = "SkillIcon";
	private const string mBg = "0_Bg";
	private const string mLigthBg = "Skill/1_Bg";
	private const string mLabelBg = "Skill/2_Bg";

	private UnityEngine.Transform mSkillTrans;
	private UILabel mNameLabel;
	private UISprite mIcon;
	private UISprite mMoveIcon;
	private UnityEngine.Transform mBgTrans;
	private UnityEngine.Transform mLightBgTrans;
	private UITexture mLabelBgTexture;
	private bool bOpenClick;
	private bool bOpenSkill;
	/// <summary>
	/// Skill slot plus one, set in ShowPanel; it selects the main-panel button in BeginShow and
	/// FinishShow.
	/// </summary>
	private int index = 0;
	private int skillBaseId = 0;
	/// <summary>
	/// Holder under the skill button for the unlock effect. FinishShow creates it only when null,
	/// and OnTimeOutHandle clears it.
	/// </summary>
	private GameObject effect = null;
	private float uvXOffset = 0.0f;
	private TweenScale tw;
	private TweenPosition twp;

	public OpenSkillPanel()
	{
		
	}
	
	public override void Init()
	{
		base.Init ();
		try
		{
			mSkillTrans = AddSubObject<UnityEngine.Transform>(mSkill);
			mNameLabel = AddSubObject<UILabel>(mSkillName);
			mIcon = AddSubObject<UISprite>(mSkillIcon);
			mMoveIcon = AddSubObject<UISprite>(mMoveSkillIcon);
			mBgTrans = AddSubObject<UnityEngine.Transform>(mBg);
			mLightBgTrans = AddSubObject<UnityEngine.Transform>(mLigthBg);
			mLabelBgTexture = AddSubObject<UITexture>(mLabelBg);
			
			UIEventListener.Get(gameObject).onClick += OnSlefClick;
		}catch(UnityException e)
		{
			LogManager.Log("OpenSkillPanel,Init Error: " + e.StackTrace, LogType.LOG_FILE);
		}
	}

	public override void Show(bool active)
	{
		base.Show(active);
		
		base.ShowTweenScale(false);
		
		MainCameraCtrl.SetJoyStickStatus(false);
	}
	
	/// <summary>
	/// Shows the skill group and the moving icon, and slides the label background from x -220 to x
	/// 18 (y -33) over 0.5 s. This is the only place in this panel that enables clicking.
	/// </summary>
	public override void OnFinishTweenScale ()
	{
		NGUITools.SetActive(mSkillTrans.gameObject, true);
		NGUITools.SetActive(mMoveIcon.gameObject, true);
		
		bOpenClick = true;
		
		if(null == twp)
		{
			twp = mLabelBgTexture.gameObject.AddComponent<TweenPosition>();
		}
		
		mLabelBgTexture.transform.localPosition = twp.from;
		
		twp.from = new Vector3(-220,-33,0);
		twp.to = new Vector3(18, -33, 0);
		twp.duration = 0.5f;
		twp.PlayForward();
	}
	
	/// <summary>
	/// Destroying both tweens makes Unity's null checks succeed afterwards, so the next show adds
	/// fresh tween components.
	/// </summary>
	public override void Hide(bool disable)
	{
		base.Hide (disable);
		if(null != tw)
		{
			UnityEngine.Object.Destroy(tw);
		}
		
		if(null != twp)
		{
			UnityEngine.Object.Destroy(twp);
		}
		
		// The skill list is refreshed here only when a player controller exists, no new-player
		// guide is active, and FinishShow has not yet set bOpenSkill.
		if(null != PersonControl.Instance && !bOpenSkill && null == NewPlayerGuideControl.Instance)
		{
			HeroSkillManager.Instance.RefeshEquipSkillList();	
		}
		
		MainCameraCtrl.SetJoyStickStatus(true);
	}
	
	/// <summary>
	/// Uses the same flash-bar countdown as the new-feature panel: from 1.0 down at 1.2 per second,
	/// then one scale pulse. Unlike that panel, it never enables clicks on its own.
	/// </summary>
	private void Update()
	{
		mLightBgTrans.Rotate(Vector3.back * 5.0f);
		//闪光条偏移量控制
		if(uvXOffset > 0.0f && bOpenClick){
			//闪光条向右侧运动
			uvXOffset -= Time.deltaTime * 1.2f;
			if(uvXOffset <= 0.0f){
				uvXOffset = 0.0f;
				tw = mLabelBgTexture.gameObject.AddComponentEx<TweenScale>();
				tw.delay = 0.5f;
				tw.to = Vector3.one* 1.2f;
				tw.duration = 0.3f;
				EventDelegate.Add(tw.onFinished, FinishScale);
			}
		}
	}
	
	private void FinishScale()
	{
		if (null != tw)
		{
			tw.ResetToBeginning();
			tw.to = Vector3.one;
			tw.duration = 0.5f;
		}
	}
	
	/// <summary>
	/// An unknown skillBaseId returns before anything is hidden or shown. A zero-based index of 0
	/// is stored as 1 for SkillBtnInMain.
	/// </summary>
	public void ShowPanel(int skillBaseId, int index)
	{
		try
		{
			this.skillBaseId = skillBaseId;
			SkillBase tbl = Config.GetSkillBase(skillBaseId);
			
			if(null == tbl)
			{
				return;
			}
			this.index = index + 1;
			UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
			//脱离战斗和自动寻路
			QuestTool.ClearPlayerAllAutoStatus();
			
			// Only the background is visible while the panel scales in; OnFinishTweenScale shows
			// these two.
			NGUITools.SetActive(mSkillTrans.gameObject, false);
			NGUITools.SetActive(mMoveIcon.gameObject, false);
			NGUITools.SetActive(mBgTrans.gameObject, true);
			
			//控制流光运动
			uvXOffset = 1.0f;
			bOpenClick = false;
			bOpenSkill = false;
			
			Show(true);
			
			mNameLabel.text = tbl.skillName;
			
			mIcon.spriteName = tbl.icon;
			mMoveIcon.spriteName = tbl.icon;
			// Places the flying icon on top of the static one, so the flight starts from the
			// icon's position.
			mMoveIcon.transform.localPosition = mIcon.transform.localPosition;
			
			GameTimer.GetMe().AddTimer(BeginShow, 10.0f, -1);
		}catch(UnityException e)
		{
			LogManager.Log("OpenSkillPanel,ShowPanel Error: " + e.StackTrace, LogType.LOG_FILE);
		}
	}
	
	/// <summary>
	/// Once clicks are allowed, hides the skill group and background and starts the icon's flight.
	/// Each accepted call removes the BeginShow timer and adds a FinishShow timer.
	/// </summary>
	private void BeginShow()
	{
		try
		{
			if (!bOpenClick)
			{
				return;
			}
			
			GameTimer.GetMe().DelTimer(BeginShow);
			
			NGUITools.SetActive(mSkillTrans.gameObject, false);
			NGUITools.SetActive(mBgTrans.gameObject, false);
			
			// The icon takes 1.0 s to reach the button, so FinishShow at 1.1 s fires just after it
			// arrives.
			iTween.MoveTo(mMoveIcon.gameObject, SkillBtnInMain.GetSkillBtnScreenPos(index), 1.0f);
			GameTimer.GetMe().AddTimer(FinishShow, 1.1f, -1);
		}
		catch(UnityException e)
		{
			LogManager.Log("OpenSkillPanel,BeginShow Error: " + e.StackTrace, LogType.LOG_FILE);
		}
	}
	
	private void FinishShow()
	{
		// Removing its own timer first makes FinishShow run only once per BeginShow.
		GameTimer.GetMe().DelTimer(FinishShow);
		
		UIUtility.SwitchUI(true, false);
		
		Hide(true);
		
		if (null == effect)
		{
			effect = new GameObject();        	
			effect.transform.parent = SkillBtnInMain.GetSkillBtnTrans(index);
			effect.transform.localPosition = Vector3.zero;
			effect.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			effect.transform.localScale = Vector3.one;
			effect.AddComponent<AutoBtnClick>().AutoWorking(OnTimeOutHandle, 1.5f);
			
			// Effect resource 1404 is parented under the holder only if the panel and the holder
			// still exist; otherwise it is destroyed.
			SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1404, (tblid, obj, param) =>
			                                                                    {
				if (null != obj)
				{
					PanelBase panel = UIControl.GetPanel(Panels.OpenSkillPanel);
					if (null != panel && null != effect)
					{
						GameObject effectObj = obj as GameObject;
						effectObj.transform.parent = effect.transform;
						effectObj.transform.localPosition = Vector3.zero;
						effectObj.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
						effectObj.transform.localScale = Vector3.one;
						NGUITools.SetChildLayer(effectObj.transform, LayerMask.NameToLayer(GameDefines.LayerEffect));
					}
					else
					{
						UnityEngine.Object.Destroy(obj);
					}
				}
			}, null, transform);
		}
		
		//刷新技能条
		HeroSkillManager.Instance.RefeshEquipSkillList();
		
		//继续任务
		bOpenSkill = true;
		QuestManager.Instance.ContinueMissionTracing();
	}
	//左下角开新星功能三维界面点击处理
	private void OnSlefClick(GameObject button)
	{
		FinishScale();
		if(uvXOffset > 0.0f)
		{
			uvXOffset = 0.0f;
		}
		else
		{
			BeginShow();
		}
	}
	/// <summary>
	/// Destroys the holder along with its effect and clears the field, so a later FinishShow can
	/// build a new one.
	/// </summary>
	private void OnTimeOutHandle(GameObject button)
	{
		GameObject.DestroyImmediate(effect);
		effect = null;
	}
}
