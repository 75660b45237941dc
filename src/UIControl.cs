/*
 * Keeps one process-wide UI controller that owns a static panel manager chosen by UI stage, plus
 * the shared UI cameras and layer helpers. Init(UIType) releases the previous manager and builds
 * the one for the new stage, then runs its sub-panel init and EndStageInit. After that,
 * Init(SecendLevelUIType) and the static GetPanel methods forward to whichever manager is current,
 * returning null or doing nothing when none exists. Higher-layer panels are tracked with a
 * counter, so the higher UI camera's UICamera stays enabled until each ShowHigherUICamera has a
 * matching ShowNormalUICamera.
 */
using SHJXCORE;
using UnityEngine;

public class UIControl
{
    public UIType mUIType;
    /// <summary>
    /// Static, so the instance members and the static GetPanel methods all see the same manager; it
    /// is null until Init(UIType) first runs.
    /// </summary>
    private static PanelManager panelManger;

    /// <summary>
    /// Sub-panel kinds passed to the current manager's Init. Members take implicit ints from 0 in
    /// declaration order, so inserting one in the middle shifts the value of every member after it.
    /// </summary>
    public enum SecendLevelUIType
    {
        None,
        MainFuncPanel,
        TeamPanel,
        TeamCopyScenePanel,
        TeamConfirmPanel,
        TeamConfirmWaitPanel,
        TeamConfirmInfoPanel,
        SkillPanel,
        WorldMapPanel,
        SettingPanel,
        GMPanel,
        CopyScenePanel,
        SocialPanel,
        FlowerPanel,
        PartnerPanel,        
        BeastPanel,
        SwordPanel,
        FellowPanel,
        SoulPanel,
        RolePanel,
        EquipPanel,
        ModelPanel,  
        PKEnterPanel,
        OfflinePkPanel,
        OnlinePKPanel,
        PKRankPanel,
        PKResultPanel,
        BuyChallengePanel,
        ActivityPanel,
        MissionListPanel,
        MissionTitlePanel,
        MissionDetailPanel,
        MissionDialogPanel,
        DailyMissionListPanel,
        DailyMissionAward,
        ProgressBar,
        FirstChargePanel,
        GuideTips,
        GuidePoint,
        FunctionGuidePanel,
        GangPanel,
        GangMercenaryShopPanel,
        WaitingPanel,
        PathingTipPanel,
        BagPanel,
        FabaoPanel,
        WingPanel,
        ChatPanel,
        ChannelBlockPanel,
        ShopPanel,
        AuctionPanel,
        AuctionPutOnPanel,
        PlayerPanel,
        DSCJPanel,
        StorePanel,
        QianDaoPanel,
        RewardPanel,//--------------56
        VipPanel,
        CopyRewardFlipPanel,
        AchievementAttrPanel,
        ArenaRewardPanel,
        PlayerSettingPanel,
        ChangeLinePanel,
        UseSoulExpItem,//-------63
        SoulRankPanel,
        BugSubmit,
        NoticePanel,
        DeadPanel,
        SMZTFaillPanel, //----------68
        ExaminationPanel,
        PreFunctionPanel,
        OpenNewFunctionPanel,
        FxPanel,
        XunXianPanel,
        XunXianLevelUpPanel, //------------------74
        XianYuanShopPanel,
        UIEffectPanel,
        QuickLevelUpPanel,
        DamageListPanel,
        WorldBossResultPanel,
        WildBossResultPanel, //-------------80
        RankListPanel,
        IngotShopPanel,
        BuyItemPanel,
        MultiPlayerMissionTypePanel,
        ConfirmMultiPlayerMissionPanel, //------85
        PVPActivityRankPanel,
        NewPlayerRewardPanel,
        GangFightFinishPanel,
        GangFightDeadPanel,
        GangFightScorePanel, // ---------------90
        MiJiPanel, 
        AutoPathFindPanel,
        ItemGetPanel,
        JieYiConditionPanel,
        SetJieYiNamePanel, // ------------------95
        FlowerRecommendPanel,
        FlowerRecommendTipsPanel,
        WuYinShiAndEquipShopPanel,
        ExchangeShop,
        DivorceTypePanel, // -------------------100
        ChargeFeedbackPanel,
        ExamPanel,
        BonfilePartyPanel,
        TeamHirePanel,
        WeddingOrderPanel, // ------------------105
        WeddingFaHongBaoPanel,
        WeddingInvitePanel,
        WeddingGuestEntrancePanel,
        WeddingVoteDongFangPanel,
        WeddingTipsPanel, // ----------------110
        GangDaZuoPanel,
        GangTreePanel,
        LoadExpPanel,
        GangActiveBeastPanel,
        GangBeastPanel, // ---------------115
        GangDefenceResultPanel,
        DeathPanelInBossScene,
        GemPanel,
        SevenDayActPanel,
        GangFightWinPanel, // -------------120
        GangJoinRemindPanel,
        GangPreFightRemindPanel,
        GangFightBetPanel,
        ResourceFindPanel,
        GoldEquipShopPanel, // -------------125
        NewPlayPanel,
        GangDailyFightDeadPanel,
        RotateTablePanel,
        DicePanel,
        ScoreShopPanel,  // -----------------130
        GangFightTargetPanel,
        ActivityPanelNew,
        ActivityTipPanel,
        ActivityCalendarPanel,
        GangActivityRankPanel, // ----------135
        WaitLoginPanel,
        LoadOperaPanel,
        CardPanel,
        FashionPanel,
        ChangeRoleNamePanel,// -----------------------140
        CarnivalActivityPanel,
        btFuliPanel, //--------------------------------142

        RmbBagPanel,
        BuyRmbBagPanel
    }

    /// <summary>
    /// Init(UIType) maps Launch, Login and Loading to their own managers and every other stage,
    /// including Wild, Copy and Battle, to MainPanelMng.
    /// </summary>
    public enum UIType
    {
        Launch,
        Login,
        Loading,
        Main,
        Wild,
        Copy,
        Battle,
    }

    /// <summary>
    /// 简单单例
    /// </summary>
    private static UIControl instance = null;
    /// <summary>
    /// Created lazily on first read, with no locking.
    /// </summary>
    public static UIControl Instance
    {
        get
        {
            if (instance == null) instance = new UIControl();
            return instance;
        }
    }

    public PanelManager PanelManager
    {
        get
        {
            return panelManger;
        }
    }

    public void Init(UIType t)
    {
        // Recorded before the early return, so re-entering Main still updates the current stage.
        mUIType = t;

        // Re-entering Main keeps the existing manager and its panels when both it and the UI root
        // object already exist, instead of rebuilding them.
        if (t == UIType.Main && panelManger != null && null != UIRootObj)
            return;

        // The previous manager's Release runs and the field is cleared before a new one is
        // created, so two managers are never held at once.
        if (panelManger != null)
        {
            panelManger.Release();
            panelManger = null;
        }

        switch (t)
        {
            case UIType.Launch:
                panelManger = new LaunchPanelMng();
                break;
            case UIType.Login:
                panelManger = new LoginPanelMng();
                break;
            case UIType.Loading:
                panelManger = new LoadingPanelMng();
                break;
            case UIType.Main:
                panelManger = new MainPanelMng();
                break;
            default:
                panelManger = new MainPanelMng();
                break;
        }

        // Each new manager is first initialised with no sub-panel, and only then does EndStageInit
        // run.
        if (panelManger != null)
        {
            panelManger.Init(SecendLevelUIType.None);
            panelManger.EndStageInit();
        }
    }

    /// <summary>
    /// Forwards a sub-panel request to the current manager and does nothing before Init(UIType) has
    /// created one.
    /// </summary>
    public void Init(SecendLevelUIType st = SecendLevelUIType.None)
    {
        if (panelManger != null)
        {
            panelManger.Init(st);
        }
    }

    /// <summary>
    /// Static lookup by key on the current manager; returns null when no stage has been initialised
    /// yet.
    /// </summary>
    public static PanelBase GetPanel(string key)
    {
        if (panelManger == null)
            return null;

        return panelManger.GetPanel(key);
    }

    public static T GetPanel<T> (string panelName) where T : PanelBase
    {
        if (panelManger != null)
            return panelManger.GetPanel<T> (panelName);

        return null;

    }

    /// <summary>
    /// Searches UIRootObj's children on every read, so UIRootObj must be assigned before this is
    /// used.
    /// </summary>
    public UnityEngine.Camera UIRootCamera
    {
        get { return UIRootObj.GetComponentInChildren<UnityEngine.Camera>(); }
    }

    public static UnityEngine.Camera CameraUI;
    public static UnityEngine.Camera CameraHigherUI;
    public static UnityEngine.Camera CameraUIFx;
    public UnityEngine.GameObject UIRootObj;

    // 高层UI计数
    private int HigherUICount;

    public void LoadCommonUI()
    {
        
    }

    public void DestoryCommonUI()
    {
        
    }
    /// <summary>
    /// 显示普通界面，自动关闭高层具面
    /// </summary>
    public void ShowNormalUICamera()
    {
        // Example: two higher panels opened give a count of 2. Closing one leaves 1 with the
        // camera still enabled, and closing the second reaches 0 and disables it. Extra calls that
        // push the count below zero are clamped back to 0.
        HigherUICount--;
        if (HigherUICount <= 0)
        {            
            HigherUICount = 0;
            // CameraHigherUI must be assigned before this runs, since its UICamera component is
            // fetched on each call.
            CameraHigherUI.GetComponent<UICamera>().enabled = false;
        }
        
    }

    /// <summary>
    /// 显示高层UI
    /// </summary>
    public void ShowHigherUICamera()
    {
        HigherUICount++;
        // Enables the higher camera's UICamera on every call, not only on the first, so the count
        // alone decides when it turns off.
        CameraHigherUI.GetComponent<UICamera>().enabled = true;
    }

    public void SetHigherUILayer(GameObject obj, Transform trans)
    {
        // Puts obj, then every child under trans, on the layer named by GameDefines.LayerHigherUI.
        // SetNormalUILayer below does the same with the NGUI layer.
        NGUITools.SetLayer(obj, LayerMask.NameToLayer(GameDefines.LayerHigherUI));
        NGUITools.SetChildLayer(trans, LayerMask.NameToLayer(GameDefines.LayerHigherUI));
    }

    public void SetNormalUILayer(GameObject obj, Transform trans)
    {
        NGUITools.SetLayer(obj, LayerMask.NameToLayer(GameDefines.LayerNGUI));
        NGUITools.SetChildLayer(trans, LayerMask.NameToLayer(GameDefines.LayerNGUI));
    }
}
