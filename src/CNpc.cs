/*
 * Drives a friendly NPC in the scene. On Awake it builds a head flag that shows quest state and
 * starts two repeating timers. Init loads the NPC's config row, keeps its starting facing and
 * marks it as a functional NPC when its type or config calls for it. DoTalk picks an action by NPC
 * type: opening a panel, starting a collection progress bar, sending a buff request or picking up
 * a manor flag. Each frame, Update turns the head flag toward the main camera. bInTrigger is set
 * by DoTalk and cleared by LateUpdate once the player has walked away.
 */
using UnityEngine;
using selnero.message;
using selnero.drop;
using static GameDefines;
using SHJXCORE;
using SHJX_CORE;
using SqlConfig;

public class CNpc : SpritePlayer
{
    /// <summary>
    /// Table id used by CreateNameBoard, TurnToPlayer and the type branches of DoTalk; it stays -1
    /// until something outside this class sets it.
    /// </summary>
    public int m_nItemID = -1;
    /// <summary>
    /// Config row for this NPC, or null when the lookup fails. Init loads it by tblId, but
    /// CreateNameBoard and TurnToPlayer reload it by m_nItemID.
    /// </summary>
    public NpcBase m_pNpcData = null;
    /// <summary>
    /// Set in Init for BuffDrug, Trigger and ScoreBall types, or when the first function entry is
    /// above 0 and autoOpen is above 0. LateUpdate runs its distance check only when this is set.
    /// </summary>
    private bool bHasFunc = false;
    /// <summary>
    /// Set by DoTalk and cleared by LateUpdate when the player is more than 2.5 units away.
    /// </summary>
    private bool bInTrigger = false;

    public override void Awake()
    {
        base.Awake();

        // InitializeModel reads inherited members such as selfGameObject and HeadPoint, so it runs
        // after base.Awake.
        InitializeModel();
        // PlayShow runs first after 5 seconds and then every 30 seconds. Unity invokes it by name,
        // so renaming the method stops these calls without any compile error.
        this.InvokeRepeating("PlayShow", 5f, 30f);

        // The distance check runs after 0.1 seconds and then once a second. CancelAllInvoke stops
        // both timers.
        this.InvokeRepeating("CheckDistanceFromPlayer", 0.1f, 1f);
    }

    public override void Init(int tblId)
    {
        base.Init(tblId);
        RoleType = 4;
        // Keeps the facing the NPC had when it was set up, so ResetRotation can restore it later.
        Rotation = System.Convert.ToInt32(this.GetDirection());
        CharacterType = CharType.FriendNpc;

        // 初始化NPC entity
        m_pNpcData = Config.GetNpcBase(tblId);

        // GetNpcType reads m_pNpcData, so this test must come after the lookup above. With no
        // data, GetNpcType returns Normal, and the last clause checks for null itself.
        if (this.GetNpcType() == NpcType.BuffDrug || this.GetNpcType() == NpcType.Trigger
            || this.GetNpcType() == NpcType.ScoreBall || (null != m_pNpcData && m_pNpcData.function[0] > 0 && m_pNpcData.autoOpen > 0))
        {
            bHasFunc = true;
        }
    }

    void Update()
    {
        try
        {
            // mTaskHeadStateTrans is only set when InitializeModel built a head flag, so NPCs
            // without a flag skip the billboarding.
            if (null != mTaskHeadStateTrans)
            {
                // Gets Camera.main again if the cached camera has been lost, for example when the
                // camera object was destroyed.
                if (cameraToLookAt == null)
                {
                    cameraToLookAt = Camera.main;
                    mCameraToLookAtTrans = cameraToLookAt.transform;
                }

                if (null != mCameraToLookAtTrans)
                {
                    // Zeroing x and z leaves only the height difference in v, so the target is
                    // (camera.x, flag.y, camera.z). The flag therefore turns only around the
                    // vertical axis and stays upright.
                    Vector3 v = mCameraToLookAtTrans.position - mTaskHeadStateTrans.position;
                    v.x = v.z = 0.0f;
                    mTaskHeadStateTrans.LookAt(mCameraToLookAtTrans.position - v);
                }
            }

            updateEventList();
        }
        catch (UnityException exp)
        {
            LogManager.Log("CNpc,Update Error: " + exp.StackTrace, LogType.Error);
        }
    }

    void LateUpdate()
    {
        if (bHasFunc && null != PersonControl.Instance)
        { 
            // The branch for a player closer than 1 unit does nothing; only leaving is handled.
            // Distances between 1 and 2.5 leave bInTrigger unchanged.
            if (MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(), GetPosition()) < 1f && !bInTrigger)
            {
            }
            else if (MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(), GetPosition()) > 2.5f && bInTrigger)
            {
                bInTrigger = false;
                // When the player leaves, the mission title panel is unloaded, but only if it is
                // currently open.
                if (null != UIControl.Instance.PanelManager.GetPanel(Panels.MissionTitlePanel))
                {
                    MissionTitlePanel taskPanel = UIControl.GetPanel(Panels.MissionTitlePanel) as MissionTitlePanel;
                    taskPanel.UnLoad(Panels.MissionTitlePanel);
                }
            }
        }
    }

    protected void InitializeModel()
    {
        selfGameObject.tag = "NpcTaskState";

        //没有头顶任务状态显示对象则生成一个
        if (null != HeadPoint && (null == taskHeadState))
        {
            // The flag is built only when a head point exists and no flag exists yet, so repeated
            // calls do not create a second one.
            taskHeadState = Instantiate(Resources.Load("UI/Main/MissionSystem/NpcHeadFlag/NpcHeadFlag")) as GameObject;
            taskHeadState.transform.parent = HeadPoint;
            // Puts the flag 1.3 units above the head point.
            taskHeadState.transform.localPosition = new Vector3(0, 1.3f, 0);

            doingTexture = Resources.Load("UI/Main/MissionSystem/NpcHeadFlag/renwu_01") as Texture;
            doneTexture = Resources.Load("UI/Main/MissionSystem/NpcHeadFlag/renwu_02") as Texture;

            // The flag starts hidden, with no texture and zero scale, until setHeadTaskState gives
            // it an icon.
            taskHeadState.renderer.material.mainTexture = null;
            taskHeadState.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
            cameraToLookAt = Camera.main;
            mTaskHeadStateTrans = taskHeadState.transform;
            mCameraToLookAtTrans = cameraToLookAt.transform;
        }

        UnityEngine.NavMeshAgent nav = this.GetComponent<UnityEngine.NavMeshAgent>();
        // Turns on the NavMeshAgent if this object has one.
        if (null != nav)
        {
            nav.enabled = true;
        }
    }

    public override bool CreateNameBoard()
    {
        try
        {
            // Pure client objects skip the config lookup and use the base name board as it is.
            if (IsPureClientObject)
            {
                return base.CreateNameBoard();
            }

            // 初始化NPC entity
            m_pNpcData = Config.GetNpcBase(m_nItemID);
            // If no row exists for m_nItemID, no name board is made and the method returns false.
            if (null == m_pNpcData)
            {
                return false;
            }

            if (base.CreateNameBoard())
            {
                // The board shows the GameObject's name together with the title from the config
                // row.
                nameBoard.SetNameBoard(selfGameObject.name, m_pNpcData.monsterTitle, CharType.FriendNpc);
                return true;
            }
        }
        catch (UnityException exp)
        {
            LogManager.Log(exp.ToString(), LogType.NormalLog);
        }

        return false;
    }

    /// <summary>
    /// 设置头顶任务状态
    /// </summary>
    /// <param name="state"></param>
    /// <param name="classify"></param>
    public void setHeadTaskState(int state, int classify)
    {
        // Does nothing if the flag was never built.
        if ((null == taskHeadState) || (null == mTaskHeadStateTrans))
        {
            return;
        }

        hasTaskIcon = true;

        // States 1 and 2 both use the in-progress texture and state 3 uses the done texture. State
        // 4 and any other value clear the texture and hasTaskIcon.
        switch (state)
        {
            case 1:
                //可接任务 感叹号
                taskHeadState.renderer.material.mainTexture = doingTexture;
                break;
            case 2:
                //任务 中状态
                taskHeadState.renderer.material.mainTexture = doingTexture;
                break;
            case 3:
                //任务完成 问号
                taskHeadState.renderer.material.mainTexture = doneTexture;
                break;
            case 4:
                //任务未完成 无
                taskHeadState.renderer.material.mainTexture = null;
                hasTaskIcon = false;
                break;
            default:
                taskHeadState.renderer.material.mainTexture = null;
                hasTaskIcon = false;
                break;
        }

        if (taskHeadState.renderer.material.mainTexture != null)
        {
            // The width is set to the texture's aspect ratio so the icon is not stretched. For
            // example, a 128×64 texture gives a scale of (2, 1, 0.01).
            float scale = (float)taskHeadState.renderer.material.mainTexture.width / (float)taskHeadState.renderer.material.mainTexture.height;
            mTaskHeadStateTrans.localScale = new Vector3(scale, 1.0f, 0.01f);
        }
        else
        {
            // Zero scale hides the flag while it has no texture.
            mTaskHeadStateTrans.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        }
    }
	
    private bool CanTalk()
    {
        // Talking is allowed only once the accepted-mission list is initialised and while no
        // NewPlayerGuideControl instance exists.
        return Singleton<QuestManager>.Instance.IsAcceptMissionListInit && (null == NewPlayerGuideControl.Instance);
    }
	
    public void DoTalk()
    {
        // This is set before the CanTalk check, so a blocked talk still marks the player as
        // inside; LateUpdate clears it later.
        bInTrigger = true;
        if (!CanTalk())
        {
            return;
        }
		
        NpcType type = GetNpcType();
        switch (type)
        {
            case NpcType.Normal:
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenPanelOnRunIntoNpc(m_nItemID);
                break;
            case NpcType.Collection:            // 采集
                // Collection goes ahead only if a collect mission exists for this NPC id.
                if (QuestTool.CheckHasCollectMission(m_nItemID))
                {
                    // Creates the progress bar panel on demand before it is fetched.
                    if (null == UIControl.GetPanel(Panels.ProgressBar))
                    {
                        UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
                    }
                    if (null != m_pNpcData)
                    {
                        // The resource id is 2 by default and 5 for ids 31047001 to 31047004. For
                        // example, id 31047002 gives 5.
                        int nGresurceID = 2;
                        ///打井初级
                        if (m_pNpcData.id >= 31047001 && m_pNpcData.id <= 31047004)
                        {
                            nGresurceID = 5;
                        }
                        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(nGresurceID, QuestTool.OnGrowCollection, null, 2, m_pNpcData.chat);
                    }
                }
                break;
            case NpcType.CollectTreasure://采宝
                // Gang-fight collectibles need an active gang fight and the collection buff.
                // Otherwise a red tip is shown, and the early return also skips the NPC sound.
                if(GangManager.Instance.IsGangFightCollectionItem(m_nItemID))
                {
                    if(false == GangManager.Instance.IsGangFighting() || false == GangManager.Instance.IsHasCollectionItemBuff())
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500106)._CN, Color.red);
                        return;
                    }

                    
                }

                if (null == UIControl.GetPanel(Panels.ProgressBar))
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
                }
                if (null != m_pNpcData)
                {
                    // Stores this object's id in CollectManager before the progress bar starts.
                    CollectManager.collectCharId = this.m_nOid;
                    if(m_pNpcData.id == 32048001)//collectBoxid
                    {
                        // The duration is 20 by default and is replaced by constant3 of
                        // "gang_box_conf" when that row exists. Other treasures use 3.
                        float timeCount = 20.0f;
                        Constant ctable = Config.GetConstant("gang_box_conf");
                        if(null != ctable)
                        {
                            timeCount = ctable.constant3;
                        }

                        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(timeCount, 
                            CollectManager.SendCollectTreasureMsg, null, 3, m_pNpcData.chat);
                    }
                    else
                    {
                        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(3,
                            CollectManager.SendCollectTreasureMsg, null, 3, m_pNpcData.chat);
                    }
                }
                break;
            case NpcType.BuffDrug:             // 吃buff药 
            case NpcType.Trigger:
            case NpcType.ScoreBall:            // 积分宝球 跟 吃药一样
                // These three types send a CGComeIntoBuff message carrying this object's id to the
                // game server.
                CGComeIntoBuff req = new CGComeIntoBuff();
                req.CharId = this.m_nOid;
                SingletonObject<NetManager>.Instance.SendToGameServer(req);
                break;
            case NpcType.CollectGlass:
                if (null != m_pNpcData)
                {
                    // Glass collection starts only when CollectManager.MaxCollLimit(false) returns
                    // true.
                    bool bCanCollect = CollectManager.MaxCollLimit(false);
                    if (true == bCanCollect)
                    {
                        CollectManager.StartCollectGlass(3, this.m_nOid, m_pNpcData.chat);
                    }
                }
                break;
            case NpcType.ManorFlag:
                if (null != m_pNpcData)
                {
                    // #1 check can collect or not
                    if (false == GangManager.Instance.IsFlagCanPickUp(modelId))
                    {
                        // Flag pickup is refused with a red tip when the flag cannot be picked up,
                        // or when the player already holds a manor flag.
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6669)._CN, Color.red);
                        return;
                    }
                    else if (true == PersonControl.Instance.bHasManorFlag)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6670)._CN, Color.red);
                        return;
                    }
                    else
                    {
                        CollectManager.collectCharId = this.m_nOid;

                        // #2 start collect progress bar
                        if (null == UIControl.GetPanel(Panels.ProgressBar))
                        {
                            UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
                        }
                        // The flag's collection time comes from GangManager.GangFlagCollectTime,
                        // and GangManager handles completion.
                        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(GangManager.Instance.GangFlagCollectTime,
                            GangManager.Instance.OnManorFlagCollectHandle, null, 0, m_pNpcData.chat);
                    }
                }
                break;
            default:
                break;
        }

        //播放当前NPC声音
        if (null != m_pNpcData && m_pNpcData.soundResId > 0 && !SingletonObject<AudioManager>.Instance.bNpcSoundPlay)
        {
            // The shared flag is set before playing, so later talks skip their sound for as long
            // as it stays true.
            SingletonObject<AudioManager>.Instance.bNpcSoundPlay = true;
            SingletonObject<AudioManager>.Instance.PlaySound(m_pNpcData.soundResId);
        }
    }
	
    int Rotation;
    /// <summary>
    /// Normal NPCs turn back to their starting facing once the player is farther away than this.
    /// </summary>
    public float resetRotationDistance = 12f;
    public void ResetRotation()
    {
        this.SetRotation(Rotation);
    }

    public NpcType GetNpcType()
    {
        try
        {
            if (null != m_pNpcData)
            {
                // Casts the raw config value. Any exception, or missing data, falls through to
                // Normal.
                return (NpcType)m_pNpcData.npcType;
            }
        }
        catch (System.Exception) { }

        return NpcType.Normal;
    }

    public void PlayShow()
    {
        if (null != dummyPlayer)
        {
            dummyPlayer.Show = true;
        }
    }

    public void CheckDistanceFromPlayer()
    {
        // This uses the 3D Vector3.Distance. For example, with the player 12.5 units away a Normal
        // NPC resets its rotation; other NPC types never do.
        if (null != PersonControl.Instance &&
            Vector3.Distance(GetPosition(), PersonControl.Instance.GetPosition()) > resetRotationDistance &&
            GetNpcType() == NpcType.Normal)
        {
            ResetRotation();
        }
    }

    public void TurnToPlayer(SpritePlayer bc)
    {
        // Loads the config by m_nItemID only if nothing is loaded yet.
        if (null == m_pNpcData)
        {
            m_pNpcData = Config.GetNpcBase(m_nItemID);
        }

        if (null != m_pNpcData && m_pNpcData.turnWhenSelected != 0)
        {
            Vector3 targetPos = bc.transform.position;
            // The target's height is flattened to the NPC's own height, so the NPC turns
            // horizontally without tilting.
            targetPos.y = transform.position.y;
            transform.LookAt(targetPos);
        }
    }

    public void CancelAllInvoke()
    {
        // CancelInvoke with no arguments stops every pending Invoke on this component, including
        // both timers started in Awake.
        this.CancelInvoke();
    }

    /**<成员变量 描述:NPC头顶任务的状态*/
    private GameObject taskHeadState;

    /**<成员变量 描述:NPC头顶任务状态*/
    public bool hasTaskIcon = false;

    /**<成员变量 描述:任务可执行或进行中的背景*/
    private Texture doingTexture = new Texture();

    /**<成员变量 描述:任务完成背景*/
    private Texture doneTexture = new Texture();

    public Camera cameraToLookAt;

    /// <summary>
    /// Cached transforms. They stay null when no head flag was built, which Update and
    /// setHeadTaskState check for.
    /// </summary>
    private Transform mCameraToLookAtTrans = null;

    private Transform mTaskHeadStateTrans = null;
}
