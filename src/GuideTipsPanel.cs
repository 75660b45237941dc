/*
 * Drives a guide overlay that frames one on-screen target with a dark cut-out background, a
 * clickable finger area and a speech box. BeginGuide parks every part off screen, sets the text
 * and records the target; Update then waits until the target stops moving and starts
 * BeginAnimation after a 0.2 second delay. BeginAnimation measures the target in panel-local space
 * and lays out the parts according to the force type. While the state is Showing, Update
 * re-measures whenever the target moves. A click hides the panel, runs onGuideEnd and pushes a
 * clicked event built from the static CurrentGuideData and CurrentStepIndex.
 * BeginGuideEasyJoyStick is a separate entry that points at the joystick and closes on drag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameSystem;
using static GuideSystem;
using SHJXCORE;

public class GuideTipsPanel : PanelBase
{
	public delegate void VoidDelegate();

	/// <summary>
	/// Child paths under this panel, resolved once in Init through AddSubObject.
	/// </summary>
	private const string blackBgPath = @"1_BlackBackground";			//新手引导的黑色外框的路径
	private const string figherPartObjPath = @"2_FingerPart";			//需要引导时点击的指引对象
	private const string fingerTransPath = @"2_FingerPart/Finger";      //手指路径
	private const string fingerAnimationObjPath = @"2_FingerPart/Finger/Animatioin"; //新手引导手指的动画路径
	private const string modelContentPartTransPath = @"3_ModelContentPart";    //人物模块
	private const string farityModeTransPath = @"3_ModelContentPart/1_ModelPartLeft";   //人物动画路径
	private const string fairyAnimatorCtrlPath = @"3_ModelContentPart/1_ModelPartLeft/Fairy";   //仙女动画路径
	private const string tipContentTransPath = @"3_ModelContentPart/2_TipContent";      //说话框路径
	private const string contentLabelPath = @"3_ModelContentPart/2_TipContent/1_Content";   //说话框文本路径
	/// <summary>
	/// Rotated 0 or 180 degrees about z by ShowModelContentPart, following curDirectionType.
	/// </summary>
	private const string tipContentDirTransPath = @"3_ModelContentPart/2_TipContent/2_Dir";
	/// <summary>
	/// Tweeners under the finger part, collected in Init and rewound on every Show so their
	/// animations restart.
	/// </summary>
	private List<UITweener> tweenerList = new List<UITweener>();
	/// <summary>
	/// Read, with CurrentGuideData, only when building the clicked and ignored events.
	/// </summary>
	public static int CurrentStepIndex = 0;
	private UISprite blackBgSprite;

	private Transform fingerPartTrans;
	private RewardCellEffect fingerEffect;
	private UIWidget fingerWidger;
	private Transform fingerTrans;
	UISprite fingerTransSprite;
	private GameObject fingerAnimationObj;
	private Transform modelContentPartTrans;
	private Transform fairyModeTrans;
	private FairyAnimator fairyAnimatorCtrl;
	private Transform tipContentTrans;
	private UILabel contentLabel;
	private Transform tipContentDirTrans;
	/// <summary>
	/// HidePanel clears this before calling it, so each assignment fires at most once.
	/// </summary>
	public VoidDelegate onGuideEnd;
	GameObject curTargetWidget = null;
	private Transform mTrans = null;
	/// <summary>
	/// The panel's own collider; BeginAnimation enables it for Mode1, Mode2 and Mode5 and disables
	/// it for Mode3.
	/// </summary>
	private Collider mTipCollider = null;
	/// <summary>
	/// Finger sprite offset from the finger part centre when bShowFinger is true; otherwise the
	/// sprite is parked at x = 1500.
	/// </summary>
	private Vector3 fingerOriPos = new Vector3(40.0f, -31.0f, 0.0f);
	/// <summary>
	/// When non-null and its showEffect is non-zero, ShowFingerObj plays an effect on the finger
	/// part.
	/// </summary>
	public static GuideSystem.GuideData CurrentGuideData = null;

	/// <summary>
	/// True only after BeginGuideEasyJoyStick; BeginAnimation sets it false in Mode1, Mode2, Mode3
	/// and Mode5.
	/// </summary>
	private bool bShowFinger
	{
		get;
		set;
	}
	private float originalBgAlpha = 0.7f;
	/// <summary>
	/// Panel view size, used by IniUIPosition to make the cut-out span the whole view.
	/// </summary>
	private Vector2 screenSize;

	/// <summary>
	/// Panel-local box around the target; it sets the finger part position, its collider size and
	/// where the speech box goes.
	/// </summary>
	private Bounds fingerColiderBounds;
	private GuideForceType curForceType;

	private GuideDirection curDirectionType;
	/// <summary>
	/// Fairy and speech box sit this far from the module centre, on opposite sides.
	/// </summary>
	private int MODEL_CONTENT_X_POS = 120;   //人物模块离中心的距离
	public float testc = 0.0f;

	private Transform showTargetTrans;			//需要引导的目标
	/// <summary>
	/// Position seen last frame, compared in Update to tell whether the target is still moving.
	/// </summary>
	private Vector3 showTargetTransLastPosition;
	/// <summary>
	/// WaitingToShow becomes Delaying in the first frame the target is still, then Showing after
	/// BeginAnimation's 0.2 second wait.
	/// </summary>
	private enum MyState
	{
		WaitingToShow,
		Delaying,
		Showing
	}
	MyState currentState = MyState.WaitingToShow;
	/// <summary>
	/// Only UnityException is caught and logged here and in the methods below; other exceptions
	/// propagate.
	/// </summary>
	public override void Init()
	{
		try
		{
			base.Init();
			this.mTrans = this.transform;
			mTipCollider = collider;
			UIPanel mainPanel = GetComponent<UIPanel>();
			this.screenSize = mainPanel.GetViewSize();

			blackBgSprite = AddSubObject<UISprite>(GuideTipsPanel.blackBgPath);

			fingerPartTrans = AddSubObject<Transform>(GuideTipsPanel.figherPartObjPath);
			fingerWidger = fingerPartTrans.GetComponent<UIWidget>();
			fingerEffect = fingerPartTrans.GetComponent<RewardCellEffect>();
			UIEventListener.Get(fingerPartTrans.gameObject).onClick = OnGuideFingerClick;


			fingerTrans = AddSubObject<Transform>(GuideTipsPanel.fingerTransPath);
			fingerTransSprite = fingerTrans.GetComponent<UISprite>();
			fingerAnimationObj = (AddSubObject<Transform>(GuideTipsPanel.fingerAnimationObjPath)).gameObject;

			modelContentPartTrans = AddSubObject<Transform>(GuideTipsPanel.modelContentPartTransPath);
			fairyModeTrans = AddSubObject<Transform>(GuideTipsPanel.farityModeTransPath);
			fairyAnimatorCtrl = AddSubObject<FairyAnimator>(GuideTipsPanel.fairyAnimatorCtrlPath);

			tipContentTrans = AddSubObject<Transform>(GuideTipsPanel.tipContentTransPath);
			contentLabel = AddSubObject<UILabel>(GuideTipsPanel.contentLabelPath);
			tipContentDirTrans = AddSubObject<Transform>(GuideTipsPanel.tipContentDirTransPath);

			UITweener[] tweenerArray = fingerPartTrans.GetComponentsInChildren<UITweener>();
			for (int i = 0; i < tweenerArray.Length; i++)
			{
				tweenerList.Add(tweenerArray[i]);
			}
			UIControl.Instance.SetHigherUILayer(gameObject, this.mTrans);
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.UI);
		}
	}

	public override void Show(bool active)
	{
		try
		{
			// Rewinding after base.Show lets the finger tweeners replay from their start each time
			// the panel opens.
			base.Show(active);
			for (int i = 0; i < tweenerList.Count; i++)
			{
				tweenerList[i].ResetToBeginning();
			}
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.UI);
		}
	}

	public override void Hide(bool disable)
	{
		try
		{
			// Mode4 (the joystick guide) unloads the panel through PanelManager instead of hiding
			// it, and skips the resets below.
			if (this.curForceType == GuideForceType.Mode4)
			{
				UIControl.Instance.PanelManager.UnLoadMainPanel(Panels.GuideTips);
			}
			else
			{
				bRotationFinger = false;
				IniUIPosition();
				this.isShown = false;
				this.curTargetWidget = null;
				// Clearing the target stops Update from tracking it and from starting another
				// BeginAnimation.
				showTargetTrans = null;
				base.Hide(disable);
			}
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.UI);
		}
	}
	private void OnEnable()
	{
		// The higher UI camera is on only while this panel is enabled; OnDisable switches back to
		// the normal one.
		UIControl.Instance.ShowHigherUICamera();
	}
	bool bRotationFinger = false;
	void Update()
	{
		if (bRotationFinger)
		{
			// Orbits the finger 3 degrees per frame around the finger part centre (180 degrees a
			// second at 60 fps); resetting localRotation afterwards stops the sprite spinning as
			// it orbits.
			fingerTrans.RotateAround(fingerPartTrans.position, Vector3.forward, 3.0f);
			fingerTrans.localRotation = Quaternion.Euler(Vector3.zero);
		}
		if (showTargetTrans != null)
		{
			// Squared distance, so 0.001 means a move of about 0.032 world units since last frame.
			float distance = MathUtility.CalcSqrDistance3D(showTargetTransLastPosition, showTargetTrans.position);
			if (distance > 0.001f)
			{
				// Moves are only followed once Showing; during Delaying, BeginAnimation reads the
				// position after its wait.
				if (currentState == MyState.Showing)
				{
					RefreshFingerBounds();
					RefreshFingerPosition();
					RefreshModelPositon();
				}
				showTargetTransLastPosition = showTargetTrans.position;
			}
			else if (currentState == MyState.WaitingToShow)
			{
				// Switching to Delaying first keeps later still frames from starting a second
				// coroutine.
				currentState = MyState.Delaying;
				StartCoroutine(BeginAnimation());
			}
		}
	}
	void OnDisable()
	{
		UIControl.Instance.ShowNormalUICamera();
	}

	/// <summary>
	/// 初始化对象位置，将对象移除屏幕外
	/// </summary>
	private void IniUIPosition()
	{
		// Removes any effect started by ShowFingerObj before the parts are parked.
		fingerEffect.DeleteUIEffect();

		this.fairyModeTrans.localPosition = new Vector3(2000.0f, 0.0f, 0.0f);
		this.tipContentTrans.localPosition = new Vector3(2000.0f, 0.0f, 0.0f);


		// Puts the finger part back under the panel at unit scale.
		this.fingerPartTrans.parent = this.transform;
		this.fingerPartTrans.localScale = Vector3.one;
		this.fingerPartTrans.localPosition = new Vector3(1500.0f, 0.0f, 0.0f);

		// The instant call sets alpha to originalBgAlpha, so the zero alpha must come after it to
		// leave the overlay invisible.
		this.SetBlackBgPosition(0.0f, 0.0f, screenSize.x, screenSize.y, true);
		//设置黑色透明度完全透明
		blackBgSprite.alpha = 0.0f;
	}

	/// <summary>
	/// Instant mode writes the cut rectangle at once. Otherwise alpha fades from 0 to
	/// originalBgAlpha and the cut-out tweens over 0.5 seconds; when the tween finishes,
	/// ShowFingerObj and then ShowModelContentPart run once.
	/// </summary>
	private void SetBlackBgPosition(float x, float y, float width, float height, bool bInstant = true)
	{
		if (null == blackBgSprite)
		{
			return;
		}
		if (bInstant)
		{
			blackBgSprite.alpha = originalBgAlpha;
			blackBgSprite.cutCenterX = x;
			blackBgSprite.cutCenterY = y;
			blackBgSprite.cutWidth = width;
			blackBgSprite.cutHeight = height;

		}
		else
		{
			float seconds = 0.5f;
			blackBgSprite.alpha = 0.0f;
			TweenAlpha.Begin(blackBgSprite.gameObject, seconds, originalBgAlpha);
			TweenCutOutSprite tweener = TweenCutOutSprite.Begin(blackBgSprite.gameObject, seconds, new Vector2(x, y), width, height);
			EventDelegate.Add(tweener.onFinished, ShowFingerObj, true);
			EventDelegate.Add(tweener.onFinished, ShowModelContentPart, true);
		}
	}

	private Vector3 CalculateLocalPosition(Vector3 childPos, Vector3 parentPos)
	{
		// Scales the world offset by 0.5 * nhei * Screen.height / Screen.width; for example, nhei
		// 1000 on a 2000x1000 screen gives a factor of 250.
		float height = MainPanelMng.nhei;
		float tmpha = 0.5f * height * ((float)Screen.height) / ((float)(Screen.width));
		return (childPos - parentPos) * tmpha;
	}

	private float CalculateLocalScale()
	{
		float nWidth = MainPanelMng.nhei;
		float ret = 1.0f;
		// Enlarges only on screens narrower than nhei; for example, nhei 1280 on a 960-wide screen
		// gives 1.333, and on wider screens the value is 1.
		if (Screen.width < nWidth)
		{
			ret = nWidth / Screen.width;
		}
		return ret;
	}

	/// <summary>
	/// 开始新手引导
	/// </summary>
	/// <param name="content">仙女说话框内容</param>
	/// <param name="tipTarget">需要引导的控件</param>
	/// <param name="curStyle">模式类型</param>
	/// <param name="showTarget">强制引导中的监视目标</param>
	/// <param name="gType">箭头方向</param>
	public void BeginGuide(string content,
		Transform tipTarget,
		GameObject showTarget,
		GuideForceType curStyle,
		GuideDirection gType = GuideDirection.Left)
	{
		try
		{
			// Restarting at WaitingToShow makes Update wait again for the new target to settle;
			// CancelInvoke drops a pending AutoHidePanel.
			currentState = MyState.WaitingToShow;
			// Re-enables the finger animation that BeginGuideEasyJoyStick turns off.
			NGUITools.SetActiveSelf(fingerAnimationObj, true);
			CancelInvoke();
			this.curForceType = curStyle;
			this.curDirectionType = gType;
			curTargetWidget = tipTarget != null ? tipTarget.gameObject : null;
			IniUIPosition();
			SetContent(content);
			Show(true);
			//强制引导模式
			if (null != showTarget)
			{
				// Without a showTarget, Update never starts BeginAnimation, so the parts stay
				// parked and the background transparent.
				this.showTargetTrans = showTarget.transform;
				this.showTargetTransLastPosition = this.showTargetTrans.position;

			}
			UIControl.Instance.SetHigherUILayer(gameObject, this.mTrans);
		}
		catch (UnityException ue)
		{
			LogManager.Log(ue.ToString(), LogType.UI);
		}
	}
	private IEnumerator BeginAnimation()
	{
		yield return new WaitForSeconds(0.2f);
		currentState = MyState.Showing;
		try
		{
			//强制引导模式
			if (null != showTargetTrans)
			{
				// Target centre in panel-local units, with its widget bounds scaled by
				// CalculateLocalScale so the box matches the target's on-screen size.
				Vector3 targetPos = CalculateLocalPosition(showTargetTrans.position, this.mTrans.position);
				float targetScale = CalculateLocalScale();
				Bounds bound = NGUIMath.CalculateRelativeWidgetBounds(showTargetTrans);
				bound.size = bound.size * targetScale;
				Vector3 tmpCenterPos = targetPos + bound.center;
				this.fingerColiderBounds = new Bounds(new Vector3(tmpCenterPos.x, tmpCenterPos.y, 0.0f), bound.size);

				this.fingerWidger.width = (int)bound.size.x;
				this.fingerWidger.height = (int)bound.size.y;

				int centerWidth = (int)bound.extents.x + 4;
				int centerHeight = (int)bound.extents.y + 4;
				centerHeight = centerHeight % 2 == 0 ? centerHeight : centerHeight + 1;
				this.SetFairyAnimationType(this.curDirectionType);
				// Mode1 and Mode5 animate the cut-out and show finger and content when it ends.
				// Mode2 frames instantly with a nearly clear background. Mode3 leaves the
				// background clear, turns the panel collider off and auto-hides after 5 seconds.
				// Mode4 does nothing here.
				switch (this.curForceType)
				{
					case GuideForceType.Mode1:
					case GuideForceType.Mode5:
						mTipCollider.enabled = true;
						bShowFinger = false;
						SetBlackBgPosition(tmpCenterPos.x, tmpCenterPos.y, bound.size.x, bound.size.y, false);
						break;
					case GuideForceType.Mode2:
						mTipCollider.enabled = true;
						bShowFinger = false;
						this.SetBlackBgPosition(tmpCenterPos.x, tmpCenterPos.y, bound.size.x, bound.size.y);
						blackBgSprite.alpha = 0.03f;
						ShowFingerObj();
						ShowModelContentPart();
						break;
					case GuideForceType.Mode3:
						mTipCollider.enabled = false;
						bShowFinger = false;
						this.ShowFingerObj();
						this.ShowModelContentPart();
						this.BeginAutoHidePanel();
						break;
					case GuideForceType.Mode4:
						break;
				}
			}
		}
		catch (UnityException ue)
		{
			LogManager.Log(ue.ToString(), LogType.UI);
		}
	}

	/// <summary>
	/// 手动摇杆引导
	/// </summary>
	/// <param name="content"></param>
	public void BeginGuideEasyJoyStick(string content)
	{
		try
		{
			// Finger animation off and bRotationFinger on: the finger orbits instead of playing
			// its animation.
			NGUITools.SetActiveSelf(fingerAnimationObj, false);
			EasyJoystick mStick = MainCameraCtrl.G_MoveStick.GetComponent<EasyJoystick>();
			bShowFinger = true;

			bRotationFinger = true;
			fingerTransSprite.pivot = UIWidget.Pivot.TopLeft;

			this.curForceType = GuideForceType.Mode4;
			this.curDirectionType = GuideDirection.Left;
			SetContent(content);
			Show(true);
			UIPanel tmpPanel = this.gameObject.GetComponentInParent<UIPanel>();
			// Joystick screen position goes through the UI camera into this panel's local space,
			// and a fixed 150x150 box is centred there.
			Vector3 tmpPos = new Vector3(mStick.joystickPosition.x, mStick.joystickPosition.y, 0.0f);
			Vector3 worldPos = UIControl.CameraUI.ScreenToWorldPoint(tmpPos);
			Vector3 localPos = this.transform.InverseTransformPoint(worldPos);
			this.fingerColiderBounds = new Bounds(new Vector3(localPos.x, localPos.y, 0.0f), new Vector3(150.0f, 150.0f));
			this.ShowFingerObj();
			this.ShowModelContentPart();
			this.SetFairyAnimationType(GuideDirection.Left);
			// These two calls overwrite the finger offset and module position that ShowFingerObj
			// and ShowModelContentPart just set.
			this.fingerTrans.localPosition = new Vector3(72.0f, 0.0f, 0.0f);
			this.SetTipContentPosition(new Vector3(-75.0f, -189.0f, 0.0f));
			SetFingerDragEvent();
			UIControl.Instance.SetHigherUILayer(gameObject, this.transform);
		}
		catch (UnityException ue)
		{
			LogManager.Log(ue.ToString(), LogType.UI);
		}
	}

	/// <summary>
	/// 设置指引内容相对对象的位置
	/// </summary>
	/// <param name="pos"></param>
	public void SetTipContentPosition(Vector3 pos)
	{
		// Above y = 200 the module is held at 200 and the speech box is raised by the excess; for
		// example, y 260 puts the module at 200 and the box at local y 60. Otherwise the box keeps
		// its previous y.
		float dialogHeight = 0.0f;
		if (pos.y > 200.0f)
		{
			dialogHeight = pos.y - 200.0f;
			pos.y = 200.0f;
		}
		if (dialogHeight > 0 || dialogHeight < 0)
		{
			tipContentTrans.localPosition = new Vector3(tipContentTrans.localPosition.x, dialogHeight, tipContentTrans.localPosition.z);
		}
		this.modelContentPartTrans.transform.localPosition = pos;
		//人物动态模块位置,下部位置为200
		float bottomPos = -200.0f;
		//上部位置为180
		float topPos = 180.0f;
		float fairyHigh = 0;
		// The fairy is offset so it stays within -200 and 180; for example, module y -260 gives a
		// fairy offset of 60, an absolute y of -200.
		if (pos.y < bottomPos)
		{
			fairyHigh = bottomPos - pos.y;
		}
		else if (pos.y > topPos)
		{
			fairyHigh = topPos - pos.y;
		}
		this.fairyModeTrans.transform.localPosition = new Vector3(fairyModeTrans.transform.localPosition.x, fairyHigh, fairyModeTrans.transform.localPosition.z);
	}

	/// <summary>
	/// 设置手动引导时手指拖动事件监听
	/// </summary>
	public void SetFingerDragEvent()
	{
		try
		{
			// OnGuideFingerDrag removes itself, so each subscription reacts to one drag.
			UIEventListener.Get(fingerPartTrans.gameObject).onDrag += OnGuideFingerDrag;
			this.CancelInvoke();
		}
		catch (UnityException ue)
		{
			LogManager.Log(ue.ToString(), LogType.UI);
		}
	}

	/// <summary>
	/// 播放拖动界面响应拖动
	/// </summary>
	public void InVokeDragEvent()
	{
		// Runs the drag handler with no real drag, closing a joystick guide from code.
		OnGuideFingerDrag(null, Vector2.zero);
	}

	/// <summary>
	/// 开始自动隐藏界面
	/// </summary>
	public void BeginAutoHidePanel()
	{
		// Runs by method name; BeginGuide, HidePanel, SetFingerDragEvent and OnGuideFingerDrag
		// cancel it with CancelInvoke.
		this.Invoke("AutoHidePanel", 5.0f);
	}

	/// <summary>
	/// 根据监视的对象，不停地调整指引界面框的坐标，使指引框始终能够套住监视对象
	/// </summary>
	private void RefreshFingerBounds()
	{
		if (null != mTrans && null != showTargetTrans)
		{
			// Same measurement as in BeginAnimation, repeated because the target moved.
			Vector3 targetPos = CalculateLocalPosition(showTargetTrans.position, this.mTrans.position);
			float targetScale = CalculateLocalScale();
			Bounds bound = NGUIMath.CalculateRelativeWidgetBounds(showTargetTrans);
			bound.size = bound.size * targetScale;

			Vector3 tmpCenterPos = targetPos + bound.center;
			this.fingerColiderBounds = new Bounds(new Vector3(tmpCenterPos.x, tmpCenterPos.y, 0.0f), bound.size);

			if (curForceType == GuideForceType.Mode1 ||
				curForceType == GuideForceType.Mode2 ||
				curForceType == GuideForceType.Mode5)
			{
				// If the cut-out tween is still running, it is stopped and the frame jumps into
				// place; its onFinished will not fire, so finger and content are shown here
				// instead.
				TweenCutOutSprite tween = blackBgSprite.gameObject.GetComponent<TweenCutOutSprite>();
				bool tweenWasRunning = false;
				if (null != tween)
				{
					tweenWasRunning = tween.enabled;
					tween.enabled = false;
				}
				SetBlackBgPosition(tmpCenterPos.x, tmpCenterPos.y, bound.size.x, bound.size.y);
				if (tweenWasRunning)
				{
					ShowFingerObj();
					ShowModelContentPart();
				}
			}
		}
	}

	/// <summary>
	/// 设置位置
	/// </summary>
	private void RefreshFingerPosition()
	{
		// The finger part follows the box centre.
		this.fingerPartTrans.localPosition = this.fingerColiderBounds.center;
		this.fingerTrans.localPosition = bShowFinger ? fingerOriPos : new Vector3(1500.0f, 0.0f, 0.0f);
	}

	/// <summary>
	/// 设置位置
	/// </summary>
	private void RefreshModelPositon()
	{
		this.ShowModelContentPart();
	}
	/// <summary>
	/// 显示手指引导位置
	/// </summary>
	private void ShowFingerObj()
	{
		RefreshFingerPosition();
		// Sizing the BoxCollider to the box makes the clickable area cover the framed target.
		this.fingerPartTrans.collider.enabled = true;
		BoxCollider col = this.fingerPartTrans.collider as BoxCollider;
		col.center = Vector3.zero;
		col.size = fingerColiderBounds.size;
		if (CurrentGuideData!=null && CurrentGuideData.mGuideTbl.showEffect!=0)
		{
			this.fingerEffect.Init(fingerPartTrans, 1216);
		}
	}

	/// <summary>
	/// 设置手指引导框的一些颜色，大小的变化
	/// </summary>
	public void ShowModelContentPart()
	{
		float contentLabelWidth = 530.0f;
		// Any direction other than Left flips the speech box pointer 180 degrees.
		Vector3 fairyDir = this.curDirectionType == GuideDirection.Left ? Vector3.zero : new Vector3(0.0f, 0.0f, 180.0f);
		float setFairyX = 2000.0f;
		float tipContentX = 2000.0f;
		// Mode1, Mode2 and Mode4 put fairy and speech box 120 apart on opposite sides. Mode3 and
		// Mode5 park the fairy at 2000, centre the box and use the narrower 295 width. Any other
		// mode parks both.
		switch (this.curForceType)
		{
			case GuideForceType.Mode1:
			case GuideForceType.Mode2:
			case GuideForceType.Mode4:
				if (this.curDirectionType == GuideDirection.Left)
				{
					setFairyX = this.MODEL_CONTENT_X_POS;
					tipContentX = -MODEL_CONTENT_X_POS;
				}
				else
				{
					setFairyX = -this.MODEL_CONTENT_X_POS;
					tipContentX = MODEL_CONTENT_X_POS;
				}
				break;
			case GuideForceType.Mode3:
			case GuideForceType.Mode5:
				tipContentX = 0.0f;
				contentLabelWidth = 295.0f;
				break;
		}
		this.fairyModeTrans.localPosition = new Vector3(setFairyX, 0.0f, 0.0f);
		this.tipContentTrans.localPosition = new Vector3(tipContentX, 0.0f, 0.0f);
		this.tipContentDirTrans.localRotation = Quaternion.Euler(fairyDir);

		// Module centre is half the target width plus half the label width plus 20 from the target
		// centre; for example, Mode1, Left, 200-wide target: 100 + 265 + 20 = 385 to the right.
		// Mode5 ignores the target width.
		float xDistance = this.curForceType == GuideForceType.Mode5 ? 0.0f : fingerColiderBounds.extents.x;
		float tmpDistance = xDistance + contentLabelWidth * 0.5f + 20.0f;
		tmpDistance = this.curDirectionType == GuideDirection.Left ? tmpDistance : -tmpDistance;

		SetTipContentPosition(new Vector3(fingerColiderBounds.center.x + tmpDistance, fingerColiderBounds.center.y, 0.0f));
	}
	private void AutoHidePanel()
	{
		// The ignored event is pushed even when HidePanel returns early because the panel was
		// already hidden.
		HidePanel();
		EventGuideIgnored eventGuideIgnored = EventFactory.Instance.CreateEventGuideIgnored(
					CurrentGuideData,
					CurrentStepIndex);
		EventSystem.Instance.PushEvent(eventGuideIgnored);
	}
	/// <summary>
	/// 隐藏指引面板
	/// </summary>
	private void HidePanel()
	{
		try
		{
			// Returns early when not shown, so onGuideEnd runs at most once per showing.
			this.CancelInvoke();
			if (false == this.IsShown)
			{
				return;
			}
			this.Hide(true);
			// Copied and cleared before the call, so a callback that starts a new guide can set a
			// fresh onGuideEnd.
			VoidDelegate tmpOnGuide = this.onGuideEnd;
			this.onGuideEnd = null;
			if (null != tmpOnGuide)
			{
				tmpOnGuide();
			}
		}
		catch (UnityException ue)
		{
			LogManager.Log(ue.ToString(), LogType.UI);
		}
	}

	/// <summary>
	/// 拖动指引框时的处理
	/// </summary>
	/// <param name="button"></param>
	/// <param name="delta"></param>
	private void OnGuideFingerDrag(GameObject button, Vector2 delta)
	{
		try
		{
			// Unloads the panel directly, without running onGuideEnd or pushing any event.
			this.CancelInvoke();
			UIEventListener.Get(this.fingerPartTrans.gameObject).onDrag -= OnGuideFingerDrag;
			if (false == this.IsShown)
			{
				return;
			}
			this.isShown = false;
			UIControl.Instance.PanelManager.UnLoadMainPanel(Panels.GuideTips);
		}
		catch (UnityException ue)
		{
			LogManager.Log(ue.ToString(), LogType.UI);
		}
	}

	/// <summary>
	/// 点击指引框的处理
	/// </summary>
	/// <param name="button">指引框</param>
	private void OnGuideFingerClick(GameObject button)
	{
		try
		{
			// HidePanel runs onGuideEnd before the clicked event is pushed.
			HidePanel();

			EventGuideButtonClicked eventGuideButtonClicked = EventFactory.Instance.CreateEventGuideButtonClicked(
				CurrentGuideData,
				CurrentStepIndex);

			EventSystem.Instance.PushEvent(eventGuideButtonClicked);
		}
		catch (UnityException ue)
		{
			LogManager.Log(ue.ToString(), LogType.UI);
		}

	}

	/// <summary>
	/// 设置说话框的内容
	/// </summary>
	/// <param name="content">内容</param>
	public void SetContent(string content)
	{
		contentLabel.text = content;
	}

	/// <summary>
	/// 设置指引方向,仙女动画太麻烦，目前不考虑仙女指引问题
	/// </summary>
	/// <param name="gType">方向</param>
	public void SetFairyAnimationType(GuideDirection gType)
	{
		// Deactivates the fairy animator object for every direction value.
		this.fairyAnimatorCtrl.gameObject.SetActive(false);
	}
}
