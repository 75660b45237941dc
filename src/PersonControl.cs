/*
 * Drives the locally controlled player character on top of PlayerControl: it holds the current
 * attack target, runs per-frame and per-second ticks for many game managers, turns move requests
 * into joystick, nav-mesh or AI movement, batches item pickups into one server message per second,
 * and reacts to hits, death, relive and server base-info updates. A static Instance is read by
 * many methods in place of this, so they act on whatever object it holds. Init sets up skills,
 * chat and the direction arrow and replays chat buffered in the static chatMsgList; SelfStart then
 * caches the transform and nav agent and reads tuning constants. The TargetObject setter is where
 * highlighting, the target panel, auto-attack shutdown and immediate or deferred skill breaking
 * are tied together, and other methods clear a target simply by assigning null to it.
 */
using System;
using System.Collections.Generic;
using SHJXCORE;
using selnero.message;
using UnityEngine;

/// <summary>
/// 玩家类
/// </summary>
public class PersonControl : PlayerControl
{
    /// <summary>
    /// Filled in Init from the AIControl component on the same object.
    /// </summary>
    public AIControl aiControl;
    /// <summary>
    /// Cached in SelfStart.
    /// </summary>
    public Transform mTransform;
    #region 公会相关
    public int rideIndex = -1; //当前坐骑
    
    public bool BEverJoinGang = false; //之前加入过公会
    public int OutGangTimes = 0;       //退出公会次数
    public int LastOutGangTime = 0;    //上次退出公会时间

    public int LeftWorldChatTimes = 0; //广播剩余次数
    #endregion
    //设置优先射击的目标
    private SpritePlayer _targetObject = null;
    //技能ID
    public int skillId = -1;
    //是否摇杆操作移动中
    public bool IsJoystickMoveFlag = false;
    //任务方向箭头
    ArrowControl Arrow = null;
    //拾取间隔计时(1s)
    float curTotalTime = 0;
    /// <summary>
    /// curTotalTime accumulates frame time; lastTotalTime is its value at the last pickup pass, so
    /// PickItemIfFind does its work once the total is at least 1 second past it.
    /// </summary>
    float lastTotalTime = 0;
    public int delayTime = 0;                                               //冒泡文字延时
    public bool bFirstEnterGame = false;                                    //首次登陆游戏
    public bool bPkModeInit = false;
    /// <summary>
    /// Set by the first SetPlayerBaseInfo so the buff list carried in base info is applied once per
    /// object, not on every update.
    /// </summary>
    public bool bSyncBuffInit = false;
    /// <summary>
    /// Fetched and toggled in SelfStart; the movement code below works through the agent member
    /// instead of this field.
    /// </summary>
    public NavMeshAgent mAgent;
    /// <summary>
    /// Second countdown ticked in UpdateSecond; -1 means idle, and dropping below zero runs the
    /// relive or quit action picked by ReliveType.
    /// </summary>
    public int ReliveLeftSec = 0;
    /// <summary>
    /// World boss relive countdown, ticked in UpdateSecond like ReliveLeftSec; -1 means idle.
    /// </summary>
    public int WorldBossPlayerReliveSec = 0;
    /// <summary>
    /// Remembers whether the low-health blood splat is on, so UpdatePostEffect calls SplatBlood
    /// only when the state changes.
    /// </summary>
    private bool isDying = false;
    protected float syncTime = 0;
    /// <summary>
    /// Set when the target is cleared while the dummy is mid-skill and breaking is not yet allowed;
    /// HandleEvent breaks the skill at the next AE_CanBreakSkill, and animation start or skill end
    /// cancels it.
    /// </summary>
    private bool bBreakNext = false;
    public Transform weaponTrans;
    /// <summary>
    /// Default 12 units, replaced from the clear_target_distance constant in SelfStart; SelfUpdate
    /// drops the target once it is farther than this in 3D.
    /// </summary>
    private float ClearTargetPanelDistance = 12.0f;
    /// <summary>
    /// Replaced from the ResetTargetAngle constant in SelfStart when that constant exists.
    /// </summary>
    public float ResetTargetAngle = 90f;
    /// <summary>
    /// While true, CheckMoneyChange skips the bank money comparison.
    /// </summary>
    public bool bFirstReqInfo = true;
    /// <summary>
    /// One path object reused by every joystick path query; ClearCorners empties it before each
    /// CalculatePath.
    /// </summary>
    private NavMeshPath _NavPath = new NavMeshPath();
    /// <summary>
    /// -1 means none; 0 starts the copy-scene quit timer on expiry; other values are tested as bit
    /// flags against DeadPanel's point and change-scene relive masks.
    /// </summary>
    public int ReliveType = -1;
    protected Vector3 stickDir = Vector3.zero;
    /// <summary>
    /// Each list holds attachment points whose first child is an effect; the Set*EffectShowStatus
    /// methods move that child between the default layer and LayerAirBall to show or hide it.
    /// </summary>
    public List<Transform> SoulEffectPoints = new List<Transform>(4);
    public List<Transform> WingEffectPoints = new List<Transform>();
    public List<Transform> RideEffectPoints = new List<Transform>(4);
    private static PersonControl _ins = null;

    // 玩家聊天记录
    public static List<Msg_FullChatMessage> chatMsgList = new List<Msg_FullChatMessage>();

    //设置是否创角为GM
    public static bool isGMCreateRole = false;
    public static bool isGMCreateRole1 = false;

    /// <summary>
    /// Static slot with a public setter; UpdateSecond, Die, MoveTo, CheckCanMusic, BreakSkill and
    /// others read it instead of this.
    /// </summary>
    public static PersonControl Instance
    {
        get { return _ins; }
        set { _ins = value; }
    }

    //当前攻击的目标
    public SpritePlayer TargetObject
    {
        get { return _targetObject; }
        set
        {
            // The old target is kept so it can be un-highlighted and compared after the field has
            // changed.
            var tempTarget = _targetObject;
            _targetObject = value;
            // Un-highlight the previous target only when it is really being replaced by another
            // object or by null.
            if (tempTarget != _targetObject && tempTarget != null)
                tempTarget.SetTarget(false, true);
            // Re-assigning the same non-null target only reopens the target panel; highlighting
            // and NPC turning are not repeated.
            if (tempTarget == _targetObject && tempTarget != null)
                MainPanelLogic.ShowTargetPanel();
            else if (null != _targetObject)
            {
                // Selecting oneself is refused: the field goes back to null and auto attack ends,
                // yet the target panel is still shown below.
                if (_targetObject.playerId == this.playerId)
                {
                    _targetObject = null;
                    Singleton<HeroSkillManager>.Instance.EndAutoAttack();
                }
                else
                {
                    _targetObject.SetTarget(true, true);
                    //将替身的NameBoard同步到真身
                    if (_targetObject.dummyPlayer != null)
                    {
                        _targetObject.pkMode = value.pkMode;
                    }

                    // Only NPCs of type Normal turn to face the player when targeted; other NPC
                    // types keep their facing.
                    if (_targetObject is CNpc)
                    {
                        CNpc aimNpc = (CNpc)_targetObject;
                        //NPC朝向玩家
                        if (aimNpc.GetNpcType() == NpcType.Normal) //暂时只有友善NPC朝向玩家
                        {
                            aimNpc.TurnToPlayer(this);
                        }
                    }
                }
                MainPanelLogic.ShowTargetPanel();
            }
            else
            {
                // 该回收的地方还是要回收 如果处于OnCast的状态则发送CGBreakSkill
                Singleton<HeroSkillManager>.Instance.EndAutoAttack();
                // Clearing the target breaks the running skill now if allowed; otherwise, if the
                // dummy is in the UseSkill state, bBreakNext defers the break to HandleEvent.
                if (Singleton<HeroSkillManager>.Instance.CanBreakSkill())
                {
                    BreakSkill();
                }
                else if (null != dummyPlayer && dummyPlayer.Skill == (int)GameDefines.BasicState.UseSkill)
                {
                    bBreakNext = true;
                }
            }
        }
    }

    public int GangCurContriDegree
    {
        get
        {
            // Gives 0 when the gang manager holds no info about this player.
            return null != GangManager.Instance.GangMyselfInfo ? GangManager.Instance.GangMyselfInfo.MemberCurAttr : 0;
        }
    }

    public bool IsUsingSkill()
    {
        // Status 2 is the same check CheckCanMusic rejects with its casting message.
        return IsOnStatus(2);
    }

    /// <summary>
    /// Set by MoveTo; SelfUpdate turns with a slerp only for JoyStick, and LateUpdate skips its
    /// position sync for JoyStick.
    /// </summary>
    public GameDefines.RunType CurrRunType { get; set; } // 当前的移动类型

    public bool bLeftManor = false;                                         //是否放弃庄园城战
    public bool bHasManorFlag = false;                                      //自己是否有已建设的旗帜
    public bool enableTouchTerrain = true;
    public override void Init(int tblId)
    {
        base.Init(tblId);
        RoleType = (int)GameDefines.Category.CAT_ROLE;
        // Looked up once per Init; null if the object has no AIControl component.
        aiControl = (AIControl)this.GetComponent(typeof(AIControl));
       
        Singleton<HeroSkillManager>.Instance.ClearSkillCD();
        // SetArrowState calls into Arrow, so it depends on Init having created the arrow first.
        Arrow = ArrowControl.Create();

        //主角创建聊天气泡
        Singleton<IChatManager>.Instance.Init();

        m_pSpritePartContainer = new SpritePartContainer();
        m_pSpritePartContainer.Init(this);
        // Chat messages that arrived before the player existed are replayed in arrival order, then
        // the static buffer is emptied so a later Init does not replay them.
        for (int i = 0; i < chatMsgList.Count; i++)
        {
            Singleton<IChatManager>.Instance.OnChatMessageHandle(chatMsgList[i], -1, -1);
        }
        chatMsgList.Clear();

        Singleton<XunXianManager>.Instance.bAlreadyShowTips = false;

        SingletonObject<AudioManager>.Instance.InitDeathSound();

        // With countdowns at 0, the first UpdateSecond decrements each to -1 and passes once
        // through its expiry check; after that both stay idle at -1.
        ReliveLeftSec = 0;
        ReliveType = -1;
        WorldBossPlayerReliveSec = 0;
        bFirstEnterGame = false;
    }

    protected override void SelfStart()
    {
        base.SelfStart();
        mTransform = this.transform;
        mAgent = GetComponent<NavMeshAgent>();
        // Switching the agent off and on re-initializes it at the current position, the same
        // toggle ActiveNavAgent uses.
        mAgent.enabled = false;
        mAgent.enabled = true;
        // Table constants override the field defaults only when a row exists; constant3 supplies
        // the float value.
        Constant tConst = Config.GetConstant("clear_target_distance");
        if (tConst != null)
        {
            ClearTargetPanelDistance = tConst.constant3;
        }

        tConst = Config.GetConstant("ResetTargetAngle");
        if (tConst != null)
        {
            ResetTargetAngle = tConst.constant3;
        }
    }

    /// <summary>
    /// Per-frame work for the local player; the whole method is skipped while the scene manager
    /// reports the loading scene type.
    /// </summary>
    protected override void SelfUpdate()
    {
        //这个判断是为了解决 SpriteMovement的bug
        if (SingletonObject<SceneManager>.Instance.mSceneType == GameDefines.SceneType.ST_LOADING)
            return;
        

        // The auto skill controller updates before height, pickup and target checks in each frame.
        Singleton<HeroSkillManager>.Instance.m_pAutoUseSkillControler.Update();
        if (DebugInfo.UseNav4Joystick)
        {
            //Agent已经有Y轴调整
        }
        else
        {
            AdjustYAxis();
        }
        // Called every frame, but PickItemIfFind sends at most one request per second.
        PickItemIfFind();
        if (null != TargetObject)
        {
            // The target is dropped when farther than ClearTargetPanelDistance, e.g. 12.5 units
            // away with the default 12, or when it has status 4; assigning null runs the setter's
            // cleanup.
            if (Vector3.Distance(GetPosition(), TargetObject.GetPosition()) > ClearTargetPanelDistance)
            {
                TargetObject = null;
            }
            else if (TargetObject.IsOnStatus(4))
            {
                TargetObject = null;
            }
        }

        updateEventList();
        if (null != this.dummyPlayer)
        {
            if (agent != null)
            {
                // A partial path forces Run on, so the arrival test below still runs for it.
                if (agent.pathStatus == NavMeshPathStatus.PathPartial)
                {
                    this.dummyPlayer.Run = true;
                }

                if (this.dummyPlayer.Run)
                {
                    // Joystick movement turns with a slerp; every other run type turns at once.
                    if (CurrRunType == GameDefines.RunType.JoyStick)
                    {
                        agent.LookAtTargetSlerp(this);
                    }
                    else
                    {
                        agent.LookAtTargetImmediately(this);
                    }
                    // Arrival uses 2D distance to the agent destination, so height gaps do not
                    // delay stopping; with the default stop range 1.0, a destination 0.8 away
                    // horizontally ends the move.
                    float dis = MathUtility.CalcDistance2D(agent.destination, GetPosition());
                    if (dis <= mStopRange)
                    {
                        // StopMoveCallBack tells the move manager the move ended before StopMove
                        // halts the character and calls OnStop.
                        StopMoveCallBack();
                        StopMove();
                    }
                }
            }
            else
            {
                Debug.LogError("agent is null!!!!");
            }
        }

        #region 掉落UI
        ItemHelper.OnTick();

        #endregion
        // These managers receive their per-frame tick from here, after the loading-scene return,
        // so in the loading scene type this method gives them none.
        Singleton<IChatManager>.Instance.OnTick();

        // 刷新技能CD
        Singleton<HeroSkillManager>.Instance.OnTick();
        Singleton<SoulManager>.Instance.OnTick(Time.time);
        //地图数据管理类
        Singleton<MapManager>.Instance.OnTick();
        //公会副本Manager
        CopySceneManager.Instance.OnTick();
        GangManager.Instance.OnTick();

        AIControlMain.UpdateLogic();
        UpdatePostEffect();

        // The name board is created lazily once a character name is known, unless the scene
        // manager's bWatchWukui flag is set.
        if (!SingletonObject<SceneManager>.Instance.bWatchWukui && null == nameBoardObj && !String.IsNullOrEmpty(charName))
            CreateNameBoard();
    }

    protected override void UpdateSecond()
    {
        // Per-second refresh of the team and kill point icons, then the per-second ticks of the
        // listed managers.
        RefeshNameIcon();
        AIControlMain.UpdateSecond();

        Singleton<LittleMarkManager>.Instance.OnTick();
        GangManager.Instance.OnTickPreSecond();
        SingletonObject<AudioManager>.Instance.NpcSoundPlayTick();

        CardManager.Instance.onTick();

        Singleton<QuestManager>.Instance.RefreshNpcHeadFlag();
        // The random copy-scene timer loses one second per call while the player is in such a
        // scene.
        if (CopySceneManager.Instance.bInRandCopyScene)
            --CopySceneManager.Instance.RandCopyLeftSec;

        Singleton<TeamModel>.Instance.OnTick();
        //系统时间跨天处理
        if (DateUtils.CheckIfDiffDay())
        {
            SelfUpdatePreDay();
        }

        //死亡倒计时处理
        if (ReliveLeftSec >= 0)
        {
            // Example: ReliveLeftSec set to 3 goes 2, 1, 0, then -1 on the fourth call, which is
            // when the expiry branch runs; it acts only while status 4 is set.
            --ReliveLeftSec;
            if (ReliveLeftSec < 0)
            {
                ReliveLeftSec = -1;
                if (Instance.IsOnStatus(4))
                {
                    // The point flag is tested before the change-scene flag, so a value carrying
                    // both sends a point relive.
                    if (ReliveType == 0)
                    {
                        CopySceneManager.Instance.BeginCopySceneQuitTime(5);
                        ReliveType = -1;  //这里是为了防止重复退出
                    }
                    else if ((ReliveType & DeadPanel.SCENE_RELIVE_TYPE_POINT) > 0)
                    {
                        SingletonObject<SceneManager>.Instance.SendResurgenceMsg(SceneManager.ReliveType.PointRelive);
                    }
                    else if ((ReliveType & DeadPanel.SCENE_RELIVE_TYPE_CHANGESCENE) > 0)
                    {
                        SingletonObject<SceneManager>.Instance.SendResurgenceMsg(SceneManager.ReliveType.ChangeSceneRelive);
                    }
                }
            }
        }

        //世界BOSS死亡倒计时处理
        if (WorldBossPlayerReliveSec >= 0)
        {
            // Expiry of the world boss countdown also sets ReliveLeftSec to -1, halting the normal
            // countdown, and asks for relive with argument 0 while status 4 is set.
            --WorldBossPlayerReliveSec;
            if (WorldBossPlayerReliveSec < 0)
            {
                ReliveLeftSec = -1;
                if (Instance.IsOnStatus(4))
                {
                    WorldBossDataModel.Instance.AskRelive(0);
                }
            }
        }
    }
    /// <summary>
    /// 每天触发一次
    /// </summary>
    private void SelfUpdatePreDay()
    {
        // 主动请求副本自增参与次数
        CopySceneManager.Instance.ReqCopySceneData(); //副本次数确实要刷新

        // Resets the value stored under this player's guid plus the OpenSevenDayActTime key to 0.
        DataStorage.GetInstance.SetPlayerInfo(Instance.guid + GameDefines.OpenSevenDayActTime, 0);
        // The gang reminder is shown only when the main panel exists.
        MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != panel)
        {
            panel.ShowGangRemind();
        }
    }

    private void UpdatePostEffect()
    {
        // Runs the health check on every third frame only, e.g. frames 3, 6 and 9.
        if (Time.frameCount % 3 != 0)
            return;

        bool bDie = this.IsOnStatus(4);
        // Multiplying by 1.0f makes the division floating point even when both values are
        // integers; example: curHp 150 of maxhp 1000 gives 0.15, below 0.2, so the splat starts.
        // With maxhp 0 the ratio is infinite or NaN and the splat is not started.
        float f = 1.0f * curHp / maxhp;
        if (f < 0.2f && !bDie)
        {
            if (!isDying)
            {
                MainCameraCtrl.Instance.SplatBlood(true);

                isDying = true;
            }
        }
        else
        {
            if (isDying)
            {
                MainCameraCtrl.Instance.SplatBlood(false);
                isDying = false;
            }
        }
    }

    public void AdjustYAxis()
    {
        Utility.AdjustYAxis(this);
    }

    /// <summary>
    /// Once per second, takes every droppable item marked SecondReadyPick, marks it FinishPick so
    /// later passes skip it, groups item indexes by drop-list index and sends one CGDropPickUp with
    /// one Msg_DropIndex per list. Example: items (list 7, item 1), (7, 3) and (9, 0) become
    /// entries 7 with [1, 3] and 9 with [0].
    /// </summary>
    private void PickItemIfFind()
    {
        curTotalTime += Time.deltaTime;
        // lastTotalTime takes the current total rather than adding 1, so the next pass is at least
        // a full second after this one.
        if ((curTotalTime - 1.0f) >= lastTotalTime)
        {
            lastTotalTime = curTotalTime;
            CGDropPickUp reqMsg = new CGDropPickUp();
            List<DropData> comDropList = ItemHelper.GetDropDataListCanPick();

            // 多个相同地图单个物品数据放在同一个消息中，减少流量
            Dictionary<int, List<int>> reqListMap = new Dictionary<int, List<int>>();

            for (int i = 0; i < comDropList.Count; i++)
            {
                if (comDropList[i].pickSign == DropData.PickSign.SecondReadyPick)
                {
                    comDropList[i].pickSign = DropData.PickSign.FinishPick;
                    // 在这里把这个怪物挂掉的物品id添加入发送拾取的列表
                    if (!reqListMap.ContainsKey(comDropList[i].itemData.ListIndex))
                    {
                        List<int> itemIndexs = new List<int>();
                        itemIndexs.Add(comDropList[i].itemData.ItemIndex);

                        reqListMap.Add(comDropList[i].itemData.ListIndex, itemIndexs);
                        
                    }
                    else
                    {
                        reqListMap[comDropList[i].itemData.ListIndex].Add(comDropList[i].itemData.ItemIndex);
                    }
                }
            }

            foreach (KeyValuePair<int, List<int>> kvp in reqListMap)
            {
                Msg_DropIndex msg = new Msg_DropIndex();
                msg.ListIndex = kvp.Key;
                foreach (int itemIndex in kvp.Value)
                {
                    msg.AddItemIndexs(itemIndex);
                }

                reqMsg.AddItemIndexs(msg);
            }

            // Nothing is sent when no item qualified this pass.
            if (reqMsg.itemIndexsCount > 0)
            {
                SingletonObject<NetManager>.Instance.SendToGameServer(reqMsg);
            }

        }
    }

    private void RefeshNameIcon()
    {
        // Without a name board there is nothing to refresh.
        if (nameBoard == null)
        {
            return;
        }

        // 刷新队长图标

        if (Singleton<TeamModel>.Instance != null
            && Singleton<TeamModel>.Instance.IsInTeam)
        {
            // ShowTeamIcon gets whether this player leads the team; outside a team the icon is
            // hidden.
            nameBoard.ShowTeamIcon(Singleton<TeamModel>.Instance.isLeader);
        }
        else
        {
            nameBoard.HideTeamIcon();
        }

        nameBoard.SetKillPointIcon(killPoint);
    }

    public void SetArrowState(bool b)
    {
        Arrow.SetActiveArrow(b);
    }

    //寻路,完成直接跳转
    void TrackToDes()
    {
        if (MinPathFinding.Instance.isTracking)
        {

            // The step counter is advanced before use, so each call moves to the road point after
            // the one reached.
            MinPathFinding.Instance.trackingSetp++;
            if (MinPathFinding.Instance.trackingSetp < MinPathFinding.Instance.stepNum)
            {
                // Road points store positions scaled by 100; a point (1250, 300, -480) becomes a
                // NavAgent move to (12.5, 3.0, -4.8). After the last step ArriveCallBack runs
                // instead.
                TransferPoint tPoint = (TransferPoint)MinPathFinding.Instance.bestRoad[MinPathFinding.Instance.trackingSetp];
                MoveTo(new Vector3(((float)(tPoint.posX)), ((float)(tPoint.posY)), ((float)(tPoint.posZ))) * 0.01F,
                GameDefines.RunType.NavAgent);
            }
            else
            {
                MinPathFinding.Instance.ArriveCallBack();
            }
        }
    }

    //完成任务时在脚底下播放的光效
    public void PlayCompleteMissionEffect()
    {
        // The foot anchor is looked up before the async load; the callback parents the loaded
        // object 0.75 above it and destroys it after 2 seconds, and does nothing if either the
        // anchor or the object is missing.
        Transform trans = this.transform.FindChild("bone_Root/jiaoxiaguangquandian"); //读取Roots下的子物体
        SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1254,
                new ResourceManager.CreateObjectCallback(delegate(int tblId, UnityEngine.Object obj, System.Object param)
                {
                    if (null != trans && null != obj)
                    {
                        GameObject go = (GameObject)obj;
                        go.transform.parent = trans;
                        go.transform.localPosition = new Vector3(0.0f, 0.75f, 0.0f);
                        GameObject.Destroy(go, 2.0f);
                    }
                }), null, selfTransform);
    }

    void checkArenaLock(int currentSceneId)
    {
        Arena arena_data = Config.GetArena(301);
        //竞技场
        SceneBase info_list = Config.GetSceneBase(SingletonObject<SceneManager>.Instance.CurrentSceneID);
        // Opens PKLockPanel when the given scene id equals the id of the current scene's SceneBase
        // record.
        if (currentSceneId == info_list.id)
        {
            UITool.OpenPanel(Panels.PKLockPanel, true);
        }
    }

    //初始化方向箭头
    public void InitDirectionArrow()
    {
        // Acts only when the current scene record exists and its sceneId matches the cached loaded
        // level name; this method can turn the arrow on but not off.
        SceneBase info_list = Config.GetSceneBase(SingletonObject<SceneManager>.Instance.CurrentSceneID);
        if (info_list != null && info_list.sceneId.Equals(GameUtility.CachedLoadedLevelName))
        {
            //新手村,夜魔村,龙丹村,蛇谷
            if (info_list.ruleId == (int)SceneRule.SR_XINSHOUCUN ||
                info_list.ruleId == (int)SceneRule.SR_YEMOCUN ||
                info_list.ruleId == (int)SceneRule.SR_LONGDANCUN ||
                info_list.ruleId == (int)SceneRule.SR_SHEGU)
            {
                SetArrowState(true);
            }
        }
    }

    //结束当前技能
    public void StopSkill()
    {
        // Clears the dummy's skill locally only; BreakSkill does the same and also tells the
        // server.
        this.dummyPlayer.Skill = -1;
    }

    public void ActiveNavAgent()
    {
        // Exceptions from the toggle are logged, not thrown; UnityException is caught first
        // because it derives from Exception.
        try
        {
            NavMeshAgent agent = this.GetComponent<NavMeshAgent>();
            if (null != agent)
            {
                agent.enabled = false;
                agent.enabled = true;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    public void Stand()
    {
        // Only clears the dummy's Run flag; the agent and move manager are left as they are.
        this.dummyPlayer.Run = false;
    }

    /// <summary>
    /// Entry point for movement requests; it returns with no side effects when there is no dummy,
    /// when team follow is active and the call is not from follow, or when a running skill cannot
    /// be broken.
    /// </summary>
    public override void MoveTo(Vector3 point, GameDefines.RunType t, float fStopRange = 1.0f, bool bInTeamFollow = false, int nCharId = 0)
    {
        // 这是为了解决界面关闭后报错 DeadPanel-> ProcessMsg_InformCharList -> if(RolePlayer != null && RolePlayer.IsOnStatus(CHAR_STATUS.STATUS_DIE))
        if (this.dummyPlayer == null)
        {
            return;
        }

        // 组队的跟随状态下所有的移动都会断开，只能让自己结束
        if (Singleton<TeamModel>.Instance.IsTeamMemberFollowState() && !bInTeamFollow)
        {
            return;
        }

        // 这里是为了解决技能释放过程中，玩家切换装备发送切换武力技能导致动作变化，其他玩家看到动作变化的问题
        if (null != this.dummyPlayer && this.dummyPlayer.Skill > 0)
        {
            // A running skill (Skill above 0) is broken first when allowed; otherwise the move is
            // dropped, including the CurrRunType update.
            if (Singleton<HeroSkillManager>.Instance.CanBreakSkill())
            {
                BreakSkill();
            }
            else
            {
                return;
            }
        }

        // Run type and stop range are stored even if CanRun fails below; SelfUpdate uses
        // mStopRange for its arrival test.
        CurrRunType = t;

        syncTime -= Time.deltaTime;

        mStopRange = fStopRange;
        Vector3 checkPoint = new Vector3();

        // 只有到达终点时才不检查
        if (CanRun())
        {
            switch (t)
            {
            case GameDefines.RunType.JoyStick:
                this.dummyPlayer.Run = true;
                // For JoyStick, point is a direction: the nav check targets the spot one unit
                // ahead along it.
                checkPoint = GetPosition() + point.normalized;
                if (DebugInfo.UseNav4Joystick)
                {
                    // The move happens only on a complete path, so stick input toward a blocked or
                    // off-mesh spot moves nothing.
                    _NavPath.ClearCorners();
                    if (NavMesh.CalculatePath(GetPosition(), checkPoint, -1, _NavPath))
                    {
                        if (_NavPath.status == NavMeshPathStatus.PathComplete)
                        {
                            NavMove(checkPoint);
                        }
                    }
                }
                else
                {
                    // Without nav, the agent is stopped and the CharacterController moves by point
                    // per second, so point's length acts as speed.
                    StopNavMove();
                    charControler.Move(point * Time.deltaTime);
                    Utility.LookAtTargetSlerp(this, point, 10f);
                }

                // Set on the first joystick move; MoveTo does not clear it.
                if (!Instance.IsJoystickMoveFlag)
                {
                    Instance.IsJoystickMoveFlag = true;
                }

                break;
            case GameDefines.RunType.NavAgent:
            case GameDefines.RunType.Mission:
            case GameDefines.RunType.Map:
            case GameDefines.RunType.CNpc:
            case GameDefines.RunType.NpcCollection:
                
                // Squared distance avoids a square root; 64 is 8 squared, so a target 9 units away
                // (81) requests the default mount when RideManager allows riding.
                Vector3 tempDistance = point - GetPosition();
                float tempDis = tempDistance.sqrMagnitude;
                
                //距离大于8时激活坐骑
                if (tempDis >= 64 && RideManager.CanRide(false))
                {
                    CGActiveRide ride = new CGActiveRide();
                    ride.Index = DefaultBeast;
                    SingletonObject<NetManager>.Instance.SendToGameServer(ride);
                }
                this.dummyPlayer.Run = true;

                // Target height is snapped to the nav mesh before the 2D checks and NavMove.
                point.y = Utility.GetNavMeshHeight(point);

                float distance = MathUtility.CalcDistance2D(point, GetPosition());
                // The auto path panel opens only when the target is a different 2D spot beyond the
                // stop range.
                if (!Utility.IsSamePosition2D(point, GetPosition()) && distance > mStopRange)
                {
                    Singleton<AutoPathFindManager>.Instance.ShowAutoFindPanel(true);
                }

                // Every path-type move sets the agent radius to 0.25 before NavMove.
                agent.radius = 0.25f;
                NavMove(point);
                if (t == GameDefines.RunType.NpcCollection)
                {
                    // Collection moves remember the target NPC id passed in nCharId.
                    MinPathFinding.Instance.targetNpcID = nCharId;
                }

                checkPoint = point;
                break;
            case GameDefines.RunType.AI:
                // AI moves skip the mount request, height snap and auto path panel.
                this.dummyPlayer.Run = true;
                NavMove(point);
                checkPoint = point;
                break;
            default:
                // Unknown run types return here, so the bonfire and wedding interrupts below do
                // not fire for them.
                return;
            }
        }

        // Reached after every handled run type and also when CanRun is false, so these interrupts
        // fire even if nothing moved.
        BonfirePartyManager.Instance.Interput();

        // 求婚的移动打断
        Singleton<WeddingManager>.Instance.CheckBreakSpecialAction();
    }

    void LateUpdate()
    {
        //提前将MoveManager里的值进行SendToServer，保证每次move的第一个包是准确的
        if (CurrRunType != GameDefines.RunType.JoyStick)
        {
            // Joystick moves are left out of this per-frame sync.
            HeroManager.Inst.m_pMoveManager.SyncPos2Server(Enum_MoveType.MST_SYNC);
        }

        // Team follow movement is driven from here on every LateUpdate.
        Singleton<TeamModel>.Instance.MoveToLeader();
    }
    public override void StopMoveCallBack()
    {
        // Only the move manager's end-of-move hook; SelfUpdate calls it right before StopMove.
        HeroManager.Inst.m_pMoveManager.OnMoveEnd();
    }

    public override void StopMove()
    {
        // Base stop runs first, then the move manager's OnStop.
        base.StopMove();
        HeroManager.Inst.m_pMoveManager.OnStop();
    }

    public override void StopAllAction()
    {
        // Besides the base stop, hides the auto path panel and breaks any MinPathFinding route.
        base.StopAllAction();
        //关闭寻路提示界面
        Singleton<AutoPathFindManager>.Instance.ShowAutoFindPanel(false);
        MinPathFinding.Instance.BreakFindWay();
    }

    //取消目标
    public void ClearTarget()
    {
        if (null != TargetObject)
        {
            TargetObject.SetTarget(false, true);
        }
        // -1 resets the target camp; the enemy head goes before the setter ends auto attack and
        // breaks or defers the skill.
        TargetCampId = -1;
        MainSubCtrl.Instance.DelEnemyHead();
        TargetObject = null;
    }

    public void ClearTargetEnemy(SpritePlayer target)
    {
        // Clears the target only when the given object is the current target; any other object
        // leaves it alone.
        if (null != target && null != TargetObject && target == TargetObject)
        {
            TargetObject = null;
        }
    }

    public void EnableTouchTerrain()
    {
        enableTouchTerrain = true;
    }

    public override void Hit(int currHP, int damageHP, int damageFlag, SpritePlayer fromPlayer, int skillId)
    {
        base.Hit(currHP, damageHP, damageFlag, fromPlayer, skillId);
        MainPanelLogic.UpdateMainPanelHp();
        // An attacker becomes the target only when none is selected, so an existing target is
        // kept.
        if (TargetObject == null && fromPlayer != null)
        {
            TargetObject = fromPlayer;
        }
    }

    public override void Die(SpritePlayer fromObj = null)
    {
        try
        {
            // Base death handling, auto-skill cooldown reset of 3, quest tracing break, hit-back
            // list reset, target clear and arrow hide all happen before the guide check.
            base.Die(fromObj);
            AIAutoUseSkillControler.ResetAutoSkillCd(3f);
            // 中断掉寻路
            Singleton<QuestManager>.Instance.BreakAutoMissionTracing();
            AIControl.ClearHitBackList();
            ClearTarget();
            SetArrowState(false);

            // In the new player guide the guide handler takes over; soul state is not reset and no
            // death panel opens.
            if (NewPlayerGuideControl.IsInPlayerGuide)
            {
                NewPlayerGuideControl.OnPlayerDead();
                return;
            }
            Singleton<SoulManager>.Instance.IsInSouling = false;
            Singleton<SoulManager>.Instance.ResetPowerTime();

            string killerName = string.Empty;
            if (fromObj != null)
            {
                // Only a killer known as another player is named by charName, added as an enemy
                // and announced in the chat outside activity-type scenes.
                if (Singleton<SpriteManager>.Instance.HasOtherPlayer(fromObj.playerId))
                {
                    killerName = fromObj.charName;
                    FriendManager.Instance.ApplyEnemy(fromObj.guid, killerName, false, true);

                    // 不是活动类地图被杀力战播报
                    if (!GameUtility.IsActivityTypeScene())
                    {
                        SceneBase sBase = Config.GetSceneBase(SingletonObject<SceneManager>.Instance.CurrentSceneID);
                        if (sBase != null)
                        {
                            // Formatting failures in the announcement are swallowed so death
                            // handling continues.
                            try
                            {
                                Singleton<IChatManager>.Instance.CreateSystemMsg(
                                    string.Format(Config.GetDictionary(99009)._CN, sBase.mapName, killerName));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                else if (Singleton<SpriteManager>.Instance.HasNpcEnemy(fromObj.m_nOid))
                {
                    // NPC killers are named by their Unity object name, not charName.
                    killerName = fromObj.name;
                }
            }
            else
            {
                // With no killer given, the name comes from dictionary entry 99003.
                killerName = Config.GetDictionary(99003)._CN;
            }

            // PK scene instances end here without a death panel.
            if (SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
            {
                return;
            }

            // && binds tighter than ||, so this reads (daily fight started and in its defence) or
            // gang PK scene or gang manor scene; these store the killer name for the gang code
            // instead of opening DeadPanel.
            if (GangManager.Instance.IsGangDailyFightStart() && GangManager.Instance.IsInGangDailyFightDefence() ||
                (CopySceneManager.Instance.IsGangPKScene()
                || CopySceneManager.Instance.IsGangManorScene()))
            {
                GangManager.Instance.KillerName = killerName;
                return;
            }
            // Second-level UI is hidden before DeadPanel is set up and shown with the killer name;
            // this path reads Instance.nameBoard, so a name board must exist.
            UIControl.Instance.PanelManager.HideAllSecendLevelUI();
            UIControl.Instance.Init(UIControl.SecendLevelUIType.DeadPanel);
            DeadPanel deadPanel = (DeadPanel )UIControl.Instance.PanelManager.GetPanel(Panels.DeadPanel);
            Instance.nameBoard.HideCollectBetterIcon();
            deadPanel.ShowPanel(killerName);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    public override void Relive(float posX, float posY, float posZ, int hp, int mp)
    {
        // Closes each death panel that is open, DeadPanel and GangDailyFightDeadPanel by Close and
        // the boss one by UnLoad, then refreshes equipment skills.
        base.Relive(posX, posY, posZ, hp, mp);
        // Alive again: the death screen goes.
        DeadPanel deadPanel = UIControl.GetPanel(Panels.DeadPanel) as DeadPanel;
        if (null != deadPanel)
        {
            deadPanel.Close();
        }
        DeathPanelInBossScene bossDeathPanel = UIControl.GetPanel(Panels.DeathPanelInBossScene) as DeathPanelInBossScene;
        if (null != bossDeathPanel)
        {
            bossDeathPanel.UnLoad(Panels.DeathPanelInBossScene);
        }
        GangDailyFightDeadPanel guardDeathPanel = UIControl.GetPanel(Panels.GangDailyFightDeadPanel) as GangDailyFightDeadPanel;
        if (null != guardDeathPanel)
        {
            guardDeathPanel.Close();
        }
        Singleton<HeroSkillManager>.Instance.RefeshEquipSkillList();

        ///< 经过重新分配后需要重新显示采集的较优状态
        Singleton<QuestManager>.Instance.PutOnCollectBetterIconOnNameBoard();
    }

    public override void SetPlayerBaseInfo(Msg_PlayerBaseInfo baseInfo)
    {
        try
        {
            // Runs first, comparing the incoming BankMoney with bankMoney as it stood before the
            // base call.
            CheckMoneyChange(baseInfo);

            base.SetPlayerBaseInfo(baseInfo);

            //同步 BUFF信息
            if (!bSyncBuffInit)
            {
                bSyncBuffInit = true;
                // The buff list is flat pairs, each pair going to ReciveImpact; an odd trailing
                // entry is ignored. Example: count 5 gives pairs (0, 1) and (2, 3).
                for (int i = 0; i < baseInfo.buffListCount / 2; i++)
                {
                    ReciveImpact(baseInfo.GetBuffList(2 * i), baseInfo.GetBuffList(2 * i + 1), 1, 0, null);
                }
            }
            Singleton<HeroSkillManager>.Instance.InitSkillList();
            MainPanelLogic.UpdateMainPanelUI();

            // 设置称号(头像暂时没处理，因为目前自己登录的时候不会出现头像，也不会改变头像)
            TitleDefine tDefine = Singleton<TitleManager>.Instance.GetShowTitleTbl();
            // titleID is -1 when the title manager has no title to show.
            if (tDefine != null)
            {
                titleID = tDefine.id;
            }
            else
            {
                titleID = -1;
            }

            // 首次登入
            if (DataStorage.GetInstance.IsHaveKey(baseInfo.PlayerGuid + GameDefines.EnterGameFlag))
            {
                // The stored value is a day of year; a different day per TimeStamp.IsSameDay, or
                // no stored key at all, sets bFirstEnterGame and stores today's day of year.
                int nDay = 0;
                DataStorage.GetInstance.GetPlayerInfo(baseInfo.PlayerGuid + GameDefines.EnterGameFlag, ref nDay);
                if (!TimeStamp.IsSameDay(nDay))
                {
                    bFirstEnterGame = true;
                    DataStorage.GetInstance.SetPlayerInfo(baseInfo.PlayerGuid + GameDefines.EnterGameFlag,
                        DateTime.Now.DayOfYear);
                }
            }
            else
            {
                bFirstEnterGame = true;
                DataStorage.GetInstance.SetPlayerInfo(baseInfo.PlayerGuid + GameDefines.EnterGameFlag, DateTime.Now.DayOfYear);
            }

            MainPanel panel = UIControl.GetPanel<MainPanel>("MainPanel");
            if (null != panel)
            {
                // Each base info update resets the main panel hook state to false.
                panel.SetHookState(false);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    public override bool CreateNameBoard()
    {
        try
        {
            // Returns true only when base created the board and the self-specific setup finished;
            // a UnityException is logged and false is returned.
            if (base.CreateNameBoard())
            {
                CharacterType = GameDefines.CharType.PlayerSelf;
                nameBoard.SetNameBoard(GetCharName(), string.Empty, CharacterType);
                //显示 v字标记
                nameBoard.SetPlayerVipLevel(this);
                //添加称号
                nameBoard.RefreshPlayerTitle(this);
                //添加帮会名字
                nameBoard.RefreshGangInfo(this);
                RefreshFlowerIcon();
                ///< 经过重新分配后需要重新显示采集的较优状态
                Singleton<QuestManager>.Instance.PutOnCollectBetterIconOnNameBoard();
                return true;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        return false;
    }

    public override void OnStatus(int status)
    {
        bool bOn = !IsOnStatus(status);

        base.OnStatus(status);
        if (bOn)
        {
        }
    }

    public override void EndStatus(int status)
    {
        bool bOn = IsOnStatus(status);

        base.EndStatus(status);

        if (bOn)
        {
        }
    }

    public override void SetStatus(int status, int modified, int[] param)
    {
        base.SetStatus(status, modified, param);
        // Bit 512 of modified says that status bit changed; the bit in status picks a red tip when
        // set or a green tip when cleared. Example: modified 512 with status 0 shows the green
        // tip.
        if ((modified & 512) > 0)
        {
            if ((status & 512) > 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301608)._CN, Color.red, 0f);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301609)._CN, Color.green, 0f);
            }
        }
    }

    public void RefreshTitle()
    {
        // Expects an existing name board.
        nameBoard.RefreshPlayerTitle(this);
        nameBoard.RefreshGangInfo(this);
        ///< 经过重新分配后需要重新显示采集的较优状态
        Singleton<QuestManager>.Instance.PutOnCollectBetterIconOnNameBoard();
    }

    public override void HandleEvent(SpritePlayer.HandleEventType e)
    {
        base.HandleEvent(e);
        switch (e)
        {
            case SpritePlayer.HandleEventType.AE_CanBreakSkill:
                // The deferred break from the TargetObject setter happens here, and the flag is
                // cleared whether the break was allowed or not.
                if (bBreakNext)
                {
                    if (Singleton<HeroSkillManager>.Instance.CanBreakSkill())
                    {
                        BreakSkill();
                        
                    }
                    bBreakNext = false;
                }
                break;  //释放技能结测试中断
            case SpritePlayer.HandleEventType.AE_CanNotBreakSkill:
                break;  //释放技能开始测试中断
            case SpritePlayer.HandleEventType.AE_AnimStart:
                
                // A new animation start cancels a pending deferred break.
                bBreakNext = false;
                break;  //释放技能开始
            case SpritePlayer.HandleEventType.AE_UseSkill:
                int temp = dummyPlayer.Skill;
                break;
            case SpritePlayer.HandleEventType.AE_EndSkill:
                bBreakNext = false;
                // The tracing wait check runs after a delay of 1 through DelayInvoke, not
                // immediately.
                ValvaLor.ValvaLorTools.DelayInvoke(() =>
                {
                    Singleton<QuestManager>.Instance.CheckInTracingWaitState();
                }, 1);
                // The auto skill controller is told the skill ended.
                Singleton<HeroSkillManager>.Instance.m_pAutoUseSkillControler.OnSkillEnd();
                break;  //释放技能结束
            case SpritePlayer.HandleEventType.EnterScene:
                // Name board rebinding to the dummy transform and the AI scene change happen only
                // when a name board exists.
                if (nameBoard != null)
                {
                    ReBindNameBoradForDummy(dummyPlayer.transform);
                    AIControlMain.OnChangeScene();
                }

                break;
            case SpritePlayer.HandleEventType.AE_DummyDestroy:
                ValvaLor.ValvaLorTools.DelayInvoke(() =>
                {
                    Singleton<QuestManager>.Instance.CheckInTracingWaitState();
                }, 1);
                break;
            default:
                break;
        }
    }

    public void BreakSkill()
    {
        // Clears the skill locally and sends CGBreakSkill with the dummy SkillID read through
        // Instance.
        dummyPlayer.Skill = -1;
        CGBreakSkill msg = new CGBreakSkill();
        msg.SkillbaseID = Instance.dummyPlayer.SkillID;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    //防止闪屏handle
    public void PrevantCrashHandle()
    {
        // Acts only when the scene record matches the loaded level name.
        SceneBase info_list = Config.GetSceneBase(SingletonObject<SceneManager>.Instance.CurrentSceneID);
        if (info_list != null && info_list.sceneId.Equals(GameUtility.CachedLoadedLevelName))
        {
            // The terrain's zudang child is hidden while the player is moved to the scene's
            // resPoint, shown again, and movement is stopped.
            GameObject temp = GameObject.Find(GameDefines.Terrain + "/zudang");
            if (null != temp)
            {
                temp.SetActive(false);
            }
            Vector3 point = DConfig.GetPos(info_list.resPoint);
            Instance.SetLocalPosition(new Vector3(point.x, point.y, point.z));
            if (null != temp)
            {
                temp.SetActive(true);
            }
            StopMove();
        }
    }


    #region 摆摊
    /// <summary>
    /// 摆摊
    /// </summary>
    /// <returns></returns>
    public override bool CheckCanMusic(bool bShowFloatTips = true)
    {
        // Checks run in a fixed order and stop at the first failure, each with its own red tip
        // when bShowFloatTips is true: scene canMusic CM_NOT, running, status 512, souling or
        // status 32, then status 2.
        SceneBase info_list = Config.GetSceneBase(SingletonObject<SceneManager>.Instance.CurrentSceneID);
        if (info_list != null && info_list.canMusic == (int) CanMusicType.CM_NOT)
        {
            if (bShowFloatTips)
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7700)._CN,
                    Color.red, 0.0F);
            return false;
        }

        //跑步中
        if (Instance.dummyPlayer.Run)
        {
            // Checks Instance's dummy, not this object's.
            if (bShowFloatTips)
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7704)._CN,
                    Color.red, 0.0F);
            return false;
        }

        if (Instance.IsOnStatus(512))
        {
            if (bShowFloatTips)
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7701)._CN,
                    Color.red, 0.0F);
            return false;
        }
        
        if (Singleton<SoulManager>.Instance.IsInSouling || Instance.IsOnStatus(32))
        {
            if (bShowFloatTips)
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7702)._CN,
                    Color.red, 0.0F);
            return false;
        }

        //施放技能中!
        if (Instance.IsOnStatus(2))
        {
            if (bShowFloatTips)
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7703)._CN, Color.red, 0.0F);
            return false;
        }

        return true;

    }
    public override void BeginMusic()
    {
        // Re-checks without tips; then closes the bag panel, creates the progress bar if missing
        // and starts it for MusicDuringTime with FinishMusic and BreakMusic as callbacks before
        // base.BeginMusic.
        if (!CheckCanMusic(false))
        {
            return;
        }
        if (UIControl.GetPanel(Panels.BagPanel))
        {
            UIControl.GetPanel(Panels.BagPanel).UnLoad(Panels.BagPanel);
        }
        if (UIControl.GetPanel(Panels.ProgressBar) == null)
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(
            Singleton<ConstValue>.Instance.MusicDuringTime, FinishMusic, BreakMusic, 1, Config.GetDictionary(7600)._CN);
        base.BeginMusic();
    }

    public void FinishMusic()
    {
        // Reports finished as 1, adding the mission id of the trigger the player stands in, if
        // any.
        CGBreakMusic msg = new CGBreakMusic();
        msg.SetIsFinished(1);

        MissionTrigger missionTrigger = QuestTool.GetMissionTriggerPlayerIn();
        if (missionTrigger != null)
        {
            msg.SetMissionId(missionTrigger.MissionId);
        }

        SingletonObject<NetManager>.Instance.SendToGameServer(msg);

        Singleton<MultiPlayerMissionManager>.Instance.OnFinishPlayMusic();
    }

    public void BreakMusic()
    {
        CGBreakMusic msg = new CGBreakMusic();
        // Reports finished as 0 with no mission id.
        msg.SetIsFinished(0);
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);

        Singleton<MultiPlayerMissionManager>.Instance.OnBreakPlayMusic();
    }
    public override void EndMusic()
    {
        base.EndMusic();

        // Ending music is reported to the multiplayer mission manager as a break as well.
        Singleton<MultiPlayerMissionManager>.Instance.OnBreakPlayMusic();
    }
    #endregion

    //取与指定坐标的距离
    public float DistanceFrom(Vector3 pos)
    {
        // Full 3D distance, unlike the 2D distances used for movement.
        return Vector3.Distance(transform.position, pos);
    }

    //判断玩家是否是敌人
    public bool isEnemy(int npcId = 0)
    {
        //工会家园判断是否为公会成员
        if (CopySceneManager.Instance.IsGangHomeScene())
        {
            // In gang home scenes this player's gangId is compared with the scene manager's
            // ExtParam; the NPC matching the gang_activity_mission constant2 reverses the result,
            // so for it same-gang players count as enemies.
            if (npcId > 0)
            {
                Constant gangActivityMission = Config.GetConstant("gang_activity_mission");
                if (gangActivityMission != null && npcId == gangActivityMission.constant2)
                {
                    return this.gangId == SingletonObject<SceneManager>.Instance.ExtParam;
                }
            }
            // Any other NPC id, including 0, counts this player as an enemy only when the gangs
            // differ.
            return !(this.gangId == SingletonObject<SceneManager>.Instance.ExtParam);
        }
        // Outside gang home scenes nobody is an enemy.
        return false;
    }



    #region 需要行为服务器向客户端发出的变更值 START
    //法宝
    public override void SetFaBaoEffectShowStatus(bool bVisible)
    {
        // Skipped while status 32 is set; otherwise the first child of the fabaotexiaodian bone
        // goes to the default layer when visible or LayerAirBall when hidden.
        if (IsOnStatus(32))
        {
            return;
        }

        if (fabaoObj != null)
        {
            Transform fabaoTexiaodian = Utility.FindBone(fabaoObj.transform, "fabaotexiaodian");
            if (null != fabaoTexiaodian && fabaoTexiaodian.childCount > 0)
            {
                Transform fabaoEffect = fabaoTexiaodian.GetChild(0);
                if (null != fabaoEffect)
                {
                    // NGUITools.SetLayer applies the layer to the object and all of its children.
                    NGUITools.SetLayer(fabaoEffect.gameObject, bVisible ? LayerMask.NameToLayer(GameDefines.LayerDefault) : LayerMask.NameToLayer(GameDefines.LayerAirBall));
                }
            }
        }
    }

    //元神特效
    public override void SetSoulEffectShowStatus(bool bVisible)
    {
        // Acts only while status 32 is set, the opposite of the fabao method.
        if (IsOnStatus(32) && SoulEffectPoints != null)
        {
            for (int idx = 0; idx < SoulEffectPoints.Count; idx++)
            {
                if (null != SoulEffectPoints[idx] && SoulEffectPoints[idx].childCount > 0)
                {
                    Transform soulEffect = SoulEffectPoints[idx].GetChild(0);
                    if (null != soulEffect)
                    {
                        NGUITools.SetLayer(soulEffect.gameObject, bVisible ? LayerMask.NameToLayer(GameDefines.LayerDefault) : LayerMask.NameToLayer(GameDefines.LayerAirBall));
                    }
                }
            }
        }
    }

    //翅膀特效
    public override void SetWingEffectShowStatus(bool bVisible)
    {
        // Wing effects are switched in any state, with no status or riding check.
        if (WingEffectPoints != null)
        {
            for (int idx = 0; idx < WingEffectPoints.Count; idx++)
            {
                if (null != WingEffectPoints[idx] && WingEffectPoints[idx].childCount > 0)
                {
                    Transform wingEffect = WingEffectPoints[idx].GetChild(0);
                    if (null != wingEffect)
                    {
                        NGUITools.SetLayer(wingEffect.gameObject, bVisible ? LayerMask.NameToLayer(GameDefines.LayerDefault) : LayerMask.NameToLayer(GameDefines.LayerAirBall));
                    }
                }
            }
        }
    }

    //坐骑特效
    public override void SetRideEffectShowStatus(bool bVisible)
    {
        // Acts only while RideManager reports Instance as riding.
        if (RideManager.IsRiding(Instance) && RideEffectPoints != null)
        {
            for (int idx = 0; idx < RideEffectPoints.Count; idx++)
            {
                if (null != RideEffectPoints[idx] && RideEffectPoints[idx].childCount > 0)
                {
                    Transform rideEffect = RideEffectPoints[idx].GetChild(0);
                    if (null != rideEffect)
                    {
                        NGUITools.SetLayer(rideEffect.gameObject, bVisible ? LayerMask.NameToLayer(GameDefines.LayerDefault) : LayerMask.NameToLayer(GameDefines.LayerAirBall));
                    }
                }
            }
        }
    }

    public override void SetWeaponEffectShowStatus(bool bVisible)
    {
        // Only the first child of weaponTrans is switched.
        if (null != weaponTrans && weaponTrans.childCount > 0)
        {
            Transform weaponEffect = weaponTrans.GetChild(0);
            if (null != weaponEffect)
            {
                NGUITools.SetLayer(weaponEffect.gameObject, bVisible ? LayerMask.NameToLayer(GameDefines.LayerDefault) : LayerMask.NameToLayer(GameDefines.LayerAirBall));
            }
        }
    }

    void CheckMoneyChange(Msg_PlayerBaseInfo baseInfo)
    {
        // Skipped while bFirstReqInfo is true; otherwise any nonzero difference is reported,
        // negative ones too.
        if (!bFirstReqInfo)
        {
            int tempMoney = 0;
            tempMoney = baseInfo.BankMoney - bankMoney;

            if (tempMoney != 0)
            {
                // Example: BankMoney 1500 against bankMoney 1200 reports 300, with text "300"
                // followed by dictionary entry 1142.
                Singleton<GS>.Instance.OnMoneyChange(tempMoney, string.Empty + tempMoney + Config.GetDictionary(1142)._CN, level);
            }
        }
    }
    #endregion

    /// <summary>
    /// 公会相关寻路
    /// </summary>
    void GangActivityFind()
    {
        // Dispatches on the pending gang target code; unlisted codes do nothing but are still
        // cleared.
        if (GangManager.Instance.GangActivityFindTatget != 0)
        {
            switch (GangManager.Instance.GangActivityFindTatget)
            {
            case 2:
                MainPanel.GoToLingShu();
                break;
            case 4:
            case 11:
                MainPanel.GoToShenShou();
                break;
            case 5:
                MainPanel.GoToXiuLian();
                break;
            case 9:
                // Code 9 moves to the fixed spot only while GangDefenceLeftSec is above 0.
                if (GangManager.Instance.GangDefenceLeftSec > 0)
                {
                    Instance.MoveTo(new Vector3(88.7f, 25.71f, 100.47f), GameDefines.RunType.CNpc);
                }
                break;
            case 10:
                MainPanel.GoToXianCao();
                break;
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
                MinPathFinding.Instance.FindWay(4305);
                break;
            }
            // Resetting to 0 makes each request run once.
            GangManager.Instance.GangActivityFindTatget = 0;
        }
    }

    public bool IsSameScene(int fromSceneId, int toSceneId, int nSType = 0)
    {
        // Plain id equality is the default answer.
        bool retSame = (fromSceneId == toSceneId);
        MissionBase baseTemp = Config.GetMissionBase(Singleton<QuestManager>.Instance.CurrentMissionId);
        if (null==baseTemp)
        {
            // With no record for the current mission, the id equality is returned.
            return retSame;
        }
        bool bNullTask = (null == baseTemp);
        bool bNotGangType = !(baseTemp.taskClassify == (int)E_QUEST_CLASS.Activity);
        bool bNotDefense = !CopySceneManager.Instance.IsGangHomeScene();
        if(bNullTask || bNotGangType || bNotDefense)
        {
            return retSame;
        }
        // 公会任务不一致的时候需要切场景
        int dayGangMissionState = Singleton<QuestManager>.Instance.CurrentMissionState;
        // In one's own gang home a started mission gives false unless nSType is GangDefense; in
        // another gang's home an ended mission gives false unless GangAttack. Example: ids 5 and
        // 5, own gang home, started activity mission, nSType not GangDefense returns false.
        if(gangId == SingletonObject<SceneManager>.Instance.ExtParam)
        {
            if(dayGangMissionState == (int)State.State_Start && nSType != (int)SwitchSceneType.GangDefense)
            {
                retSame = false;
            }
        }
        else
        {
            if(dayGangMissionState == (int)State.State_End && nSType != (int)SwitchSceneType.GangAttack)
            {
                retSame = false;
            }
        }
        return retSame;
    }

}
