/*
 * Drives the main gameplay camera and the touch and virtual-joystick input on the same object.
 * Awake stores the singleton, prepares the scene manager, builds or resizes the joystick and may
 * add mobile highlighting; Start records the baseline height and distance that LateUpdate later
 * scales when it places the camera behind and above the player. Each Update turns a single-finger
 * tap into NPC interaction, targeting, attacks or a move to a terrain point, and the joystick
 * reports drags through On_JoystickMove and On_JoystickMoveEnd. Static flags isAllowScroll and
 * isThroughAgentToLookAtTarget are shared with other code, and bStayPlayerHead switches between
 * player-following and scripted camera tweens. The file also runs a PK start countdown and lazily
 * created post effects.
 */
using System.Linq;
using SHJXCORE;
using ValvaLor;
using System;
using UnityEngine;
public class MainCameraCtrl : MonoBehaviour
{
    /// <summary>
    /// Reference screen size for the layout; the real screen is divided by these values to scale
    /// the joystick.
    /// </summary>
    private const float DefaultWidth = 1136f;
    private const float DefaultHeight = 640f;
    /// <summary>
    /// Joystick centre in reference pixels, scaled by the screen ratio in InitializeParameters.
    /// </summary>
    private const float JoyStickXPos = 160;
    private const float JoyStickYPos = 160;

    public Transform target;
    /// <summary>
    /// Baseline camera height; zero means "not set" and Start replaces it with Height, and
    /// AdjustCamera scales from it.
    /// </summary>
    public float ModifyHeight = 0;
    public float ModifyDistance = 0;
    private EasyJoystick moveStick;
    /// <summary>
    /// 虚拟摇杆
    /// </summary>
    public static GameObject G_MoveStick;
    /// <summary>
    /// above and bg are the visible joystick textures used while touching; the "Hide" pair is shown
    /// when idle.
    /// </summary>
    private Texture above;
    private Texture aboveHide;
    private Texture bg;
    private Texture bgHide;
    /// <summary>
    /// Set when a touch begins inside the joystick zone, so that touch's end hides the stick after
    /// a delay.
    /// </summary>
    private bool bInTouch = false;
    private static bool _UseHighlight = false;
    /// <summary>
    /// Shared by all instances and created at most once, on the main camera.
    /// </summary>
    private static HighlightingSystem.HighlightingMobile highlightingMobile = null;
    private void Awake()
    {
        // Set first so code run by the steps below can already reach this object through Instance.
        Instance = this;


        Initialize();
        G_MoveStick = GameObject.Find("MoveStick");
        InitializeParameters();
        InitHighlight();
        // One-shot flag: it is cleared here so only the first camera created after it was set
        // hides the joystick.
        if (PersonControl.isGMCreateRole1)
        {
            PersonControl.isGMCreateRole1 = false;
            SetJoyStickStatus(false);
        }
    }
    void Start()
    {
        // Runs before the baselines are recorded; in watch mode it places the camera at a fixed
        // pose that AdjustCamera then leaves alone.
        AdjustWatchFight();
        // With the defaults Height 1 and Distance 3, the baselines become 1 and 3 unless set in
        // the inspector.
        if (ModifyHeight == 0f)
        {
            ModifyHeight = Height;
        }
        if (ModifyDistance == 0f)
        {
            ModifyDistance = Distance;
        }
        gameObject.AddComponent<CameraSmoothControl>();
    }

    private void Initialize()
    {
        SingletonObject<SceneManager>.Instance.InitializeRootNode();
        SingletonObject<SceneManager>.Instance.InitializeObjMap();
        // Any scene type other than NormalScene switches path finding to the Other mode.
        if (SingletonObject<SceneManager>.Instance.CurCreateSceneType != CreateSceneType.NormalScene)
        {
            MinPathFinding.Instance.pfType = PathFindingType.Other;
        }
    }

    void Update()
    {
        TouchControl();
        UpdateHighlight();
    }

    void LateUpdate()
    {
        // Camera placement runs in LateUpdate so it follows the player's position after this
        // frame's movement.
        AdjustCamera();
    }



    public static bool UseHighlight
    {
        get { return _UseHighlight; }
        set
        {
            // The effect is switched only when the value changes, so repeated assignments are
            // cheap.
            if (_UseHighlight != value)
            {
                _UseHighlight = value;
                SwitchHighlighting(_UseHighlight);
            }
        }
    }

    private void InitHighlight()
    {
        // The component is added only if highlighting is already on at Awake and the device
        // supports image effects.
        if (UseHighlight && SystemInfo.supportsImageEffects)
        {
            if (highlightingMobile == null && Camera.main != null)
                highlightingMobile = Camera.main.gameObject.AddComponentEx<HighlightingSystem.HighlightingMobile>();
        }
    }

    private static void SwitchHighlighting(bool enable)
    {
        if (highlightingMobile != null)
            highlightingMobile.enabled = enable;
    }

    private void UpdateHighlight()
    {
        // Throttles the check to every third frame.
        if (Time.frameCount % 3 != 0)
            return;

        if (highlightingMobile != null)
        {
            if (SequenceManager.Instance)
                highlightingMobile.enabled = _UseHighlight && HighlightingSystem.HighlightingBase.highlighters.Count > 0 && !SequenceManager.Instance.IsPlaying();
            else
                highlightingMobile.enabled = false;
        }
    }
    /// <summary>
    /// 是否允许镜头滚动
    /// </summary>
    public static bool isAllowScroll = true;

    /// <summary>
    /// 是否地图上任意点击摇杆移动时，转向鼠标所指的方向
    /// </summary>
    public static bool isThroughAgentToLookAtTarget = true;


    public static MainCameraCtrl Instance
    {
        get;
        set;
    }

    public bool IsRideShortcutShow
    {
        get
        {
            // True while the stick shows its idle "hide" texture, which HideMoveStick sets and
            // touches or drags replace.
            return (moveStick != null && aboveHide != null && moveStick.touchTexture == aboveHide);
        }
    }

    /// <summary>
    /// 设置虚拟摇杆的显示/隐藏状态
    /// </summary>
    /// <param name="bShow"></param>
    static public void SetJoyStickStatus(bool bShow)
    {
        // G_MoveStick is found by name in Awake; if none exists this does nothing.
        if (null != G_MoveStick)
        {
            NGUITools.SetActive(G_MoveStick.gameObject, bShow);
        }
    }

    /// <summary>
    /// 初始化参数
    /// </summary>
    private void InitializeParameters()
    {
        // The joystick lives on a child named MoveStick; the first branch configures a freshly
        // added joystick, the second resizes one that already exists.
        Transform MoveStickTransform = transform.FindChild("MoveStick");
        if (null == MoveStickTransform.gameObject.GetComponent<EasyJoystick>())
        {
            MoveStickTransform.gameObject.AddComponent<EasyJoystick>();
            moveStick = MoveStickTransform.GetComponent(typeof(EasyJoystick)) as EasyJoystick;
            // Uses the larger screen ratio. At 1920x1080, xn is about 1.690 and yn 1.6875, so m is
            // about 1.690, zoneRadius about 135.2, zoneRadiusEx about 109.9 and TouchSize about
            // 67.6.
            float xn = Screen.width / DefaultWidth;
            float yn = Screen.height / DefaultHeight;
            float m = xn <= yn ? yn : xn;
            moveStick.zoneRadius = m * 80;
            moveStick.zoneRadiusEx = m * 65;
            moveStick.TouchSize = m * 40;
            // s shifts the centre by half the growth of a 100-pixel box; at 1920x1080 s is about
            // 69, giving a centre near (304.9, 304.5).
            float s = m * 100 - 100;
            moveStick.joystickPosition.Set((Screen.width * JoyStickXPos / DefaultWidth) + (s / 2), (Screen.height * JoyStickYPos / DefaultHeight) + (s / 2));
            // The joystick sends its move events by SendMessage to this object, reaching
            // On_JoystickMove and On_JoystickMoveEnd.
            moveStick.ReceiverObjectGame = gameObject;
            moveStick.RestrictArea = true;
            moveStick.interaction = EasyJoystick.InteractionType.EventNotification;
            moveStick.useBroadcast = true;
            moveStick.messageMode = EasyJoystick.Broadcast.SendMessage;
            bg = Resources.Load("Textures/JoyStick/move_bg") as Texture; //原来的摇杆
            bgHide = Resources.Load("Textures/JoyStick/move_bg") as Texture;
            moveStick.areaTexture = bgHide;
            above = Resources.Load("Textures/JoyStick/move_above") as Texture;
            aboveHide = Resources.Load("Textures/JoyStick/move_above_hide") as Texture;
            // Starts in the idle look; TouchControl and On_JoystickMove switch to the visible
            // textures.
            moveStick.touchTexture = aboveHide;
            moveStick.showDeadZone = false;
            moveStick.RestrictArea = false;
        }
        else
        {
            moveStick = MoveStickTransform.GetComponent(typeof(EasyJoystick)) as EasyJoystick;
            // This branch uses the smaller ratio instead. At 1920x1080, a is 1.6875, giving
            // zoneRadius 67.5, TouchSize 135 and a centre near (304.8, 304.4).
            float a = Screen.width / DefaultWidth <= Screen.height / DefaultHeight ? Screen.width / DefaultWidth : Screen.height / DefaultHeight;
            moveStick.zoneRadius = a * 40;   //灵敏度；数字越大，虚拟摇杆越不敏感
            moveStick.TouchSize = a * 80;    //摇杆头大小；数字越大，虚拟摇杆越大
            float aaa = Screen.width / DefaultWidth <= Screen.height / DefaultHeight ? Screen.width / DefaultWidth : Screen.height / DefaultHeight;
            float bbb = aaa * 100 - 100;
            moveStick.joystickPosition.Set((Screen.width * JoyStickXPos / DefaultWidth) + (bbb / 2), (Screen.height * JoyStickYPos / DefaultHeight) + (bbb / 2));
            moveStick.ReceiverObjectGame = gameObject;
            moveStick.RestrictArea = true;
        }

        // Stops any movement the player had when the camera was created.
        if (null != PersonControl.Instance)
        {
            PersonControl pp = PersonControl.Instance;
            if (null != pp)
            {
                pp.StopMove();
            }

        }
    }

    /// <summary>
    /// 监视战的特别摄像机动画处理
    /// </summary>
    private void AdjustWatchFight()
    {
        // Watch mode applies only when watching is flagged and the scene is a PK instance.
        bool needInitWatch = SHJXCORE.SingletonObject<SceneManager>.Instance.bWatchWukui && SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance;
        if (needInitWatch)
        {
            // Fixed overview pose for watching; AdjustCamera returns early while bWatchWukui is
            // set, so the pose is kept.
            transform.localPosition = new Vector3(11.05f, 23.36f, 17.47f);
            transform.localRotation = Quaternion.Euler(32.86f, 59.64f, 0f);
            UIUtility.SwitchUI(false);
            MainPanel.OpenMainUIForWatchFight();

            if (null != PersonControl.Instance)
            {
                // Moves the player to the LayerAirBall layer, which the inline note says stops
                // other players hitting them; otherwise the player goes back to LayerModel.
                NGUITools.SetLayer(PersonControl.Instance.gameObject, LayerMask.NameToLayer(GameDefines.LayerAirBall));//无敌状态，其他玩家不能打到
            }
        }
        else
        {
            if (null != PersonControl.Instance)
            {
                NGUITools.SetLayer(PersonControl.Instance.gameObject, LayerMask.NameToLayer(GameDefines.LayerModel));
            }
        }
    }

    /// <summary>
    /// 载入场景的时候是不是显示倒计时
    /// </summary>
    public void PKSceneReadyTime()
    {
        // Shows the first tip at once, then registers CountDownWukuiTime with a one-second
        // interval.
        if (SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance && PKDataModel.Instance.WukuiFinalPKCD > 0)
        {
            string data = string.Format("对战将在{0}秒后开始！！", PKDataModel.Instance.WukuiFinalPKCD);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, data, Color.green);
            GameTimer.GetMe().AddTimer(new OnTimeTick(CountDownWukuiTime), 1f, -1);
        }
    }

    public void DeleteCountDownFunc()
    {
        // Makes a new delegate to the same method on this object; .NET delegates for the same
        // instance method and target compare equal.
        GameTimer.GetMe().DelTimer(new OnTimeTick(CountDownWukuiTime));
    }

    /// <summary>
    /// 神武榜终极对决载入前的倒计时
    /// </summary>
    private void CountDownWukuiTime()
    {
        // Removes the timer if the scene changed before the countdown ended.
        if (SingletonObject<SceneManager>.Instance.CurCreateSceneType != CreateSceneType.PKSceneInstance)
        {
            DeleteCountDownFunc();
            return;
        }
        PKDataModel.Instance.WukuiFinalPKCD--;
        string data = string.Format(Config.GetDictionary(8612)._CN, PKDataModel.Instance.WukuiFinalPKCD);
        // Tips appear only at multiples of ten and in the last five seconds. Starting from 30,
        // ticks show 20, 10, then 5 to 1, and the timer is removed at 0.
        if (PKDataModel.Instance.WukuiFinalPKCD > 0 && PKDataModel.Instance.WukuiFinalPKCD % 10 == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, data, Color.green);
        }
        else if (PKDataModel.Instance.WukuiFinalPKCD > 0 && PKDataModel.Instance.WukuiFinalPKCD <= 5)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, data, Color.green);
        }
        else if (PKDataModel.Instance.WukuiFinalPKCD <= 0)
        {
            GameTimer.GetMe().DelTimer(new OnTimeTick(CountDownWukuiTime));
        }
    }

    /// <summary>
    /// Holds the forward tween so a later reverse call can play it back; null means no forward
    /// tween is pending.
    /// </summary>
    TweenTransform transTweener = null;
    /// <summary>
    /// 摄像机动画
    /// </summary>
    /// <param name="targetTrans"></param>
    /// <param name="time"></param>
    /// <param name="bForward"></param>
    public void ActionCameraPosition(Transform targetTrans, float time, bool bForward = true)
    {
        if (targetTrans == null)
        {
            return;
        }

        // A reverse request without a stored forward tween is ignored.
        if (!bForward && transTweener == null)
            return;

        if (bForward)
        {
            transTweener = TweenTransform.Begin(gameObject, time, targetTrans);
            // Stops AdjustCamera from following the player so the tween controls the camera.
            bStayPlayerHead = false;
        }
        else
        {
            transTweener.duration = time;
            // The one-shot callback restores player following once the reverse tween finishes.
            EventDelegate.Add(transTweener.onFinished, CameraBackCallBack, true);
            transTweener.PlayReverse();
            // Cleared so a second reverse call returns early instead of replaying.
            transTweener = null;
        }
    }

    private void CameraBackCallBack()
    {
        bStayPlayerHead = true;
    }
    /// <summary>
    /// 摄像机是否一直停留在主角后面
    /// </summary>
    public bool bStayPlayerHead = true;
    /// <summary>
    /// 摄像机离主角的距离
    /// </summary>
    public float Distance = 3f;
    /// <summary>
    /// 摄像机高度
    /// </summary>
    public float Height = 1f;
    /// <summary>
    /// 摄像机偏移量
    /// </summary>
    public float Offset = 1f;
    /// <summary>
    /// 移动时摄像机绕X轴角度,主角后面时！-
    /// </summary>
    public float XRotate = 3f;
    /// <summary>
    /// 默认摄像机绕X轴角度
    /// </summary>
    public float YRotate = 1f;

    /// <summary>
    /// 转动视角浏览周围环境时，摄像机的回归速度
    /// </summary>
    public float CameraCatchLerp = 25f;

    /// <summary>
    /// Makes the first AdjustCamera call place the camera and rotation directly, without
    /// interpolation.
    /// </summary>
    private bool force = true;
    /// <summary>
    /// 调整摄像机角度和视角
    /// </summary>
    private void AdjustCamera()
    {
        // Follow is skipped without a player, in watch mode, or while a tween has the camera.
        if (null == PersonControl.Instance)
            return;

        if (SingletonObject<SceneManager>.Instance.bWatchWukui)
            return;
        if (!bStayPlayerHead)
        {
            return;
        }
        if (isAllowScroll)
        {
            // With default baselines (height 1, distance 3), a scroll factor of 1 gives Height 1
            // and Distance 3; a factor of 0 gives Height 0.5 and Distance 0.6*3*0.5+1.2 = 2.1.
            Height = (0.5f * CameraSmoothControl.ScrollFactor + 0.5f) * ModifyHeight;
            Distance = 0.6f * ModifyDistance * Height / ModifyHeight + 0.4f * ModifyDistance;
        }

        Vector3 boundLocalPos = new Vector3(Offset, Height, -Distance);
        // Scales the offset so its length equals Distance: (1, 1, -3) has length about 3.317 and
        // becomes about (0.904, 0.904, -2.714).
        boundLocalPos = Vector3.Normalize(boundLocalPos) * Distance;

        Vector3 worldPos = PersonControl.Instance.GetPosition() + boundLocalPos;
        // Pitch grows with distance: XRotate 3 at Distance 3 plus YRotate 1 gives 10 degrees; yaw
        // and roll stay 0.
        float Xangle = this.XRotate * Distance + YRotate;

        if (force)
        {
            transform.position = worldPos;
            transform.rotation = Quaternion.Euler(Xangle, 0, 0);

            force = false;
        }
        else
        {
            // A Lerp factor of 1 puts the camera exactly at worldPos each frame; only the rotation
            // eases, by Time.smoothDeltaTime per frame.
            CameraCatchLerp = 25f;
            transform.position = new Vector3(Mathf.Lerp(transform.position.x, worldPos.x, 1f),
                                                Mathf.Lerp(transform.position.y, worldPos.y, 1f),
                                                Mathf.Lerp(transform.position.z, worldPos.z, 1f));
            transform.rotation = Quaternion.Lerp(transform.rotation,
                                                   Quaternion.Euler(Xangle, 0, 0),
                                                   Time.smoothDeltaTime);
        }
    }
    private Vector3 lastJoystickAxis = new Vector3();
    /// <summary>
    /// 触屏点击地面、NPC等，触发寻路
    /// </summary>
    private void TouchControl()
    {

        try
        {
            // Input is skipped while watching a PK scene, during a guided path and while the
            // pointer is over a UI object.
            if (SingletonObject<SceneManager>.Instance.bWatchWukui && SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
                return;

            if (NewPlayerGuideControl.IsPathing())
            {
                return;
            }

            if (UICamera.hoveredObject != null)
            {
                return;
            }
            if (Input.touchCount == 1)
            {
                Touch nowTouch = Input.GetTouch(0);
                if (nowTouch.phase == TouchPhase.Began)
                {

                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                    RaycastHit hit;
                    //原来是每一层调用一次Raycast函数，有5次调用，采用按位或操作完成层过滤以后只需调用Raycast一次就可以了。
                    int lm = (1 << LayerMask.NameToLayer(GameDefines.LayerTerrain)) | (1 << LayerMask.NameToLayer(GameDefines.LayerNPC))
                        | (1 << LayerMask.NameToLayer(GameDefines.LayerEnemy)) | (1 << LayerMask.NameToLayer(GameDefines.LayerNoSupportTouch))
                        | (1 << LayerMask.NameToLayer(GameDefines.LayerModel));
                    if (moveStick != null && moveStick.enable)
                    {
                        // Touches inside the joystick radius belong to the stick: with zoneRadius
                        // 135 an offset of (100, 80) gives 16400, under 18225, so the textures
                        // turn visible and no raycast happens.
                        Vector2 vv = new Vector2(Input.mousePosition.x, Input.mousePosition.y) - moveStick.joystickPosition;
                        if (vv.sqrMagnitude <= moveStick.zoneRadius * moveStick.zoneRadius)
                        {
                            moveStick.touchTexture = above;
                            moveStick.areaTexture = bg;
                            bInTouch = true;
                            return;
                        }
                    }
                    // Ray length is 50 units.
                    if (Physics.Raycast(ray, out hit, 50, lm))
                    {
                        if (PersonControl.Instance == null)
                        {
                            return;
                        }
                        // NPC taps walk to the NPC and cancel pending skill attempts.
                        if (hit.collider.gameObject.layer == LayerMask.NameToLayer(GameDefines.LayerNPC))
                        {
                            SpritePlayer npc = hit.collider.GetComponent<SpritePlayer>();
                            HeroManager.Inst.m_pMoveManager.MoveToNpc(npc);
                            HeroSkillManager.Instance.StopTrySkill();
                        }
                        else if (hit.collider.gameObject.layer == LayerMask.NameToLayer(GameDefines.LayerEnemy))
                        {
                            SpritePlayer enemy = hit.collider.GetComponent<SpritePlayer>();
                            PersonControl.Instance.TargetObject = enemy;
                            // The enemy is always targeted, but the skill on button 1 is tried
                            // only when judgeCamp returns true.
                            bool Js = PersonControl.Instance.judgeCamp(enemy, -1);
                            if (Js)
                                HeroSkillManager.Instance.TryUseSkill(HeroSkillManager.Instance.GetSkillIdByBtn(1), GameDefines.SkillFromIdentifier.Touch); ;
                        }
                        else if (hit.collider.gameObject.layer == LayerMask.NameToLayer(GameDefines.LayerModel))
                        {
                            SpritePlayer enemy = SHJXCORE.Singleton<SpriteManager>.Instance.GetPlayerData(hit.collider.gameObject);
                            // On the Model layer the first tap on another player selects them; a
                            // second tap on the current target tries the button 1 skill if
                            // AIControl.CanBeHit allows.
                            if (enemy != null && enemy.playerId != PersonControl.Instance.playerId)
                            {
                                if (PersonControl.Instance.TargetObject != null && PersonControl.Instance.TargetObject.gameObject.Equals(hit.collider.gameObject))
                                {
                                    if (AIControl.CanBeHit(PersonControl.Instance.TargetObject))
                                        HeroSkillManager.Instance.TryUseSkill(HeroSkillManager.Instance.GetSkillIdByBtn(1), GameDefines.SkillFromIdentifier.Touch);
                                }
                                else
                                {
                                    PersonControl.Instance.TargetObject = enemy;
                                    HeroSkillManager.Instance.StopTrySkill();
                                }
                            }
                        }
                        else if (hit.collider.gameObject.layer != LayerMask.NameToLayer(GameDefines.LayerNoSupportTouch))
                        {
                            if (RuntimeSettings.AllowNavMeshMove && PersonControl.Instance.enableTouchTerrain)
                            {
                                HeroSkillManager.Instance.StopTrySkill();
                                HeroSkillManager.Instance.EndAutoAttack();
                                AIAutoUseSkillControler.ResetAutoSkillCd(3);
                                Vector3 point = hit.point;

                                bool showForClick = (!SequenceManager.Instance.IsPlaying());

                                if (showForClick)
                                {
                                    // Loads click-marker resource 1252 asynchronously, puts it 0.5
                                    // units above the hit point under the effect root and destroys
                                    // it after one second.
                                    SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1252, delegate(int tblId, UnityEngine.Object obj, object param)
                                    {
                                        if (null != obj)
                                        {
                                            var go = obj as GameObject;
                                            go.transform.position = point + 0.5f * Vector3.up;
                                            go.transform.parent = Utility.GetEffectRoot();

                                            Destroy(go, 1);
                                        }
                                    }
                                    , null, GameManager.Instance.transform);
                                }
                                HeroSkillManager.Instance.StopTrySkill();
                                // The tap moves the player only while SimpleRpgCamera.intance is
                                // null.
                                if(SimpleRpgCamera.intance == null)
                                {
                                    PersonControl.Instance.IsJoystickMoveFlag = false;
                                    PersonControl.Instance.MoveTo(point, GameDefines.RunType.NavAgent, 0.01f, false);
                                }
                            }
                        }
                        // Reached for every hit on the masked layers, including
                        // LayerNoSupportTouch, once a player exists.
                        QuestManager.Instance.BreakAutoMissionTracing();

                    }
                }
            }
            if (Input.touchCount == 1)
            {
                Touch nowTouch = Input.GetTouch(0);
                if (nowTouch.phase == TouchPhase.Ended)
                {
                    if (bInTouch)
                    {
                        bInTouch = false;
                        // Hides the stick half a second after a touch that began in its zone ends;
                        // HideMoveStick removes the timer itself.
                        GameTimer.GetMe().AddTimer(new OnTimeTick(HideMoveStick), 0.5f, (-1));
                    }
                }

            }
        }
        catch (System.Exception e)
        {
            // Any exception in the input pass is logged, and the next frame tries again.
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }


    void On_JoystickMoveEnd(MovingJoystick move)
    {
        // Only a joystick-driven run is stopped; a NavAgent move started by a tap keeps going.
        if (PersonControl.Instance != null && PersonControl.Instance.CurrRunType == GameDefines.RunType.JoyStick)
        {
            PersonControl.Instance.StopMove();
            PersonControl.Instance.IsJoystickMoveFlag = false;
            AIAutoUseSkillControler.ResetAutoSkillCd(3);
        }
        // Restores camera scroll so AdjustCamera recomputes Height and Distance again.
        isAllowScroll = true;
        isThroughAgentToLookAtTarget = true;
        GameTimer.GetMe().AddTimer(new OnTimeTick(HideMoveStick), 0.5f, (-1));
    }

    void On_JoystickMove(MovingJoystick move)
    {
        moveStick.touchTexture = above;
        moveStick.areaTexture = bg;
        if (PersonControl.Instance != null)
        {
            // The axis is normalized, so speed alone sets the length; it is rotated by the
            // camera's yaw, making "up" on the stick mean away from the camera.
            Vector2 vv = move.joystickAxis.normalized;
            Vector3 relativeDir = Quaternion.AngleAxis(transform.eulerAngles.y, new Vector3(0, 1, 0)) * new Vector3(vv.x, 0, vv.y);
            relativeDir.x = relativeDir.x * PersonControl.Instance.speed;
            relativeDir.z = relativeDir.z * PersonControl.Instance.speed;
            PersonControl.Instance.MoveTo(relativeDir, GameDefines.RunType.JoyStick, 0.01f, false);
            if (lastJoystickAxis != relativeDir)
            {
                lastJoystickAxis.x = relativeDir.x;
                lastJoystickAxis.y = relativeDir.z;
            }
            QuestManager.Instance.BreakAutoMissionTracing();
            HeroSkillManager.Instance.EndAutoAttack();
            AIAutoUseSkillControler.ResetAutoSkillCd(3);
        }
        // Freezes the scroll-driven height and distance while dragging.
        isAllowScroll = false;
        isThroughAgentToLookAtTarget = false;
    }

    void HideMoveStick()
    {
        // Removes its own timer so the hide runs once per scheduling.
        GameTimer.GetMe().DelTimer(new OnTimeTick(HideMoveStick));
        moveStick.touchTexture = aboveHide;
        moveStick.areaTexture = bgHide;
    }

    void UpdateVignette(float val)
    {
        // Called by name through iTween's onupdate during the fade-in started by Vignette.
        if (_Vignetting != null)
            _Vignetting.intensity = val;
    }

    Vignetting _Vignetting = null;
    public void Vignette(bool enable)
    {
        // All three post effects do nothing when post effects are disabled in SysConfig.
        if (!SysConfig.enablePostEffect)
            return;

         if (_Vignetting == null)
        {
            // Created once on the main camera and started disabled, so the state check below
            // decides whether to switch it on.
            _Vignetting = ValvaLorTools.Vignette(Camera.main, enable, 0f);
            if (_Vignetting != null)
                _Vignetting.enabled = false;
        }

        if (_Vignetting == null)
            return;
        // Repeated calls with the current state return early, so the fade restarts only on a real
        // off-to-on change.
        if (_Vignetting.enabled == enable)
            return;

        if (enable)
        {
            _Vignetting.intensity = 0f;
            // Fades intensity from 0 to 7 over 0.5 seconds; turning off disables the effect at
            // once.
            iTween.ValueTo(gameObject, iTween.Hash
                                    (
                                        "from", 0f,
                                        "to", 7f,
                                        "time", 0.5f,
                                        "onupdate", "UpdateVignette"
                                    )
                            );
        }
        _Vignetting.enabled = enable;
    }

    GrayscaleEffect _GrayscaleEffect = null;
    public void Grayscale(bool enable)
    {
        if (!SysConfig.enablePostEffect)
            return;

        if (_GrayscaleEffect == null)
        {
            // Same lazy pattern as Vignette, without a fade.
            _GrayscaleEffect = ValvaLorTools.Grayscale(Camera.main, enable);
            if (_GrayscaleEffect != null)
                _GrayscaleEffect.enabled = false;
        }
           

        if (_GrayscaleEffect == null)
            return;
        if (_GrayscaleEffect.enabled == enable)
            return;

        _GrayscaleEffect.enabled = enable;
    }

    ScreenOverlay _ScreenOverlay_SplatBlood = null;
    public void SplatBlood(bool enable)
    {
        if (!SysConfig.enablePostEffect)
            return;

        if (_ScreenOverlay_SplatBlood == null)
        {
            // The overlay texture is loaded once, when the effect is first created.
            Texture2D texture = Resources.Load<Texture2D>("Textures/PostEffect/binsi");
            _ScreenOverlay_SplatBlood = ValvaLorTools.Overlay(Camera.main, enable, ScreenOverlay.OverlayBlendMode.AlphaBlend, texture, 1f);
            if (_ScreenOverlay_SplatBlood != null)
                _ScreenOverlay_SplatBlood.enabled = false;
        }

        if (_ScreenOverlay_SplatBlood == null)
            return;
        if (_ScreenOverlay_SplatBlood.enabled == enable)
            return;

        if (enable)
        {
            _ScreenOverlay_SplatBlood.intensity = 1f;
            _ScreenOverlay_SplatBlood.factor = 0f;
            // Pulses factor between 0 and 1 every 0.6 seconds in a ping-pong loop through
            // UpdateSplatBlood.
            iTween.ValueTo(gameObject, iTween.Hash
                                    (
                                        "from", 0f,
                                        "to", 1f,
                                        "time", 0.6f,
                                        "onupdate", "UpdateSplatBlood",
                                        "looptype", iTween.LoopType.pingPong
                                    )
                            );
        }

        _ScreenOverlay_SplatBlood.enabled = enable;
    }

    void UpdateSplatBlood(float val)
    {
        // Receives each iTween value and sets the overlay's blend factor.
        if (_ScreenOverlay_SplatBlood != null)
            _ScreenOverlay_SplatBlood.factor = val;
    }

}
