/*
 * Runs the main in-game screen: the player's head info with HP, MP, experience and rage bars, the
 * function button grid, the gang and wedding controls, the copy-scene countdown and several
 * spinning effects. Init looks up each child widget by its path and hooks up click handlers. Start
 * adds the remaining handlers and the scaling, and InitSubModule sets up the mission, skill,
 * target and remind sub-modules. Show and Hide switch all of those together through
 * HandleMainPanelShow and HandleMainPanelHide. SelfUpdate, SelfLateUpdate and SelfUpdatePreSecond
 * poll PersonControl, GangManager and CopySceneManager each frame or each second to keep the
 * widgets current. Effects start as empty holders whose content loads asynchronously, and each
 * load callback checks that its target still exists before attaching to it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;

/// <summary>
/// The panel keeps its widgets as string paths under its own transform and looks them up on demand
/// with FindSubObject. Only widgets used often are also stored in fields. Several public setters
/// let other systems switch single grid buttons without a full UpdateFuncBtn pass.
/// </summary>
public class MainPanel : PanelBase {
    #region Path
    /// <summary>
    /// Every path in this region is relative to the panel's root transform and must match the
    /// prefab hierarchy exactly. AddSubObject, FindSubObject and transform.FindChild all take these
    /// strings, so renaming a child in the prefab breaks the lookup without any compile error.
    /// </summary>
    private const string mShowIconBtn = "SkillModule/LotButtonShowBtn";
    private const string mShowIconTips = "SkillModule/LotButtonShowBtn/tips";
    private const string mHeadModulePath = "HeadModule";
    private const string mHeadIcon = "HeadModule/HeadBtn/Icon";
    private const string mHeadBtn = "HeadModule/HeadBtn";
    private const string mVipBtn = "HeadModule/HeadBtn/VIpBtn";
    private const string mHPBar = "HeadModule/HeadBtn/HPBar";
    private const string mMPBar = "HeadModule/HeadBtn/MPBar";
    private const string mNameLabel = "HeadModule/HeadBtn/NameLabel";
    private const string mLevelLabel = "HeadModule/HeadBtn/LevelLabel";
    private const string mFCLabel = "HeadModule/HeadBtn/FCLabel";
    private const string mCurHpLabel = "HeadModule/HeadBtn/HPBar/CurHpLabel";
    private const string mMaxHpLabel = "HeadModule/HeadBtn/HPBar/MaxHpLabel";
    private const string mCurMpLabel = "HeadModule/HeadBtn/MPBar/CurMpLabel";
    private const string mMaxMpLabel = "HeadModule/HeadBtn/MPBar/MaxMpLabel";
    private const string mRage = "HeadModule/HeadBtn/Rage";
    private const string mHpDrugBtn = "HeadModule/HeadBtn/HPDragBtn";
    private const string mHpDrugFore = "HeadModule/HeadBtn/HPDragBtn/Fore";
    private const string mMpDrugBtn = "HeadModule/HeadBtn/MPDragBtn";
    private const string mMpDrugFore = "HeadModule/HeadBtn/MPDragBtn/Fore";
    private const string mTipIcon = "HeadModule/HeadBtn/Tip";
    private const string mVipIcon = "HeadModule/HeadBtn/VIP";

    private const string modeModulePath = "ModeModule";

    private const string mPVPRankRootPath = "PVPRankRoot/PVPActivityRankPanel";
    private const string mPWbDamageListRootPath = "WBRoot/BDPanel";

    private const string mAnchorTopRight = "AnchorTopRight";

    private const string funcModulePath = "FuncModule";
    //-----Func Module----
    private const string mButtonsPanelPath = funcModulePath + "/ButtonsPanel";
    private const string buttonsGridPath = mButtonsPanelPath + "/SortButtons";
    private const string buttonsGridEffectPath = funcModulePath + "/EffectTarget";
    //------------------

    //------Button List Remind------
    private const string buttonsRemindPanelPath = funcModulePath + "/ActivityRemindPanel";
    private const string buttonsRemindPath = buttonsRemindPanelPath + "/SortActivitys";
    //------Button List Remind------
    

    private const string mExitBtn = funcModulePath + "/StayDisplay/ExitBtn";
    private const string mExitIcon = mExitBtn + "/Bg";
    private const string mExitLabel = mExitBtn + "/Label";

    private const string mMailButton = "ChatModule/EmailButton";

    private const string mGuideSkipButtonPath = "GuideSkipBtn";

    private const string mPreFunctionRoot = funcModulePath + "/StayDisplay/PreFunction";
    private const string mPreFunctionBtn = mPreFunctionRoot + "/PreFuncButton";
    private const string mPreFunctionCanRoot = mPreFunctionRoot + "/CanGet";
    private const string mPreFunctionCannotRoot = mPreFunctionRoot + "/Cannot";
    private const string mPreFunctionName = mPreFunctionRoot + "/Cannot/Name";
    private const string mPreFunctionLabel = mPreFunctionRoot + "/Cannot/Label";
    private const string mPreFunctionGetLabel = mPreFunctionRoot + "/CanGet/Label";
    private const string mPreFunctionIcon = mPreFunctionRoot + "/PreFuncButton/Icon";
    private const string mPreFunctionLight = mPreFunctionRoot + "/Light";
    private const string mEffectRoot = mPreFunctionRoot + "/EffectRoot";

    private const string gangFightButtonPath = funcModulePath + "/StayDisplay/GangFightButton";

    /// <summary>
    /// These grid buttons are children of buttonsGridPath and are switched through
    /// buttonsGrid.ActiveOneButton rather than SetActive. The letter prefixes are part of the child
    /// names and must stay in step with the prefab.
    /// </summary>
    private const string mActivityBtn = buttonsGridPath + "/a_ActivityBtn";
    private const string mQianDaoButton = buttonsGridPath + "/b_QianDaoButton";
    private const string mFirstChargeButtonPath = buttonsGridPath + "/c_FirstChargeBtn";
    private const string mShoppingMallButtonPath = buttonsGridPath + "/d_ShoppingMallBtn";
    private const string mgmShoppingMallButtonPath = buttonsGridPath + "/r_ShoppingMallBtn";
    private const string mChargeButtonPath = buttonsGridPath + "/e_ChargeBtn";
    private const string mChargeActBtnPath = buttonsGridPath + "/f_ChargeActBtn";
    private const string mCopyBtn = buttonsGridPath + "/g_CopyButton";
    private const string mGangFightWinPath = buttonsGridPath + "/h_GangFightWinBtn";
    private const string mResourceFindPath = buttonsGridPath + "/j_ResoureFindBtn";
    private const string mRotatePath = buttonsGridPath + "/k_RotateBtn";
    private const string mSevenDayActPath = buttonsGridPath + "/l_SevenDayActBtn";
    private const string mDicePath = buttonsGridPath + "/m_DiceBtn";
    private const string mExaminationBtnPath = buttonsGridPath + "/n_GongLue";
    private const string mNewPlayerButtonPath = buttonsGridPath + "/o_NewPlayerBtn";
    private const string mJCHDBtn = buttonsGridPath + "/p_JCHDBtn";
    private const string mCarnivalActBtn = buttonsGridPath + "/q_CarnivalActBtn";
    private const string mRmbBagButtonPath = buttonsGridPath + "/e1_RmbBag";

    private const string mAutoBtn = "SkillModule/AutoBtn";

    private const string mGangHome = funcModulePath + "/StayDisplay/GangHome";
    private const string mGangHomeBtn = mGangHome + "/HomeBtn";
    private const string mGangMonsterBtn = mGangHomeBtn + "/GangMonster";
    private const string mGangTreeBtn = mGangHomeBtn + "/GangTree";
    private const string mGangDaZuoBtn = mGangHomeBtn + "/GangDaZuo";
    private const string mGangGrassBtn = mGangHomeBtn + "/GangGrass";
    private const string mGangExitBtn = mGangHome + "/ExitBtn";
    private const string mGangTreeLabel = mGangHomeBtn + "/GangTreeLabel";
    private const string mGangDefenceBtn = mGangHomeBtn + "/GangDefence";

    private const string mGangDailyFight = funcModulePath + "/StayDisplay/GangDailyFight";
    private const string mGangDailyFightExitBtn = mGangDailyFight + "/ExitBtn";
    private const string mGangDailyFightTraceBtn = mGangDailyFight + "/GangDailyFightBtn";
    private const string mGangDailyFightBtnLabel = mGangDailyFight + "/GangDailyFightBtn/Label";

    private const string mGangDailyFightBtn = funcModulePath + "/StayDisplay/GangDailyFightBtn";
    private const string mGangManorFightBtn = funcModulePath + "/StayDisplay/GangManorFightBtn";

    private const string mGangSenceActBtn = funcModulePath + "/StayDisplay/GangSenceActBtn";
    private const string mGangSenceActBtnSprite = mGangSenceActBtn + "/0_Bg";
    private const string mGangSenceActLabel = mGangSenceActBtn + "/1_Label";

    private const string mGangPk = funcModulePath + "/StayDisplay/GangPk";
    private const string mGangCallPartnerBtn = mGangPk + "/CallPartner";
    private const string mGangTargetBtn = mGangPk + "/GangTarget";

    private const string mGangSenceActivityPath = "GangSenceActivityModule";

    private const string mExpBar = "ExpModule/ExpBar";
    private const string mCurExpLabel = "ExpModule/CurExpLabel";
    private const string mAllExpLabel = "ExpModule/AllExpLabel";

 

    private const string mQuickDressTrans = "AnchorBottomRight/MiscModule/QuickDress";
    private const string mBestPickTrans = "AnchorBottom/MiscModule/BestPick";
    private const string mFCTrans = "AnchorBottom/MiscModule/FC";
    private const string mTargetTrans = "AnchorTop/MiscModule/Target";
    private const string mGangIntegrateTrans = "AnchorTop/MiscModule/GangIntegrate";
    private const string mTimeLabel = "AnchorTop/MiscModule/TimeLabel";

    
 
    private const string mChatModule = "ChatModule";
    private const string mBagBtn = "ChatModule/BagBtn";
    private const string mFullBagBtn = "ChatModule/FullBagBtn";
    private const string mShopBtn = "ChatModule/ShopBtn";


    private const string mMapModule = "MapModule";
		
    private const string mAnchorBottom = "AnchorBottom";
    private const string mAnchorBottomRight = "AnchorBottomRight";
    private const string mAnchorCenter = "AnchorCenter";
    private const string mAnchorTop = "AnchorTop";

    private const string mWeddingStateTrans = "WeddingStateModule";
    private const string mWeddingCopyTrans = "WeddingCopyModule";

    private const string mBuffIcon = "BuffIcon";

    private const string mLeaderStr = "qi_02_03";
    private const string mMemberStr = "qi_01_03";

    /// <summary>
    /// These tip paths are written out in full instead of being built from buttonsGridPath. Each
    /// one has to equal buttonsGridPath plus the button's child name plus "/Tips", or
    /// SetLittleMarkStatus looks up an object that does not exist.
    /// </summary>
    private const string mActivityBtnTips = "FuncModule/ButtonsPanel/SortButtons/a_ActivityBtn/Tips";
    private const string mTip = "FuncModule/ButtonsPanel/SortButtons/b_QianDaoButton/Tips";
    private const string mCopyBtnTips = "FuncModule/ButtonsPanel/SortButtons/g_CopyButton/Tips";
    private const string mNewPlayerTips = "FuncModule/ButtonsPanel/SortButtons/o_NewPlayerBtn/Tips";
    private const string mFirstChargeTips = "FuncModule/ButtonsPanel/SortButtons/c_FirstChargeBtn/Tips";
    private const string mChargeActTips = "FuncModule/ButtonsPanel/SortButtons/f_ChargeActBtn/Tips";
    private const string mSevenDayActTipsPath = "FuncModule/ButtonsPanel/SortButtons/l_SevenDayActBtn/Tips";
    private const string mResourceFindTips = "FuncModule/ButtonsPanel/SortButtons/j_ResoureFindBtn/Tips";
    private const string mShoppingMallTips = "FuncModule/ButtonsPanel/SortButtons/d_ShoppingMallBtn/Tips";
    private const string mJCHDBtnTips = "FuncModule/ButtonsPanel/SortButtons/p_JCHDBtn/Tips";
    /// <summary>
    /// The VIP reward tip sits under the VIP button in the head module, not in the function grid.
    /// HandleMainPanelShow and RefreshVipLabel switch it through the vipTips field.
    /// </summary>
    private const string mChargeBtnTipsPath = "HeadModule/HeadBtn/VIpBtn/Tips";

    private const string mFloatTipsRoot = "SkillModule/FloatTipsRoot";


    private const string mGuidModule = "GuideModule";

    private const string mMissionDoneTips = "AnchorCenter/MissionDoneTips";
    #endregion

    /// <summary>
    /// The lowest open level of any common activity, computed in InitSubModule. HandleMainPanelShow
    /// and UpdateFuncBtn compare the player's level against it. Until InitSubModule runs it is 0,
    /// so any level passes.
    /// </summary>
    public int ActiviteShowLevel { get; set; }
    /// <summary>
    /// The lowest open level among the copy sub-activities, also set in InitSubModule.
    /// UpdateFuncBtn shows the copy button only when the player's level reaches it.
    /// </summary>
    public int CopyShowLevel { get; set; }
    /// <summary>
    /// Start overwrites this with the stretch object's x scale. It is applied to the panel only
    /// when it is above 1.
    /// </summary>
    public float FixedScale = 1f;
    public float width;


    /// <summary>
    /// UpdateSK is the only reader of this interval. Raising it makes AI skill updates less
    /// frequent.
    /// </summary>
    private float time = 0.1f;
    /// <summary>
    /// Stays false until SelfLateUpdate has filled in the head info once. Nothing in this class
    /// sets it back to false, so later changes go through the Refresh methods instead.
    /// </summary>
    private bool bPlayerInfoInited = false;
    private float lastSecondTime;
    public Transform bestPickTrans;
    public Transform quickDressTrans;
    public Transform fcTipTrans;
    public Transform fcLabelTrans;
    public Transform gangIntegrateTrans;
    public Transform targetTrans;
    /// <summary>
    /// The five anchor roots are found once in Init. AdjustUIForWatchFight is the only method in
    /// this class that switches them.
    /// </summary>
    private Transform bottomPartTrans, bottomRightPartTrans, centerPartTrans,
        topPartTrans, topRightPartTrans;

    private bool bAddCopyTip = false;

    #region headBtn

    private UIButton headBtn;

    private UIButton VipBtn;
    private Transform vipTips;
    private UISprite headIcon;
    private UIButton ShowIconBtn;
    private UISprite ShowIconTips;

    #endregion

    #region SkillBtnInMain
    /// <summary>
    /// Assigned in InitSkillBtn from the first SkillBtnInMain under the panel. Show, Hide, wedding
    /// handling and CleanSoulEffect all use it.
    /// </summary>
    public SkillBtnInMain skillBtnInMain;
    #endregion

    #region MissionInMain
    /// <summary>
    /// Set in InitMissionModule. Show and Hide forward to it, and the gang timers call its refresh
    /// methods each second.
    /// </summary>
    private MissionInMain missionInMain;
    #endregion

    #region ChatInMain
    private ChatInMain chatInMain;
    #endregion

    #region MiniMapInMain
    private MiniMapInMain miniMapInMain;
    #endregion

    #region FuncEffect
    /// <summary>
    /// The grid of function buttons. Buttons are switched on and off through ActiveOneButton so
    /// that the grid can lay itself out again.
    /// </summary>
    private FuncModuleButtonsGrid buttonsGrid;
    private Transform funcEffectTarget;
    #endregion


    /// <summary>
    /// RefreshActivityRemind only uses it after IsInitOver reports true. The Show methods for the
    /// gang buttons call ResetPos on it after changing visibility.
    /// </summary>
    private ActivityRemindButton remaindGrid;
  
    private UIButton activityButton;
    private UIButton chargeButton;
    private UIButton QianDaoButton;
    private UIButton m_pChiJiButton;



    private UIButton mailBtn;

    private UIPanel mButtonsPanel;
    private UIPanel mActRemindPanel;
    private UIButton packageBtn;
    private UIButton fullPackageBtn;
    private UIButton examinationBtn;
    public UIToggle autoBtn;
    public UIButton AutoBtn;

    private UIButton gangFightButton;

    private UIButton newPlayerRewardButton;

    private UIButton skipBtn;

    private Transform weddingStateTran;
    private Transform weddingCopyTran;

    private GameObject GangSenceActivityModule;
    private GameObject GangSenceActEffect;

    private GameObject funcModuleObj;

    private UILabel gangTreeLabel;

    /// <summary>
    /// Both flags are set true in HandleMainPanelShow and false in HandleMainPanelHide. EffectTick
    /// reads canShowGangFightEnterEffect to decide whether the gang-fight effect may exist.
    /// </summary>
    private bool canShowGangSenceActEffect;
    private bool canShowGangFightEnterEffect;

    /// <summary>
    /// Stays null when the panel has no BuffIcon child. AddBuff then does nothing.
    /// </summary>
    private BuffIcon mComBuffIcon;

    /// <summary>
    /// This label is the exit button's text. The copy countdown, the gang pre-fight timer and the
    /// manor timer all write to it. When more than one applies, whichever wrote last in that frame
    /// or second is what shows.
    /// </summary>
    private UILabel copySceneTimeRemain;

    /// <summary>
    /// Empty holder objects for spinning or one-shot effects. Their loaded content becomes a child
    /// when the asynchronous load finishes.
    /// </summary>
    private GameObject openFuncEffect;
    private GameObject gangFightEnterEffect;
    private GameObject preFuncFirstTimeEffect;

    /// <summary>
    /// True from the moment RefreshAttrInfo schedules a delayed refresh until refreshAttrInfo
    /// finishes. While it is true, further requests are dropped.
    /// </summary>
    private bool bRefreshAttrInfo = false;
    public static bool isgmOpen = false;
    /// <summary>
    /// Set in OnApplicationQuit so that RefreshSoulBtnUIEffect stops creating new holders during
    /// shutdown.
    /// </summary>
    bool IsQuitting;

    Transform po1, po2, po3, po4;
    GameObject uiEffect;




    /// <summary>
    /// Holders for the two soul effects. RefreshSoulBtnUIEffect creates them and CleanSoulEffect
    /// destroys them.
    /// </summary>
    GameObject soulEffect1, soulEffect2;
    /// <summary>
    /// Seconds gathered since the last AI skill update. UpdateSK sets it back to 0 each time the
    /// update runs.
    /// </summary>
    float _time = 0;
    
    /// <summary>
    /// Updates AI skills at most once every `time` seconds, 0.1 s by default, rather than on every
    /// frame.
    /// </summary>
    private void UpdateSK()
    {
        _time += Time.deltaTime;
        if (_time <= time)
            return;
        // The overshoot is dropped rather than carried over. At about 0.0167 s a frame, _time
        // passes 0.1 after six or seven frames, so the skill update runs roughly ten times a
        // second.
        _time = 0;
        AIControlMain.UpdateSkill();
    }

    /// <summary>
    /// Static so that GetMissionTracing works without a panel reference. It keeps the tracer found
    /// by the most recent InitMissionModule, and nothing in this class clears it.
    /// </summary>
    private static MissionTracing missionTracing = null;

    /// <summary>
    /// Written by SetMissionModelStatus. The auto-property only holds the value given by the
    /// caller.
    /// </summary>
    private bool bMissionModelShow
    {
        get;
        set;
    }

    /// <summary>
    /// Written by SetMissionModelExpand and holds only what the caller passed.
    /// </summary>
    private bool bMissionExpand
    {
        get;
        set;
    }

    /// <summary>
    /// Order matters here. base.Init runs first, then every widget is registered by path and its
    /// handlers are attached, and InitSubModule runs last because it needs
    /// SelectModeInMain.Instance, remaindGrid and the other fields assigned above. The catch
    /// handles UnityException only. A NullReferenceException from a missing child is not a
    /// UnityException, so it ends Init at that step and the later registrations and InitSubModule
    /// do not run.
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();
            headIcon = AddSubObject<UISprite>(mHeadIcon);
            headBtn = AddSubObject<UIButton>(mHeadBtn);

            VipBtn = AddSubObject<UIButton>(mVipBtn);
            vipTips = AddSubObject<Transform>(mChargeBtnTipsPath);

            ShowIconBtn = AddSubObject<UIButton>(mShowIconBtn);
            ShowIconTips = AddSubObject<UISprite>(mShowIconTips);
            AddSubObject<UISlider>(mHPBar);
            AddSubObject<UISlider>(mMPBar);
            AddSubObject<UILabel>(mNameLabel);
            AddSubObject<UILabel>(mLevelLabel);
            AddSubObject<UILabel>(mFCLabel);
            AddSubObject<UILabel>(mCurHpLabel);
            AddSubObject<UISprite>(mRage);
            AddSubObject<UILabel>(mMaxHpLabel);
            AddSubObject<UILabel>(mCurMpLabel);
            AddSubObject<UILabel>(mMaxMpLabel);
            AddSubObject<UIButton>(mHpDrugBtn);
            AddSubObject<UISprite>(mHpDrugFore);
            AddSubObject<UIButton>(mMpDrugBtn);
            AddSubObject<UISprite>(mMpDrugFore);
            AddSubObject<UISprite>(mTipIcon);
            AddSubObject<UISprite>(mVipIcon);
            AddSubObject<PVPActivityRankPanel>(mPVPRankRootPath);
            AddSubObject<WorldBossDamageList>(mPWbDamageListRootPath);
            mButtonsPanel = AddSubObject<UIPanel>(mButtonsPanelPath);
            buttonsGrid = AddSubObject<FuncModuleButtonsGrid>(buttonsGridPath);
            funcEffectTarget = AddSubObject<Transform>(buttonsGridEffectPath);
            mActRemindPanel = AddSubObject<UIPanel>(buttonsRemindPanelPath);
            remaindGrid = AddSubObject<ActivityRemindButton>(buttonsRemindPath);
            AddSubObject<UIButton>(mActivityBtn);
            autoBtn = AddSubObject<UIToggle>(mAutoBtn);
            // UpdateFuncBtn shows the auto-fight toggle again once the player reaches level 2.
            NGUITools.SetActive(autoBtn.gameObject, false);//默认先关闭
            examinationBtn = AddSubObject<UIButton>(mExaminationBtnPath);
            // UpdateFuncBtn sets the examination button through the grid from
            // ExaminationOpenStatus, so it can reappear later.
            NGUITools.SetActive(examinationBtn.gameObject, false);//默认先关闭掉
            AddSubObject<UIButton>(mExitBtn);
            AddSubObject<Transform>(mExitIcon);
            copySceneTimeRemain = AddSubObject<UILabel>(mExitLabel);
            // This is the check-in button's tip. UpdateReward switches it from the reward state
            // from then on.
            Transform tips = AddSubObject<Transform>(mTip);
            tips.gameObject.SetActive(false);

            //新手引导跳过按钮
            skipBtn = AddSubObject<UIButton>(mGuideSkipButtonPath);
            // OnNewPlayerGuideSkip checks CanGuideSkip and the guide instance again, so a click
            // only counts in a debug build while a guide exists.
            EventDelegate.Add(skipBtn.onClick, OnNewPlayerGuideSkip);

            mailBtn = AddSubObject<UIButton>(mMailButton);
            // The mail button is hidden again further down, and SetMailButtonStatus keeps it
            // hidden whatever it is asked.
            EventDelegate.Add(mailBtn.onClick, OnMailButtonClick);
            AddSubObject<Transform>(mPreFunctionRoot);
            UIButton prefunBtn = AddSubObject<UIButton>(mPreFunctionBtn);
            EventDelegate.Add(prefunBtn.onClick, OnPreFunctionButtonClick);
            AddSubObject<Transform>(mPreFunctionCanRoot);
            AddSubObject<Transform>(mPreFunctionCannotRoot);
            AddSubObject<UISprite>(mPreFunctionName);
            AddSubObject<UISprite>(mPreFunctionIcon);
            AddSubObject<UILabel>(mPreFunctionLabel);
            AddSubObject<UILabel>(mPreFunctionGetLabel);
            AddSubObject<UISprite>(mPreFunctionLight);
            AddSubObject<Transform>(mEffectRoot);

            AddSubObject<Transform>(mGangHome);
            AddSubObject<Transform>(mGangHomeBtn);

            // gangBtn is reused for each gang button. UIEventListener's onClick is assigned with
            // =, which replaces any handler already on that object, while Start uses += and adds
            // to it.
            UIButton gangBtn = AddSubObject<UIButton>(mGangDaZuoBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangDaZuoBtnClick;

            gangBtn = AddSubObject<UIButton>(mGangExitBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangExitBtnClick;

            gangBtn = AddSubObject<UIButton>(mGangGrassBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangGrassBtnClick;

            gangBtn = AddSubObject<UIButton>(mGangMonsterBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangMonsterBtnClick;

            gangBtn = AddSubObject<UIButton>(mGangTreeBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangTreeBtnClick;

            gangBtn = AddSubObject<UIButton>(mGangDefenceBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangDefenceBtnClick;

            gangTreeLabel = AddSubObject<UILabel>(mGangTreeLabel);

            AddSubObject<Transform>(mGangDailyFight);

            gangBtn = AddSubObject<UIButton>(mGangDailyFightExitBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangDailyFightExitBtnClick;

            gangBtn = AddSubObject<UIButton>(mGangDailyFightTraceBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangDailyFightTraceBtnClick;

            AddSubObject<UILabel>(mGangDailyFightBtnLabel);
            gangBtn = AddSubObject<UIButton>(mGangDailyFightBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangDailyFightBtnClick;

            gangBtn = AddSubObject<UIButton>(mGangManorFightBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangManorFightBtnClick;

            gangBtn = AddSubObject<UIButton>(mGangSenceActBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangSenceActBtnClick;

            AddSubObject<UILabel>(mGangSenceActLabel);
            AddSubObject<UISprite>(mGangSenceActBtnSprite);

            gangFightButton = AddSubObject<UIButton>(gangFightButtonPath);
            // EventDelegate.Add registers a handler that takes no arguments. UIEventListener
            // handlers receive the clicked GameObject. Both styles are mixed in this method.
            EventDelegate.Add(gangFightButton.onClick, ApplyEnterGangFightScene);

            AddSubObject<Transform>(mGangPk);

            gangBtn = AddSubObject<UIButton>(mGangCallPartnerBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangCallPartnerBtnClick;

            gangBtn = AddSubObject<UIButton>(mGangTargetBtn);
            UIEventListener.Get(gangBtn.gameObject).onClick = OnGangTargetBtnClick;

            QianDaoButton = AddSubObject<UIButton>(mQianDaoButton);
            EventDelegate.Add(QianDaoButton.onClick, OnQianDaoButtonClick);

            UIButton copyBtn = AddSubObject<UIButton>(mCopyBtn);
            EventDelegate.Add(copyBtn.onClick, OnCopyButtonClick);

            UIButton jchdBtn = AddSubObject<UIButton>(mJCHDBtn);
            EventDelegate.Add(jchdBtn.onClick, OnJCHDBtnClick);
            NGUITools.SetActive(jchdBtn.gameObject, false);

            UIButton carnivalActBtn = AddSubObject<UIButton>(mCarnivalActBtn);
            EventDelegate.Add(carnivalActBtn.onClick, OnCarnivalActBtnClick);
            
            // Only the GameObject is kept. ShowGangSenceActivityModule fetches its
            // GangSenceActivityInMain component on each call.
            GangSenceActivityModule = AddSubObject<Transform>(mGangSenceActivityPath).gameObject;

            //exp
            AddSubObject<UISlider>(mExpBar);
            AddSubObject<UILabel>(mCurExpLabel);
            AddSubObject<UILabel>(mAllExpLabel);
            AddSubObject<UILabel>(mTimeLabel);

            
            //aid
            chatInMain = AddSubObject<ChatInMain>(mChatModule);
            packageBtn = AddSubObject<UIButton>(mBagBtn);
            // The normal and the full bag buttons share PackageBtnClick. CheckBagFull shows one or
            // the other each second, depending on the cell count.
            UIEventListener.Get(packageBtn.gameObject).onClick = PackageBtnClick;
            fullPackageBtn = AddSubObject<UIButton>(mFullBagBtn);
            UIEventListener.Get(fullPackageBtn.gameObject).onClick = PackageBtnClick;
            // The full-bag variant starts hidden until the first per-second CheckBagFull finds the
            // bag full.
            fullPackageBtn.gameObject.SetActive(false);
            UIButton shopButton = AddSubObject<UIButton>(mShopBtn);
            UIEventListener.Get(shopButton.gameObject).onClick = ShopBtnClick;


            /// <summary>
            /// 新功能按钮组
            /// </summary>
            UIButton firstChargeButton = AddSubObject<UIButton>(mFirstChargeButtonPath);
            EventDelegate.Add(firstChargeButton.onClick, OnFirstChargeButtonClick);

            UIButton chargeActButton = AddSubObject<UIButton>(mChargeActBtnPath);
            EventDelegate.Add(chargeActButton.onClick, OnChargeActButtonClick);

            UIButton sevenDayActBtn = AddSubObject<UIButton>(mSevenDayActPath);
            EventDelegate.Add(sevenDayActBtn.onClick, OnSevenDayActClick);

            UIButton gangFightWinBtn = AddSubObject<UIButton>(mGangFightWinPath);
            EventDelegate.Add(gangFightWinBtn.onClick,OnGangFightWinClick);
            
            UIButton reousceFindBtn = AddSubObject<UIButton>(mResourceFindPath);
            EventDelegate.Add(reousceFindBtn.onClick, OnResoureFindBtnClick);

            UIButton diceBtn = AddSubObject<UIButton>(mDicePath);
            EventDelegate.Add(diceBtn.onClick, OnDiceBtnClick);

            UIButton rotateBtn = AddSubObject<UIButton>(mRotatePath);
            EventDelegate.Add(rotateBtn.onClick, OnRotateBtnClick);

            chargeButton = AddSubObject<UIButton>(mChargeButtonPath);
            EventDelegate.Add(chargeButton.onClick, OnChargeButtonClick);

            UIButton shoppingMallButton = AddSubObject<UIButton>(mShoppingMallButtonPath);
            EventDelegate.Add(shoppingMallButton.onClick, OnShoppingMallButtonClick);
            // Hidden here and kept hidden by SetMailButtonStatus.
            mailBtn.gameObject.SetActive(false);

            // This second mall button gets its click handler after the effect setup below. It uses
            // OnShoppingMallButtonClick as well.
            UIButton gmshoppingMallButton = AddSubObject<UIButton>(mgmShoppingMallButtonPath);

            // A new root-level object that serves as a holder for the mall button's effect. It is
            // parented to the mall button a few steps later, and FinishUp and its sibling methods
            // tween it.
            uiEffect = new GameObject("effectId");
            UIButton rmBagButton = AddSubObject<UIButton>(mRmbBagButtonPath);
            EventDelegate.Add(rmBagButton.onClick, OnRmbBagButtonClick);
            // The RMB bag button is always enabled in the grid here.
            buttonsGrid.ActiveOneButton(rmBagButton.gameObject.transform, true);

            // po1 is the first corner for the FinishUp tween loop. It is read from the mall
            // button's "point1" child.
            po1 = shoppingMallButton.transform.FindChild("point1");
                

            uiEffect.transform.parent = shoppingMallButton.transform;
            // The holder starts on the point1 marker. The looked-up transform must exist, because
            // its localPosition is read directly.
            uiEffect.transform.localPosition = shoppingMallButton.transform.FindChild("point1").localPosition;
            uiEffect.transform.localScale = Vector3.one;

            // The shopping-mall effect is loaded asynchronously. The callback sets its whole
            // hierarchy to the NGUI layer so the UI camera draws it, and it destroys the loaded
            // object if the holder no longer exists.
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(121201, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    if (uiEffect != null)
                    {
                        GameObject bField = obj as GameObject;
                        bField.transform.parent = uiEffect.transform;
                        bField.transform.localPosition = Vector3.zero;
                        bField.transform.localScale = Vector3.one;
                        // GetComponentsInChildren is called on the loaded object's parent, so
                        // uiEffect itself and every object under it, including earlier children,
                        // are moved to the NGUI layer.
                        Transform[] tran = bField.transform.parent.GetComponentsInChildren<Transform>();
                        foreach (Transform child in tran)
                        {
                            child.gameObject.layer = LayerMask.NameToLayer("NGUI");
                        }
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            }, null, uiEffect.transform);



            EventDelegate.Add(gmshoppingMallButton.onClick, OnShoppingMallButtonClick);
            
            newPlayerRewardButton = AddSubObject<UIButton>(mNewPlayerButtonPath);
            EventDelegate.Add(newPlayerRewardButton.onClick, OnNewPlayerButtonClick);

            // The minimap module is registered like the others. Start passes FixedScale to it, and
            // Show and Hide switch its refresh state.
            miniMapInMain = AddSubObject<MiniMapInMain>(mMapModule);
            // transform.FindChild accepts the slash-separated paths used here and returns null
            // when the child is missing. These anchors are used only by AdjustUIForWatchFight.
            bottomPartTrans = transform.FindChild(mAnchorBottom);
            bottomRightPartTrans = transform.FindChild(mAnchorBottomRight);
            centerPartTrans = transform.FindChild(mAnchorCenter);
            topPartTrans = transform.FindChild(mAnchorTop);
            topRightPartTrans = transform.FindChild(mAnchorTopRight);

            // These public transforms are exposed for other code. The panel itself only finds
            // them.
            quickDressTrans = transform.FindChild(mQuickDressTrans);
            bestPickTrans = transform.FindChild(mBestPickTrans);
            fcTipTrans = transform.FindChild(mFCTrans);
            fcLabelTrans = transform.FindChild(mFCLabel);
            targetTrans = transform.FindChild(mTargetTrans);                  
            gangIntegrateTrans = transform.FindChild(mGangIntegrateTrans);

            // The two wedding roots hold instantiated prefabs as children. RefreshWeddingStateUI
            // and RefreshWeddingCopyUI add and remove those children.
            weddingStateTran = transform.FindChild(mWeddingStateTrans);
            weddingCopyTran = transform.FindChild(mWeddingCopyTrans);

            // The buff icon is optional. When the child is missing, mComBuffIcon stays null.
            Transform comBuffIcon = transform.FindChild(mBuffIcon);
            if (comBuffIcon != null)
            {
                mComBuffIcon = comBuffIcon.GetComponent<BuffIcon>();
            }
            
            // The whole function module root is kept so that ResetSubModule can hide it during the
            // new-player guide.
            funcModuleObj = AddSubObject<Transform>(funcModulePath).gameObject;

            /// <summary>
            /// 新功能按钮组提示
            /// </summary>
            AddSubObject<UISprite>(mActivityBtnTips);
            AddSubObject<UISprite>(mCopyBtnTips);
            AddSubObject<UISprite>(mNewPlayerTips); 
            AddSubObject<UISprite>(mFirstChargeTips);
            AddSubObject<UISprite>(mChargeActTips);
            AddSubObject<UISprite>(mSevenDayActTipsPath);
            AddSubObject<UISprite>(mResourceFindTips);
            AddSubObject<UISprite>(mShoppingMallTips);
            AddSubObject<UISprite>(mJCHDBtnTips);

            // Sets the static SelectModeInMain.Instance. InitSubModule, ResetSubModule and
            // HandleMainPanelHide all go through it, so it has to be assigned before InitSubModule
            // below.
            SelectModeInMain.Instance = AddSubObject<SelectModeInMain>(modeModulePath);

            AddSubObject<Transform>(mFloatTipsRoot);

            AddSubObject<Transform>(mMissionDoneTips);

            AddSubObject<Transform>(mGuidModule);
            // Runs last because it depends on the fields and the static instance assigned above.
            InitSubModule();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    void OnDestroy()
    {
    }
    
	/// <summary>
	/// The guide can be skipped only in debug builds.
	/// </summary>
	bool CanGuideSkip()
	{
		return UnityEngine.Debug.isDebugBuild;
	}

    /// <summary>
    /// IsQuitting is set before the cleanup so that any RefreshSoulBtnUIEffect call arriving during
    /// shutdown returns early instead of making new holders.
    /// </summary>
    void OnApplicationQuit()
    {
        IsQuitting = true;
        CleanSoulEffect();
    }

    /// <summary>
    /// DestroyImmediate removes both holders along with the loaded effects under them at once, so
    /// the fields read as null right away. A later RefreshSoulBtnUIEffect then builds them again,
    /// unless IsQuitting is set.
    /// </summary>
    public void CleanSoulEffect()
    {
        if (soulEffect1 != null)
        {
            DestroyImmediate(soulEffect1);
        }
        if (soulEffect2 != null)
        {
            DestroyImmediate(soulEffect2);
        }
        if (skillBtnInMain != null)
        {
            skillBtnInMain.CleanSoulEffect();
        }
    }

    /// <summary>
    /// Each leg tweens uiEffect to the next corner point and then calls the next leg by name, which
    /// makes an endless loop po1 → po2 → po3 → po4 → po1. po2 to po4 have to be set before the loop
    /// starts.
    /// </summary>
    void FinishUp()
    {
       // "speed" makes iTween pace the move in units per second rather than by a fixed time. A
       // 1-unit leg at speed 0.5 takes 2 seconds. The target x and y are world positions, and
       // "oncompletetarget" sends the named callback to this panel's gameObject.
       iTween.MoveTo(uiEffect, iTween.Hash("x", po2.position.x, "y", po2.position.y, "easeType", iTween.EaseType.linear, "speed", .5f, "oncomplete", "FinishRight", "oncompletetarget", gameObject));

    }

    /// <summary>
    /// Second leg, from po2 to po3. It ends by calling FinishDown by name.
    /// </summary>
    void FinishRight()
    {
        iTween.MoveTo(uiEffect, iTween.Hash("x", po3.position.x, "y", po3.position.y, "easeType", iTween.EaseType.linear, "speed", .5f,  "oncomplete", "FinishDown", "oncompletetarget", gameObject));
    }
    
    /// <summary>
    /// Third leg, from po3 to po4. It ends by calling FinishLeft.
    /// </summary>
    void FinishDown()
    {
        iTween.MoveTo(uiEffect, iTween.Hash("x", po4.position.x, "y", po4.position.y, "easeType", iTween.EaseType.linear, "speed", .5f, "oncomplete", "FinishLeft", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Last leg, back to po1. It calls FinishUp, which closes the loop.
    /// </summary>
    void FinishLeft()
    {
        iTween.MoveTo(uiEffect, iTween.Hash("x", po1.position.x, "y", po1.position.y, "easeType", iTween.EaseType.linear, "speed", .5f, "oncomplete", "FinishUp", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Creates the two soul effect holders once each. Any load that finishes after the panel or a
    /// holder is gone destroys its result. Nothing is created after OnApplicationQuit.
    /// </summary>
    public void RefreshSoulBtnUIEffect()
    {
        // After application quit, nothing is created, and the skill buttons are not refreshed
        // either.
        if (IsQuitting)
        {
            return;
        }
        // The show flag is read once and applied to both holders, whether they are new or already
        // exist.
        bool isShow = Singleton<SoulManager>.Instance.IsShowSoulUIEffect();
        if (skillBtnInMain != null)
        {
            skillBtnInMain.RefreshSoulBtnUIEffect();
        }
        // The holder for soul effect 1 is anchored to the combat-power label object.
        GameObject go = GetFightLabelObj();
        // Holder 1 is placed next to the combat-power label and uses the effect layer. Holder 2
        // sits on the panel root and uses the NGUI layer.
        if (go != null && soulEffect1 == null)
        {
            soulEffect1 = new GameObject("SoulEffect1");
            soulEffect1.transform.parent = go.transform;
            // The holder sits 40 units left of the label. The loaded object is placed a further
            // -40 inside the holder, so the two offsets add up.
            soulEffect1.transform.localPosition = new Vector3(-40, 0, 0);
            soulEffect1.SetActive(isShow);
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1426, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    // Both the main panel lookup and the holder must still exist when the load
                    // finishes. Otherwise the loaded object is destroyed rather than left
                    // unparented.
                    PanelBase panel1 = UIControl.GetPanel("MainPanel");
                    if (null != panel1 && null != soulEffect1)
                    {
                        GameObject gameObj = obj as GameObject;
                        gameObj.transform.parent = soulEffect1.transform;
                        gameObj.transform.localPosition = new Vector3(-40, 0, 0);
                        NGUITools.SetLayer(gameObj, LayerMask.NameToLayer(GameDefines.LayerEffect));
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            }, null, transform);
        }
        else if (soulEffect1 != null)
        {
            soulEffect1.SetActive(isShow);
        }
        if (soulEffect2 == null)
        {
            // Soul effect 2 needs no anchor widget, so it is created on every call that finds it
            // missing, even when the combat-power label is absent.
            soulEffect2 = new GameObject("SoulEffect2");
            soulEffect2.transform.parent = transform;
            soulEffect2.transform.localPosition = Vector3.zero;
            soulEffect2.SetActive(isShow);
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1427, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    PanelBase panel2 = UIControl.GetPanel("MainPanel");
                    if (null != panel2 && null != soulEffect2)
                    {
                        GameObject gameObj = obj as GameObject;
                        gameObj.transform.parent = soulEffect2.transform;
                        gameObj.transform.localPosition = Vector3.zero;
                        NGUITools.SetLayer(gameObj, LayerMask.NameToLayer(GameDefines.LayerNGUI));
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(obj);
                    }


                }
            }, null, transform);
        }
        else
        {
            soulEffect2.SetActive(isShow);
        }
    }




    /// <summary>
    /// Called each time the main panel is shown. It asks for copy-scene data only once the player
    /// has reached the activity button's level, and it turns the button-effect flags back on, since
    /// hiding turns them off.
    /// </summary>
    public void HandleMainPanelShow()
    {
        // The copy-scene data is requested only once the player reaches ActiviteShowLevel.
        // Example: with ActiviteShowLevel 15, a level-14 player sends no request and a level-15
        // player does.
        if (null != PersonControl.Instance && PersonControl.Instance.level >= ActiviteShowLevel)
        {
            CopySceneManager.Instance.ReqCopySceneData();
        }
        SHJXCORE.Singleton<SoulManager>.Instance.RefreshUIEffect(0);

        // The gang-fight score panel is shown again only inside the gang PK or gang manor scenes.
        // In other scenes this method leaves it as it is.
        GangFightScoreInfoPanel scoreInfoPanel = UIControl.Instance.PanelManager.GetPanel(Panels.GangFightScorePanel) as GangFightScoreInfoPanel;
        if (scoreInfoPanel != null)
        {
            if (CopySceneManager.Instance.IsGangPKScene() || CopySceneManager.Instance.IsGangManorScene())
            {
                scoreInfoPanel.ShowPanel();
            }
        }
        if (PersonControl.Instance != null)
        {
            // Runs only when a player exists.
            AutoPathFindManager.CheckAutoPathFinding();//自动寻路检测
        }

        // HandleMainPanelHide disables the UIPanel component. Enabling it again lets its widgets
        // draw once more.
        UIPanel panel = GetComponent<UIPanel>();
        panel.enabled = true;
        this.GetPVPRankRoot().Show(true);
        missionInMain.Show();
        if (NewPlayerGuideControl.Instance == null)
        {
            chatInMain.Show(true);
        }
        else
        {
            chatInMain.Show(false);
        }
        // Function buttons are hidden in the gang PK scene and the gang manor scene. The activity
        // reminders are hidden in any activity-type scene.
        NGUITools.SetActive(mButtonsPanel.gameObject, !CopySceneManager.Instance.IsGangPKScene() && !CopySceneManager.Instance.IsGangManorScene());
        NGUITools.SetActive(mActRemindPanel.gameObject, !GameUtility.IsActivityTypeScene());
        // The minimap's refresh is switched back on together with its object. HandleMainPanelHide
        // turns off both.
        miniMapInMain.SetRefreshState(true);
        NGUITools.SetActive(miniMapInMain.gameObject, true);

        // SetMailButtonStatus ignores its argument and hides the button, so the new-mail state has
        // no visible effect here.
        SetMailButtonStatus(MailManager.Instance.bHasNewMail);

        // A VIP level of Count or higher skips the tip update and leaves the tip's earlier state
        // in place.
        if (PersonControl.Instance != null &&
            PersonControl.Instance.VipLevel > 1 &&
            PersonControl.Instance.VipLevel < VipManager.Instance.RewardStutasList.Count)
        {
            // Checks the reward flag at index VipLevel - 1. This runs only for VIP levels 2 up to
            // Count - 1, which keeps the index inside the list.
            NGUITools.SetActive(vipTips.gameObject, VipManager.Instance.RewardStutasList[PersonControl.Instance.VipLevel - 1] == 1);
            NGUITools.SetActive(vipTips.gameObject, VipManager.Instance.RewardStutasList[PersonControl.Instance.VipLevel - 1] == 1);
        }
        // The skill module's XP button effect is allowed only while the main panel is shown.
        // HandleMainPanelHide clears the flag.
        skillBtnInMain.canShowXpBtnEffect = true;

        // The private refresh is called directly, not the delayed RefreshAttrInfo, so the head
        // info is current on every show. Its finally block also clears bRefreshAttrInfo, which
        // releases a flag left set by a cancelled invoke.
        refreshAttrInfo();

        canShowGangSenceActEffect = true;
        canShowGangFightEnterEffect = true;

        // Turns the joystick back on. The chat-panel check below may turn it off again in the same
        // call.
        MainCameraCtrl.SetJoyStickStatus(true);

        // The wedding copy root is switched on here. RefreshWeddingCopyUI, called further down,
        // decides whether it gets any content.
        NGUITools.SetActive(weddingCopyTran.gameObject, true);

        ChatPanel panel1 = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
        if (null != panel1)
        {
            if (panel1.IsShown)
            {
                // When the chat panel is open away from its offset position, the main panel's
                // joystick and chat stay hidden.
                if (panel1.transform.localPosition != panel1.offsetPos)
                {
                    HideMainPanelEx();
                }
            }
        }

        DamageListPanel panel2 = UIControl.Instance.PanelManager.GetPanel(Panels.DamageListPanel) as DamageListPanel;
        if (panel2 != null)
        {
            panel2.Show(true);
        }

        // The bonfire check and the wedding refreshes run after all the toggling above, so they
        // see the panel's final shown state.
        BonfirePartyManager.Instance.CheckBonfileOpen();
        RefreshWeddingStateUI();
        RefreshWeddingCopyUI();
		
        // The bag manager's mission cell tip follows the main panel: shown here, hidden in
        // HandleMainPanelHide.
        if (null != Singleton<BagTipsManager>.Instance.missionCellTipsObj)
        {
            NGUITools.SetActive(Singleton<BagTipsManager>.Instance.missionCellTipsObj, true);
        }
    }

    /// <summary>
    /// Mirrors HandleMainPanelShow step for step. Flags, joystick, sub-modules and the side panels
    /// are all switched off, so a later show can bring them back.
    /// </summary>
    private void HandleMainPanelHide()
    {
        // Cancels the delayed refresh but does not clear bRefreshAttrInfo. If a refresh was
        // pending, that flag stays true, so RefreshAttrInfo ignores later requests until
        // refreshAttrInfo runs again.
        CancelInvoke("refreshAttrInfo");

        MainCameraCtrl.SetJoyStickStatus(false);

        // Closes the target selector's detail panel, so it is not left open while the main screen
        // is hidden.
        SelectModeInMain.Instance.HideTargetPanel();

        SetMailButtonStatus(MailManager.Instance.bHasNewMail);

        // The spinning open-function effect is removed while hidden. RefreshPreFunctionButton adds
        // it again only when IsShown is true.
        DelOpenFuncEffect();

        skillBtnInMain.canShowXpBtnEffect = false;

        canShowGangSenceActEffect = false;
        canShowGangFightEnterEffect = false;

        UIPanel panel = GetComponent<UIPanel>();
        panel.enabled = false;
        missionInMain.Hide();
        chatInMain.Hide(true);
        NGUITools.SetActive(mButtonsPanel.gameObject, false);
        NGUITools.SetActive(mActRemindPanel.gameObject, false);
        miniMapInMain.SetRefreshState(false);
        NGUITools.SetActive(miniMapInMain.gameObject, false);
        this.GetPVPRankRoot().Hide(true);
        // The world-boss damage list is hidden here. HandleMainPanelShow does not show it again,
        // so showing it is left to other code.
        this.GetWBDamageListRankRoot().Hide(true);

        NGUITools.SetActive(weddingCopyTran.gameObject, false);

        DamageListPanel panel3 = UIControl.Instance.PanelManager.GetPanel(Panels.DamageListPanel) as DamageListPanel;
        if (panel3 != null)
        {
            panel3.Hide(true);
        }

        GangFightScoreInfoPanel scoreInfoPanel = UIControl.Instance.PanelManager.GetPanel(Panels.GangFightScorePanel) as GangFightScoreInfoPanel;
        if (scoreInfoPanel != null)
        {
            scoreInfoPanel.Hide(true);
        }
        if (null != Singleton<BagTipsManager>.Instance.missionCellTipsObj)
        {
            NGUITools.SetActive(Singleton<BagTipsManager>.Instance.missionCellTipsObj, false);
        }
    }

    /// <summary>
    /// Hides every secondary panel before showing the main screen, so the main panel ends up as the
    /// only one visible.
    /// </summary>
    public override void Show(bool enable)
    {
        try
        {
            //关闭全部的二级界面，释放掉资源
            UIControl.Instance.PanelManager.HideAllPanel(true);

        // Passes true whatever enable is, so calling Show(false) still shows the main panel.
        base.Show(true);

        // The secondary panels are already hidden at this point, so the chat-panel check inside
        // HandleMainPanelShow does not find the chat panel shown.
        HandleMainPanelShow();
        // The function button grid is left expanded each time the main panel is shown.
        getFuncGrid().StopShrinkingAndStayExpanding();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.WARN);
        }
    }

    /// <summary>
    /// Passes false to base.Hide whatever the argument is. The hide steps then cancel the pending
    /// attribute refresh, turn off the joystick, and remove the open-function effect.
    /// </summary>
    public override void Hide(bool disable)
    {
        try
        {
            base.Hide(false);
            HandleMainPanelHide();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.WARN);
        }
    }

    // Use this for initialization
    void Start()
    {
        try
        {
            UIEventListener.Get(headBtn.gameObject).onClick += _HeadBtnClick;
            UIEventListener.Get(VipBtn.gameObject).onClick += OnVipBtnClick;
            UIEventListener.Get(ShowIconBtn.gameObject).onClick += ShowIconClick;
            activityButton = FindSubObject<UIButton>(mActivityBtn);
            UIEventListener.Get(activityButton.gameObject).onClick += OnActivityBtnClick;
            AutoBtn = FindSubObject<UIButton>(mAutoBtn);
            UIEventListener.Get(AutoBtn.gameObject).onClick += AutoBtnClick;
            // This local has the same name as the field and refers to the same object at
            // mExaminationBtnPath.
            UIButton examinationBtn = FindSubObject<UIButton>(mExaminationBtnPath);
            UIEventListener.Get(examinationBtn.gameObject).onClick += ExaminationBtnClick;
            UIButton exitBtn = FindSubObject<UIButton>(mExitBtn);
            UIEventListener.Get(exitBtn.gameObject).onClick += ExitBtnClick;
            UIButton hpDrugBtn = FindSubObject<UIButton>(mHpDrugBtn);
            UIEventListener.Get(hpDrugBtn.gameObject).onClick += HpDrugBtnClick;
            UIButton mpDrugBtn = FindSubObject<UIButton>(mMpDrugBtn);
            UIEventListener.Get(mpDrugBtn.gameObject).onClick += MpDrugBtnClick;

            // The exit button starts hidden. ResetSubModule, called just below, runs
            // AdjustFuncBtns, which shows it again in activity scenes.
            exitBtn.gameObject.SetActive(false);
            // The head tip icon stays hidden until SetLittleMarkStatus is called with HeadBtn.
            FindSubObject<UISprite>(mTipIcon).gameObject.SetActive(false);

            ResetSubModule();
            // Matches the panel to the stretch object's scale, but only scales it up. A scale of 1
            // or less leaves the panel unscaled.
            FixedScale = ((MainPanelMng)UIControl.Instance.PanelManager).GetStretchObj().transform.localScale.x;
            // Example: a stretch scale of 1.25 scales the panel and the minimap to 1.25. A scale
            // of 0.8 leaves both at their prefab size, although FixedScale still holds 0.8.
            if (FixedScale > 1.0f)
            {
                transform.localScale = FixedScale * Vector3.one;
                miniMapInMain.SetScale(FixedScale);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// The show levels are read from config after the sub-module inits. Until then, the level
    /// checks compare against 0.
    /// </summary>
    public void InitSubModule()
    {
        // Uses the static instance that Init assigned just before calling this method.
        SelectModeInMain.Instance.Init();
        InitMissionModule();
        InitSkillBtn();
        InitActRemind();

        ActiviteShowLevel = GetActivityBtnShowLevel();
        CopyShowLevel = GetCopyBtnShowLevel();
    }

    private void InitActRemind()
    {
        // The remind grid is initialised once here. RefreshActivityRemind waits for IsInitOver
        // before refreshing its items.
        remaindGrid.Init();
    }

    /// <summary>
    /// Looks up the mission module by its child name. The mission tracer is kept in a static field
    /// so GetMissionTracing can return it without a panel reference.
    /// </summary>
    private void InitMissionModule()
    {
        try
        {
            // FindChild looks only under this panel, so the mission module must be a child named
            // exactly "MissionModule".
            missionInMain = transform.FindChild("MissionModule").GetComponent<MissionInMain>();
            missionInMain.Init();
            // GetComponentInChildren with no arguments searches only active objects. An inactive
            // tracer leaves the static field null.
            missionTracing = transform.GetComponentInChildren<MissionTracing>();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void InitSkillBtn()
    {
        try
        {
            // Takes the first active SkillBtnInMain found under the panel. A second instance would
            // be ignored.
            skillBtnInMain = GetComponentInChildren<SkillBtnInMain>();
            skillBtnInMain.Init();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Returns the lowest openLevel among all common activities, capped at 21. With an empty table
    /// the result is 21.
    /// </summary>
    private int GetActivityBtnShowLevel()
    {
        // 21 is both the starting value and the cap. Example: open levels 30, 15 and 40 give 15,
        // and open levels that are all above 21 give 21.
        int showLevel = 21;
        try
        {
            foreach (var pair in CommonActivityReference.m_dicValues)
            {
                CommonActivityReference commonActyRef = pair.Value;
                // Math.Min keeps the running minimum across every entry in the table.
                showLevel = Math.Min(commonActyRef.openLevel, showLevel);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
        return showLevel;
    }

    /// <summary>
    /// Returns the lowest openLevel among the sub-activities of every copy category, capped at 21.
    /// Sub-activity ids with no config row are skipped.
    /// </summary>
    private int GetCopyBtnShowLevel()
    {
        int showLevel = 21;
        try
        {
            for (int i = 0; i < GameDefines.copy_category_ids.Length; i++)
            {
                // Each copy category's config row supplies the list of sub-activity ids. That row
                // itself is read without a null check.
                CommonActivityReference commonActyRef = Config.GetCommonActivityReference(GameDefines.copy_category_ids[i]);
                int[] ids = commonActyRef.subActivityList;
                for (int j = 0; j < ids.Length; j++)
                {
                    CommonActivityReference subActyRef = Config.GetCommonActivityReference(ids[j]);
                    if (subActyRef != null)
                    {
                        // Example: sub-activities that open at 25, 18 and 30 give 18. With no
                        // valid sub-activity, 21 is kept.
                        showLevel = Math.Min(subActyRef.openLevel, showLevel);
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
        return showLevel;
    }

    /// <summary>
    /// UpdateSK runs outside the try block, so an exception thrown from the AI skill update is not
    /// logged here.
    /// </summary>
    protected override void SelfUpdate()
    {
        UpdateSK();

        try
        {
        // EffectTick runs every frame, whether or not the panel is shown, so the gang-fight effect
        // is also removed while the panel is hidden.
        EffectTick();

        if (IsShown)
        {
            // Delayed panels are opened only while the main screen is shown, so they cannot appear
            // over a hidden main panel.
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.TryOpenDelayedPanel();
        }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.WARN);
        }
    }

    protected override void SelfLateUpdate()
    {
        try
        {

        // Player attributes are filled in once, on the first late update after PersonControl
        // reports isInit. Until then this runs again every frame.
        if (!bPlayerInfoInited)
        {
            // Returns while the player is missing or not yet initialised. The flag stays false, so
            // the check repeats on the next late update.
            if (null == PersonControl.Instance ||
                null != PersonControl.Instance && !PersonControl.Instance.isInit)
                return;

            InitAttrInfo();
            // The function buttons are set up right after the head info, because both need an
            // initialised player.
            UpdateFuncBtn();
            // The flag is set only after both steps succeed. If a UnityException is thrown, they
            // are tried again on the next frame.
            bPlayerInfoInited = true;

        }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.WARN);
        }
    }

    private void InitAttrInfo()
    {
        try
        {

        //使用profession+sex，sex为头像的索引
        headIcon.spriteName = GameDefines.ProfessionHeadIcon[PersonControl.Instance.careerId, PersonControl.Instance.sexId];

        FindSubObject<UILabel>(mNameLabel).text = PersonControl.Instance.charName;
        // Concatenating with an empty string turns the numbers into text. The same pattern is used
        // for all the head labels.
        FindSubObject<UILabel>(mLevelLabel).text = PersonControl.Instance.level + "";
        FindSubObject<UILabel>(mFCLabel).text = PersonControl.Instance.combatPower + "";
        FindSubObject<UILabel>(mCurHpLabel).text = PersonControl.Instance.curHp + "";
        FindSubObject<UILabel>(mMaxHpLabel).text = PersonControl.Instance.maxhp + "";
        FindSubObject<UILabel>(mCurMpLabel).text = PersonControl.Instance.curMp + "";
        FindSubObject<UILabel>(mMaxMpLabel).text = PersonControl.Instance.maxmp + "";

        // The sprite name is "VIP" followed by the level. VIP level 3 uses sprite "VIP3".
        FindSubObject<UISprite>(mVipIcon).spriteName = "VIP" + PersonControl.Instance.VipLevel;

        // Attribute rows are keyed as careerId * 1000 + level. Example: career 2 at level 45 looks
        // up row 2045. This assumes the level stays below 1000.
        AttrFactor theRefAtrr = Config.GetAttrFactor(PersonControl.Instance.careerId * 1000 + PersonControl.Instance.level);

        // When no attribute row exists for this career and level, the bars and experience labels
        // are left untouched, while the text labels above are still set.
        if (theRefAtrr != null)
        {

            // The ratio is a float division. Example: 450 of 1000 HP gives 0.45. A maximum of 0
            // gives Infinity or NaN rather than an exception.
            FindSubObject<UISlider>(mHPBar).value = (float)PersonControl.Instance.curHp / PersonControl.Instance.maxhp;
            FindSubObject<UISlider>(mMPBar).value = (float)PersonControl.Instance.curMp / PersonControl.Instance.maxmp;
            // Experience is measured against the row's experience total for the current level.
            // Example: 3000 of 12000 gives 0.25.
            FindSubObject<UISlider>(mExpBar).value = (float)PersonControl.Instance.exp / theRefAtrr.experience;
            FindSubObject<UILabel>(mCurExpLabel).text = PersonControl.Instance.exp + "";
            // Shows the experience needed plus the percentage with two decimals. Example: 3000 of
            // 12000 displays as "12000(25.00%)".
            FindSubObject<UILabel>(mAllExpLabel).text = theRefAtrr.experience + "(" + (PersonControl.Instance.exp * 100f / theRefAtrr.experience).ToString("0.00") + "%)";
        }

        UISprite rageSprite = FindSubObject<UISprite>(mRage);
        if(null!=rageSprite)
        {
            SmoothRage smoothRage = rageSprite.GetComponent<SmoothRage>();
            if(null != smoothRage)
            {
                // Rage is scaled from a 0 to 1000 range down to 0 to 1. Example: a rage of 250
                // gives 0.25.
                smoothRage.value = 1.0f * PersonControl.Instance.rage / 1000;
            }
        }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Reapplies the main UI state after a scene load. During the new-player guide, the target
    /// selector, function module, chat, mission and skill parts are hidden, and the skip button is
    /// shown only in debug builds.
    /// </summary>
    public void ResetSubModule()
    {
        // Both modules are null-checked, so this can run before InitSubModule has found them.
        if (skillBtnInMain != null)
        {
            skillBtnInMain.OnLoadSceneReset();
        }
        if (missionInMain != null)
        {
            missionInMain.OnLoadSceneReset();
        }
        SelectModeInMain.Instance.OnLoadSceneReset();
        // The gang-fight button is offered only in a normal scene. SetGangFightButtonStatus adds
        // its own conditions on top of this one.
        this.SetGangFightButtonStatus(GangManager.Instance.IsCanJoinGangFight && SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.NormalScene);
        AdjustFuncBtns();
        // Each scene load restarts the copy countdown from CopySceneManager's current
        // LastTickCount.
        StartTickForCopyScene();

        (SelectModeInMain.Instance).gameObject.SetActive(NewPlayerGuideControl.Instance == null);
        funcModuleObj.SetActive(NewPlayerGuideControl.Instance == null);
        if (NewPlayerGuideControl.Instance != null)
        {
            // Chat and missions are only hidden here during the guide. This method never switches
            // them back on. HandleMainPanelShow and other code do that.
            chatInMain.gameObject.SetActive(false);
            missionInMain.gameObject.SetActive(false);
        }
        NGUITools.SetActive(skillBtnInMain.gameObject, NewPlayerGuideControl.Instance == null);

        // The skip button is shown only in a debug build while a guide runs. OnNewPlayerGuideSkip
        // checks the same two conditions again.
        skipBtn.gameObject.SetActive(CanGuideSkip() && NewPlayerGuideControl.Instance != null);
    }

    /// <summary>
    /// Switches the function controls between activity scenes, such as the gang home and gang daily
    /// fight, and normal scenes. The gang home exit button replaces the generic exit button there.
    /// </summary>
    public void AdjustFuncBtns(bool bComeInScene = true)
    {
        UIButton btn1 = FindSubObject<UIButton>(mExitBtn);
        Transform gangHome = FindSubObject<Transform>(mGangHome);
        Transform gangDailyFight = FindSubObject<Transform>(mGangDailyFight);
        UIButton gangDailyFightBtn = FindSubObject<UIButton>(mGangDailyFightBtn);
        if (GameUtility.IsActivityTypeScene())
        {
            // The check-in button leaves the grid in activity scenes and returns in normal ones.
            buttonsGrid.ActiveOneButton(QianDaoButton.transform, false);
            NGUITools.SetActive(mActRemindPanel.gameObject, false);
            if (null != btn1)
            {
                // In the gang home, the generic exit button is hidden because the gang home root
                // has its own exit button.
                NGUITools.SetActive(btn1.gameObject, !CopySceneManager.Instance.IsGangHomeScene());
            }

            // The daily-fight reminder and the gang-fight entry buttons are never shown inside
            // activity scenes.
            NGUITools.SetActive(gangDailyFightBtn.gameObject, false);
            NGUITools.SetActive(gangFightButton.gameObject, false);

            if (CopySceneManager.Instance.IsGangHomeScene())
            {
                // During an unfinished daily-fight defence in the gang home, the daily-fight panel
                // replaces the gang home buttons. Its label shows one dictionary entry for attack
                // and another otherwise.
                if (GangManager.Instance.IsGangDailyFightStart(false) && GangManager.Instance.IsInGangDailyFightDefence() && !GangManager.Instance.IsGangDailyFightPass())
                {
                    NGUITools.SetActive(gangHome.gameObject, false);
                    NGUITools.SetActive(gangDailyFight.gameObject, true);
                    FindSubObject<UILabel>(mGangDailyFightBtnLabel).text = GangManager.Instance.IsGangDailyFightAttack() ? Config.GetDictionary(522705)._CN : Config.GetDictionary(522706)._CN;
                }
                else
                {
                    NGUITools.SetActive(gangHome.gameObject, true);
                    NGUITools.SetActive(gangDailyFight.gameObject, false);
                    // The defence button is only switched on here and never switched off.
                    // SetGangDefneceBtnStatus hides it each second once the time runs out.
                    if (GangManager.Instance.GangDefenceLeftSec > 0)
                    {
                        NGUITools.SetActive(FindSubObject<UIButton>(mGangDefenceBtn).gameObject, GangManager.Instance.GangDefenceLeftSec > 0);
                    }
                }

                // In the gang home, the scene activity module is shown while activity times
                // remain. In other activity scenes it is hidden.
                ShowGangSenceActivityModule(GangManager.Instance.GangSenceActivityRemainTimes > 0);
            }
            else
            {
                NGUITools.SetActive(gangHome.gameObject, false);
                NGUITools.SetActive(gangDailyFight.gameObject, false);

                
                ShowGangSenceActivityModule(false);
            }

            // The tree label is redrawn on every activity-scene adjustment. Outside the gang home
            // its root is hidden anyway.
            RefreshGangTreeLabel();
        }
        else
        {
            // Normal scenes restore the check-in button and the remind panel, hide all gang-home
            // controls and hand the gang buttons to their own Show methods.
            buttonsGrid.ActiveOneButton(QianDaoButton.transform, true);
            NGUITools.SetActive(mActRemindPanel.gameObject, true);
            if (null != btn1)
            {
                NGUITools.SetActive(btn1.gameObject, false);
            }

            // gangHome is null-checked in this branch only. The activity branch uses it directly.
            if (null != gangHome)
            {
                NGUITools.SetActive(gangHome.gameObject, false);
            }
            NGUITools.SetActive(gangDailyFight.gameObject, false);
            NGUITools.SetActive(gangDailyFightBtn.gameObject, true);

            ShowGangRemind();
            ShowGangDailyFightBtn();
            ShowGangSenceActivityModule(false);
        }

        if (bComeInScene)
        {
            missionInMain.ComeInGangHome();
        }

        ShowGangManorFightBtn();

        // The gang PK controls, which call a partner and view the target, exist only in the gang
        // PK scene.
        NGUITools.SetActive(FindSubObject<Transform>(mGangPk).gameObject, CopySceneManager.Instance.IsGangPKScene());

        ShowGangSenceActBtn();

        // Runs last, so it overrides the gang home button state set earlier in this method.
        HideGangHomeBtn();
    }

    /// <summary>
    /// Does nothing when Init found no BuffIcon component.
    /// </summary>
    public void AddBuff(int buffId)
    {
        if(null!=mComBuffIcon)
        {
            mComBuffIcon.AddBuff(buffId);
        }
    }

    public MissionInMain GetMissionInMain()
    {
        return missionInMain;
    }

    /// <summary>
    /// Returns the tracer from the most recent InitMissionModule, or null if none was found.
    /// </summary>
    public static MissionTracing GetMissionTracing()
    {
        return missionTracing;
    }

    public ChatInMain GetChatInMain()
    {
        return chatInMain;
    }

    public MiniMapInMain GetMiniMapInMain()
    {
        return miniMapInMain;
    }

    /// <summary>
    /// The combat-power label's object, used as the anchor for soul effect 1.
    /// </summary>
    public GameObject GetFightLabelObj()
    {
        return FindSubObject<UILabel>(mFCLabel).gameObject;
    }

    public Vector3 GetPrefuncBtnPosition()
    {
        return FindSubObject<UISprite>(mPreFunctionIcon).transform.position;
    }

    public Vector3 GetFloatTipsRootPosition()
    {
        return FindSubObject<Transform>(mFloatTipsRoot).position;
    }

    public Vector3 GetBagPosition()
    {
        return packageBtn.transform.position;
    }

    public PVPActivityRankPanel GetPVPRankRoot()
    {
        return FindSubObject<PVPActivityRankPanel>(mPVPRankRootPath);
    }

    public WorldBossDamageList GetWBDamageListRankRoot()
    {
        return FindSubObject<WorldBossDamageList>(mPWbDamageListRootPath);
    }

    public Transform GetNewPlayerRewardButton()
    {
        return FindSubObject<UIButton>(mNewPlayerButtonPath).transform;
    }

    public GameObject GetHeadIcon()
    {
        return headIcon.gameObject;
    }

    /// <summary>
    /// Unlike Hide, this only turns off the joystick and the chat. The rest of the panel stays as
    /// it is.
    /// </summary>
    public void HideMainPanelEx()
    {
        MainCameraCtrl.SetJoyStickStatus(false);
        chatInMain.Hide(true);
    }

    public void UpdateFuncBtn()
    {
        // PersonControl.Instance is used here before the null check below. Callers reach this
        // after SelfLateUpdate has confirmed the player is initialised.
        try
        {
            // Example: with ActiviteShowLevel 15, a level-20 player triggers a copy-scene data
            // request here as well as on every show.
            if (PersonControl.Instance.level >= ActiviteShowLevel)
            {
                CopySceneManager.Instance.ReqCopySceneData();
            }
            if (null != PersonControl.Instance && PersonControl.Instance.isInit)
            {
                // Auto-fight appears from level 2 on and is never hidden again on this path.
                if (!autoBtn.gameObject.activeSelf && PersonControl.Instance.level >= 2)
                {
                    NGUITools.SetActive(autoBtn.gameObject, true);
                }
                // Entry 3 of actsOpenStatus must equal 1 as well as the new-player reward being
                // open.
                buttonsGrid.ActiveOneButton(newPlayerRewardButton.transform, RewardDataManager.Instance.IsNewPlayerRewardOpen() && RewardDataManager.Instance.actsOpenStatus[3] == 1);
                // The activity and copy buttons follow the same level thresholds that
                // InitSubModule computed.
                buttonsGrid.ActiveOneButton(activityButton.transform, PersonControl.Instance.level >= ActiviteShowLevel);
                buttonsGrid.ActiveOneButton(examinationBtn.transform, SHJXCORE.Singleton<ExaminationTool>.Instance.ExaminationOpenStatus());
                // The mall buttons and the gang-fight-win button are always on for an initialised
                // player.
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mShoppingMallButtonPath).transform, true);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mgmShoppingMallButtonPath).transform, true);
                // The seven-day button stays in the grid until the activity data model reports the
                // event as over.
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mSevenDayActPath).transform, !(ActivityDataModle.Instance.isOver()));
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mGangFightWinPath).transform, true);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mResourceFindPath).transform, SHJXCORE.Singleton<ResourceFindManager>.Instance.IsOpen());
                // The dice button appears only when the dice info has arrived and reports IsOpen
                // == 1.
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mDicePath).transform, ChargeDataModel.Instance.diceInfo != null && ChargeDataModel.Instance.diceInfo.IsOpen == 1);
                // The rotate-table button needs the manager's info to have arrived and IsActOpen
                // to equal 1. A missing info hides it.
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mRotatePath).transform, SHJXCORE.Singleton<RotateTableManager>.Instance.myInfo != null && SHJXCORE.Singleton<RotateTableManager>.Instance.myInfo.IsActOpen == 1);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mCopyBtn).transform, PersonControl.Instance.level >= CopyShowLevel);
                buttonsGrid.ActiveOneButton(chargeButton.transform, true);
                // The first-charge button stays until firstChargeInfo turns positive.
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mFirstChargeButtonPath).transform, ChargeDataModel.Instance.firstChargeInfo <= 0);
                // The charge-activity button is shown while at least one charge activity is
                // listed.
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mChargeActBtnPath).transform, ChargeDataModel.Instance.chargeActInfoList.Count > 0);
            }
            else
            {
                buttonsGrid.ActiveOneButton(newPlayerRewardButton.transform, false);
                buttonsGrid.ActiveOneButton(examinationBtn.transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIToggle>(mAutoBtn).transform, false);
                NGUITools.SetActive(FindSubObject<UIButton>(mHpDrugBtn).gameObject, false);
                NGUITools.SetActive(FindSubObject<UIButton>(mMpDrugBtn).gameObject, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mShoppingMallButtonPath).transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mgmShoppingMallButtonPath).transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mFirstChargeButtonPath).transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mChargeActBtnPath).transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mSevenDayActPath).transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mGangFightWinPath).transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mResourceFindPath).transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mDicePath).transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mRotatePath).transform, false);
                buttonsGrid.ActiveOneButton(chargeButton.transform, false);
                buttonsGrid.ActiveOneButton(activityButton.transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mCopyBtn).transform, false);
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mJCHDBtn).transform, false);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Coalesces refresh requests. While one delayed refresh is pending, further calls are ignored,
    /// and the refresh runs once, 1 second later.
    /// </summary>
    public void RefreshAttrInfo()
    {
        if (bRefreshAttrInfo)
        {
            return;
        }
        bRefreshAttrInfo = true;
        // Invoke calls the method by name, so renaming refreshAttrInfo breaks this call and also
        // the CancelInvoke in HandleMainPanelHide, with no compile error.
        Invoke("refreshAttrInfo", 1f);
    }

    private void refreshAttrInfo()
    {
        try
        {
            if (PersonControl.Instance == null)
            {
                return;
            }
            if (!PersonControl.Instance.isInit)
            {
                return;
            }
            // HP, MP and rage go through their own methods, so their bars are animated. The name,
            // level, combat power and VIP are written straight to the labels.
            RefreshHpInfo();
            RefreshMpInfo();
            RefreshRageInfo();
            FindSubObject<UILabel>(mNameLabel).text = PersonControl.Instance.charName;
            RefreshLevelLabel();
            RefreshCombatPower(PersonControl.Instance.combatPower);
            RefreshVipLabel(PersonControl.Instance.VipLevel);
        }
        catch (UnityException ex)
        {
            LogManager.Log("MainPanel,refreshAttrInfo Error: " + ex.StackTrace, LogType.WARN);
        }
        finally
        {
            // The flag is cleared in finally so that an early return or a logged exception never
            // blocks later refresh requests.
            bRefreshAttrInfo = false;
        }
    }

    public void RefreshHpInfo()
    {
        if (null == PersonControl.Instance)
        {
            return;
        }
        if (!PersonControl.Instance.isInit)
        {
            return;
        }
        try
        {
            FindSubObject<UILabel>(mCurHpLabel).text = PersonControl.Instance.curHp + "";
            FindSubObject<UILabel>(mMaxHpLabel).text = PersonControl.Instance.maxhp + "";
            // The attribute row is only a gate here. Without it, the labels update but the HP bar
            // does not move.
            AttrFactor theRefAtrr = Config.GetAttrFactor(PersonControl.Instance.careerId * 1000 + PersonControl.Instance.level);
            if (theRefAtrr != null)
            {
                float target = (float)PersonControl.Instance.curHp / PersonControl.Instance.maxhp;
                UISlider hpBar = FindSubObject<UISlider>(mHPBar);
                // Moves the HP bar only 0.1% of the way to the target before the tween starts, so
                // the bar stays near its old value and the tween animates the rest. Example: a bar
                // at 0.8 with a target of 0.3 is set to 0.7995 and then tweened down to 0.3.
                hpBar.value = hpBar.value + 0.001f * (target - hpBar.value);
                UpdateBars(hpBar.value, target, "UpdateHpBar", true);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void RefreshMpInfo()
    {
        if (null == PersonControl.Instance)
        {
            return;
        }
        if (!PersonControl.Instance.isInit)
        {
            return;
        }
        try
        {
            FindSubObject<UILabel>(mCurMpLabel).text = PersonControl.Instance.curMp + "";
            FindSubObject<UILabel>(mMaxMpLabel).text = PersonControl.Instance.maxmp + "";
            AttrFactor theRefAtrr = Config.GetAttrFactor(PersonControl.Instance.careerId * 1000 + PersonControl.Instance.level);
            if (theRefAtrr != null)
            {
                float target = (float)PersonControl.Instance.curMp / PersonControl.Instance.maxmp;
                UISlider mpBar = FindSubObject<UISlider>(mMPBar);
                // Same small pre-step as for HP. Example: a bar at 0.5 with a target of 1.0
                // becomes 0.5005, and the tween then runs up to 1.0.
                mpBar.value = mpBar.value + 0.001f * (target - mpBar.value);
                UpdateBars(mpBar.value, target, "UpdateMpBar", true);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void RefreshExpInfo()
    {
        if (null == PersonControl.Instance)
        {
            return;
        }
        if (!PersonControl.Instance.isInit)
        {
            return;
        }
        try
        {
            AttrFactor theRefAtrr = Config.GetAttrFactor(PersonControl.Instance.careerId * 1000 + PersonControl.Instance.level);
            if (theRefAtrr != null)
            {
                // Unlike HP and MP, the bar value is passed on unchanged, and enableDecrease is
                // false, so a drop is shown as a level-up wrap.
                float target = (float)PersonControl.Instance.exp / theRefAtrr.experience;
                UISlider expBar = FindSubObject<UISlider>(mExpBar);
                UpdateBars(expBar.value, target, "UpdateExpBar", false);
                // The labels show the new values at once while the bar is still animating toward
                // them.
                FindSubObject<UILabel>(mCurExpLabel).text = PersonControl.Instance.exp + "";
                FindSubObject<UILabel>(mAllExpLabel).text = theRefAtrr.experience + "(" + (PersonControl.Instance.exp * 100f / theRefAtrr.experience).ToString("0.00") + "%)";
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void RefreshRageInfo()
    {
        if (null == PersonControl.Instance)
        {
            return;
        }
        if (!PersonControl.Instance.isInit)
        {
            return;
        }
        try
        {
            UISprite rageSprite = FindSubObject<UISprite>(mRage);
            if (null != rageSprite)
            {
                SmoothRage smoothRage = rageSprite.GetComponent<SmoothRage>();
                if (null != smoothRage)
                {
                    // Example: a rage of 600 sets the smoothed value to 0.6. SmoothRage decides
                    // how the sprite follows it.
                    smoothRage.value = 1.0f * PersonControl.Instance.rage / 1000;
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Reads PersonControl.Instance with no null check. refreshAttrInfo calls it only after
    /// checking the player.
    /// </summary>
    public void RefreshLevelLabel()
    {
        FindSubObject<UILabel>(mLevelLabel).text = PersonControl.Instance.level + "";
    }

    /// <summary>
    /// The caller supplies the value, so a combat-power change can be shown before PersonControl is
    /// updated.
    /// </summary>
    public void RefreshCombatPower(int combatPower)
    {
        FindSubObject<UILabel>(mFCLabel).text = combatPower + "";
    }

    public void RefreshVipLabel(int vipLevel)
    {
        FindSubObject<UISprite>(mVipIcon).spriteName = "VIP" + vipLevel;
        // Updates the VIP reward tip only when index vipLevel - 1 is within the list and greater
        // than 0, so VIP levels 0 and 1 never change the tip.
        if (VipManager.Instance.RewardStutasList.Count > vipLevel - 1 && vipLevel - 1 > 0)
        {
            NGUITools.SetActive(vipTips.gameObject, VipManager.Instance.RewardStutasList[vipLevel - 1] == 1);
        }
    }

    /// <summary>
    /// Tweens a bar from fromValue to toValue at speed 0.4 and names the tween after funcName, so a
    /// new call for the same bar first stops the one still running. When enableDecrease is false
    /// and the value falls, the bar fills up to 1 and then restarts from 0, which is how a level-up
    /// shows on the experience bar.
    /// </summary>
    private void UpdateBars(float fromValue, float toValue, string funcName, bool enableDecrease, bool offLineExpBar = false)
    {
        // When the bar is already at the target, nothing is stopped or started, and any tween
        // still running for that bar continues.
        if (fromValue != toValue)
        {
            // Stops only tweens on this panel with the same name, so HP, MP and experience
            // animations never cancel each other.
            iTween.StopByName(gameObject, funcName);
            // A drop in experience means the level went up. Example: moving from 0.9 to 0.2 tweens
            // 0.9 to 1, and the completion callback then tweens 0 to 0.2.
            if (!enableDecrease && fromValue > toValue)
            {
                if (offLineExpBar)
                {
                    // offLineExpBar is false for every caller in this class. Only a caller that
                    // passes true reaches this branch.
                    iTween.ValueTo(gameObject, iTween.Hash("from", fromValue, "to", 1f, "speed", 0.4f, "onupdate", funcName, "name", funcName, "oncomplete", "UpdateOfflineExpFromZero", "oncompleteparams", toValue));
                }
                else
                {
                    // oncompleteparams hands toValue to UpdateExpFromZero, which starts the second
                    // half of the wrap from 0.
                    iTween.ValueTo(gameObject, iTween.Hash("from", fromValue, "to", 1f, "speed", 0.4f, "onupdate", funcName, "name", funcName, "oncomplete", "UpdateExpFromZero", "oncompleteparams", toValue));
                }
            }
            else
            {
                // HP and MP pass enableDecrease as true, so they always tween straight to the new
                // value, up or down.
                iTween.ValueTo(gameObject, iTween.Hash("from", fromValue, "to", toValue, "speed", 0.4f, "onupdate", funcName, "name", funcName));
            }
        }
    }

    /// <summary>
    /// This is the completion callback of the first experience tween. It reuses the name
    /// "UpdateExpBar" so a later UpdateBars call can stop it by name.
    /// </summary>
    private void UpdateExpFromZero(float toValue)
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", toValue, "speed", 0.4f, "name", "UpdateExpBar", "onupdate", "UpdateExpBar"));
    }

    private void UpdateOfflineExpFromZero(float toValue)
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", toValue, "speed", 0.4f, "name", "UpdateOfflineExpbar", "onupdate", "UpdateOfflineExpbar"));
    }

    /// <summary>
    /// The tween calls this by name through "onupdate" with each step's value, and it writes that
    /// value to the HP slider.
    /// </summary>
    private void UpdateHpBar(float value)
    {
        FindSubObject<UISlider>(mHPBar).value = value;
    }

    private void UpdateMpBar(float value)
    {
        FindSubObject<UISlider>(mMPBar).value = value;
    }

    /// <summary>
    /// The experience tween's update target. The second half of a level-up wrap also reports
    /// through it.
    /// </summary>
    private void UpdateExpBar(float value)
    {
        UISlider expBar = FindSubObject<UISlider>(mExpBar);
        expBar.value = value;
    }

    /// <summary>
    /// Returns true when any of these reports something to act on: fabao, soul, equipment, card, or
    /// rank likes. Rank likes count only at or above the configured rankList_open_level.
    /// </summary>
    public bool check()
    {
        if (PersonControl.Instance == null)
        {
            return false;
        }
        // Each flag comes from a different system. Any single true flag lights the head tip mark.
        bool fabaoTip, soulTip, equipTip, cardTip;
        bool rankTip = false;
        fabaoTip = FabaoAttrPanel.iSShowRedMark() || SHJXCORE.Singleton<HeroSkillManager>.Instance.bHasLevelUpFabaoSkill;
        // The soul flag needs at least one soul and a positive count of red-dot positions. An
        // empty soul list is checked first.
        soulTip = SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo.Count != 0 && SHJXCORE.Singleton<SoulManager>.Instance.CalSoulRedDotsPos() > 0;
        equipTip = EquipDataModle.Instance.HaveEquipCanStrength() || EquipDataModle.Instance.HaveEquipCanRefine();
        cardTip = CardManager.Instance.HaveCardGroupCanActive();
        // The rank flag applies only from the configured level in constant2. When the constant is
        // missing, rank likes are never counted.
        Constant rankOpen = Config.GetConstant("rankList_open_level");
        if (rankOpen != null && PersonControl.Instance.level >= rankOpen.constant2)
        {
            rankTip = RandListDataModle.Instance.likeCount > 0 && RandListDataModle.Instance.haveStandLike();
        }
        if (fabaoTip || soulTip || equipTip || cardTip || rankTip)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Once-per-second refresh of the tip mark, the bag-full icon, the pre-function button, the
    /// wedding UI and all gang timers.
    /// </summary>
    protected override void SelfUpdatePreSecond()
    {
        // The tip mark is updated before the base per-second work. Everything after it is gang,
        // wedding and bag polling.
        bool showTips = check();
        ShowIconTips.gameObject.SetActive(showTips);
        base.SelfUpdatePreSecond();
        CheckBagFull();
        RefreshPreFunctionButton();
        RefreshWeddingStateUI();
        RefreshWeddingCopyUI();
        RefreshGangHomeUI();
        RefreshGangDefenceTime();
        RefreshGangPreFightTime();
        RefreshGangDailyFightTime();
        RefreshGangManorTime();
        RefreshGangSenceActTime();
    }

    private void CheckBagFull()
    {
        try
        {
            if (null != SHJXCORE.Singleton<BagManager>.Instance && null != PersonControl.Instance && PersonControl.Instance.isInit)
            {
                // The bag counts as full when the used cells reach bagNum, and then the full-bag
                // icon replaces the normal one.
                if (SHJXCORE.Singleton<BagManager>.Instance.CurrentCellNum >= PersonControl.Instance.bagNum)
                {
                    packageBtn.gameObject.SetActive(false);
                    fullPackageBtn.gameObject.SetActive(true);
                }
                else
                {
                    packageBtn.gameObject.SetActive(true);
                    fullPackageBtn.gameObject.SetActive(false);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Sets the cooldown overlay's fill amount, where 0 is empty and 1 is full. The caller provides
    /// the fraction.
    /// </summary>
    public void RefeshHpDrugCD(float value)
    {
        FindSubObject<UISprite>(mHpDrugFore).fillAmount = value;
    }

    public void RefeshMpDrugCD(float value)
    {
        FindSubObject<UISprite>(mMpDrugFore).fillAmount = value;
    }

    /// <summary>
    /// Restarts the copy-scene countdown. Any earlier repeating invoke is cancelled first so that
    /// two timers never run at once. The label resets to "00:00", and ticking only starts when a
    /// positive time remains.
    /// </summary>
    public void StartTickForCopyScene()
    {
        CancelInvoke("RefreshCopyLastTime");
        copySceneTimeRemain.text = "00:00";
        if (CopySceneManager.Instance.LastTickCount > 0)
        {
            // Polls every 0.2 s with no initial delay. The label is redrawn from LastTickCount,
            // which is counted in milliseconds.
            InvokeRepeating("RefreshCopyLastTime", 0f, 0.2f);
        }
    }

    /// <summary>
    /// Zeroing LastTickCount also keeps a later StartTickForCopyScene from starting the timer again
    /// until a new count is set.
    /// </summary>
    public void StopTickForCopyScene()
    {
        CancelInvoke("RefreshCopyLastTime");
        CopySceneManager.Instance.LastTickCount = 0;
    }

    private void RefreshCopyLastTime()
    {
        // Once the time reaches zero, the ticking stops before the timeout is reported, so
        // CopyTimeOut is called once per countdown.
        if (CopySceneManager.Instance.LastTickCount <= 0)
        {
            CancelInvoke("RefreshCopyLastTime");
            CopySceneManager.Instance.CopyTimeOut();
        }
        else
        {
            // Converts milliseconds to whole seconds for display. Example: 65400 ms becomes 65 s.
            copySceneTimeRemain.text = TimeStamp.GetFormatStrTime((int)(CopySceneManager.Instance.LastTickCount / 1000));
        }
    }

    public void RefreshActivityRemind()
    {
        // Does nothing until the remind grid reports that its initialisation has finished.
        if (remaindGrid != null && remaindGrid.IsInitOver())
        {
            remaindGrid.RefreshItems();
        }
    }

    private void HpDrugBtnClick(GameObject button)
    {
        try
        {
            // Potion buttons do nothing during the new-player guide.
            if (NewPlayerGuideControl.Instance != null)
            {
                return;
            }
            // A return value of 1 from UseDrug opens the shop's first tab so the player can buy
            // potions.
            if (AIControlMain.m_pAutoMedicineUser.UseDrug(1) == 1)
            {
                // The shop panel is created, or initialised again, each time potions run out.
                // ShowPanel(1) then selects the same tab that ShopBtnClick uses.
                UIControl.Instance.Init(UIControl.SecendLevelUIType.ShopPanel);
                ShopPanel shopPanel = UIControl.GetPanel(Panels.ShopPanel) as ShopPanel;
                if (null != shopPanel)
                {
                    shopPanel.Show(true);
                    shopPanel.ShowPanel(1);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void MpDrugBtnClick(GameObject button)
    {
        try
        {
            if (NewPlayerGuideControl.Instance != null)
            {
                return;
            }
            // Type 2 is the MP potion, matching the MP branch of PlayUseDrugSound.
            if (AIControlMain.m_pAutoMedicineUser.UseDrug(2) == 1)
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.ShopPanel);
                ShopPanel shopPanel = UIControl.GetPanel(Panels.ShopPanel) as ShopPanel;
                if (null != shopPanel)
                {
                    shopPanel.Show(true);
                    shopPanel.ShowPanel(1);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    #region OnUIBtnClick
    private void ShowIconClick(GameObject go)
    {
        // The show-icon button goes to HeadBtnClick, which opens the main function panel. The head
        // button itself uses _HeadBtnClick, which opens the role panel.
        HeadBtnClick(go);
    }

    private void OnVipBtnClick(GameObject go)
    {
        try
        {
            ChargeDataModel.Instance.OpenVipPanel(vipType.privilege);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void _HeadBtnClick(GameObject button)
    {
        try
        {
            // Ignored until the player exists and has finished initialising.
            if (null == PersonControl.Instance || !PersonControl.Instance.isInit)
            {
                return;
            }
            // The role panel cannot be opened during the player guide.
            if (NewPlayerGuideControl.IsInPlayerGuide)
            {
                return;
            }
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenRolePanel();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void HeadBtnClick(GameObject button)
    {

        try
        {
            if (null == PersonControl.Instance || !PersonControl.Instance.isInit)
            {
                return;
            }
            if (NewPlayerGuideControl.IsInPlayerGuide)
            {
                return;
            }
            // The main function panel is created only on first use and then reused.
            if (null == UIControl.GetPanel(Panels.MainFuncPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.MainFuncPanel);
            }
            UIUtility.SwitchUI(false, true);

        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }

    }

    //Function:		自动战斗事件
    //Input:		无
    //Output:		无
    //Other:		无
    public void AutoBtnClick(GameObject btn)
    {
        try
        {
            // A team member in follow mode cannot turn on auto-fight. The toggle is reset and a
            // tip is shown.
            if (SHJXCORE.Singleton<TeamModel>.Instance.IsTeamMemberFollowState())
            {
                // The toggle has already flipped by the time this handler runs, so it is forced
                // back off.
                btn.GetComponent<UIToggle>().value = false;
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7808)._CN, Color.red);
                return;
            }
            UIToggle toggle = btn.GetComponent<UIToggle>();
            if (toggle.value)
            {
                // The AI starts when the toggle is on. When it is off, the auto-find panel is
                // closed before the AI is ended.
                AIControlMain.Begin();
            }
            else
            {
                SHJXCORE.Singleton<AutoPathFindManager>.Instance.ShowAutoFindPanel(false);
                AIControlMain.End();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    //Function:		题库事件
    //Input:		无
    //Output:		无
    //Other:		无
    private void ExaminationBtnClick(GameObject btn)
    {
        try
        {
            // Same lazy pattern as the other buttons: the panel is created when missing and then
            // shown.
            if (null == UIControl.GetPanel(Panels.ExaminationPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.ExaminationPanel);

            }
            UIControl.GetPanel(Panels.ExaminationPanel).Show(true);

        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    //Function:		活动按钮
    //Input:		无
    //Output:		无
    //Other:		无
    private void OnActivityBtnClick(GameObject button)
    {
        // Opens the new activity panel with its default tab and 0 as the second argument.
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.Default, 0);
    }
    private void OnJCHDBtnClick()
    {
        // The wonderful-activity button opens the older ActivityPanel and creates it on first use.
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ActivityPanel);
        }
        UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanel).Show(true);
    }

    //Function:		离开活动的确认
    //Input:		无
    //Output:		无
    //Other:		无
    private void ExitBtnClick(GameObject button)
    {
        try
        {
            // The manor exit message depends on whether the fight is still running and whether the
            // player holds the manor flag.
            if (CopySceneManager.Instance.IsGangManorScene())
            {
                string content = string.Empty;
                // Example: during an active manor fight with time left, a flag holder sees one
                // warning and everyone else sees another. Once the fight is over, a third message
                // is used.
                if (GangManager.Instance.CurManorState == Enum_ManorState.Enum_Fight &&
                    GangManager.Instance.ManorRemainSec > 0)
                {
                    content = PersonControl.Instance.bHasManorFlag ? Config.GetDictionary(6649)._CN : Config.GetDictionary(6650)._CN;
                }
                else
                {
                    content = Config.GetDictionary(6651)._CN;
                }
                
                TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, content,
                    ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        // The flag cell is destroyed before the copy is left, so it does not
                        // survive the scene change.
                        GangManager.Instance.OnFlagCellDestory();
                        ToGSCopyFunctions.LeaveCopy();
                    });
            }
            else if (CopySceneManager.Instance.IsGangPreFightScene())
            {
                // The gang pre-fight scene has a single leave message with no further conditions.
                TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(6652)._CN,
                    ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        ToGSCopyFunctions.LeaveCopy();
                    });
            }
            else if (GameUtility.IsPVPActivityScene(SingletonObject<SceneManager>.Instance.CurrentSceneID))
            {
                // The dictionary text is a format string, and the PVP scene's name is put into it.
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(99007)._CN,GameUtility.GetPVPActivitySceneName(SingletonObject<SceneManager>.Instance.CurrentSceneID)),
                    ConfirmTipsType.Cancel_Ok_Button, ExitCopyScene);
            }
            else if (SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
            {
                // Inside a PK instance, watching comes first, then PvE, then PvP. If none of them
                // matches, no dialog is shown.
                if (SingletonObject<SceneManager>.Instance.bWatchWukui)
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(4044)._CN,
                    ConfirmTipsType.Cancel_Ok_Button, ExitPK);
                }
                else if (CopySceneManager.Instance.IsPve())
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(4058)._CN,
                    ConfirmTipsType.Cancel_Ok_Button, ExitPK);
                }
                else if (CopySceneManager.Instance.IsPvp())
                {
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(4045)._CN,
                    ConfirmTipsType.Cancel_Ok_Button, ExitPK);
                }
            }
            else
            {
                string content = string.Empty;
                // The message depends on whether leaving after a win has started. Both paths leave
                // through ExitCopyScene.
                if (!CopySceneManager.Instance.mStartLeaveAfterWin)
                {
                    if (CopySceneManager.Instance.IsGangTeamCopyScene())
                    {
                        //帮派水晶收集额外tips
                        content = Config.GetDictionary(4046)._CN;
                    }
                    else
                    {
                        content = Config.GetDictionary(99005)._CN;
                    }
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", content,
                    ConfirmTipsType.Cancel_Ok_Button, ExitCopyScene);
                }
                else
                {
                    content = Config.GetDictionary(99006)._CN;
                    var panel = TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", content,
                    ConfirmTipsType.Cancel_Ok_Button, ExitCopyScene);
                }

            }

        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void ExitPK()
    {
        try
        {
            // The countdown is removed before leaving, whichever path follows.
            MainCameraCtrl.Instance.DeleteCountDownFunc();
            if (SingletonObject<SceneManager>.Instance.bWatchWukui)
            {
                // Leaving a watched fight turns scene triggers back on and fires the scene's
                // trigger to take the player out.
                SceneTrigger watchTrigger = FindObjectOfType(typeof(SceneTrigger)) as SceneTrigger;
                // Triggers are switched back on before TriggerEnter, so the trigger can act while
                // the player leaves the watched fight.
                SingletonObject<SceneManager>.Instance.mTriggerEnable = true;
                watchTrigger.TriggerEnter();
            }
            else
            {
                // A real participant leaving counts as giving up the challenge.
                PKManager.Instance.AskChallengeGiveUp();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void ExitCopyScene()
    {
		CopySceneManager.Instance.ExitCopyScene();
    }

    private void OnMailButtonClick()
    {
        // The mail tab type is set before the social panel is created so the panel opens on mail.
        SocialPanel.socailType = SocialPanel.PanelType.MailPanel;
        UIControl.Instance.Init(UIControl.SecendLevelUIType.SocialPanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel).Show(true);
        // Opening mail clears the new-mail mark. SetMailButtonStatus hides the button either way.
        SetMailButtonStatus(false);
    }
    
    private void OnPreFunctionButtonClick()
    {
        try
        {
            if (null == UIControl.GetPanel(Panels.PreFunctionPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.PreFunctionPanel);
            }
            PreFunctionPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.PreFunctionPanel) as PreFunctionPanel;
            if (null != panel)
            {
                // The data is loaded before showing. The spinning open-function effect is removed
                // once the panel opens.
                panel.InitData();
                panel.Show(true);
                this.DelOpenFuncEffect();
            }

        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    //Function:		打神系
    //Input:		无
    //Output:		无
    //Other:		无
    private void OnDSCJButtonClick()
    {
        try
        {
            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.DSCJPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.DSCJPanel);
            }
            UIControl.Instance.PanelManager.GetPanel(Panels.DSCJPanel).Show(true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }
    // 签到按钮
    private void OnQianDaoButtonClick()
    {
        try
        {
            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.RewardPanel);
            }
            RewardPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
            if (panel != null)
            {
                // The login-first flag is cleared and the panel is shown before the online-reward
                // tab is selected.
                panel.setLoginFirst(false);
                panel.Show(true);

                panel.SetOpenType(RewardType.OnLine); //打开面板时默认在线奖励
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void OnSevenDayActClick()
    {
        try
        {
            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.SevenDayActPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.SevenDayActPanel);
            }
            SevenDayActPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.SevenDayActPanel) as SevenDayActPanel;
            if (panel != null)
            {
                panel.Show(true);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void OnGangFightWinClick()
    {
        // Only sends a request to the gang model. No panel is opened here.
        GangModel.instance.ReqCGAskGangFightWinInfo();
    }

    private void OnResoureFindBtnClick()
    {
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.ResourceFindPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ResourceFindPanel);
        }
        ResourceFindPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ResourceFindPanel) as ResourceFindPanel;
        if (panel != null)
        {
            panel.Show(true);
        }
    }

    private void OnDiceBtnClick()
    {
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.DicePanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.DicePanel);
        }
        DicePanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.DicePanel) as DicePanel;
        if (panel != null)
        {
            panel.Show(true);
        }
    }

    private void OnRotateBtnClick()
    {
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.RotateTablePanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.RotateTablePanel);
        }
        RotateTablePanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.RotateTablePanel) as RotateTablePanel;
        if (panel != null)
        {
            panel.Show(true);
        }
    }
    
    private void OnChargeButtonClick()
    {
        try
        {
            ChargeDataModel.Instance.OpenVipPanel(vipType.charge);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void OnCopyButtonClick()
    {
        try
        {
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenCopyScenePanel(CopyScenePanel.OpenPanelType.Default, 0);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }


    private void OnFirstChargeButtonClick()
    {
        try
        {
            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.FirstChargePanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.FirstChargePanel);
            }
            UIControl.Instance.PanelManager.GetPanel(Panels.FirstChargePanel).Show(true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }
    
    private void OnChargeActButtonClick()
    {
        ChargeDataModel.Instance.OpenChargeActPanel();
    }

    private void OnCarnivalActBtnClick()
    {
        // IsFirst is cleared before the carnival panel opens on its limited-goods tab.
        SHJXCORE.Singleton<CarnivalActivityManager>.Instance.IsFirst = false;
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenCarnivalActivityPanel(CarnivalActivityType.LimitGoods);
    }
    /// <summary>
    /// isgmOpen is false for the RMB bag and true for the shopping-mall buttons. Both shopping-mall
    /// buttons use OnShoppingMallButtonClick, so both set it to true.
    /// </summary>
    private void OnRmbBagButtonClick()
    {
        try 
        {
            isgmOpen = false;
            // The RMB bag panel is initialised on every click, and isgmOpen is set first so the
            // panel can read it.
            UIControl.Instance.Init(UIControl.SecendLevelUIType.RmbBagPanel);
            UIControl.Instance.PanelManager.GetPanel(Panels.RmbBagPanel).Show(true);
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.WARN);
        }
    }

    private void OnShoppingMallButtonClick()
    {
        try
        {
            isgmOpen = true;
            UIControl.Instance.Init(UIControl.SecendLevelUIType.IngotShopPanel);
            UIControl.Instance.PanelManager.GetPanel(Panels.IngotShopPanel).Show(true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.WARN);
        }
    }

    private void OngmShoppingMallButtonClick()
    {
        try
        {
            isgmOpen = false;
            UIControl.Instance.Init(UIControl.SecendLevelUIType.IngotShopPanel);
            UIControl.Instance.PanelManager.GetPanel(Panels.IngotShopPanel).Show(true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.WARN);
        }
    }
    private void OnNewPlayerButtonClick()
    {
        try
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.NewPlayerRewardPanel);
            UIControl.Instance.PanelManager.GetPanel(Panels.NewPlayerRewardPanel).Show(true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.WARN);
        }
    }

    private void PackageBtnClick(GameObject button)
    {
        // The bag panel is opened through the shared UI helper, the same for both bag buttons.
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenBagPanel();
    }

    private void ShopBtnClick(GameObject button)
    {
        try
        {
            // Same shop path as running out of potions: initialise, show, then select tab 1.
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ShopPanel);
            ShopPanel shopPanel = UIControl.GetPanel(Panels.ShopPanel) as ShopPanel;
            if (null != shopPanel)
            {
                shopPanel.Show(true);
                shopPanel.ShowPanel(1);
            }

        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    //new player       
    private void OnNewPlayerGuideSkip()
    {
        // The skip button's visibility is not trusted on its own: both conditions are checked
        // again before the whole guide is finished.
        if (CanGuideSkip() && NewPlayerGuideControl.Instance != null)
        {
            NewPlayerGuideControl.Instance.GuideTotalFinish();
        }
    }

    #endregion

    #region API

    /// <summary>
    /// Switches the small red mark for the given entry. Several cases first compare activeSelf so
    /// they only change the mark when its state differs.
    /// </summary>
    public void SetLittleMarkStatus(Enum_LittleMarkType littleMarkType, bool bShow)
    {
        try
        {
            // Enum values without a case fall through to default and change nothing.
            switch (littleMarkType)
            {
                case Enum_LittleMarkType.HeadBtn:
                    {
                        if (FindSubObject<UISprite>(mTipIcon).gameObject.activeSelf != bShow)
                        {
                            NGUITools.SetActive(FindSubObject<UISprite>(mTipIcon).gameObject, bShow);
                        }
                        break;
                    }
                case Enum_LittleMarkType.Activity:
                    {
                        if (FindSubObject<UISprite>(mActivityBtnTips).gameObject.activeSelf != bShow)
                        {
                            NGUITools.SetActive(FindSubObject<UISprite>(mActivityBtnTips).gameObject, bShow);
                        }
                        break;
                    }
                case Enum_LittleMarkType.WonderfulActivity:
                        {
                            if (FindSubObject<UISprite>(mJCHDBtnTips).gameObject.activeSelf != bShow)
                            {
                                NGUITools.SetActive(FindSubObject<UISprite>(mJCHDBtnTips).gameObject, bShow);
                            }
                            break;
                        }
                // The mission mark lives in the mission module, so it is delegated there.
                case Enum_LittleMarkType.Mission:
                    {
                        missionInMain.SetMissionTips(bShow);
                        break;
                    }
                case Enum_LittleMarkType.newPlayerReward:
                    {
                        if (FindSubObject<UISprite>(mNewPlayerTips).gameObject.activeSelf != bShow)
                        {
                            NGUITools.SetActive(FindSubObject<UISprite>(mNewPlayerTips).gameObject, bShow);
                        }
                        break;
                    }
                // These cases set the mark directly, without comparing its current state first.
                case Enum_LittleMarkType.ChargeActivity:
                    NGUITools.SetActive(FindSubObject<UISprite>(mChargeActTips).gameObject, bShow);
                    break;
                case Enum_LittleMarkType.FirstCharge:
                    NGUITools.SetActive(FindSubObject<UISprite>(mFirstChargeTips).gameObject, bShow);
                    break;
                case Enum_LittleMarkType.SevenDayAct:
                    NGUITools.SetActive(FindSubObject<UISprite>(mSevenDayActTipsPath).gameObject, bShow);
                    break;
                case Enum_LittleMarkType.ResourceFind:
                    NGUITools.SetActive(FindSubObject<UISprite>(mResourceFindTips).gameObject, bShow);
                    break;
                // The Vip entry switches the shopping-mall button's tip, not a tip on the VIP
                // button.
                case Enum_LittleMarkType.Vip:
                    NGUITools.SetActive(FindSubObject<UISprite>(mShoppingMallTips).gameObject, bShow);
                    break;
                case Enum_LittleMarkType.Copy:
                    if (FindSubObject<UISprite>(mCopyBtnTips).gameObject.activeSelf != bShow)
                    {
                        NGUITools.SetActive(FindSubObject<UISprite>(mCopyBtnTips).gameObject, bShow);
                    }
                    break;
                default:
                    break;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// False until the first IsSetStatus call. That first call always applies its value.
    /// </summary>
    bool bRecordWonderfulActivityStatus = false;
    bool LastWonderfulActivityStaus { get; set; }

    /// <summary>
    /// Reports whether the wonderful-activity state needs to be applied: true on the first call,
    /// and after that only when the value changes from the last one recorded. It also records the
    /// new value.
    /// </summary>
    bool IsSetStatus(bool targetTarget)
    {
        bool isSet = false;

        // Example: calls with true, true, false return true, false, true. Only the first call and
        // real changes report true.
        if (bRecordWonderfulActivityStatus && (LastWonderfulActivityStaus == targetTarget))
        {
            isSet = false;
        }
        else
        {
            isSet = true;
        }
        bRecordWonderfulActivityStatus = true;
        LastWonderfulActivityStaus = targetTarget;
        return isSet;
    }

    /// <summary>
    /// Repeated calls with the same value do nothing, so the button grid is only touched when the
    /// open state flips.
    /// </summary>
    public void OpenWonderfulActivity(bool isOpen)
    {
        if (IsSetStatus(isOpen))
        {
            if (isOpen)
            {
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mJCHDBtn).transform, true);
            }
            else
            {
                buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mJCHDBtn).transform, false);
            }
        }
    }

    public void OpenNewPlayerReward(bool isOpen)
    {
        // Needs both the caller's flag and entry 3 of actsOpenStatus to equal 1, as in
        // UpdateFuncBtn.
        buttonsGrid.ActiveOneButton(newPlayerRewardButton.transform, isOpen && RewardDataManager.Instance.actsOpenStatus[3] == 1);
       
    }

    public void UpdateReward()  //更新奖励特效
    {
        // The check-in tip shows when a reward is waiting, or when the DSCJ feature is open with
        // free draws left.
        if (RewardDataManager.Instance.isHaveReward || (RewardDataManager.Instance.IsDSCJOpen() && RewardDataManager.Instance.HaveFreeDJTime > 0)) 
        {
            FindSubObject<Transform>(mTip).gameObject.SetActive(true);
        }
        else
        {
            FindSubObject<Transform>(mTip).gameObject.SetActive(false);
        }
    }

    public void ShowSoulCopyGuideTip(bool isShow)
    {
        // Shows or hides the whole guide module root that Init registered.
        NGUITools.SetActive(FindSubObject<Transform>(mGuidModule).gameObject, isShow);
    }

    public ActivityRemindButton GetRemindGrid()
    {
        return remaindGrid;
    }

    public void SetMissionModelStatus(bool bShow)
    {
        bMissionModelShow = bShow;
    }

    public void SetMissionModelExpand(bool bExpand)
    {
        bMissionExpand = bExpand;
    }

    public void SetAutoSkillLabel(bool active)
    {
        try
        {
            // Only the toggle's value is set. The AI is not started or stopped here.
            FindSubObject<UIToggle>(mAutoBtn).value = active;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void StopAutoStatus()
    {
        // The label is set first and the AI second, in both StopAutoStatus and OpenAutoStatus.
        SetAutoSkillLabel(false);
        AIControlMain.End();
    }

    public void OpenAutoStatus()
    {
        SetAutoSkillLabel(true);
        AIControlMain.Begin();
    }

    /// <summary>
    /// Whatever value is passed in, bShow is forced to false here, so the mail button always stays
    /// hidden.
    /// </summary>
    public void SetMailButtonStatus(bool bShow)
    {
        bShow = false; //邮箱功能暂不开启
        if (null != mailBtn)
        {
            NGUITools.SetActive(mailBtn.gameObject, bShow);
        }
    }

    public void SetFirstChargeBtnStatus()
    {
        // Re-evaluates the same rule as UpdateFuncBtn, so a first-charge change can update one
        // button on its own.
        buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mFirstChargeButtonPath).transform, ChargeDataModel.Instance.firstChargeInfo <= 0);
    }

    public void SetChargeActivityBtnStatus()
    {
        buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mChargeActBtnPath).transform, ChargeDataModel.Instance.chargeActInfoList.Count > 0);
    }

    public void SetSevenDayActBtnStatus()
    {
        buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mSevenDayActPath).transform, !(ActivityDataModle.Instance.isOver()));       
    }

    public void SetResourceFindBtnStatus()
    {
        buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mResourceFindPath).transform, SHJXCORE.Singleton<ResourceFindManager>.Instance.IsOpen());
    }

    /// <summary>
    /// Unlike UpdateFuncBtn, this does not check diceInfo for null, so it expects the dice info to
    /// have arrived already.
    /// </summary>
    public void SetDiceBtnStatus()
    {
        buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mDicePath).transform, ChargeDataModel.Instance.diceInfo.IsOpen == 1);
    }

    /// <summary>
    /// Unlike UpdateFuncBtn, this reads myInfo without a null check.
    /// </summary>
    public void SetRotateBtnStatus()
    {
        buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mRotatePath).transform, SHJXCORE.Singleton<RotateTableManager>.Instance.myInfo.IsActOpen == 1);
    }

    public void SetCarnivalActBtnStatus()
    {
        // The carnival button is switched only here, and shows while the carnival list has
        // entries.
        buttonsGrid.ActiveOneButton(FindSubObject<UIButton>(mCarnivalActBtn).transform, SHJXCORE.Singleton<CarnivalActivityManager>.Instance.CarnivalActivityList.Count > 0);
    }

    public static void OpenMainUIForWatchFight()
    {
        // The cast assumes the registered "MainPanel" is this type and exists. A missing panel
        // makes the next call throw.
        MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
        panel.AdjustUIForWatchFight();
    }

    /// <summary>
    /// Watch-fight layout: shows only the top-right anchor and hides the bottom, bottom-right,
    /// centre and top anchors.
    /// </summary>
    public void AdjustUIForWatchFight()
    {
        // base.Show is called instead of this class's Show, so secondary panels are not closed and
        // HandleMainPanelShow does not run.
        base.Show(true);
        NGUITools.SetActive(topRightPartTrans.gameObject, true);
        NGUITools.SetActive(bottomPartTrans.gameObject, false);
        NGUITools.SetActive(bottomRightPartTrans.gameObject, false);
        NGUITools.SetActive(centerPartTrans.gameObject, false);
        NGUITools.SetActive(topPartTrans.gameObject, false);
    }
    /// <summary>
    /// Runs every frame. It spins the open-function and gang-fight effects by 4 degrees a frame
    /// around their buttons and keeps the soul effect on the effect layer, because loads that
    /// finish later can add children on another layer.
    /// </summary>
    private void EffectTick()
    {
        if (null != openFuncEffect)
        {
            // The rotation is a fixed 4 degrees per frame, so its speed depends on frame rate:
            // about 240 degrees a second at 60 fps, or 120 at 30 fps.
            openFuncEffect.transform.RotateAround(FindSubObject<UISprite>(mPreFunctionIcon).transform.position, Vector3.forward, -4.0f);
        }

        if (soulEffect1 != null)
        {
            // Both the holder's layer and its children's layers are set again every frame.
            NGUITools.SetLayer(soulEffect1, LayerMask.NameToLayer(GameDefines.LayerEffect));
            NGUITools.SetChildLayer(soulEffect1.transform, LayerMask.NameToLayer(GameDefines.LayerEffect));
        }

        // The gang-fight effect exists only while effects are allowed, the button is active, and
        // joining is possible. Otherwise it is destroyed in the same frame.
        if (canShowGangFightEnterEffect && gangFightButton.gameObject.activeSelf && GangManager.Instance.IsCanJoinGangFight)
        {
            if (null == gangFightEnterEffect)
            {
                // If the button is inactive, AddGangFightEffect returns without creating anything,
                // and the null check below skips the rotation.
                AddGangFightEffect();
            }
            if (null != gangFightEnterEffect)
            {
                gangFightEnterEffect.transform.RotateAround(gangFightButton.transform.position, Vector3.forward, -4.0f);
            }
        }
        else
        {
            DelGangFightEffect();
        }
    }

    /// <summary>
    /// Creates an empty holder right away, placed 5 units past the right edge of the icon, and
    /// loads the effect asynchronously. If the holder is destroyed before the load finishes, the
    /// loaded object is destroyed instead of being attached.
    /// </summary>
    public void AddOpenFuncEffect()
    {
        if (null == openFuncEffect)
        {
            openFuncEffect = new GameObject("openFuncEffect");
            openFuncEffect.transform.parent = FindSubObject<UISprite>(mPreFunctionIcon).transform;
            // Example: a 80-unit-wide icon puts the holder at x = 45, which is half the width plus
            // 5.
            openFuncEffect.transform.localPosition = new Vector3(FindSubObject<UISprite>(mPreFunctionIcon).width / 2 + 5, 0, 0);
            openFuncEffect.transform.localScale = Vector3.one;
            // The same resource id is also loaded for the gang-scene and gang-fight effects.
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    if (null != openFuncEffect)
                    {
                        GameObject gameObj = obj as GameObject;
                        gameObj.transform.parent = openFuncEffect.transform;
                        gameObj.transform.localPosition = Vector3.zero;
                        gameObj.transform.localScale = Vector3.one;
                        NGUITools.SetLayer(gameObj, LayerMask.NameToLayer(GameDefines.LayerEffect));
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            }, null, transform);
        }
    }

    /// <summary>
    /// DestroyImmediate turns the field into a Unity null at once, so the null checks in EffectTick
    /// and in the load callbacks see that it is gone.
    /// </summary>
    public void DelOpenFuncEffect()
    {
        if (null != openFuncEffect)
        {
            DestroyImmediate(openFuncEffect);
        }
    }

    public void PlayUseDrugSound(int type)
    {
        try
        {
            if (1 == type)
            {
                // Plays the UIPlaySound on the potion button. Types other than 1 and 2 play
                // nothing.
                FindSubObject<UIButton>(mHpDrugBtn).gameObject.GetComponent<UIPlaySound>().Play();
            }
            else if (2 == type)
            {
                FindSubObject<UIButton>(mMpDrugBtn).gameObject.GetComponent<UIPlaySound>().Play();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    private void ApplyEnterGangFightScene()
    {
        // A player who cannot join is sent to the activity panel's gang-fight tab instead of
        // getting a confirmation.
        if (GangManager.Instance.IsCanJoinGangFight)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7059)._CN,
                ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    // Confirming only sends the enter request. The scene change comes from
                    // elsewhere.
                    GangModel.instance.ReqEnterGangFightScene();
                }, () =>
                {
                    // Cancelling the confirm dialog hides the entry button through
                    // IsShowEnterButton until something sets that flag back.
                    GangManager.Instance.IsShowEnterButton = false;
                    SetGangFightButtonStatus(false);
                });
        }
        else
        {
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangFight, 18);
        }
    }

    public void SetGangFightButtonStatus(bool bShow)
    {
        // The button needs all three of the caller's flag, IsShowEnterButton, and a non-activity
        // scene. ShowGangRemind then runs and sets the same button's active state again from its
        // own conditions, so that call decides the final state.
        bool btnStatus = bShow && GangManager.Instance.IsShowEnterButton && !GameUtility.IsActivityTypeScene();
        NGUITools.SetActive(gangFightButton.gameObject, btnStatus);
        ShowGangRemind();
    }

    /// <summary>
    /// Unlike AutoBtnClick, turning the hook off here does not call AIControlMain.End.
    /// </summary>
    public void SetHookState(bool enabled)
    {
        try
        {
            // The toggle is set first, then the AI is started. When disabling, only the auto-find
            // panel is closed.
            UIToggle toggle = FindSubObject<UIToggle>(mAutoBtn);
            toggle.value = enabled;
            if (enabled)
            {
                AIControlMain.Begin();
            }
            else
            {
                SHJXCORE.Singleton<AutoPathFindManager>.Instance.ShowAutoFindPanel(false);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// In activity scenes the pre-function button is hidden. Otherwise it shows the current
    /// previewed function and switches between the can-get and cannot-get states. The spinning
    /// effect is added only while the panel is shown.
    /// </summary>
    public void RefreshPreFunctionButton()
    {
        try
        {
            Transform preFuncRoot = FindSubObject<Transform>(mPreFunctionRoot);
            // Activity scenes hide the pre-function button, whatever the manager reports.
            if (GameUtility.IsActivityTypeScene())
            {
                preFuncRoot.gameObject.SetActive(false);
            }
            else
            {
                // When the manager says the button cannot be shown, the whole root is hidden in
                // normal scenes too.
                if (SHJXCORE.Singleton<PreFunctionManager>.Instance.CanShowButton())
                {
                    preFuncRoot.gameObject.SetActive(true);
                    PreFunction preFuncInfo = SHJXCORE.Singleton<PreFunctionManager>.Instance.GetCurrentPreviewFucntion(); //后台下发前N个里的第0个
                    if (null != preFuncInfo)
                    {
                        UISprite nameSprite = FindSubObject<UISprite>(mPreFunctionName);
                        UISprite icon = FindSubObject<UISprite>(mPreFunctionIcon);
                        UILabel lvLabel = FindSubObject<UILabel>(mPreFunctionLabel);
                        nameSprite.spriteName = preFuncInfo.nameIcon;
                        icon.spriteName = preFuncInfo.icon;
                        // The dictionary entry is a format string that receives the level at which
                        // the function opens.
                        lvLabel.text = string.Format(Config.GetDictionary(9711)._CN, preFuncInfo.level);

                        // The can-get state shows the light and the can-get root. The cannot state
                        // shows the name and level, and removes the spinning effect.
                        if (SHJXCORE.Singleton<PreFunctionManager>.Instance.CanGetReawrd(preFuncInfo))
                        {
                            FindSubObject<Transform>(mPreFunctionCanRoot).gameObject.SetActive(true);
                            FindSubObject<Transform>(mPreFunctionCannotRoot).gameObject.SetActive(false);
                            FindSubObject<UISprite>(mPreFunctionLight).gameObject.SetActive(true);
                            if (IsShown)
                            {
                                AddOpenFuncEffect();
                            }

                        }
                        else
                        {
                            FindSubObject<Transform>(mPreFunctionCanRoot).gameObject.SetActive(false);
                            FindSubObject<Transform>(mPreFunctionCannotRoot).gameObject.SetActive(true);
                            FindSubObject<UISprite>(mPreFunctionLight).gameObject.SetActive(false);
                            DelOpenFuncEffect();
                        }
                    }

                }
                else
                {
                    preFuncRoot.gameObject.SetActive(false);
                }
            }

        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void SetPrefuncBtnVisible(bool visible)
    {
        Transform preFuncRoot = FindSubObject<Transform>(mPreFunctionRoot);
        // Switches the whole pre-function root directly. The next RefreshPreFunctionButton, within
        // a second, sets it again from its own rules.
        preFuncRoot.gameObject.SetActive(visible);
    }

    /// <summary>
    /// Attaches the one-time pre-function effect under EffectRoot. If the main panel or the root is
    /// gone when the load finishes, the loaded object is destroyed.
    /// </summary>
    public void PlayPreFuncBtnEffect()
    {

        try
        {
            // effectRoot is captured now, and the callback checks it again after the load,
            // together with the main panel lookup.
            Transform effectRoot = FindSubObject<Transform>(mEffectRoot);
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1399, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    PanelBase panel = UIControl.GetPanel("MainPanel");
                    if (null != panel && null != effectRoot)
                    {
                        // Each call attaches another object, but the field keeps only the most
                        // recent one. StopPreFuncBtnEffect therefore destroys only that one.
                        preFuncFirstTimeEffect = obj as GameObject;
                        preFuncFirstTimeEffect.transform.parent = effectRoot.transform;
                        preFuncFirstTimeEffect.transform.localPosition = Vector3.zero;
                        preFuncFirstTimeEffect.transform.localScale = Vector3.one;
                        // The children's layers are set first, then the root's own layer, so the
                        // whole loaded tree ends up on the effect layer.
                        NGUITools.SetChildLayer(preFuncFirstTimeEffect.transform, LayerMask.NameToLayer(GameDefines.LayerEffect));
                        preFuncFirstTimeEffect.layer = LayerMask.NameToLayer(GameDefines.LayerEffect);
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            }, null, transform);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }

    }

    public void StopPreFuncBtnEffect()
    {
        if (null != preFuncFirstTimeEffect)
        {
            // Object.Destroy removes the object at the end of the frame, so the field is not null
            // until then.
            UnityEngine.Object.Destroy(preFuncFirstTimeEffect.gameObject);
        }
    }

    /// <summary>
    /// Keeps a single wedding status widget in normal scenes while the player is married, with
    /// state 1 or 2 and a positive marriage time. The widget is removed inside the wedding copy and
    /// once the player is no longer married.
    /// </summary>
    public void RefreshWeddingStateUI()
    {
        if (null == PersonControl.Instance)
            return;

        bool IsInWeddingCopy = SHJXCORE.Singleton<WeddingManager>.Instance.IsInWeddingCopy();
        if (IsInWeddingCopy)
        {
            // Object.Destroy only takes effect at the end of the frame, so childCount does not
            // change during the loop and every child is visited.
            for (int i = 0; i < weddingStateTran.childCount; i++)
            {
                if (weddingStateTran.GetChild(i) != null)
                {
                    UnityEngine.Object.Destroy(weddingStateTran.GetChild(i).gameObject);
                }
            }
            return;
        }

        // The widget is added only when none exists yet, which keeps exactly one. A married player
        // needs wedding state 1 or 2 and a positive marriage time.
        if (CreateSceneType.NormalScene == SHJXCORE.SingletonObject<SceneManager>.Instance.CurCreateSceneType
            && (PersonControl.Instance.weddingState == 1 || PersonControl.Instance.weddingState == 2)           //是否结婚
            && PersonControl.Instance.marriageTime > 0 
            && weddingStateTran.childCount == 0)                                                                  //目前面板一直在
        {
            NGUITools.SetActive(weddingStateTran.gameObject, true);
            // The prefab is loaded from Resources and added as a child of the state root by
            // NGUITools.AddChild.
            GameObject prefab = Resources.Load("UI/Main/Wedding/WeddingStatus") as GameObject;
            GameObject duiGo = NGUITools.AddChild(weddingStateTran.gameObject, prefab);
            return;
        }

        // The opposite test: any other wedding state, or a time of 0 or less, removes the widget.
        if ((PersonControl.Instance.weddingState != 1 && PersonControl.Instance.weddingState != 2) || PersonControl.Instance.marriageTime <= 0)       //未婚
        {
            if (weddingStateTran.childCount != 0)
            {
                for (int i = 0; i < weddingStateTran.childCount; i++)
                {
                    if (weddingStateTran.GetChild(i) != null)
                    {
                        UnityEngine.Object.Destroy(weddingStateTran.GetChild(i).gameObject);
                    }
                }
            }
            return;
        }
    }

    /// <summary>
    /// Inside the wedding copy, the copy panel is added once and the mission, skill and function
    /// modules are hidden. This only happens while the main panel is shown. Outside the copy, the
    /// panel is removed.
    /// </summary>
    public void RefreshWeddingCopyUI()
    {
        bool IsInWeddingCopy = SHJXCORE.Singleton<WeddingManager>.Instance.IsInWeddingCopy();
        if (IsInWeddingCopy)
        {
            if (!IsShown)
            {//属性刷新是不做隐藏显示
                return;
            }
            if (weddingCopyTran.childCount == 0)
            {
                NGUITools.SetActive(weddingCopyTran.gameObject, true);
                GameObject prefab = Resources.Load("UI/Main/Wedding/WeddingCopyPanel") as GameObject;
                GameObject duiGo = NGUITools.AddChild(weddingCopyTran.gameObject, prefab);
            }
            // Inside the wedding copy, the mission, skill and function modules are hidden on every
            // call, not only when the panel is first added.
            NGUITools.SetActive(missionInMain.gameObject, false);
            NGUITools.SetActive(skillBtnInMain.gameObject, false);
            NGUITools.SetActive(getFuncGrid().gameObject, false);
        }
        else
        {
            // Leaving the copy removes its panel, but this branch does not show the modules again.
            // RemoveWeddingCopyUI does that for the skill and function modules.
            for (int i = 0; i < weddingCopyTran.childCount; i++)
            {
                if (weddingCopyTran.GetChild(i) != null)
                {
                    UnityEngine.Object.Destroy(weddingCopyTran.GetChild(i).gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Only reshows modules when there are children to remove. With no copy panel present, nothing
    /// is switched on.
    /// </summary>
    public void RemoveWeddingCopyUI()
    {
        for (int i = 0; i < weddingCopyTran.childCount; i++)
        {
            if (weddingCopyTran.GetChild(i) != null)
            {
                UnityEngine.Object.Destroy(weddingCopyTran.GetChild(i).gameObject);
                // The skill and function buttons that the hall hid (RefreshWeddingCopyUI) show again.
                NGUITools.SetActive(skillBtnInMain.gameObject, true);
                NGUITools.SetActive(getFuncGrid().gameObject, true);
            }
        }
    }

    public WeddingCopyPanel GetWeddingCopyPanel()
    {
       // Returns null when no copy panel has been added, or only an inactive one is present.
       return weddingCopyTran.GetComponentInChildren<WeddingCopyPanel>();
    }

    public void SetGangDefneceBtnStatus()
    {
        // Shows the defence button while defence seconds remain and hides it at 0 or below.
        NGUITools.SetActive(FindSubObject<UIButton>(mGangDefenceBtn).gameObject, GangManager.Instance.GangDefenceLeftSec > 0);
    }

    private void OnGangDefenceBtnClick(GameObject button)
    {
        if (GangManager.Instance.GangDefenceLeftSec > 0)
        {
            // Walks to a fixed world position given in the code. Once the defence time has run
            // out, the button does nothing.
            PersonControl.Instance.MoveTo(new Vector3(88.7f, 25.71f, 100.47f), GameDefines.RunType.CNpc, 1f);
        }   
    }

    public static void GoToXianCao()
    {
        // Nothing happens unless config row 35 exists.
        CommonActivityReference commonActivity = Config.GetCommonActivityReference(35);
        if (commonActivity != null)
        {
            int tblID = 33000001;
            // Looks up the collection object by its table id, with 0 as the second argument.
            CNpc npc = SpriteManager.m_pCollectManager.FindCollection(tblID, 0);
            //采集物未找到		
            if (!npc)
            {
                // The error is logged and the code goes on. The missing object then leads to the
                // tip in the else branch.
                UnityEngine.Debug.LogError("未找到采集物！");
            }

            // The player walks to the collection point only when it exists and the activity is
            // inside its valid time. Otherwise a tip is shown.
            if (null != npc && DateUtils.CheckCopyValidTime(commonActivity.singleActCycle, commonActivity.singleActTime, commonActivity.singleEndTime))
            {
                PersonControl.Instance.MoveTo(npc.GetPosition(), GameDefines.RunType.NpcCollection, 1f, false, npc.m_nOid);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7093)._CN, Color.red);
            }
        }
    }

    public static void GoToXiuLian()
    {
        int npcId = 11043015;
        // The target NPC id is set before the move starts, in both GoToXiuLian and GoToLingShu.
        MinPathFinding.Instance.targetNpcID = npcId;
        
        Vector3 npPos = MapNpcItem.GetPos(npcId);
        
        PersonControl.Instance.MoveTo(npPos, GameDefines.RunType.CNpc, 1.5f);
    }

    public static void GoToLingShu()
    {
        int npcId = 11043008;
        Vector3 npPos = MapNpcItem.GetPos(npcId);
        MinPathFinding.Instance.targetNpcID = npcId;
        PersonControl.Instance.MoveTo(npPos, GameDefines.RunType.CNpc, 1.5f);
    }

    public static void GoToShenShou()
    {
        // While the beast is not active, only the gang master may open the activation panel.
        if (!GangManager.Instance.HasGangBeastAcive)
        {
            // A gang member whose job is 1 may activate the beast. Other members get a tip
            // instead.
            if (GangManager.Instance.GangMyselfInfo.MemberJob == (int)selnero.message.Enum_GangJobType.GANG_JOB_MASTER)
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.GangActiveBeastPanel);
                GangActiveBeastPanel panel = UIControl.GetPanel<GangActiveBeastPanel>(Panels.GangActiveBeastPanel);
                if (null != panel)
                {
                    panel.Show(true);
                    panel.SetBackToMainUi(); // 添加回传这个函数状态
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6618)._CN, Color.red);
            }
        }
        else
        {
            int npcId = 0;
            // Targets the first beast NPC that is present. If none is present, the target id stays
            // 0.
            for (int i = 0; i < GangManager.Instance.beastNpcId.Length; i++)
            {
                int id = GangManager.Instance.beastNpcId[i];
                if (Singleton<SpriteManager>.Instance.HasNpc(id))
                {
                    npcId = id;
                    break;
                }
            }

            MinPathFinding.Instance.targetNpcID = npcId;
            // The player always moves to GangBeastPos. The loop only decides which NPC becomes the
            // target.
            PersonControl.Instance.MoveTo(GangManager.Instance.GangBeastPos, GameDefines.RunType.CNpc, 1.5f);
        }
    }

    private void OnGangTreeBtnClick(GameObject button)
    {
        GoToLingShu();
    }

    private void OnGangMonsterBtnClick(GameObject button)
    {
        GoToShenShou();
    }

    private void OnGangDaZuoBtnClick(GameObject button)
    {
        GoToXiuLian();
    }

    private void OnGangGrassBtnClick(GameObject button)
    {
        GoToXianCao();        
    }

    /// <summary>
    /// Leaving the gang home closes the gang tree panel before leaving the copy.
    /// </summary>
    private void OnGangExitBtnClick(GameObject button)
    {
        if (CopySceneManager.Instance.IsGangHomeScene())
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(6628)._CN
                , ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    GangCtrl.Instance.StopOpenGangTreePanel();
                    ToGSCopyFunctions.LeaveCopy();
                });
        }
    }

    /// <summary>
    /// Redraws the tree label only when GangManager marks the points as changed, and clears that
    /// mark so each change is handled once.
    /// </summary>
    private void RefreshGangHomeUI()
    {
        // The flag is cleared before redrawing, so each change set by GangManager is handled in a
        // single second.
        if (GangManager.Instance.bGangTreePointModify)
        {
            GangManager.Instance.bGangTreePointModify = false;
            RefreshGangTreeLabel();
        }
    }

    private void RefreshGangTreeLabel()
    {
        if (null != gangTreeLabel)
        {
            // Tree progress is shown as a percentage of GangTreePointLevel4 with two decimals.
            // Example: 150 of 600 shows 25.00.
            gangTreeLabel.text = string.Format(Config.GetDictionary(6629)._CN, (GangManager.Instance.GangTreePoint * 100f / GangManager.Instance.GangTreePointLevel4).ToString("f2"));
        }
    }

    private void OnGangDailyFightExitBtnClick(GameObject button)
    {
        if (CopySceneManager.Instance.IsGangHomeScene())
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(6630)._CN
                , ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    // Confirming leaves the copy. This button has its own dictionary message,
                    // unlike the gang home exit.
                    ToGSCopyFunctions.LeaveCopy();
                });
        }
    }

    private void OnGangDailyFightTraceBtnClick(GameObject button)
    {
        // Walks to the daily-fight position using the navigation agent run type.
        PersonControl.Instance.MoveTo(GangManager.Instance.GangDailyFightPos, GameDefines.RunType.NavAgent, 1f);
    }

    private void RefreshGangDailyFightTime()
    {
        // A value of 0 still counts, so the mission module also refreshes on the last second.
        if (GangManager.Instance.GangDailyFightLeftSec >= 0)
        {
            missionInMain.RefreshGangDailyFightTime();
        }
    }

    /// <summary>
    /// SetGangDefneceBtnStatus runs every second, so the defence button follows GangDefenceLeftSec
    /// &gt; 0 even outside the gang home.
    /// </summary>
    private void RefreshGangDefenceTime()
    {
        SetGangDefneceBtnStatus();
        // The mission timer is refreshed while the seconds are 0 or more. The button state above
        // is set on every call.
        if (GangManager.Instance.GangDefenceLeftSec >= 0)
        {
            missionInMain.RefreshGangDefenceTime();
            if (GangManager.Instance.GangDefenceLeftSec < 0)
            {
                GangManager.Instance.GangDefenceLeftSec = -1;
                missionInMain.ShowGangDefenceLeftTime();
            }
        }
    }

    private void RefreshGangPreFightTime()
    {
        if (GangManager.Instance.GangPreFightLeftSec >= 0)
        {
            if (CopySceneManager.Instance.IsGangPreFightScene())
            {
                if (GangManager.Instance.GangPreFightStart)
                {
                    // Before the pre-fight starts, the label stays at 00:00 even while the
                    // countdown runs.
                    copySceneTimeRemain.text = TimeStamp.GetFormatStrTime(GangManager.Instance.GangPreFightLeftSec);
                }
                else
                {
                    copySceneTimeRemain.text = "00:00";
                }
            }
            // When this countdown runs out inside the pre-fight scene, the player is sent out of
            // the copy and the timer label is cleared.
            if (GangManager.Instance.GangPreFightLeftSec <= 0)
            {
                // Setting -1 makes the >= 0 gate fail from the next second, so leaving happens
                // once.
                GangManager.Instance.GangPreFightLeftSec = -1;
                if (CopySceneManager.Instance.IsGangPreFightScene())
                {
                    ToGSCopyFunctions.LeaveCopy();
                    copySceneTimeRemain.text = string.Empty;
                }
            }
        }
    }

    private void RefreshGangManorTime()
    {
        if (CopySceneManager.Instance.IsGangManorScene())
        {
            if (GangManager.Instance.CurManorState == Enum_ManorState.Enum_Fight)
            {
                // Outside the fight state, or once the time reaches 0, the label reads 00:00.
                if (GangManager.Instance.ManorRemainSec > 0)
                {
                    copySceneTimeRemain.text = TimeStamp.GetFormatStrTime(GangManager.Instance.ManorRemainSec);
                }
                else
                {
                    copySceneTimeRemain.text = "00:00";
                }
            }
            else
            {
                copySceneTimeRemain.text = "00:00";
            }
        }
    }

    public void ShowGangRemind()
    {
        // The gang-fight entry button is shown only while GangPreFightLeftSec is greater than
        // 331200 and at most 603900, the player belongs to a gang, the scene is not an activity
        // scene, and joining is allowed.
        bool actStart = PersonControl.Instance.gangId > 0 && GangManager.Instance.GangPreFightLeftSec <= 603900 && GangManager.Instance.GangPreFightLeftSec > 331200 && !GameUtility.IsActivityTypeScene() && GangManager.Instance.IsCanJoinGangFight;

        // Example: with GangPreFightLeftSec at 400000 and the other checks passing, the button
        // shows. At exactly 331200 it is hidden.
        NGUITools.SetActive(gangFightButton.gameObject, actStart);
    }

    public void ShowGangDailyFightBtn()
    {
        // ResetPos runs after each visibility change, so the remind grid lays out its remaining
        // buttons again.
        NGUITools.SetActive(FindSubObject<UIButton>(mGangDailyFightBtn).gameObject, GangManager.Instance.bShowGangDailyFightRemind);
        remaindGrid.ResetPos();
    }

    public void ShowGangManorFightBtn()
    {
        NGUITools.SetActive(FindSubObject<UIButton>(mGangManorFightBtn).gameObject, GangManager.Instance.bShowGangManorFightRemind);
        remaindGrid.ResetPos();
    }

    public void ShowGangSenceActBtn()
    {
        // The scene-activity button is hidden in the gang home and in activity scenes. Elsewhere
        // it shows while activity times remain.
        if (!CopySceneManager.Instance.IsGangHomeScene() && !GameUtility.IsActivityTypeScene())
        {
            NGUITools.SetActive(FindSubObject<UIButton>(mGangSenceActBtn).gameObject, GangManager.Instance.GangSenceActivityRemainTimes > 0);
        }
        else
        {
            NGUITools.SetActive(FindSubObject<UIButton>(mGangSenceActBtn).gameObject, false);
        }
        remaindGrid.ResetPos();
    }

    private void OnJoinGangBtnClick(GameObject button)
    {
        UIControl.Instance.Init(UIControl.SecendLevelUIType.GangJoinRemindPanel);
        GangJoinRemindPanel panel = UIControl.GetPanel(Panels.GangJoinRemindPanel) as GangJoinRemindPanel;
        if (null != panel)
        {
            panel.Show(true);
        }
    }

    private void OnGangPreFightBtnClick(GameObject button)
    {
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangPreFight, 41);
    }

    /// <summary>
    /// Asks for confirmation, then opens activity panel 38 on the gang daily-fight tab.
    /// </summary>
    private void OnGangDailyFightBtnClick(GameObject button)
    {
        TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(6602)._CN,
            ConfirmTipsType.Cancel_Ok_Button, () =>
        {
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangDailyFight, 38);
        });
    }

    private void OnGangCallPartnerBtnClick(GameObject button)
    {
        // Sends the summon request with argument 1 and does nothing else here.
        GangModel.instance.ReqCGGangFightSumAssistant(1);
    }

    private void OnGangTargetBtnClick(GameObject button)
    {
        GangModel.instance.ReqCGGangFightViewSelf();
    }

    private void OnGangManorFightBtnClick(GameObject button)
    {
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangManorFight, 43);
    }

    private void OnGangSenceActBtnClick(GameObject button)
    {
        // Gang-scene activity button: finds the target and then asks to enter the manor scene.
        CommonActivityReference info = CopySceneUtility.GetCopyActivityTbl(48);
        int[] findList = info.subActivityList;
        // The first sub-activity of activity 48 becomes the target sought after entering the
        // manor, so that list must not be empty.
        GangManager.Instance.GangActivityFindTatget = findList[0];
        GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.manor, 0);
    }

    public void ShowGangSenceActivityModule(bool isShow)
    {
        GangSenceActivityInMain module = GangSenceActivityModule.GetComponent<GangSenceActivityInMain>();
        // Gets the component from the stored module object on each call, so the module must carry
        // GangSenceActivityInMain.
        module.Show(isShow);
        // When the scene's ExtParam is not the player's gang id, the module background is moved up
        // by 60 units.
        if (PersonControl.Instance.gangId != SingletonObject<SceneManager>.Instance.ExtParam)
        {
            // The module must have a child named "bg". Its position is set both ways, so it never
            // keeps an old offset.
            module.transform.FindChild("bg").transform.localPosition = new Vector3(0, 60, 0);
        }
        else
        {
            module.transform.FindChild("bg").transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Hides the gang home buttons while a gang-scene activity is running in a gang home that does
    /// not belong to the player's gang, that is when ExtParam differs from gangId.
    /// </summary>
    private void HideGangHomeBtn()
    {
        // Runs at the end of AdjustFuncBtns, so this rule wins over the gang home button state set
        // before it.
        if (GangManager.Instance.GangSenceActivityRemainTimes > 0 && PersonControl.Instance.gangId != SingletonObject<SceneManager>.Instance.ExtParam)
        {
            FindSubObject<Transform>(mGangHomeBtn).gameObject.SetActive(false);
        }
        else
        {
            FindSubObject<Transform>(mGangHomeBtn).gameObject.SetActive(true);
        }
    }

    int minute = 0;
    int second = 0;
    /// <summary>
    /// Formats the remaining seconds as mm:ss with leading zeros. Example: 125 s shows "02:05".
    /// Minutes are not wrapped, so 6000 s shows "100:00".
    /// </summary>
    private void RefreshGangSenceActTime()
    {
        if (GangManager.Instance.GangSenceActivityRemainTimes > 0)
        {
            minute = GangManager.Instance.GangSenceActivityRemainTimes / 60;
            second = GangManager.Instance.GangSenceActivityRemainTimes % 60;
            FindSubObject<UILabel>(mGangSenceActLabel).text = (minute < 10 ? "0" + minute : minute + "") + ":" + (second < 10 ? "0" + second : second + "");
        }
        else 
        {
            // When the count reaches zero or below, the button is hidden here, in the per-second
            // update.
            FindSubObject<UIButton>(mGangSenceActBtn).gameObject.SetActive(false);
        }
        
    }

    /// <summary>
    /// Same pattern as the other effects: an empty holder is placed 3 units past the button
    /// sprite's edge and the effect is loaded asynchronously. Nothing is added while the button is
    /// inactive or the holder already exists.
    /// </summary>
    private void AddGangSenceActEffect()
    {
        // The holder is created only when the button is active and no holder exists, so repeated
        // calls add nothing.
        if (FindSubObject<UIButton>(mGangSenceActBtn).gameObject.activeSelf && null == GangSenceActEffect)
        {
            GangSenceActEffect = new GameObject("GangSenceActEffect");
            GangSenceActEffect.transform.parent = FindSubObject<UIButton>(mGangSenceActBtn).transform;
            // Example: a 60-unit-wide background puts the holder at x = 33 and z = -1.
            GangSenceActEffect.transform.localPosition = new Vector3(FindSubObject<UISprite>(mGangSenceActBtnSprite).width / 2 + 3, 0, -1);
            GangSenceActEffect.transform.localScale = Vector3.one;
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    if (null != GangSenceActEffect)
                    {
                        GameObject gameObj = obj as GameObject;
                        gameObj.transform.parent = GangSenceActEffect.transform;
                        gameObj.transform.localPosition = Vector3.zero;
                        gameObj.transform.localScale = Vector3.one;
                        Utility.SetLayer(gameObj.transform, LayerMask.NameToLayer(GameDefines.LayerEffect));
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            }, null, transform);
        }
    }

    private void DelGangSenceActEffect()
    {
        if (null != GangSenceActEffect)
        {
            // DestroyImmediate clears the field at once, so a later AddGangSenceActEffect can
            // create a new holder.
            DestroyImmediate(GangSenceActEffect);
        }
    }

    /// <summary>
    /// Adds the gang-fight entry effect just past the button's "Icon" sprite. EffectTick calls this
    /// whenever the effect is missing.
    /// </summary>
    private void AddGangFightEffect()
    {
        if (gangFightButton.gameObject.activeSelf && null == gangFightEnterEffect)
        {
            gangFightEnterEffect = new GameObject("GangFightEnterEffect");
            // The button must have an "Icon" child with a UISprite. Its width sets the holder's x
            // offset.
            UISprite spr = gangFightButton.transform.FindChild("Icon").GetComponent<UISprite>();
            gangFightEnterEffect.transform.parent = gangFightButton.transform;
            gangFightEnterEffect.transform.localPosition = new Vector3(spr.width / 2 + 3, 0, -1);
            gangFightEnterEffect.transform.localScale = Vector3.one;
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    if (null != gangFightEnterEffect)
                    {
                        GameObject gameObj = obj as GameObject;
                        gameObj.transform.parent = gangFightEnterEffect.transform;
                        gameObj.transform.localPosition = Vector3.zero;
                        gameObj.transform.localScale = Vector3.one;
                        Utility.SetLayer(gameObj.transform, LayerMask.NameToLayer(GameDefines.LayerEffect));
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            }, null, transform);
        }
    }

    private void DelGangFightEffect()
    {
        if (null != gangFightEnterEffect)
        {
            // EffectTick calls this every frame in which the effect is not allowed. When the
            // holder is already gone, nothing happens.
            DestroyImmediate(gangFightEnterEffect);
        }
    }
    #endregion

    public FuncModuleButtonsGrid getFuncGrid()
    {
        return buttonsGrid;
    }
    public bool getFuncGridExpand()
    {
        // Forwards to the grid's own expanded state.
        return buttonsGrid.getExpand();
    }
    public Transform getDirectionBtn()
    {
        return buttonsGrid.getDirection();
    }
    /// <summary>
    /// The transform that Init found at the EffectTarget path, returned as is.
    /// </summary>
    public Transform getFuncEffectTarget()
    {
        return funcEffectTarget;
    }
    public void ShowRecordBtn()
    {
        // Does nothing when the chat module was not found.
        if (null != chatInMain)
        {
            chatInMain.ShowRecordBtn();
        }
    }
    
    /// <summary>
    /// Returns the mission-done tips root, or null if it is not found.
    /// </summary>
    public Transform GetMissionDoneRoot()
    {
        // FindSubObject is called a second time to return the root it just found.
        if (null != FindSubObject<Transform>(mMissionDoneTips))
        {
            return FindSubObject<Transform>(mMissionDoneTips);
        }
        return null;
    }
}
