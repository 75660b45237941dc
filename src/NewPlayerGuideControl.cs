/*
 * Drives the new-player tutorial scene as a step machine. Start spawns the companion NPC and waits
 * for the opening sequence. After that, sequence ends, dialog closes, enemy deaths and the
 * courtyard trigger each move currentStep on and start the matching guide. Update watches the
 * joystick step and, once, dresses the player in the outfit chosen by charInfo.ModelId. The
 * companion AI reads FirstWaveKilled and calls ShowPosEffectStatus to lead the player, and the
 * static entry points forward game events only while a live instance is in the guide.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SHJXCORE;
using selnero;
using selnero.message;

public class NewPlayerGuideControl : MonoBehaviour
{
    private const string MovePointPath = "NavMovePoints/Point";
    private const int XiaoQianDialog = 1101;
    const int GUIDE_JOYSTICK_ID = 1;
    const int GUIDE_ATTACK_ID = 2;
    const int GUIDE_SKILL01_ID = 3;
    const int GUIDE_SOUL_ID = 4;
    const int NAV_POINT_COUNT = 6;
    const int NPC_ID_XIAOQIAN = 11002000;

    /// <summary>
    /// Member order is play order: Update moves on by adding 1, and IsSkillOpened compares with
    /// &gt;=.
    /// </summary>
    public enum MyStep
    {
        None = -1,
        TV_EnterScene = 1,   //进入场景的动画
        GuideJoyStick,  //引导玩家移动轮盘
        FirstDialog,  //来到住所前面 小倩出现对话
        GuideNormalAttack, //引导玩家使用摇杆遥杆攻击
        GoToCourtyard,  //解决稻草人后，小倩带路一段后进入屋子，停止并发出提示
        TV_BossComing, //引导玩家进入庭院的剧情动画
        GuideSkill1, //开始引导摇杆遥杆技能1
        TV_End, //结束动画
    }

    /// <summary>
    /// OnTvClosed reads index 0 as the opening sequence, index 1 as the boss-coming sequence and
    /// index 2 as the one that ends the guide.
    /// </summary>
    private int[] tvIDList = { 31, 32, 33, 34};
    public static NewPlayerGuideControl Instance { get; set; }
    /// <summary>
    /// Shared across the game: IsInPlayerGuide gates every static entry point and OnDialogClosed,
    /// and OnDisable resets both flags.
    /// </summary>
    public static bool IsInPlayerGuide = false;
    public static bool IsGuideEnd = false;
    [NonSerialized]
    public bool FirstWaveKilled = false;
    public bool bPathing { get; set; }
    /// <summary>
    /// 是否暂时忽略道具天坑逻辑
    /// </summary>
    bool bIngoreEquip = false;

    NewPlayerGuideControl.MyStep currentStep = MyStep.None;
    NewPlayerXiaoQianAI xiaoqianAI;
    [NonSerialized]
    public static Msg_CharInfo charInfo;
    List<Transform> navMovePointList = new List<Transform>();
    List<GameObject> posEffectList = new List<GameObject>();
    /// <summary>
    /// Slot 0 holds 0, so model ids 1 to 4 map to the four real entries; for example, ModelId 2
    /// gives weapon 202700 and cloth 202703.
    /// </summary>
    private int[] PLAYER_WEAPON_ID = new int[] { 0,201700, 202700, 203700, 204700 };
    private int[] PLAYER__CLOTH_ID = new int[] { 0, 201703, 202703, 203703, 204703 };

    bool clothChanged = false;
    private int CurPlayerClothID { get; set; }
    private int CurPlayerWeaponID { get; set; }

    void Awake()
    {
        // Set in Awake so the companion AI and the trigger can reach the controller through
        // Instance.
        Instance = this;
        IsInPlayerGuide = true;
        bPathing = false;
    }
    void Start()
    {
        BeforeGameInit();

        AddXiaoQianNpc();
        //关闭技能头像显示
        MainPanel mainPanel = UIControl.GetPanel(Panels.MainPanel) as MainPanel;
        if (null != mainPanel)
            mainPanel.ResetSubModule();

        // Unsubscribed again in OnDisable, so a finished guide stops reacting to sequence ends.
        ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.OnTvStop += OnTvClosed;

        //开始展示第一个switch 表示关闭技能
        SkillBtnInMain.RefreshSkillBtnVisible(MyStep.None);
        // Nothing moves on until the opening sequence closes and OnTvClosed switches to
        // GuideJoyStick.
        currentStep = MyStep.TV_EnterScene;
    }
    void Update()
    {
        switch (currentStep)
        {
            case MyStep.GuideJoyStick:
                // This is the same test the companion uses: the player is within 1.2 units of her
                // or has passed her along z. It moves GuideJoyStick (2) on to FirstDialog (3) and
                // opens dialog 1101, whose closing continues in OnDialogClosed.
                if (Vector3.Distance(PersonControl.Instance.GetPosition(), xiaoqianAI.transform.position) <= 1.2f ||
                    PersonControl.Instance.GetPosition().z >= xiaoqianAI.transform.position.z) //玩家到达路途中间
                {
                    currentStep = (MyStep)((int)currentStep + 1);
                    OpenUIFuncUtil.Instance.OpenDialogPanel(XiaoQianDialog, -1, -1, -1, true);
                }
                break;
        }

        // Runs once, as soon as the player and its model exist. It swaps in the tutorial cloth,
        // weapon and wing and raises the flag read through GetIngoreEquipFlag.
        if (!clothChanged && PersonControl.Instance != null && PersonControl.Instance.dummyPlayer != null && IsInPlayerGuide)
        {
            clothChanged = true;
            CurPlayerClothID = PLAYER__CLOTH_ID[charInfo.ModelId];
            CurPlayerWeaponID = PLAYER_WEAPON_ID[charInfo.ModelId];
            Utility.ChangeCloth(CurPlayerClothID, PersonControl.Instance, charInfo.SexId);
            Utility.EquipWeapon(charInfo.ModelId, charInfo.SexId, CurPlayerWeaponID, PersonControl.Instance.dummyPlayer.transform);
            Constant cons = Config.GetConstant("new_player_copy_wing");
            // The wing table is indexed from 0, so ModelId 1 reads its first entry.
            PersonControl.Instance.CreateWingObj(-1, cons.constant7[charInfo.ModelId - 1]);
            bIngoreEquip = true;
        }
    }
    void OnDisable()
    {
        if (null != ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance)
        {
            ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.OnTvStop -= OnTvClosed;
        }
        Instance = null;
        IsInPlayerGuide = false;
        IsGuideEnd = false;
        // Drops a GuideMoveJoystick call that may still be scheduled.
        this.CancelInvoke();
        // Restores the login cloth and weapon, removes the fabao and wing, reloads equip skills,
        // resets game data and refreshes the skill buttons for both guided steps. All of this is
        // skipped when the player object is already gone.
        if (null != PersonControl.Instance)
        {
            Utility.ChangeCloth(LoginManager.Instance.clothId, PersonControl.Instance,
                charInfo.SexId);
            Utility.EquipWeapon(PersonControl.Instance.careerId, PersonControl.Instance.sexId,
                LoginManager.Instance.weaponId, PersonControl.Instance.transform, false, LoginManager.Instance.weaponStarLevel);

            PersonControl.Instance.DestroyFabaoObj();
            PersonControl.Instance.DeleteWingObj();
            HeroSkillManager.Instance.InitPlayerEquipSkillList();
            SingletonObject<GameManager>.Instance.ResetAllData();
            SkillBtnInMain.RefreshSkillBtnVisible(MyStep.GuideNormalAttack);
            SkillBtnInMain.RefreshSkillBtnVisible(MyStep.GuideSkill1);
        }
    }
    /// <summary>
    /// 在开始游戏之前的一些初始化
    /// </summary>
    void BeforeGameInit()
    {
        SingletonObject<SceneManager>.Instance.StopAllCoroutines(); //关闭战斗场景出来的update

        //导航的三个绿圈，通过设置他们的显示与隐藏
        for (int i = 0; i < NAV_POINT_COUNT; i++)
        {
            // Names Point0 to Point5 are tried; missing ones are skipped, so list indices can
            // shift and AddXiaoQianNpc needs at least one point.
            GameObject navPoint = GameObject.Find(MovePointPath + i);
            if (navPoint != null)
            {
                navMovePointList.Add(navPoint.transform);
            }
        }
        //初始化两个特效的位置
        for (int i = 1; i <= 2; i++)
        {
            GameObject posTrans = GameObject.Find("5_Effect/PosEffect" + i);
            if (posTrans != null)
            {
                // The effects load asynchronously, so posEffectList only fills as callbacks
                // arrive. Each effect is appended in callback order and starts hidden.
                SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1904, (int tblId, UnityEngine.Object obj, object param) =>
                {
                    if (obj != null)
                    {
                        GameObject effectGo = obj as GameObject;
                        effectGo.transform.parent = posTrans.transform;
                        effectGo.transform.localPosition = Vector3.zero;
                        posEffectList.Add(effectGo);
                        effectGo.SetActive(false);
                    }
                }, null, posTrans.transform);
            }
        }

    }
    /// <summary>
    /// 控制两个navigation特效的显示
    /// </summary>
    public void ShowPosEffectStatus(bool firstStatus, bool secondStatus)
    {
        // Does nothing until both effects have loaded; calls made earlier are lost, not queued.
        if (posEffectList.Count >= 2)
        {
            posEffectList[0].SetActive(firstStatus);
            posEffectList[1].SetActive(secondStatus);
        }
    }
    /// <summary>
    /// 添加场景中的小倩NPC
    /// </summary>
    void AddXiaoQianNpc()
    {
        Msg_CharInfo charInfo = new Msg_CharInfo();
        charInfo.ModelId = NPC_ID_XIAOQIAN;
        // Positions are sent in hundredths, truncated to int: a local x of 18.074 becomes 1807.
        charInfo.PosX = (int)(navMovePointList[0].localPosition.x * 100);
        charInfo.PosY = (int)(navMovePointList[0].localPosition.y * 100);
        charInfo.PosZ = (int)(navMovePointList[0].localPosition.z * 100);
        charInfo.Orientation = 220;

        Singleton<SpriteManager>.Instance.AddNpc(ref charInfo);

        // The NPC is fetched back by model id, and its own scheduled calls are cancelled before
        // the guide AI is attached.
        CNpc npc = Singleton<SpriteManager>.Instance.GetNpc(NPC_ID_XIAOQIAN);
        npc.CancelAllInvoke();

        xiaoqianAI = npc.gameObject.AddComponentEx<NewPlayerXiaoQianAI>();
        // The same list object is handed over, so the AI walks the points BeforeGameInit found,
        // with index 0 as its spawn point.
        xiaoqianAI.Init(navMovePointList, npc.GetComponent<NavMeshAgent>(), npc.transform);
    }
    /// <summary>
    /// 添加法宝
    /// </summary>
    /// <param name="retMsg"></param>
    public void AddFakeFabao(GCGetFabaoInfoRet retMsg)
    {
        // Fills the fabao reply locally: the fabao id and show id both come from constant7[ModelId
        // - 1], with return code 0.
        Constant cons = Config.GetConstant("new_player_copy_fabao");
        Msg_FabaoInfo info = new Msg_FabaoInfo();
        info.FabaoId = cons.constant7[charInfo.ModelId - 1];
        info.ShowId = cons.constant7[charInfo.ModelId - 1];
        retMsg.SetFabaoInfo(info);
        retMsg.SetRetCode(0);
    }
    public void CancelIngoreEquip()
    {
        bIngoreEquip = false;
    }

    public Equip GetNewPlayerClothEquip()
    {
        // CurPlayerClothID stays 0 until Update has dressed the player.
        return ItemHelper.GetConfigEquip(CurPlayerClothID);
    }
    public int GetNewPlayerWeaponID()
    {
        return CurPlayerWeaponID;
    }

    public bool GetIngoreEquipFlag()
    {
        return bIngoreEquip;
    }
    void GuideMoveJoystick()
    {
        Guide g = Config.GetGuide(GUIDE_JOYSTICK_ID);
        GuideStep g1 = null;
        if (g != null)
        {
            // Only the first step of guide 1 is used; without it the method shows nothing.
            g1 = Config.GetGuideStep(g.steps[0]);
        }
        if (g1 == null)
            return;

        string g1Str = Config.GetDictionary(g1.textId)._CN;
        int g1AudId = g1.audioId;
        // The GuideTips UI is created on demand before it is fetched.
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.GuideTips))
            UIControl.Instance.Init(UIControl.SecendLevelUIType.GuideTips);
        GuideTipsPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.GuideTips) as GuideTipsPanel;
        panel.BeginGuideEasyJoyStick(g1Str);
        AudioManager.Instance.PlaySound(g1AudId);
    }
    void GuideAttackNormal()
    {
        MainPanel mainPanel = UIControl.GetPanel(Panels.MainPanel) as MainPanel;
        if (null != mainPanel)
            mainPanel.skillBtnInMain.gameObject.SetActive(true);

        SkillBtnInMain.RefreshSkillBtnVisible(MyStep.GuideNormalAttack);//持续启用的是普攻技能按钮
        Guide g = Config.GetGuide(GUIDE_ATTACK_ID);
        if (g != null)
        {
            // Of the guides registered for this guide's condition event, only the one with the
            // attack id is queued; if it is absent, nothing is queued.
            List<GuideSystem.GuideData> guideList = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType((IEventType)(g.condition));
            if (guideList != null)
            {
                for (int i = 0; i < guideList.Count; i++)
                {
                    if (guideList[i].mGuideTbl.id == GUIDE_ATTACK_ID)
                    {
                        SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(guideList[i], null);
                        break;
                    }
                }
            }
        }
    }
    void GuideSkill()
    {
        SkillBtnInMain.RefreshSkillBtnVisible(MyStep.GuideSkill1);
        Guide g = Config.GetGuide(GUIDE_SKILL01_ID);
        if (g != null)
        {
            // Same lookup as the attack guide, but it queues the entry with the skill id.
            List<GuideSystem.GuideData> guideList = SingletonObject<GuideSystem>.Instance.GetGuideDataListByEventType((IEventType)(g.condition));
            if (guideList != null)
            {
                for (int i = 0; i < guideList.Count; i++)
                {
                    if (guideList[i].mGuideTbl.id == GUIDE_SKILL01_ID)
                    {
                        SingletonObject<GuideSystem>.Instance.AddToGuideWaitingList(guideList[i], null);
                        break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// True for GuideSkill1 and TV_End.
    /// </summary>
    public bool IsSkillOpened() { return currentStep >= MyStep.GuideSkill1; }
    #region 与ASE交互
    /// <summary>
    /// 玩家到达小倩和亭子中间（触发器）
    /// </summary>
    public void OnPlayerEnterTrigger()
    {
        // Acts only in GoToCourtyard, which OnNpcDie sets after the first wave, so entering the
        // trigger at any other step does nothing.
        if (currentStep == MyStep.GoToCourtyard)
        {
            currentStep = MyStep.TV_BossComing;
            BeginPlayTV(MyStep.TV_BossComing);
        }
    }
    #endregion

    #region 与UI/Event交互
    /// <summary>
    /// Only TV_BossComing maps to a sequence id; every other step gives -1.
    /// </summary>
    public int getTvIdByStep(MyStep step)
    {
        int tvId = -1;
        switch (step)
        {
            case MyStep.TV_BossComing:
                tvId = tvIDList[1];
                break;
            default:
                break;
        }
        return tvId;
    }
    void BeginPlayTV(MyStep step)
    {
        currentStep = step;
        ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.Play(getTvIdByStep(step), true,true);
    }
    void OnTvClosed(int seqId)
    {
        // Sequence ids not listed here are ignored.
        if (seqId == tvIDList[0])//进入场景的开场动画
        {
            currentStep = MyStep.GuideJoyStick;
            // Invoked by name, so renaming GuideMoveJoystick would silently stop the joystick
            // guide.
            Invoke("GuideMoveJoystick", 0.02f);//这里的延时是为了让动画和遥感的同时启用能被玩家接受
            ShowPosEffectStatus(true, false);
        }
        else if (seqId == tvIDList[1]) //入侵者出现前的切换场景了
        {
            // currentStep is still TV_BossComing here, so the id passed is tvIDList[1], that is
            // 32. The step becomes GuideSkill1 only after the companion is sent to the last point.
            CopySceneManager.Instance.ReqBrushMonsterAfterDialog(getTvIdByStep(currentStep), 6);
            GuideSkill();
            xiaoqianAI.XiaoQianWalkToLastPos();
            currentStep = MyStep.GuideSkill1;
        }
        else if (seqId == tvIDList[2]) //入侵者打败之后的剧情展示
        {
            GuideTotalFinish();
        }
    }
    public void OnDialogClosed(int dialogId)
    {
        if (!IsInPlayerGuide)
            return;
        if (dialogId == XiaoQianDialog)  //小倩带路一段路以后 发出提示在距离城堡有一段距离停下后
        {
            // Closing the companion's dialog starts the attack guide, and the step ends on
            // GuideNormalAttack.
            currentStep = (MyStep)((int)currentStep + 1);
            GuideAttackNormal();
            currentStep = MyStep.GuideNormalAttack;
        }
    }
    public void OnNpcDie()
    {
        // Acts only when the last enemy dies. Clearing the first wave in GuideNormalAttack opens
        // the way to the courtyard, clearing the boss wave in GuideSkill1 moves to TV_End, and
        // other steps ignore deaths.
        if (Singleton<SpriteManager>.Instance.GetNpcEnemyCount() == 0)
        {
            switch (currentStep)
            {
                case MyStep.GuideNormalAttack:
                    FirstWaveKilled = true;
                    currentStep = MyStep.GoToCourtyard;
                    break;
                case MyStep.GuideSkill1:
                    currentStep = MyStep.TV_End;
                    break;
            }
        }
    }
    public void ProcPlayerDead()
    {
        GuideTotalFinish();
    }
    public void OnNavStoped()
    {
        // Clears the flag that IsPathing reports.
        if (bPathing)
        {
            bPathing = false;
        }
    }
    #endregion

    public void GuideTotalFinish()
    {
        // Clearing IsInPlayerGuide first makes the static entry points and OnDialogClosed ignore
        // events raised while leaving the copy.
        IsInPlayerGuide = false;
        IsGuideEnd = true;
        ToGSCopyFunctions.LeaveCopy();
    }
    #region static
    public static void OnOneEnemyDead()
    {
        // Each static entry point does nothing without a live instance or outside the guide.
        if (Instance != null && IsInPlayerGuide)
        {
            Instance.OnNpcDie();
        }
    }
    public static void OnPlayerDead()
    {
        if (Instance != null && IsInPlayerGuide)
        {
            Instance.ProcPlayerDead();
        }
    }
    public static void HandleNavStop()
    {
        if (Instance != null && IsInPlayerGuide)
        {
            Instance.OnNavStoped();
        }
    }
    public static bool IsPathing()
    {
        if (Instance != null && IsInPlayerGuide)
        {
            return Instance.bPathing;
        }
        return false;
    }
    #endregion
}
