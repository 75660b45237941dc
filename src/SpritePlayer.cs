/*
 * Mirrors one character of the scene on the client. Server messages fill the identity, stat and
 * look fields, and a status bit mask gates running, music and death. An event manager queues blows
 * and buffs until updateEventList applies them. Movement speed arrives in hundredths and is pushed
 * to the NavMeshAgent whenever base info changes. The pooled name board, speech bubble and
 * countdown run on Unity Invoke timers keyed by method name, so those strings must match the
 * method names.
 */
using System.Collections.Generic;
using SHJXCORE;
using selnero.message;
using UnityEngine;

/// <summary>
/// A character of the scene as the server sees it: other players, NPCs, robots and (through
/// PlayerControl/PersonControl) the hero. Holds the server data, the status bits, the buff pool, the
/// event queue, navigation, the name board and the model component (dummyPlayer), which ResUtil
/// attaches once the model has loaded.
/// </summary>
public class SpritePlayer : BaseObj
{
    /// <summary>
    /// Animation and scene events passed to HandleEvent. ApplyImpact (1) is also pushed to
    /// PushEventToList beside ACTION_EVENT_TYPE.DAMAGE (0), so the two must differ.
    /// </summary>
    public enum HandleEventType
    {
        /// <summary>
        /// Member order fixes the values, and PushEventToList compares them with a raw int, so
        /// inserting a member before ApplyImpact changes what callers must send.
        /// </summary>
        EnterScene,
        ApplyImpact,
        AE_CanBreakSkill,
        AE_CanNotBreakSkill,
        AE_AnimStart,
        AE_UseSkill,
        AE_EndSkill,
        AE_DummyDestroy
    }

    #region 身份
    public long guid;
    public int playerId;
    public int m_nOid;
    public int RoleType;
    public GameDefines.CharType CharacterType;
    public string charName = string.Empty;
    public int careerId;
    public int sexId;
    public int level;
    public int modelId;
    public int campId;
    public int fightCamp;
    public int pkMode;
    public int killPoint;
    public int VipLevel;
    public int combatPower;
    /// <summary>
    /// Starts at -1 until SetOtherBaseInfo sets it; SetPlayerBaseInfo leaves it as it is.
    /// </summary>
    public int titleID = -1;
    public int TeamId;
    public int OwnerId;
    public int OwnerType;
    public long gangId;
    public string gangName = string.Empty;
    public int gangCamp;
    public string jieYiName = string.Empty;
    public string jieYiSubName = string.Empty;
    public string mateName = string.Empty;
    public int mateCareer;
    public long marriageTime;
    public int weekCharm;
    public int flowerCount;
    public bool bInFollow = false;
    /// <summary>
    /// Set by Skill before the model is told to play, so it holds the last requested skill even
    /// when no model is loaded.
    /// </summary>
    public int UsingSkillID;
    #endregion

    #region 属性
    public int curHp;
    public int maxhp;
    public int curMp;
    public int maxmp;
    public int pAtk;
    public int mAtk;
    public int pDef;
    public int mDef;
    public int hit;
    public int miss;
    public int crit;
    public int critResist;
    public int through;
    public int patty;
    public int criticalHit;
    public int strDefuse;
    public int damageInc;
    public int damageRedu;
    public int iceAtk;
    public int fireAtk;
    public int rayAtk;
    public int poisonAtk;
    public int iceResist;
    public int fireResist;
    public int rayResist;
    public int poisonResist;
    /// <summary>
    /// Scaled by 0.01 from the server's MoveSpeed: a MoveSpeed of 350 becomes 3.5 on the agent.
    /// </summary>
    public float speed;
    #endregion

    #region 外观
    public int weaponId;
    public int weaponStarLevel;
    public int clothesId;
    public int fashionId;
    /// <summary>
    /// Starts at -1; CreateWingObj treats any new id of 0 or below as taking the wing off.
    /// </summary>
    public int wingId = -1;
    public GameObject fabaoObj;
    public Msg_FabaoInfo FabaoInfo;
    public int[] fabaoSkillIDArray;
    public int DefaultBeast = -1;
    public List<Msg_RideInfo> BeastsObtained = new List<Msg_RideInfo>();
    public List<SoulData> SoulsInfo = new List<SoulData>();
    public int FightSoulId;
    /// <summary>
    /// Keyed by the item template's subType, or by list position when the template is unknown (see
    /// InitWearList).
    /// </summary>
    public Dictionary<int, ItemData> Wear_EquipList = new Dictionary<int, ItemData>();
    #endregion

    //模型
    public DummyPlayer dummyPlayer;
    public DummyPlayer soulPlayer;
    /// <summary>
    /// The head bone the name board follows, or the model root when no head bone is found.
    /// </summary>
    public Transform HeadPoint;

    //名字板
    public GameObject nameBoardObj;
    public NameBoard nameBoard;
    public bool isOnRandShoutOut = false;
    /// <summary>Seconds a speech bubble stays.</summary>
    public const float ShoutOutTime = 5f;

    //移动
    public float mStopRange = 1.0f;
    protected NavMeshAgent agent;
    protected CharacterController charControler;

    //纯客户端对象
    public GameDefines.PureClientType PureClientType = GameDefines.PureClientType.NONE;
    public ISAEvent PureClientEvent;
    public ValvaLor.ObjectVisibleData visibleData = new ValvaLor.ObjectVisibleData();

    public BuffPool BuffPool = new BuffPool();
    protected SpritePartContainer m_pSpritePartContainer;

    /// <summary>
    /// Bit mask of GameDefines.ROLE_STATUS_POS_* flags. Apart from Init's reset, it changes only
    /// through OnStatus and EndStatus (SetStatus calls them), so overrides of those two see each
    /// bit change.
    /// </summary>
    private int m_nStatus = 0;
    private Events.EventManager m_EventMgr = new Events.EventManager();
    private SpriteLogic m_pLogic;
    /// <summary>
    /// Time.time at which the countdown reaches zero.
    /// </summary>
    private float mCountDownEnd = 0f;

    public bool IsPureClientObject
    {
        // A type of NONE marks an object that comes from the server.
        get { return PureClientType != GameDefines.PureClientType.NONE; }
    }

    /// <summary>
    /// Adds a NavMeshAgent when the object has none, so agent is set once Awake has run.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        charControler = GetComponent<CharacterController>();
        agent = GetComponent<NavMeshAgent>();
        if (null == agent)
        {
            agent = gameObject.AddComponent<NavMeshAgent>();
        }
        m_EventMgr.Init();
    }

    public virtual void Init(int tblId)
    {
        // Repeats the event manager's Init done in Awake. The status mask is zeroed directly, so
        // EndStatus overrides are not called.
        m_EventMgr.Init();
        m_nStatus = 0;
        RoleType = (int)Enum_ObjType.OBT_PLAYER;
    }

    public void SetupLogic(SpriteLogic pLogic)
    {
        m_pLogic = pLogic;
    }

    public string GetCharName()
    {
        return charName;
    }

    public override void SetPosition(Vector3 pos)
    {
        base.SetPosition(pos);
        // The agent is refreshed after the jump only while it is enabled.
        if (null != agent && agent.enabled)
        {
            agent.Refresh();
        }
    }

    #region 状态
    public bool IsOnStatus(int status)
    {
        // True if any bit of status is set, so a combined mask asks whether at least one of those
        // states holds.
        return (m_nStatus & status) != 0;
    }

    public virtual void OnStatus(int status)
    {
        m_nStatus |= status;
    }

    public virtual void EndStatus(int status)
    {
        m_nStatus &= ~status;
    }

    /// <summary>
    /// status is the whole new mask; each bit set in modified is switched on or off to match it.
    /// </summary>
    public virtual void SetStatus(int status, int modified, int[] param)
    {
        // The bit walks every position. After 1<<31, which is negative, the next shift gives 0 and
        // ends the loop, so all 32 bits are visited. Example: status 0b100 and modified 0b110
        // switch bit 4 on and bit 2 off and leave the others unchanged.
        for (int bit = 1; bit != 0; bit <<= 1)
        {
            if ((modified & bit) == 0)
                continue;
            if ((status & bit) != 0)
                OnStatus(bit);
            else
                EndStatus(bit);
        }
    }

    public bool CanRun()
    {
        // Dead, dizzy or stoned: any one of them blocks running.
        return !IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD | GameDefines.ROLE_STATUS_POS_DIZZ | GameDefines.ROLE_STATUS_POS_STONE);
    }

    public bool IsInDiffCamp(int campId)
    {
        // Camp 0 never counts as a different camp; any other camp that is not this sprite's own
        // does.
        return campId != 0 && campId != this.campId;
    }
    #endregion

    #region 事件
    public void PushEventToList(int type, int sendId, int sendType, int skillId, uint stamp, int p1, int p2, int p3, int p4)
    {
        // Other types are dropped. The parameters reach each register call in a different order,
        // so p1 to p4 mean different things for impacts and for damage.
        if (type == (int)HandleEventType.ApplyImpact)
        {
            m_EventMgr.RegisterImpactEvent(sendId, sendType, skillId, p1, p4, p2, p3, (int)stamp);
        }
        else if (type == (int)ACTION_EVENT_TYPE.DAMAGE)
        {
            m_EventMgr.RegisterDamageEvent(sendId, sendType, p2, p1, skillId, p3, (int)stamp);
        }
    }

    public void updateEventList()
    {
        m_EventMgr.updateEvent(this);
    }

    /// <summary>
    /// Other players are plain SpritePlayers: their blows and buffs run here each frame. The
    /// subclasses run the list in their own update (CNpc's Update, NpcRobot's LateUpdate).
    /// </summary>
    protected override void SelfUpdate()
    {
        // The exact type check keeps subclasses from running the list here as well as in their own
        // update.
        if (GetType() == typeof(SpritePlayer))
        {
            updateEventList();
        }
    }

    public virtual void HandleEvent(HandleEventType e)
    {
    }

    public virtual void Hit(int currHP, int damageHP, int damageFlag, SpritePlayer fromPlayer, int skillId)
    {
        // curHp takes the server's value; damageHP only chooses and sizes the floating text.
        curHp = currHP;
        if (null != nameBoard)
        {
            nameBoard.SetBlood(curHp, maxhp, CharacterType);
        }

        HUDTextManager.TextType textType;
        // The flag picks the text style used when HP is lost.
        GameUtility.GetServerSkillFlag2Show(damageFlag, out textType);
        // A positive change shows as healing. Zero or a negative change shows the loss as a
        // positive number: -120 prints 120 in the flag's style.
        if (damageHP > 0)
        {
            Singleton<HUDTextManager>.Instance.SetText(HUDTextManager.TextType.Recover, damageHP, this);
        }
        else
        {
            Singleton<HUDTextManager>.Instance.SetText(textType, -damageHP, this);
        }

        // The dead check keeps a further hit at zero HP from running Die again.
        if (curHp <= 0 && !IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD))
        {
            Die(fromPlayer);
        }
    }

    public virtual void Die(SpritePlayer fromObj = null)
    {
        // Zeroes HP, halts the agent and the model's run, then sets the dead bit, which CanRun and
        // CheckCanMusic test.
        curHp = 0;
        StopMove();
        OnStatus(GameDefines.ROLE_STATUS_POS_DEAD);
        if (null != dummyPlayer)
        {
            dummyPlayer.Skill = -1;
        }
    }

    public virtual void Relive(float posX, float posY, float posZ, int hp, int mp)
    {
        // The dead bit is cleared first. HP and MP are taken as given and not capped at their
        // maxima.
        EndStatus(GameDefines.ROLE_STATUS_POS_DEAD);
        SetPosition(new Vector3(posX, posY, posZ));
        curHp = hp;
        curMp = mp;
        if (null != nameBoard)
        {
            nameBoard.SetBlood(curHp, maxhp, CharacterType);
        }
    }

    /// <summary>
    /// A buff from the server: kept in the buff pool by its index; the hero's shows on MainPanel.
    /// </summary>
    public void ReciveImpact(int impactId, int impactIndex, int stackCount, int lifeTime, SpritePlayer from)
    {
        BuffPool.Add(impactId, impactIndex, stackCount, lifeTime);
        // The panel is looked up before the hero check. A missing panel only skips the icon; the
        // pool still holds the buff.
        MainPanel panel = UIControl.GetPanel<MainPanel>("MainPanel");
        if (this == PersonControl.Instance && null != panel)
        {
            panel.AddBuff(impactId);
        }
    }
    #endregion

    #region 服务器数据
    public virtual void SetPlayerBaseInfo(Msg_PlayerBaseInfo baseInfo)
    {
        guid = baseInfo.PlayerGuid;
        playerId = baseInfo.PlayerId;
        charName = baseInfo.CharName;
        careerId = baseInfo.CareerId;
        sexId = baseInfo.SexId;
        level = baseInfo.Level;
        weaponId = baseInfo.WeaponId;
        weaponStarLevel = baseInfo.WeaponStarLevel;
        clothesId = baseInfo.ClothesId;
        gangId = baseInfo.GangId;
        gangName = baseInfo.GangName;
        // Same 0.01 scale as the other info messages.
        speed = 0.01f * baseInfo.MoveSpeed;
        pkMode = baseInfo.PkMode;
        wingId = baseInfo.WingId;
        VipLevel = baseInfo.VipLevel;
        combatPower = baseInfo.CombatPower;
        campId = baseInfo.CampId;
        killPoint = baseInfo.KillPoint;
        fightCamp = baseInfo.FightCamp;
        weekCharm = baseInfo.WeekCharm;
        flowerCount = baseInfo.FlowerCount;
        jieYiName = baseInfo.JieYiName;
        jieYiSubName = baseInfo.JieYiSubName;
        mateName = baseInfo.MateName;
        marriageTime = baseInfo.MarriageTime;
        mateCareer = baseInfo.MateCareer;
        fashionId = baseInfo.FashionId;
        // Pushed to the agent now, so a move already under way changes pace.
        if (null != agent)
        {
            agent.speed = speed;
        }
        // Stats are set only when AttrInfo is present; without it the old values stay.
        if (null != baseInfo.AttrInfo)
        {
            SetAttrInfo(baseInfo.AttrInfo);
        }
    }

    /// <summary>
    /// Virtual so subclasses can read more of the message. It sets current and max HP and MP but
    /// does not redraw the name board bar.
    /// </summary>
    protected virtual void SetAttrInfo(Msg_HumanBaseInfo attr)
    {
        maxhp = attr.MaxHp;
        curHp = attr.CurHp;
        maxmp = attr.MaxMp;
        curMp = attr.CurMp;
        pAtk = attr.PAtk;
        mAtk = attr.MAtk;
        pDef = attr.PDef;
        mDef = attr.MDef;
        hit = attr.Hit;
        miss = attr.Miss;
        crit = attr.Crit;
        critResist = attr.CritResist;
        through = attr.Through;
        patty = attr.Patty;
        criticalHit = attr.CriticalHit;
        strDefuse = attr.StrDefuse;
        damageInc = attr.DamageInc;
        damageRedu = attr.DamageRedu;
        iceAtk = attr.IceAtk;
        fireAtk = attr.FireAtk;
        rayAtk = attr.RayAtk;
        poisonAtk = attr.PoisonAtk;
        iceResist = attr.IceResist;
        fireResist = attr.FireResist;
        rayResist = attr.RayResist;
        poisonResist = attr.PoisonResist;
    }

    /// <summary>
    /// Unlike SetPlayerBaseInfo, this also sets the title, the gang camp and HP/MP straight from
    /// the message, but not combat power or the mate's career.
    /// </summary>
    public void SetOtherBaseInfo(Msg_OtherPlayerInfo baseInfo)
    {
        guid = baseInfo.PlayerGuid;
        playerId = baseInfo.PlayerId;
        charName = baseInfo.CharName;
        careerId = baseInfo.CareerId;
        sexId = baseInfo.SexId;
        level = baseInfo.Level;
        maxhp = baseInfo.MaxHp;
        curHp = baseInfo.CurHp;
        maxmp = baseInfo.MaxMp;
        curMp = baseInfo.CurMp;
        weaponId = baseInfo.WeaponId;
        weaponStarLevel = baseInfo.WeaponStarLevel;
        clothesId = baseInfo.ClothesId;
        gangId = baseInfo.GangId;
        gangName = baseInfo.GangName;
        speed = 0.01f * baseInfo.MoveSpeed;
        pkMode = baseInfo.PkMode;
        wingId = baseInfo.WingId;
        VipLevel = baseInfo.VipLevel;
        campId = baseInfo.CampId;
        killPoint = baseInfo.KillPoint;
        titleID = baseInfo.TitleShowId;
        fightCamp = baseInfo.FightCamp;
        gangCamp = baseInfo.GangCamp;
        weekCharm = baseInfo.WeekCharm;
        flowerCount = baseInfo.FlowerCount;
        jieYiName = baseInfo.JieYiName;
        jieYiSubName = baseInfo.JieYiSubName;
        mateName = baseInfo.MateName;
        marriageTime = baseInfo.MarriageTime;
        fashionId = baseInfo.FashionId;
        if (null != agent)
        {
            agent.speed = speed;
        }
    }

    /// <summary>
    /// Periodic refresh: only level, HP, MP, speed and kill points change, and the blood bar is
    /// redrawn.
    /// </summary>
    public void RefeshOtherBaseInfo(Msg_PlayerBaseInfoForTick baseInfo)
    {
        level = baseInfo.Level;
        curHp = baseInfo.CurHp;
        maxhp = baseInfo.MaxHp;
        curMp = baseInfo.CurMp;
        maxmp = baseInfo.MaxMp;
        speed = 0.01f * baseInfo.MoveSpeed;
        killPoint = baseInfo.KillPoint;
        if (null != agent)
        {
            agent.speed = speed;
        }
        if (null != nameBoard)
        {
            nameBoard.SetBlood(curHp, maxhp, CharacterType);
        }
    }

    public void InitWearList(IList<Msg_ItemData> wearList)
    {
        // The list is rebuilt from scratch on each call.
        Wear_EquipList.Clear();
        for (int i = 0; i < wearList.Count; i++)
        {
            ItemData data = new ItemData();
            data.Init(wearList[i]);
            Item item = Config.GetItem(data.templateId);
            // Of two items with one subType, the later is kept. With an unknown template the index
            // i is used as the key, and it can collide with a subType of the same number.
            Wear_EquipList[null != item ? item.subType : i] = data;
        }
    }

    public void SetBCTarget(int targetType, int targetId)
    {
        // Without a loaded model the target is not kept anywhere.
        if (null != dummyPlayer)
        {
            dummyPlayer.TargetObj = Singleton<SpriteManager>.Instance.GetCharObjControl(targetType, targetId);
        }
    }

    /// <summary>
    /// A countdown over the sprite: its whole seconds left show in the speech bubble, once a second.
    /// </summary>
    public void SetTimeCountDown(int ms)
    {
        // ms is in milliseconds: 2500 ends 2.5 s from now. The first tick runs at once and shows
        // 3, since CeilToInt rounds up.
        mCountDownEnd = Time.time + ms * 0.001f;
        // A new countdown cancels the one running, so only one chain of ticks runs.
        CancelInvoke("TickTimeCountDown");
        InvokeRepeating("TickTimeCountDown", 0f, 1f);
    }

    void TickTimeCountDown()
    {
        // Example: 0.4 s left rounds up to 1. At or past the end, the ticks stop and the bubble is
        // hidden.
        int left = Mathf.CeilToInt(mCountDownEnd - Time.time);
        if (left > 0)
        {
            // Each tick restarts the bubble's ShoutOutTime timer, so the bubble stays up between
            // ticks.
            Shout_Out(left.ToString());
        }
        else
        {
            CancelInvoke("TickTimeCountDown");
            StopCurShout_Out();
        }
    }
    #endregion

    #region 名字板
    /// <summary>
    /// Spawns the pooled name board under the HUD root. True only when a board was made now, so the
    /// subclasses fill it.
    /// </summary>
    public virtual bool CreateNameBoard()
    {
        // An existing board or a missing HUD root gives false, so subclasses never fill a board
        // twice.
        if (null != nameBoardObj || null == HUDRoot.go)
            return false;

        nameBoardObj = UIPrefabPoolUtil.Instance.GetUIObjByName(UIPrefabPoolUtil.NameBoard, HUDRoot.go);
        if (null == nameBoardObj)
            return false;

        nameBoard = nameBoardObj.GetComponent<NameBoard>();
        // A pooled object without a NameBoard is dropped from the fields but not handed back to
        // the pool.
        if (null == nameBoard)
        {
            nameBoardObj = null;
            return false;
        }

        // The board follows the model's head once the model is loaded, otherwise this sprite's own
        // transform.
        ReBindNameBoradForDummy(null != dummyPlayer ? dummyPlayer.transform : selfTransform);
        return true;
    }

    public void CreateOtherPlayerNameBoard()
    {
        if (CreateNameBoard())
        {
            nameBoard.SetNameBoard(charName, string.Empty, CharacterType);
        }
    }

    public void RecycleNameBoard()
    {
        if (null != nameBoardObj)
        {
            UIPrefabPoolUtil.Instance.DespawnUIObj(nameBoardObj.transform);
        }
        // Both fields are cleared even when nothing was spawned, so CreateNameBoard can make a new
        // board next time.
        nameBoardObj = null;
        nameBoard = null;
    }

    public void ReBindNameBoradForDummy(Transform model)
    {
        if (null == model)
            return;
        Transform head = Utility.FindBone(model, GameUtility.enBone.Bone_Head);
        // Falls back to the model root when the head bone is missing.
        HeadPoint = null != head ? head : model;
        if (null != nameBoard)
        {
            nameBoard.RefreshFollowTarget(HeadPoint);
        }
    }

    public void ReBindNameBoradForRide(Transform ride)
    {
        // While riding, the board follows the mount's head; OnPlayerUnRideHandle points it back at
        // the model.
        ReBindNameBoradForDummy(ride);
    }

    public void RefeshPlayerTitle()
    {
        if (null != nameBoard)
            nameBoard.RefreshPlayerTitle(this);
    }

    public void RefeshGangInfo()
    {
        if (null != nameBoard)
            nameBoard.RefreshGangInfo(this);
    }

    public void setPlayerVipLevel()
    {
        if (null != nameBoard)
            nameBoard.SetPlayerVipLevel(this);
    }

    public void RefreshFlowerIcon()
    {
        if (null != nameBoard)
            nameBoard.RefreshFlowerIcon(flowerCount);
    }

    public void SetOtherPlayerNameColor(Enum_PKModeType mode)
    {
        if (null != nameBoard)
            nameBoard.SetOtherPlayerNameColor(mode, this);
    }

    public void SetPlayerTeamIcon(int teamId, int isLeader)
    {
        // TeamId is stored even without a board. Team 0 or below hides the icon, and any isLeader
        // above 0 is passed on as true.
        TeamId = teamId;
        if (null == nameBoard)
            return;
        if (teamId > 0)
            nameBoard.ShowTeamIcon(isLeader > 0);
        else
            nameBoard.HideTeamIcon();
    }

    /// <summary>
    /// Shows a speech bubble over the name board for ShoutOutTime seconds.
    /// </summary>
    public void Shout_Out(string text, int index = 0, int type = 0)
    {
        if (null == nameBoard)
            return;
        nameBoard.setShoutOutInfo(this, text);
        nameBoard.showInfo(true);
        isOnRandShoutOut = true;
        // Cancelling first makes a new shout get the full ShoutOutTime instead of being hidden by
        // an older timer.
        CancelInvoke("StopCurShout_Out");
        Invoke("StopCurShout_Out", ShoutOutTime);
    }

    public void StopCurShout_Out()
    {
        // Cancelled here too, so a direct call such as the countdown's end leaves no pending hide
        // behind.
        CancelInvoke("StopCurShout_Out");
        isOnRandShoutOut = false;
        if (null != nameBoard)
            nameBoard.showInfo(false);
    }

    public void SetTarget(bool selected, bool showEffect)
    {
        // Only selecting with the effect draws anything; deselecting does nothing here.
        if (showEffect && null != dummyPlayer && selected)
        {
            dummyPlayer.HighlightConstantOn(Color.white, 0.5f);
        }
    }
    #endregion

    #region 移动
    public void MoveTo(Vector3 p)
    {
        // Defaults to the NavAgent run type and a stop range of 1.
        MoveTo(p, GameDefines.RunType.NavAgent);
    }

    public virtual void MoveTo(Vector3 p, GameDefines.RunType t, float fStopRange = 1f, bool bInTeamFollow = false, int nCharId = 0)
    {
        mStopRange = fStopRange;
        if (CanRun())
        {
            NavMove(p);
        }
    }

    public virtual void NavMove(Vector3 p)
    {
        if (null != agent)
        {
            // Speed is copied again, so a change made since the last info message takes effect.
            agent.speed = speed;
            agent.SetDestination(p);
        }
        if (null != dummyPlayer)
        {
            dummyPlayer.Run = true;
        }
    }

    public void StopNavMove()
    {
        // A disabled agent is left alone.
        if (null != agent && agent.enabled)
        {
            agent.Stop();
        }
    }

    public virtual void StopMove()
    {
        StopNavMove();
        if (null != dummyPlayer)
        {
            dummyPlayer.Run = false;
        }
    }

    public virtual void StopMoveCallBack()
    {
    }

    public virtual void StopAllAction()
    {
        // Movement stops before the model's skill action is stopped.
        StopMove();
        if (null != dummyPlayer)
        {
            dummyPlayer.StopSkillAction();
        }
    }

    public virtual void Skill(int targetId, int targetType, int skillId)
    {
        UsingSkillID = skillId;
        if (null != dummyPlayer)
        {
            dummyPlayer.UseSkill(skillId, Singleton<SpriteManager>.Instance.GetCharObjControl(targetType, targetId));
        }
    }
    #endregion

    #region 摆摊
    public virtual bool CheckCanMusic(bool bShowFloatTips = true)
    {
        // Casting, death or stone each blocks it; unlike CanRun, dizziness does not.
        return !IsOnStatus(GameDefines.ROLE_STATUS_POS_SKILL | GameDefines.ROLE_STATUS_POS_DEAD | GameDefines.ROLE_STATUS_POS_STONE);
    }

    public virtual void BeginMusic()
    {
        OnStatus(GameDefines.ROLE_STATUS_POS_MUSIC);
    }

    public virtual void EndMusic()
    {
        EndStatus(GameDefines.ROLE_STATUS_POS_MUSIC);
    }
    #endregion

    #region 外观
    public void CreateFabaoObj(int fabaoId)
    {
        // The old object is destroyed first, so an unknown fabao id leaves the sprite with none.
        if (null != fabaoObj)
        {
            Destroy(fabaoObj);
            fabaoObj = null;
        }

        FabaoBase fabaoBase = Config.GetFabaoBase(fabaoId);
        if (null == fabaoBase)
            return;

        // The load is asynchronous, and another call may have set fabaoObj before this callback
        // runs. The callback destroys whatever fabaoObj holds at that moment before keeping the
        // new object.
        ResourceManager.Instance.CreateGameObjectAsync(fabaoBase.modelId, delegate (int tblId, Object obj, object param)
        {
            if (null == obj)
                return;
            if (null != fabaoObj)
            {
                Destroy(fabaoObj);
            }
            fabaoObj = obj as GameObject;
            Utility.InitFabaoEffect(fabaoBase.id, fabaoObj, gameObject.layer, this);
            FollowTargetInWorld follow = fabaoObj.AddComponentEx<FollowTargetInWorld>();
            // Follows the right clavicle bone if the rig has it, else the sprite root, with a
            // fixed offset and a follow strength of 4.
            Transform node = Utility.FindBone(selfTransform, "Bip001 R Clavicle");
            follow.target = null != node ? node : selfTransform;
            follow.offset = new Vector3(0.44f, 0.5f, 0f);
            follow.strength = 4;
            // Starts at the sprite's position rather than wherever the loaded object was created.
            fabaoObj.transform.position = selfTransform.position;
        }, null, selfTransform);
    }

    public void SetFabaoShowStatus(bool bShow)
    {
        if (null != fabaoObj)
        {
            fabaoObj.SetActive(bShow);
        }
    }

    /// <summary>
    /// A new id of -1 or 0 takes the wing off.
    /// </summary>
    public void CreateWingObj(int oldWingId, int newWingId)
    {
        // Removal clears every child under the wing bone and stores the new id.
        if (newWingId <= 0)
        {
            Transform wingRoot = Utility.FindBone(selfTransform, GameUtility.enBone.Bone_Wing);
            if (null != wingRoot)
            {
                Utility.DestroyChildrenObjs(wingRoot);
            }
            wingId = newWingId;
            return;
        }
        // For a new wing, the old id is written back here and WingManager.EquipWing receives the
        // new one.
        wingId = oldWingId;
        WingManager.EquipWing(this, newWingId, gameObject.layer);
    }

    public void OnPlayerRideHandle()
    {
        OnStatus(GameDefines.ROLE_STATUS_POS_RIDE);
    }

    public void OnPlayerUnRideHandle()
    {
        // Dismounting points the name board back at the model's head.
        EndStatus(GameDefines.ROLE_STATUS_POS_RIDE);
        if (null != dummyPlayer)
        {
            ReBindNameBoradForDummy(dummyPlayer.transform);
        }
    }

    public virtual void OnGameObjectAsyncFinish()
    {
    }

    public virtual void SetFaBaoEffectShowStatus(bool bVisible)
    {
        // Each Set...EffectShowStatus forwards to the part container and does nothing when there
        // is no container.
        if (null != m_pSpritePartContainer)
            m_pSpritePartContainer.SetFaBaoEffectShowStatus(bVisible);
    }

    public virtual void SetSoulEffectShowStatus(bool bVisible)
    {
        if (null != m_pSpritePartContainer)
            m_pSpritePartContainer.SetSoulEffectShowStatus(bVisible);
    }

    public virtual void SetWingEffectShowStatus(bool bVisible)
    {
        if (null != m_pSpritePartContainer)
            m_pSpritePartContainer.SetWingEffectShowStatus(bVisible);
    }

    public virtual void SetRideEffectShowStatus(bool bVisible)
    {
        if (null != m_pSpritePartContainer)
            m_pSpritePartContainer.SetRideEffectShowStatus(bVisible);
    }

    public virtual void SetWeaponEffectShowStatus(bool bVisible)
    {
        if (null != m_pSpritePartContainer)
            m_pSpritePartContainer.SetWeaponEffectShowStatus(bVisible);
    }
    #endregion
}
