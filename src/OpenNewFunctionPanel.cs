/*
 * Plays a full-screen announcement when a new feature unlocks. The static ShowPanel stores the
 * feature type and shows the panel. Start then loads that type's OpenFunction row, fills in the
 * icon and text, and registers BeginShow on a 10-second timer. Update spins the halo, runs the
 * flash-bar countdown and enables clicks. A click after the bar stops, or the timer, runs
 * BeginShow, which spawns an effect, flies it toward the row's target widget and starts
 * StartAnimation. That coroutine swaps the effect and calls FinishShow, which unloads the panel,
 * restores the target widget and the function grid, and pushes an animation-over event.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using SHJXCORE;


/// <summary>
/// 开新功能面板
/// </summary>
public class OpenNewFunctionPanel : PanelBase
{
	private const string mBg = "0_Bg";
	private const string mLightBg = "2_InfoPart/1_Bg";
	private const string mLabelBg = "2_InfoPart/2_Bg";
	private const string mText = "2_InfoPart/text";
	private const string effectParentPath = "1_EffectParent";
	private const string infoPartObjPath = "2_InfoPart";
	private const string funcIconSpritePath = "2_InfoPart/1_Icon_Func";
	private const string topRightIconSpritePath = "2_InfoPart/1_Icon_TopRight";
	private const string infoLabelPath = "2_InfoPart/2_Intro";
	
	//屏幕中央花型图像
	private UnityEngine.Transform mBgTrans;
	private UILabel bText;
	//粒子星光背景，显示在屏幕右下角
	private UnityEngine.Transform mLightTrans;
	//闪光条，显示在屏幕右下方，带星光背景
	private UITexture mLabelBgTexture;
	//开新功能界面的图片
	private GameObject effectParent;
	//开新功能界面的信息界面(如对话形式)
	private GameObject infoPartObj;
	//左下角的功能介绍（如头像或某系统图片）
	private UISprite funcIconSprite;
	//右上角的按钮界面（如对话形式）
	private UISprite topRightIconSprite;
	//对话文字
	private UILabel infoLabel;
	//获得的开新功能信息
	private OpenFunction openFunctionTbl = null;
	//可否点击的时间控制
	private bool bOpenClick;
	//统计过去了多少时间
	private float lastTickCount = 0.0f;
	/// <summary>
	/// Countdown for the flash bar. Start sets it to 1.0 and Update lowers it by 1.2 per second
	/// while clicks are allowed, so it reaches 0 after about 0.83 s; at zero, clicks start the show
	/// instead of skipping the bar.
	/// </summary>
	private float uvXOffset = 0.0f;
	private TweenScale tw;
	private TweenPosition twp;
	
	/// <summary>
	/// The effect currently parented under effectParent. Each async load callback replaces it, and
	/// StartAnimation destroys it before requesting the second effect.
	/// </summary>
	private GameObject curShowingEffectObj = null;
	/// <summary>
	/// 根据功能类型项目显示对应的左下方图片和文字
	/// </summary>
	public static FunctionType TargetOpenFunctionType {get;set;}
	
	
	/// <summary>
	/// Resolves the child widgets and hooks the panel's own click to OnSlefClick. A UnityException
	/// from a missing child is only logged; the lookups after the failing one are skipped and those
	/// fields stay null.
	/// </summary>
	public override void Init()
	{
		base.Init ();
		
		try{
			bText = AddSubObject<UILabel>(mText);
			mBgTrans = AddSubObject<UnityEngine.Transform>(mBg);
			mLightTrans = AddSubObject<UnityEngine.Transform>(mLightBg);
			mLabelBgTexture = AddSubObject<UITexture>(mLabelBg);
			effectParent = AddSubObject<UnityEngine.Transform>(effectParentPath).gameObject;
			infoPartObj = AddSubObject<UnityEngine.Transform>(infoPartObjPath).gameObject;
			funcIconSprite = AddSubObject<UISprite>(funcIconSpritePath);
			topRightIconSprite = AddSubObject<UISprite>(topRightIconSpritePath);
			infoLabel = AddSubObject<UILabel>(infoLabelPath);
			
			UIEventListener.Get(gameObject).onClick += OnSlefClick;
			
			// bShowing starts false here and is set only in BeginShow, so the show sequence runs
			// at most once per Init.
			bShowing = false;
		}catch(UnityException e)
		{
			LogManager.Log("OpenNewFunctionPanel,Init Error: " + e.StackTrace, LogType.LOG_FILE);
		}
		
	}
	/// <summary>
	/// 显示C#对应的U3D功能界面
	/// </summary>
	/// <param name='active'>
	/// 是否显示面板
	/// </param>
	public override void Show (bool active)
	{
		base.Show (active);
		// The info part stays hidden until OnFinishTweenScale reactivates it.
		NGUITools.SetActive(infoPartObj, false);
		//放大到和屏幕一样大
		base.ShowTweenScale(false);
		//关闭操纵杆
		MainCameraCtrl.SetJoyStickStatus(false);
	}
	
	/// <summary>
	/// Reveals the info part, enables clicking, and slides the label background from x -220 to x 15
	/// (y -32) over 0.5 s. The TweenPosition is created once and reused on later calls.
	/// </summary>
	public override void OnFinishTweenScale ()
	{
		NGUITools.SetActive(infoPartObj, true);
		bOpenClick = true;
		
		if(null == mLabelBgTexture){
			return;
		}
		if(null == twp)
		{
			twp = mLabelBgTexture.gameObject.AddComponent<TweenPosition>();
		}
		
		// Snaps the label background to the start stored by the previous run before the range is
		// reassigned; from the second call on, this is (-220,-32,0).
		mLabelBgTexture.transform.localPosition = twp.from;
		
		twp.from = new Vector3(-220,-32,0);
		twp.to = new Vector3(15, -32, 0);
		twp.duration = 0.5f;
		twp.PlayForward();
	}
	
	
	/// <summary>
	/// Unity calls this once, on the component's first enabled frame, so InitFucntionInfo reads
	/// whatever TargetOpenFunctionType holds at that moment.
	/// </summary>
	private void Start()
	{
		try
		{
			// This timer runs BeginShow even if the player never clicks; BeginShow removes the
			// timer once it actually starts.
			GameTimer.GetMe().AddTimer(BeginShow,10.0f,-1);
			//可否点击的时间控制
			bOpenClick = false;
			//控制流光运动
			uvXOffset = 1.0f;
			InitFucntionInfo();
			NGUITools.SetActive(mBgTrans.gameObject , true);
		}catch(UnityException e)
		{
			LogManager.Log("OpenNewFunctionPanel,Start Error: " + e.StackTrace, LogType.LOG_FILE);
		}
	}
	
	/// <summary>
	/// Spins the halo by 5 degrees each frame, so its speed follows the frame rate. It also
	/// advances the flash bar, opens clicking, and keeps the target widget hidden.
	/// </summary>
	private void Update()
	{
		//自转光晕背景
		mLightTrans.Rotate(Vector3.back * 5.0f);
		//闪光条偏移量控制
		if(uvXOffset > 0.0f && bOpenClick){
			
			//闪光条向右侧运动
			uvXOffset -= Time.deltaTime * 1.2f;
			// When the countdown reaches zero, a single TweenScale pulses the label background to
			// 1.2 after a 0.5 s delay, lasting 0.3 s. If a click already set uvXOffset to zero,
			// this branch never runs and no pulse is added.
			if(uvXOffset <= 0.0f){
				uvXOffset = 0.0f;
				if (null != mLabelBgTexture)
				{
					tw = mLabelBgTexture.gameObject.AddComponentEx<TweenScale>();
					tw.delay = 0.5f;
					tw.to = Vector3.one* 1.2f;
					tw.duration = 0.3f;
					
					EventDelegate.Add(tw.onFinished, FinishScale);
				}
				else
				{
					UnityEngine.Debug.LogError("mlabelbgtexture is null");
				}
			}
		}
		// lastTickCount is never reset, so clicking opens 0.5 s after the first Update even if
		// OnFinishTweenScale has not run.
		lastTickCount += Time.deltaTime;
		if (lastTickCount > 0.5f && !bOpenClick)
		{
			bOpenClick = true;
		}
		//判断是否显示留空
		if(null != openFunctionTbl && openFunctionTbl.hideTargetWidget > 0)
		{
			// Reapplied every frame, so the target sprites stay at alpha 0 for as long as the
			// panel updates.
			SetTargetWidgetVisible(false);
		}
	}
	
	/// <summary>
	/// Rewinds the pulse tween and retargets it to scale 1 over 0.5 s; does nothing if no pulse was
	/// created.
	/// </summary>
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
	/// Gives back the joystick that Show disabled and undoes the function-grid expansion made in
	/// InitFucntionInfo.
	/// </summary>
	public override void UnLoad(string panelName)
	{
		base.UnLoad (panelName);
		MainCameraCtrl.SetJoyStickStatus(true);
		RecoverOtherUISetting();
	}
	/// <summary>
	/// 查找留空的组件
	/// </summary>
	/// <returns>
	/// 查找的GameObject或null
	/// </returns>
	private GameObject FindTargetObject()
	{
		// Resolves targetWidgetPath with Transform.Find under the object named "UI Root", so the
		// path is relative to that root; for example, "A/B" finds child B of child A. Returns null
		// when there is no row, the path is empty or nothing matches.
		GameObject findObj = null;
		if(null != openFunctionTbl && openFunctionTbl.targetWidgetPath.Length > 0)
		{
			GameObject uiRoot = GameObject.Find("UI Root");
			var hode = uiRoot.transform.Find(openFunctionTbl.targetWidgetPath);
			if(null != hode)
			{
				findObj = hode.gameObject;
			}
		}
		return findObj;
	}
	/// <summary>
	/// 设置留空的组件可见性
	/// </summary>
	/// <param name='visible'>
	/// true Or false
	/// </param>
	private void SetTargetWidgetVisible(bool visible)
	{
		// Sets alpha to 1 or 0 on each UISprite under the target. GetComponentsInChildren without
		// includeInactive skips inactive children, and labels and textures are left unchanged.
		GameObject findContainer = FindTargetObject();
		if(null != findContainer)
		{
			UISprite[] allSprites = findContainer.GetComponentsInChildren<UISprite>();
			for(int i = 0; i < allSprites.Length; i++)
			{
				if(null != allSprites[i])
				{
					allSprites[i].alpha = visible ? 1 : 0;
				}
			}
		}
	}
	/// <summary>
	/// 初始化左下方的功能图片和文字描述
	/// </summary>
	private void InitFucntionInfo( )
	{
		//找到FunctionType的opentab
		
		openFunctionTbl = Config.GetOpenFunction((int)TargetOpenFunctionType);
		// If the type has no row, nothing is filled in and the icons keep their previous state.
		// The row's hideTargetWidget and expandFuncGrid flags drive the hiding and the grid
		// expansion that FinishShow and UnLoad later undo.
		if(null != openFunctionTbl)
		{
			funcIconSprite.spriteName = openFunctionTbl.iconName;
			//设置区域文字
			bText.text = openFunctionTbl.describe;
			//打开新功能直接显示文字的情况
			infoLabel.text = string.Empty;
			NGUITools.SetActive(topRightIconSprite.gameObject, true);
			NGUITools.SetActive(funcIconSprite.gameObject, true);
			
			if(openFunctionTbl.hideTargetWidget > 0)
			{
				SetTargetWidgetVisible(false);
			}
			if(openFunctionTbl.expandFuncGrid > 0)
			{
				MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
				if(null != mainPanel && null != mainPanel.getFuncGrid())
				{
					mainPanel.getFuncGrid().StopShrinkingAndStayExpanding();
				}
			}
		}
	}
	//开始动画表示显示
	private void BeginShow()
	{
		// Clicks before bOpenClick do nothing, and bShowing stops a second timer tick or click
		// from starting the effects twice. The timer is removed only after both guards pass, so an
		// early tick leaves it registered.
		try
		{
			//没有点击则返回
			if (!bOpenClick)
			{
				return;
			}
			//防止重入
			if(bShowing)
			{
				return;
			}
			bShowing = true;
			//每次能点击消除定时标志
			GameTimer.GetMe().DelTimer(BeginShow);
			
			NGUITools.SetActive(effectParent.gameObject, true);
			NGUITools.SetActive(infoPartObj, false);
			NGUITools.SetActive(mBgTrans.gameObject, false);
			
			// Effect resource 1212 loads asynchronously. If the panel or effectParent is gone when
			// it arrives, the object is destroyed instead of parented.
			SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212, (tblId, obj, param) =>
			                                                        {
				if (null != obj)
				{
					PanelBase panel = UIControl.GetPanel(Panels.OpenNewFuctionPanel);
					if (null != panel && null != effectParent)
					{
						curShowingEffectObj = obj as GameObject;
						curShowingEffectObj.transform.parent = effectParent.transform;
						curShowingEffectObj.transform.localPosition = Vector3.zero;
						curShowingEffectObj.transform.localScale = Vector3.one;
						NGUITools.SetLayer(curShowingEffectObj, LayerMask.NameToLayer(GameDefines.LayerEffect));
					}
					else
					{
						UnityEngine.Object.Destroy(obj);
					}
				}
			}, null, transform);
			
			// FindTargetObject can return null when the table has no usable path. The effect then
			// stays where it is and the animation still runs to the end.
			GameObject targetObj = FindTargetObject();
			// Moves the effect parent to the target's world position over 0.5 s, the same length
			// as StartAnimation's first wait.
			if (null != targetObj)
			iTween.MoveTo(effectParent.gameObject, iTween.Hash(
				"position", targetObj.transform.position,
				"easetype", iTween.EaseType.easeInQuad,
				"time", 0.5f
				));
			//开始光效动画
			StartCoroutine(StartAnimation());
		}
		catch(UnityException e)
		{
			LogManager.Log("OpenNewFunctionPanel,BeginShow Error: " + e.StackTrace, LogType.LOG_FILE);
		}
	}
	
	
	
	private bool bShowing {get;set;}
	
	//自涨开始
	private IEnumerator StartAnimation()
	{
		
		//粒子光效背景逐渐变小且根据左下方的图片不同
		//漂移到不同的位置，根据类型确定是光效变小后隐藏
		//还是隐藏后再次出现下一个光效
		yield return new WaitForSeconds(0.5f);
		
		
		
		//销毁上一个特效，否则动画时，会显示出上一个特效的pos值初始化时为1的问题
		if(curShowingEffectObj != null)
		{
			NGUITools.Destroy(curShowingEffectObj);
		}
		
		
		
		// Same load pattern as in BeginShow, with resource 1399 replacing curShowingEffectObj.
		SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1399, (tblId, obj, param) =>
		                                                                         {
			if (null != obj)
			{
				PanelBase panel = UIControl.GetPanel(Panels.OpenNewFuctionPanel);
				if (null != panel && null != effectParent)
				{
					curShowingEffectObj = obj as GameObject;
					curShowingEffectObj.transform.parent = effectParent.transform;
					curShowingEffectObj.transform.localPosition = Vector3.zero;
					curShowingEffectObj.transform.localScale = Vector3.one;
					NGUITools.SetLayer(curShowingEffectObj, LayerMask.NameToLayer(GameDefines.LayerEffect));
				}
				else
				{
					UnityEngine.Object.Destroy(obj);
				}
			}
		}, null, transform);
		//一定时间之后finishshow
		yield return new WaitForSeconds(0.5f);
		// FinishShow runs about one second after BeginShow: two 0.5 s waits.
		FinishShow();
	}
	
	
	//自涨结束
	private void FinishShow()
	{
		UnLoad(Panels.OpenNewFuctionPanel);
		if(null != openFunctionTbl && openFunctionTbl.hideTargetWidget > 0)
		{
			// Restores full opacity to the target sprites that Update kept hidden.
			SetTargetWidgetVisible(true);
		}
		RecoverOtherUISetting();
		
		switch(TargetOpenFunctionType) 
		{
		case FunctionType.Soul:		// 开启研魂功能后 将自动研魂关闭
			RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoSoul, 0);
			break;
		default: 
			break;
		}
		// Other systems learn that the animation finished through this event, which carries the
		// feature type as an int.
		IEvent evt = SHJXCORE.Singleton<EventFactory>.Instance.CreateEventNewFunctionAnimationOver((int)TargetOpenFunctionType);
		SHJXCORE.Singleton<EventSystem>.Instance.PushEvent (evt);
	}
	//左下角开新星功能三维界面点击处理
	private void OnSlefClick(GameObject button)
	{
		// While the flash bar is still counting down, a click only jumps it to zero and skips the
		// pulse. A click after that calls BeginShow, which still requires bOpenClick.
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
	/// 根据开新功能类型展示三维界面
	/// </summary>
	public static void ShowPanel(FunctionType curOpenType)
	{
		// Hides second-level UI and stops the player's auto actions, then creates the panel
		// through UIControl if it does not exist yet. The type is stored before Show so the panel
		// reads the new value; if the panel cannot be obtained, nothing is shown.
		try
		{
			//一级界面按钮隐藏
			UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
			//脱离战斗和自动寻路
			QuestTool.ClearPlayerAllAutoStatus();
			
			OpenNewFunctionPanel peizhiUI = UIControl.GetPanel(Panels.OpenNewFuctionPanel) as OpenNewFunctionPanel;
			if (null == peizhiUI)
			{
				UIControl.Instance.Init(UIControl.SecendLevelUIType.OpenNewFunctionPanel);
				peizhiUI = UIControl.GetPanel(Panels.OpenNewFuctionPanel) as OpenNewFunctionPanel;
			}
			
			if (null != peizhiUI)
			{
				TargetOpenFunctionType = curOpenType;
				peizhiUI.Show(true);
			}
		}catch(UnityException e)
		{
			LogManager.Log("OpenNewFunctionPanel,ShowPanel Error: " + e.StackTrace, LogType.LOG_FILE);
		}
	}
	/// <summary>
	/// 恢复其他为开新功能做变化的ui
	/// </summary>
	private void RecoverOtherUISetting()
	{
		// Returns the main panel's function grid to its normal shrinking style, but only when the
		// row asked for it to stay expanded.
		if(null != openFunctionTbl && openFunctionTbl.expandFuncGrid > 0)
		{
			MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
			if(null != mainPanel && null != mainPanel.getFuncGrid())
			{
				mainPanel.getFuncGrid().ResumeNormalShrinkingStyle();
			}
		}
	}
}
