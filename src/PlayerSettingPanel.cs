/*
 * Runs the player settings panel. Init finds each widget by its hierarchy path and seeds it from
 * RuntimeSettings, VisibilityManager, HeroSkillManager or Config text, then attaches a click or
 * change handler. Most handlers write one value back through RuntimeSettings.ModifySingleSetting,
 * storing 0 when a toggle is checked and 1 when it is not. Some handlers first check the player's
 * level and VIP level or ask for confirmation, and several unload this panel before opening
 * another panel or leaving the game. Every path that FindSubObject later looks up is first passed
 * to AddSubObject in Init, and Show and UnLoad pair their UIUtility.SwitchUI calls.
 */
using UnityEngine;
using SHJXCORE;

public class PlayerSettingPanel : PanelBase
{
    /// <summary>
    /// sub object path
    /// </summary>
    const string mCloseBtn = "2_BtnClose";
    /// <summary>
    /// Paths are relative to this panel's root and must match the prefab hierarchy; a renamed or
    /// moved node needs its string changed here, or the AddSubObject call in Init that uses it will
    /// not find it.
    /// </summary>
    const string mBtnMusic = "5_GameSetting/Music/1_Music";
    const string mBtnSound = "5_GameSetting/Music/2_Sound";
    const string mBtnRecord = "5_GameSetting/Music/3_Record";

    const string mBtnFriend = "5_GameSetting/Other/1_Friend";
    const string mBtnTeam = "5_GameSetting/Other/2_Team";
    const string mBtnOpera = "5_GameSetting/Other/3_Opera";
    const string mBtnGuide = "5_GameSetting/Other/4_Guide";
    const string mBtnNavMove = "5_GameSetting/Other/5_NavMove";
    const string mBtnNotice = "5_GameSetting/Other/6_Notice";

    /// <summary>
    /// These image buttons hold no state; their handlers open a confirmation or another panel, and
    /// most of them unload this panel first.
    /// </summary>
    const string mButtonNotice = "5_GameSetting/Buttons/BtnNotice";
    const string mBtnPrevantCrash = "5_GameSetting/Buttons/BtnPrevantCash";
    const string mBtnBugreport = "5_GameSetting/Buttons/BtnBugreport";
    const string mBtnChangeRole = "5_GameSetting/Buttons/BtnChangeRole";
    const string mBtnChangeAccount = "5_GameSetting/Buttons/BtnChangeAccount";

    /// <summary>
    /// Both bars hold a percentage as a 0 to 1 value: Init divides the stored percentage by 100 and
    /// the change handlers multiply by 100 again.
    /// </summary>
    const string mRedScrollBar = "6_HookSetting/0_Red";
    const string mBlueScrollBar = "6_HookSetting/1_Blue";

    const string mSpriteBtn2 = "6_HookSetting/2_Sprite/90";
    const string mSpriteBtn3 = "6_HookSetting/2_Sprite/120";
    const string mSpriteBtn4 = "6_HookSetting/2_Sprite/all";

    const string mRedLabel1 = "6_HookSetting/0_Red/Label1";
    const string mRedLabel2 = "6_HookSetting/0_Red/Label2";
    const string mRedLabel3 = "6_HookSetting/0_Red/Label3";
    const string mBlueLabel1 = "6_HookSetting/1_Blue/Label1";
    const string mBlueLabel2 = "6_HookSetting/1_Blue/Label2";
    const string mBlueLabel3 = "6_HookSetting/1_Blue/Label3";
    /// <summary>
    /// This node holds the soul percentage bar; it is hidden while AutoSoul is off and shown again
    /// when the AutoSoul toggle is checked.
    /// </summary>
    const string mSpriteTrans = "6_HookSetting/2_Sprite";
    const string mSoulPrecent = "6_HookSetting/2_Sprite/SoulPrecent";

    const string mTipsLabel = "6_HookSetting/3_Label";
    const string mInvateTeamLabel = "6_HookSetting/4_Team/TeamInvite/Label";
    const string mApplyTeamLabel = "6_HookSetting/4_Team/TeamApply/Label";

    const string mBtnInvateTeam = "6_HookSetting/4_Team/TeamInvite";
    const string mBtnApplyTeam = "6_HookSetting/4_Team/TeamApply";

    const string mDismissLabel1 = "6_HookSetting/5_Dismiss/0_Label";
    const string mDismissLabel2 = "6_HookSetting/5_Dismiss/1_White/Label";
    const string mDismissLabel3 = "6_HookSetting/5_Dismiss/2_Blue/Label";
    const string mDismissLabel4 = "6_HookSetting/5_Dismiss/3_Purple/Label";
    const string mDismissLabel5 = "6_HookSetting/5_Dismiss/4_Label";

    /// <summary>
    /// Init seeds these three toggles with no checks; the level and VIP gate applies only when they
    /// are clicked.
    /// </summary>
    const string mBtnDismissWhite = "6_HookSetting/5_Dismiss/1_White";
    const string mBtnDismissBlue = "6_HookSetting/5_Dismiss/2_Blue";
    const string mBtnDismissPurple = "6_HookSetting/5_Dismiss/3_Purple";

    const string mSoulLabel1 = "6_HookSetting/6_Soul/UnAutoSoul/Label";
    const string mSoulLabel2 = "6_HookSetting/6_Soul/AutoSoul/Label";

    /// <summary>
    /// AutoSoul and UnAutoSoul are seeded as opposites of the same flag, and each handler acts only
    /// when its own toggle ends up checked.
    /// </summary>
    const string mBtnAutoSoul = "6_HookSetting/6_Soul/AutoSoul";
    const string mBtnUnAutoSoul = "6_HookSetting/6_Soul/UnAutoSoul";
    const string mSpriteLabel = "6_HookSetting/6_Soul/Label";

    /// <summary>
    /// A separate toggle for the same AutoSoul setting, handled by OnToggleSoulBtnClick, which does
    /// not touch the bar's visibility.
    /// </summary>
    const string mToggleAutoSoul = "6_HookSetting/6_AutoSoul";
    const string mToggleAutoSoulLabel = "6_HookSetting/6_AutoSoul/Label";

    /// <summary>
    /// Bar positions for AutoSoulPrecent 1, 2 and 3. Init indexes this array with AutoSoulPrecent -
    /// 1, so the stored value must stay in 1..3, and OnSoulBarValueChange maps any bar position
    /// back onto one of these three values.
    /// </summary>
    private float[] soulPrecentBar = new float[] { 0f, 0.5f, 1f };

    const string mAutoUseSkillLabel = "6_HookSetting/7_AutoSkill/0_Label";
    /// <summary>
    /// OnSkillIconClick reads the first character of the toggle's own GameObject name, so the
    /// leading digit in 1_Skill, 2_Skill and 3_Skill selects the skill slot. Renaming these nodes
    /// changes which slot a click writes.
    /// </summary>
    const string mAutoSkillToggle1 = "6_HookSetting/7_AutoSkill/1_Skill";
    const string mAutoSkillIcon1 = "6_HookSetting/7_AutoSkill/1_Skill/1_Icon";
    const string mAutoSkillToggle2 = "6_HookSetting/7_AutoSkill/2_Skill";
    const string mAutoSkillIcon2 = "6_HookSetting/7_AutoSkill/2_Skill/1_Icon";
    const string mAutoSkillToggle3 = "6_HookSetting/7_AutoSkill/3_Skill";
    const string mAutoSkillIcon3 = "6_HookSetting/7_AutoSkill/3_Skill/1_Icon";
    const string mAutoSkillToggle4 = "6_HookSetting/7_AutoSkill/4_Skill";
    const string mAutoSkillIcon4 = "6_HookSetting/7_AutoSkill/4_Skill/1_Icon";

    /// <summary>
    /// The four quality toggles stand for global quality levels 0, 1, 2 and 3 in this order.
    /// </summary>
    const string mBtnQualityHigh = "7_ShowSetting/Quality/1_High";
    const string mBtnQualityMiddle = "7_ShowSetting/Quality/2_Middle";
    const string mBtnQualityLow = "7_ShowSetting/Quality/3_Low";
    const string mBtnQualityExec = "7_ShowSetting/Quality/4_Exec";

    /// <summary>
    /// The player-in-screen toggles map to VisibilityManager levels 3, 2 and 1, and to
    /// Setting_OtherPlayer values 20, 10 and 5.
    /// </summary>
    const string mBtnPlayerInScreenHigh = "7_ShowSetting/PlayerInScreen/1_High";
    const string mBtnPlayerInScreenMiddle = "7_ShowSetting/PlayerInScreen/2_Middle";
    const string mBtnPlayerInScreenLow = "7_ShowSetting/PlayerInScreen/3_Low";

    const string mBtnShowSelf = "7_ShowSetting/Show/1_ShowSelf";
    const string mBtnShowTeamer = "7_ShowSetting/Show/2_ShowTeamer";
    const string mBtnShowEnemy = "7_ShowSetting/Show/3_ShowEnemy";
    const string mBtnShowMonster = "7_ShowSetting/Show/4_ShowMonster";
    const string mBtnHeadInfo = "7_ShowSetting/Show/5_HeadInfo";
    const string mBtnTitleInfo = "7_ShowSetting/Show/6_TitleInfo";
    const string mBtnGangInfo = "7_ShowSetting/Show/7_GangInfo";
    const string mBtnShowLight = "7_ShowSetting/Show/8_Light";
    const string mBtnShowTransparent = "7_ShowSetting/Show/9_Transparent";
    const string mBtnShowCaustics = "7_ShowSetting/Show/a_Caustics";
    const string mBtnShowRoleEffect = "7_ShowSetting/Show/b_RoleEffect";
    const string mBtnShowDamageInfo = "7_ShowSetting/Show/c_DamageInfo";
    const string mBtnShowExpInfo = "7_ShowSetting/Show/d_ExpInfo";
    const string mBtnShowXpBlack = "7_ShowSetting/Show/e_XpBlack";
    const string mBtnShowShakeCamera = "7_ShowSetting/Show/f_ShakeCamera";
    const string mBtnShowSkillEffect = "7_ShowSetting/Show/g_SkillEffect";
    const string mBtnShowWing = "7_ShowSetting/Show/h_ShowWing";

    /// <summary>
    /// Bind overlay: the bind button opens 8_bindAcount, a click on its collider closes it, and the
    /// confirm button closes it and then reads the input.
    /// </summary>
    const string mButtonBindAcount = "5_GameSetting/Buttons/BtnBind";
    const string mBindUQRoot = "8_bindAcount";
    const string mBindUQCollider = "8_bindAcount/collider";
    const string mBindUQInput = "8_bindAcount/Input";
    const string mBindUQConfirmBtn = "8_bindAcount/BtnBind";
    const string mButtonUserCenter = "5_GameSetting/Buttons/BtnUserCenter";

    /// <summary>
    /// Each push-event toggle has a name label and a time label, both filled from
    /// Config.GetPushInfo entries 1 to 8.
    /// </summary>
    const string mBtnWorldBoss = "9_ShowSetting/1_WorldBoss";
    const string mWorldBossNameLabel = "9_ShowSetting/1_WorldBoss/0_Label";
    const string mWorldBossTimeLabel = "9_ShowSetting/1_WorldBoss/1_Label";
    const string mBtnRammbock = "9_ShowSetting/2_Rammbock";
    const string mRammbockNameLabel = "9_ShowSetting/2_Rammbock/0_Label";
    const string mRammbockTimeLabel = "9_ShowSetting/2_Rammbock/1_Label";
    const string mBtnGangDefendBase = "9_ShowSetting/3_GangDefendBase";
    const string mGangDefendBaseNameLabel = "9_ShowSetting/3_GangDefendBase/0_Label";
    const string mGangDefendBaseTimeLabel = "9_ShowSetting/3_GangDefendBase/1_Label";
    const string mBtnGangFight = "9_ShowSetting/4_GangFight";
    const string mGangFightNameLabel = "9_ShowSetting/4_GangFight/0_Label";
    const string mGangFightTimeLabel = "9_ShowSetting/4_GangFight/1_Label";
    const string mBtnGangManorPk = "9_ShowSetting/5_GangManorPk";
    const string mGangManorPkNameLabel = "9_ShowSetting/5_GangManorPk/0_Label";
    const string mGangManorPkTimeLabel = "9_ShowSetting/5_GangManorPk/1_Label";

    private void Start()
    {
        // Needs a UIPlaySound component on the panel's own GameObject. Without one, GetComponent
        // returns null and Play throws a NullReferenceException.
        this.GetComponent<UIPlaySound>().Play();
    }

    /// <summary>
    /// Wires every widget in one pass. Each block fetches a widget by path, copies the current
    /// setting or text into it, and then attaches its handler. Handlers look widgets up again
    /// through FindSubObject, so a widget they use must be added here.
    /// </summary>
    public override void Init()
    {
        base.Init();

        UIButton btn = null;
        btn = this.AddSubObject<UIButton>(mCloseBtn);
        // Assigning onClick with = replaces any delegate already on that GameObject instead of
        // adding another one.
        UIEventListener.Get(btn.gameObject).onClick = OnCloseBtnClick;

        UIToggle toggle = null;
        toggle = this.AddSubObject<UIToggle>(mBtnMusic);
        // Each game-setting toggle shows its RuntimeSettings flag, and its handler writes 0 when
        // the toggle is checked and 1 when it is not.
        toggle.value = RuntimeSettings.ShowSceneBGM;
        UIEventListener.Get(toggle.gameObject).onClick = OnMusicBtnClick;

        toggle = this.AddSubObject<UIToggle>(mBtnSound);
        toggle.value = RuntimeSettings.ShowSkillSound;
        UIEventListener.Get(toggle.gameObject).onClick = OnSoundBtnClick;

        toggle = this.AddSubObject<UIToggle>(mBtnRecord);
        toggle.value = RuntimeSettings.AutoRecord;
        UIEventListener.Get(toggle.gameObject).onClick = OnAutoRecordBtnClick;

        toggle = this.AddSubObject<UIToggle>(mBtnFriend);
        toggle.value = RuntimeSettings.AllowFriendApply;
        UIEventListener.Get(toggle.gameObject).onClick = OnFriendBtnClick;

        // Opera, guide, nav-move and notice follow the same seed-then-handle pattern as music and
        // sound.
        toggle = this.AddSubObject<UIToggle>(mBtnOpera);
        toggle.value = RuntimeSettings.PlayOpera;
        UIEventListener.Get(toggle.gameObject).onClick = OnOperaBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnGuide);
        toggle.value = RuntimeSettings.PlayGuide;
        UIEventListener.Get(toggle.gameObject).onClick = OnGuideBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnNavMove);
        toggle.value = RuntimeSettings.AllowNavMeshMove;
        UIEventListener.Get(toggle.gameObject).onClick = OnNavMeshBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnNotice);
        toggle.value = RuntimeSettings.PlayNotice;
        UIEventListener.Get(toggle.gameObject).onClick = OnNoticeBtnClick;

        UIImageButton imgBtn = null;
        imgBtn = this.AddSubObject<UIImageButton>(mBtnChangeAccount);
        UIEventListener.Get(imgBtn.gameObject).onClick = OnChangeAccountBtnClick;
        imgBtn = this.AddSubObject<UIImageButton>(mBtnChangeRole);
        UIEventListener.Get(imgBtn.gameObject).onClick = OnChangeRoleBtnClick;
        imgBtn = this.AddSubObject<UIImageButton>(mBtnPrevantCrash);
        UIEventListener.Get(imgBtn.gameObject).onClick = OnPrevantCrashBtnClick;
        // The bug report button is handled by OnConnentBtnClick, which opens the bug submit panel.
        imgBtn = this.AddSubObject<UIImageButton>(mBtnBugreport);
        UIEventListener.Get(imgBtn.gameObject).onClick = OnConnentBtnClick;
        imgBtn = this.AddSubObject<UIImageButton>(mButtonNotice);
        UIEventListener.Get(imgBtn.gameObject).onClick = OnNoticeButtonClick;
        

        // Checked when AutoSoul is on; the label text comes from dictionary entry 7918.
        toggle = this.AddSubObject<UIToggle>(mToggleAutoSoul);
        toggle.value = RuntimeSettings.AutoSoul;
        UIEventListener.Get(toggle.gameObject).onClick = OnToggleSoulBtnClick;
        UILabel autoSoul = this.AddSubObject<UILabel>(mToggleAutoSoulLabel);
        autoSoul.text = Config.GetDictionary(7918)._CN;

        //自动技能
        UISprite skilliconsprite = this.AddSubObject<UISprite>(mAutoSkillIcon1);
        // Icons for skill slots 2, 3 and 4 go on toggles 1 to 3. Slot 5 goes on toggle 4, which is
        // tied to AutoUseXpSkill instead of a per-skill setting.
        skilliconsprite.spriteName = HeroSkillManager.Instance.GetSkillIcon(2);
        UISprite skilliconsprite2 = this.AddSubObject<UISprite>(mAutoSkillIcon2);
        skilliconsprite2.spriteName = HeroSkillManager.Instance.GetSkillIcon(3);
        UISprite skilliconsprite3 = this.AddSubObject<UISprite>(mAutoSkillIcon3);
        skilliconsprite3.spriteName = HeroSkillManager.Instance.GetSkillIcon(4);
        toggle = this.AddSubObject<UIToggle>(mAutoSkillToggle1);
        // SetSkillIconToggleState takes slot numbers 2 to 4, the same slots OnSkillIconClick
        // rebuilds from the toggle's name digit plus one.
        toggle.value = SetSkillIconToggleState(2);
        UIEventListener.Get(toggle.gameObject).onClick = OnSkillIconClick;
        toggle = this.AddSubObject<UIToggle>(mAutoSkillToggle2);
        toggle.value = SetSkillIconToggleState(3);
        UIEventListener.Get(toggle.gameObject).onClick = OnSkillIconClick;
        toggle = this.AddSubObject<UIToggle>(mAutoSkillToggle3);
        toggle.value = SetSkillIconToggleState(4);
        UIEventListener.Get(toggle.gameObject).onClick = OnSkillIconClick;
        UISprite skilliconsprite4 = this.AddSubObject<UISprite>(mAutoSkillIcon4);
        skilliconsprite4.spriteName = HeroSkillManager.Instance.GetSkillIcon(5);
        toggle = this.AddSubObject<UIToggle>(mAutoSkillToggle4);
        toggle.value = RuntimeSettings.AutoUseXpSkill;
        UIEventListener.Get(toggle.gameObject).onClick = OnSkillXpIconClick;
        //自动技能

        toggle = this.AddSubObject<UIToggle>(mBtnQualityHigh);
        // Only the toggle whose number equals GetGlobalQualityLevel starts checked. Level 2 checks
        // the Low toggle, and a level outside 0..3 leaves all four unchecked.
        toggle.value = RuntimeSettings.GetGlobalQualityLevel == 0;
        UIEventListener.Get(toggle.gameObject).onClick = OnQualityHighBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnQualityMiddle);
        toggle.value = RuntimeSettings.GetGlobalQualityLevel == 1;
        UIEventListener.Get(toggle.gameObject).onClick = OnQualityMiddleBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnQualityLow);
        toggle.value = RuntimeSettings.GetGlobalQualityLevel == 2;
        UIEventListener.Get(toggle.gameObject).onClick = OnQualityLowBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnQualityExec);
        toggle.value = RuntimeSettings.GetGlobalQualityLevel == 3;
        UIEventListener.Get(toggle.gameObject).onClick = OnQualityLowerBtnClick;

        toggle = this.AddSubObject<UIToggle>(mBtnPlayerInScreenHigh);
        // When LimitOtherPlayerDisplay is off, these three toggles keep whatever value the prefab
        // gives them. When it is on, the toggle matching CurrentLevel 3, 2 or 1 is checked.
        if (RuntimeSettings.LimitOtherPlayerDisplay)
        {
            toggle.value = ValvaLor.VisibilityManager.Instance.CurrentLevel == 3;
        }
        UIEventListener.Get(toggle.gameObject).onClick = OnPlayerInScreenHighBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnPlayerInScreenMiddle);
        if (RuntimeSettings.LimitOtherPlayerDisplay)
        {
            toggle.value = ValvaLor.VisibilityManager.Instance.CurrentLevel == 2;
        }
        UIEventListener.Get(toggle.gameObject).onClick = OnPlayerInScreenMiddleBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnPlayerInScreenLow);
        if (RuntimeSettings.LimitOtherPlayerDisplay)
        {
            toggle.value = ValvaLor.VisibilityManager.Instance.CurrentLevel == 1;
        }
        UIEventListener.Get(toggle.gameObject).onClick = OnPlayerInScreenLowBtnClick;

        UILabel lbl = null;
        // Label2 of each bar gets no text here; only the bar change handlers write the percentage
        // into it. Label1 and Label3 come from dictionary entries, and both bars share entry 7902.
        lbl = this.AddSubObject<UILabel>(mRedLabel1); lbl.text = Config.GetDictionary(7900)._CN;
        lbl = this.AddSubObject<UILabel>(mRedLabel2);
        lbl = this.AddSubObject<UILabel>(mRedLabel3); lbl.text = Config.GetDictionary(7902)._CN;
        lbl = this.AddSubObject<UILabel>(mBlueLabel1); lbl.text = Config.GetDictionary(7901)._CN;
        lbl = this.AddSubObject<UILabel>(mBlueLabel2);
        lbl = this.AddSubObject<UILabel>(mBlueLabel3); lbl.text = Config.GetDictionary(7902)._CN;

        // Added so that the later FindSubObject calls on mSpriteTrans, in this method and in the
        // soul handlers, can reach it.
        this.AddSubObject<Transform>(mSpriteTrans);
        lbl = this.AddSubObject<UILabel>(mSpriteLabel); lbl.text = Config.GetDictionary(7912)._CN;
        lbl = this.AddSubObject<UILabel>(mTipsLabel); lbl.text = Config.GetDictionary(7903)._CN;
        lbl = this.AddSubObject<UILabel>(mInvateTeamLabel); lbl.text = Config.GetDictionary(7904)._CN;
        lbl = this.AddSubObject<UILabel>(mApplyTeamLabel); lbl.text = Config.GetDictionary(7905)._CN;
        lbl = this.AddSubObject<UILabel>(mSoulLabel1); lbl.text = Config.GetDictionary(7906)._CN;
        lbl = this.AddSubObject<UILabel>(mSoulLabel2); lbl.text = Config.GetDictionary(7917)._CN;

        lbl = this.AddSubObject<UILabel>(mDismissLabel1); lbl.text = Config.GetDictionary(7907)._CN;
        lbl = this.AddSubObject<UILabel>(mDismissLabel2); lbl.text = Config.GetDictionary(7908)._CN;
        lbl = this.AddSubObject<UILabel>(mDismissLabel3); lbl.text = Config.GetDictionary(7909)._CN;
        lbl = this.AddSubObject<UILabel>(mDismissLabel4); lbl.text = Config.GetDictionary(7910)._CN;
        lbl = this.AddSubObject<UILabel>(mDismissLabel5); lbl.text = Config.GetDictionary(7911)._CN;

        lbl = this.AddSubObject<UILabel>(mAutoUseSkillLabel); lbl.text = Config.GetDictionary(7919)._CN;

        UIScrollBar sbar = null;
        sbar = this.AddSubObject<UIScrollBar>(mRedScrollBar);
        // A stored percentage becomes a 0 to 1 bar value, so an AutoRedPrecent of 30 gives 0.3.
        // The cast to float avoids integer division. The change handler is added only after the
        // value is set.
        sbar.value = (float)RuntimeSettings.AutoRedPrecent / 100f;
        EventDelegate.Add(sbar.onChange, OnRedBarValueChange);
        sbar = this.AddSubObject<UIScrollBar>(mBlueScrollBar);
        sbar.value = (float)RuntimeSettings.AutoBluePrecent / 100f;
        EventDelegate.Add(sbar.onChange, OnBlueBarValueChange);

        sbar = this.AddSubObject<UIScrollBar>(mSoulPrecent);
        // AutoSoulPrecent 2 selects soulPrecentBar[1] = 0.5, which OnSoulBarValueChange maps back
        // to 2.
        sbar.value = soulPrecentBar[RuntimeSettings.AutoSoulPrecent - 1];
        EventDelegate.Add(sbar.onChange, OnSoulBarValueChange);

        // The team toggles are seeded from the invite and apply flags and store 0 for checked like
        // the other toggles.
        toggle = this.AddSubObject<UIToggle>(mBtnInvateTeam);
        toggle.value = RuntimeSettings.AutoIviteTeam;
        UIEventListener.Get(toggle.gameObject).onClick = OnInviteTeamBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnApplyTeam);
        toggle.value = RuntimeSettings.AutoApplyTeam;
        UIEventListener.Get(toggle.gameObject).onClick = OnApplyTeamBtnClick;

        toggle = this.AddSubObject<UIToggle>(mBtnDismissWhite);
        toggle.value = RuntimeSettings.AutoDismissWhite;
        UIEventListener.Get(toggle.gameObject).onClick = OnWhiteBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnDismissBlue);
        toggle.value = RuntimeSettings.AutoDismissBlue;
        UIEventListener.Get(toggle.gameObject).onClick = OnBlueBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnDismissPurple);
        toggle.value = RuntimeSettings.AutoDismissPurple;
        UIEventListener.Get(toggle.gameObject).onClick = OnPurpleBtnClick;

        // AutoSoul checked means RuntimeSettings.AutoSoul is true, and UnAutoSoul shows the
        // opposite.
        toggle = this.AddSubObject<UIToggle>(mBtnAutoSoul);
        toggle.value = RuntimeSettings.AutoSoul;
        UIEventListener.Get(toggle.gameObject).onClick = OnSoulAutoBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnUnAutoSoul);
        toggle.value = !RuntimeSettings.AutoSoul;
        UIEventListener.Get(toggle.gameObject).onClick = OnSoulUnAutoBtnClick;
        // With AutoSoul off, the node holding the soul percentage bar starts hidden. The AutoSoul
        // and UnAutoSoul handlers show and hide it after that.
        if (!RuntimeSettings.AutoSoul)
        {
            NGUITools.SetActive(this.FindSubObject<Transform>(mSpriteTrans).gameObject, false);
        }

        // The show-setting toggles from here on each map one RuntimeSettings display flag to one
        // SettingID.
        toggle = this.AddSubObject<UIToggle>(mBtnHeadInfo);
        toggle.value = RuntimeSettings.ShowHUDtext;
        UIEventListener.Get(toggle.gameObject).onClick = OnHudBtnClick;

        toggle = this.AddSubObject<UIToggle>(mBtnShowLight);
        toggle.value = RuntimeSettings.ShowLighting;
        UIEventListener.Get(toggle.gameObject).onClick = OnShowLightingBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnShowTransparent);
        toggle.value = RuntimeSettings.ShowTransprent;
        UIEventListener.Get(toggle.gameObject).onClick = OnShowTransparentBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnShowCaustics);
        toggle.value = RuntimeSettings.ShowCaustics;
        UIEventListener.Get(toggle.gameObject).onClick = OnShowCausticsBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnShowRoleEffect);
        toggle.value = RuntimeSettings.ShowRoleEffect;
        UIEventListener.Get(toggle.gameObject).onClick = OnShowRoleEffectBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnShowDamageInfo);
        toggle.value = RuntimeSettings.ShowDamageInfo;
        UIEventListener.Get(toggle.gameObject).onClick = OnShowDamageInfoBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnShowExpInfo);
        toggle.value = RuntimeSettings.ShowPlayerExp;
        UIEventListener.Get(toggle.gameObject).onClick = OnPlayerExpBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnShowXpBlack);
        toggle.value = RuntimeSettings.ShowXpPanel;
        UIEventListener.Get(toggle.gameObject).onClick = OnShowXpBlackBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnShowShakeCamera);
        toggle.value = RuntimeSettings.ShowSkillCamera;
        UIEventListener.Get(toggle.gameObject).onClick = OnShowShakeCameraBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnShowSkillEffect);
        toggle.value = RuntimeSettings.ShowSkillEffect;
        UIEventListener.Get(toggle.gameObject).onClick = OnShowSkillEffectBtnClick;
        toggle = this.AddSubObject<UIToggle>(mBtnShowWing);
        toggle.value = RuntimeSettings.ShowWing;
        UIEventListener.Get(toggle.gameObject).onClick = OnShowWingBtnClick;

        imgBtn = this.AddSubObject<UIImageButton>(mButtonBindAcount);
        UIEventListener.Get(imgBtn.gameObject).onClick = OnBindButtonClick;
        // The bind button is active only when LoginManager.channelId equals one of two values; the
        // user center button below is active for a single value.
        NGUITools.SetActive(imgBtn.gameObject,LoginManager.channelId == 10025 || 20004 == LoginManager.channelId);

        // The overlay root and the input are added so the bind handlers can find them later. A
        // click on the collider closes the overlay.
        this.AddSubObject<Transform>(mBindUQRoot);
        Transform smallCollider = this.AddSubObject<Transform>(mBindUQCollider);
        UIEventListener.Get(smallCollider.gameObject).onClick = OnBindCancelClick;
        this.AddSubObject<UIInput>(mBindUQInput);
        imgBtn = this.AddSubObject<UIImageButton>(mBindUQConfirmBtn);
        UIEventListener.Get(imgBtn.gameObject).onClick = OnBindConfirmClick;

        imgBtn = this.AddSubObject<UIImageButton>(mButtonUserCenter);
        NGUITools.SetActive(imgBtn.gameObject, 10118 == LoginManager.channelId);
        UIEventListener.Get(imgBtn.gameObject).onClick = OnUserCenterClick;

        toggle = this.AddSubObject<UIToggle>(mBtnWorldBoss);
        toggle.value = RuntimeSettings.WorldBoss;
        UIEventListener.Get(toggle.gameObject).onClick = OnWorldBossBtnClick;
        lbl = this.AddSubObject<UILabel>(mWorldBossNameLabel);
        lbl.text = Config.GetPushInfo(1).name;
        lbl = this.AddSubObject<UILabel>(mWorldBossTimeLabel);
        // Each time label keeps the first five characters of each push time and joins several
        // times with " / ". A time string shorter than five characters makes Substring throw
        // ArgumentOutOfRangeException.
        lbl.text = Config.GetPushInfo(1).time.Substring(0, 5) + " / " + Config.GetPushInfo(2).time.Substring(0, 5) + " / " +
            Config.GetPushInfo(3).time.Substring(0, 5);

        toggle = this.AddSubObject<UIToggle>(mBtnRammbock);
        toggle.value = RuntimeSettings.Rammbock;
        UIEventListener.Get(toggle.gameObject).onClick = OnRammbockBtnClick;
        lbl = this.AddSubObject<UILabel>(mRammbockNameLabel);
        lbl.text = Config.GetPushInfo(4).name;
        lbl = this.AddSubObject<UILabel>(mRammbockTimeLabel);
        // Rammbock joins push entries 4 and 5, while the three gang events below each show one
        // entry: 6, 7 and 8.
        lbl.text = Config.GetPushInfo(4).time.Substring(0, 5) + " / " + Config.GetPushInfo(5).time.Substring(0, 5);

        toggle = this.AddSubObject<UIToggle>(mBtnGangDefendBase);
        toggle.value = RuntimeSettings.GangDefendBase;
        UIEventListener.Get(toggle.gameObject).onClick = OnGangDefendBaseBtnClick;
        lbl = this.AddSubObject<UILabel>(mGangDefendBaseNameLabel);
        lbl.text = Config.GetPushInfo(6).name;
        lbl = this.AddSubObject<UILabel>(mGangDefendBaseTimeLabel);
        lbl.text = Config.GetPushInfo(6).time.Substring(0, 5);

        toggle = this.AddSubObject<UIToggle>(mBtnGangFight);
        toggle.value = RuntimeSettings.GangFight;
        UIEventListener.Get(toggle.gameObject).onClick = OnGangFightBtnClick;
        lbl = this.AddSubObject<UILabel>(mGangFightNameLabel);
        lbl.text = Config.GetPushInfo(7).name;
        lbl = this.AddSubObject<UILabel>(mGangFightTimeLabel);
        lbl.text = Config.GetPushInfo(7).time.Substring(0, 5);

        toggle = this.AddSubObject<UIToggle>(mBtnGangManorPk);
        toggle.value = RuntimeSettings.GangManorPk;
        UIEventListener.Get(toggle.gameObject).onClick = OnGangManorPkBtnClick;
        lbl = this.AddSubObject<UILabel>(mGangManorPkNameLabel);
        lbl.text = Config.GetPushInfo(8).name;
        lbl = this.AddSubObject<UILabel>(mGangManorPkTimeLabel);
        lbl.text = Config.GetPushInfo(8).time.Substring(0, 5);
    }

    public override void Show(bool enable)
    {
        // Opens the panel through base.Show, then calls ShowTweenScale(false) and
        // UIUtility.SwitchUI(false, false). UnLoad makes the matching SwitchUI(false, true) call,
        // so the two calls must stay paired.
        base.Show(enable);
        ShowTweenScale(false);
        UIUtility.SwitchUI(false, false);
    }

    public override void UnLoad(string panelName)
    {
        // Every handler that leaves this panel goes through UnLoad with Panels.PlayerSettingPanel,
        // so the SwitchUI call below runs on each way out.
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false, true);
    }

    #region Handler

    void OnHookSettingBtnClick(GameObject Button)
    {
        // Re-reads the red and blue percentages into the bars. Dividing by 100f keeps the result a
        // float, so 45 gives 0.45 rather than 0.
        FindSubObject<UIScrollBar>(mRedScrollBar).value = RuntimeSettings.AutoRedPrecent / 100f;
        FindSubObject<UIScrollBar>(mBlueScrollBar).value = RuntimeSettings.AutoBluePrecent / 100f;
    }

    /// <summary>
    /// Each quality handler calls its RuntimeSettings quality method whenever the clicked object
    /// has a UIToggle, whether or not the toggle ends up checked.
    /// </summary>
    void OnQualityHighBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.HighQuality();
        }
    }
    void OnQualityMiddleBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.MiddleQuality();
        }
    }
    void OnQualityLowBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.LowQuality();
        }
    }
    void OnQualityLowerBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.LowerQuality();
        }
    }

    void OnMusicBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            // Setting_SceneBGM stores 0 for checked and 1 for unchecked, the same inversion every
            // toggle handler in this class uses.
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_SceneBGM, toggle.value ? 0 : 1);
        }
    }

    void OnSoundBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_SkillSound, toggle.value ? 0 : 1);
        }
    }

    void OnAutoRecordBtnClick(GameObject Btn)
    {
        UIToggle toggle = Btn.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoRecord, toggle.value?0:1);
        }
    }
    void OnPlayerInScreenHighBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        // Acts only when this toggle ends checked, so a click that leaves it unchecked changes
        // nothing. The visibility level and the OtherPlayer value are written together, here 3
        // with 20.
        if (null != toggle && toggle.value)
        {
            ValvaLor.VisibilityManager.Instance.CurrentLevel = 3;
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_OtherPlayer, 20);
        }
    }
    void OnPlayerInScreenMiddleBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle && toggle.value)
        {
            // Middle writes level 2 with 10, and Low below writes level 1 with 5.
            ValvaLor.VisibilityManager.Instance.CurrentLevel = 2;
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_OtherPlayer,10);
        }
    }
    void OnPlayerInScreenLowBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle && toggle.value)
        {
            ValvaLor.VisibilityManager.Instance.CurrentLevel = 1;
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_OtherPlayer, 5);
        }
    }
    void OnHudBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_HUDtext, toggle.value ? 0 : 1);
        }
    }
    void OnNavMeshBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_NavMeshMove, toggle.value ? 0 : 1);
        }
    }
    void OnPlayerExpBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_PlayerExp, toggle.value ? 0 : 1);
        }
    }
    void OnSoulExpBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_SoulExp, toggle.value ? 0 : 1);
        }
    }
    void OnFriendBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_RefuseFriend, toggle.value ? 0 : 1);
        }
    }
    void OnOperaBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_Opera, toggle.value ? 0 : 1);
        }
    }
    void OnGuideBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_Guide, toggle.value ? 0 : 1);
        }
    }
    void OnNoticeBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_Notice, toggle.value ? 0 : 1);
        }
    }
    void OnGangInfoClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            // Writes Setting_GangNameBoard first, then refreshes the local player's name board and
            // other players' gang info, so both show the change in the same click.
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_GangNameBoard, toggle.value ? 0 : 1);
            PersonControl.Instance.nameBoard.RefreshGangInfo(PersonControl.Instance);
            SpriteManager.Instance.RefreshOtherPlayerGangInfo();
        }
    }

    void OnRedBarValueChange()
    {
        UIScrollBar sbar = FindSubObject<UIScrollBar>(mRedScrollBar);
        if (null != sbar)
        {
            // FloorToInt rounds down, so a bar at 0.457 gives 45. The label then shows
            // AutoRedPrecent read back from RuntimeSettings, not the local value, so it shows
            // whatever value the setting holds after the write.
            int value = Mathf.FloorToInt(sbar.value * 100);
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoUseRedDrug, value);
            FindSubObject<UILabel>(mRedLabel2).text = RuntimeSettings.AutoRedPrecent + "%";
        }
    }
    void OnBlueBarValueChange()
    {
        UIScrollBar sbar = FindSubObject<UIScrollBar>(mBlueScrollBar);
        if (null != sbar)
        {
            // Same steps as the red bar, writing Setting_AutoUseBlueDrug and showing
            // AutoBluePrecent in Blue Label2.
            int value = Mathf.FloorToInt(sbar.value * 100);
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoUseBlueDrug, value);
            FindSubObject<UILabel>(mBlueLabel2).text = RuntimeSettings.AutoBluePrecent + "%";
        }
    }
    void OnSoulBarValueChange()
    {
        UIScrollBar sbar = FindSubObject<UIScrollBar>(mSoulPrecent);
        if (null != sbar)
        {
            // Splits the bar into three bands: below 0.33 gives 1, from 0.33 up to but not
            // including 0.66 gives 2, and 0.66 or more gives 3. A bar at 0.5 gives 2. The >= 0.33
            // test already holds whenever the first branch fails.
            if (sbar.value < 0.33f)
            {
                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoSoulPrecent, 1);
            }
            else if (sbar.value >= 0.33f && sbar.value < 0.66f)
            {
                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoSoulPrecent, 2);
            }
            else
            {
                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoSoulPrecent, 3);
            }
        }
    }
    void OnInviteTeamBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoInviteTeam, toggle.value ? 0 : 1);
        }
    }
    void OnApplyTeamBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoApplyTeam, toggle.value ? 0 : 1);
        }
    }

    void OnToggleSoulBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            // Writes AutoSoul from the standalone toggle without changing the AutoSoul and
            // UnAutoSoul pair or the bar's visibility.
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoSoul, toggle.value ? 0 : 1);
        }
    }
    void OnSoulAutoBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            // Only a click that leaves this toggle checked counts. It stores 0 in Setting_AutoSoul
            // and shows the bar node, and OnSoulUnAutoBtnClick mirrors it with 1 and hides the
            // node.
            if (toggle.value)
            {
                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoSoul, 0);
                NGUITools.SetActive(this.FindSubObject<Transform>(mSpriteTrans).gameObject, true);
            }
        }
    }
    void OnSoulUnAutoBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            if (toggle.value)
            {
                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoSoul, 1);
                NGUITools.SetActive(this.FindSubObject<Transform>(mSpriteTrans).gameObject, false);
            }
        }
    }
    void OnShowLightingBtnClick(GameObject btn)
    {
        UIToggle toggle = btn.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_Lighting, toggle.value ? 0 : 1);
        }
    }
    void OnShowTransparentBtnClick(GameObject btn)
    {
        UIToggle toggle = btn.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_Transparent, toggle.value ? 0 : 1);
        }
    }
    void OnShowCausticsBtnClick(GameObject btn)
    {
        UIToggle toggle = btn.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_Caustics, toggle.value ? 0 : 1);
        }
    }
    void OnShowRoleEffectBtnClick(GameObject btn)
    {
        UIToggle toggle = btn.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_RoleEffect, toggle.value ? 0 : 1);
        }
    }
    void OnShowDamageInfoBtnClick(GameObject btn)
    {
        UIToggle toggle = btn.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_DamageInfo, toggle.value ? 0 : 1);
        }
    }
    void OnShowXpBlackBtnClick(GameObject btn)
    {
        UIToggle toggle = btn.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_XpPanel, toggle.value ? 0 : 1);
        }
    }
    void OnShowShakeCameraBtnClick(GameObject btn)
    {
        UIToggle toggle = btn.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_SkillCamera, toggle.value ? 0 : 1);
        }
    }
    void OnShowSkillEffectBtnClick(GameObject btn)
    {
        UIToggle toggle = btn.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_SkillEffect, toggle.value ? 0 : 1);
        }
    }
    void OnShowWingBtnClick(GameObject btn)
    {
        UIToggle toggle = btn.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_ShowWing, toggle.value ? 0 : 1);
        }
    }

    void OnWhiteBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        // Allowed only when level is at least 20 and VIP level is at least 2, so level 25 with VIP
        // 1 is refused. A refused click forces the toggle off, shows dictionary entry 7907 in red
        // as a floating tip (the same entry as the dismiss section's heading label) and writes
        // nothing.
        if (PersonControl.Instance.level < 20 || PersonControl.Instance.VipLevel < 2) 
        {
            toggle.value = false;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7907)._CN,Color.red,0);
            return;
        }
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoDismissWhite, toggle.value ? 0 : 1);
        }
    }
    void OnBlueBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        // Same gate and same tip as the white toggle.
        if (PersonControl.Instance.level < 20 || PersonControl.Instance.VipLevel < 2)
        {
            toggle.value = false;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7907)._CN, Color.red, 0);
            return;
        }
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoDismissBlue, toggle.value ? 0 : 1);
        }
    }
    void OnPurpleBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        // Same gate and same tip as the white toggle.
        if (PersonControl.Instance.level < 20 || PersonControl.Instance.VipLevel < 2)
        {
            toggle.value = false;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7907)._CN, Color.red, 0);
            return;
        }
        if (null != toggle)
        {
            // Checking purple needs confirmation. The toggle is forced off at once, and the
            // setting is written only in the OK callback, which turns the toggle back on first.
            // Cancel leaves it off with nothing written, while unchecking writes 1 straight away.
            if (toggle.value)
            {
                toggle.value = false;
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7916)._CN, ConfirmTipsType.Cancel_Ok_Button, delegate 
                {
                    toggle.value = true;
                    // toggle.value was set to true on the line above, so this call always stores
                    // 0.
                    RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoDismissPurple, toggle.value ? 0 : 1);
                });
            }
            else
            {
                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_AutoDismissPurple, toggle.value ? 0 : 1);
            }
        }
    }
    void OnChangeAccountBtnClick(GameObject Button)
    {
        // Logs out with no confirmation, unlike changing role below.
        LoginManager.Instance.Logout();
    }
    void OnChangeRoleBtnClick(GameObject Button)
    {
        // Nothing happens until OK. Then the callback unloads this panel, sets logoutState to the
        // select-role target, requests logout through GameState and clears
        // DataSdk.HaveSubmitLoginGame.
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7915)._CN, ConfirmTipsType.Cancel_Ok_Button, delegate 
        { 
            UnLoad(Panels.PlayerSettingPanel);
            SHJXCORE.SingletonObject<GameManager>.Instance.logoutState = GameManager.Enum_BackLogoutState.BackLogout_SelectRole;
            SHJXCORE.SingletonObject<GameManager>.Instance.GameState = Enum_GameState.GS_AskForLogout;
            DataSdk.HaveSubmitLoginGame = false;
        });
    }
    void OnPrevantCrashBtnClick(GameObject Button)
    {
        // After OK, the callback stops the player's movement, unloads this panel and closes the
        // main panel's function panel if that panel exists. It then builds the progress bar panel
        // if it is missing and starts loading with 2f, PersonControl.Instance.PrevantCrashHandle
        // and dictionary text 7605.
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7913)._CN, ConfirmTipsType.Cancel_Ok_Button, delegate
        {
            PersonControl.Instance.StopMove();
            UnLoad(Panels.PlayerSettingPanel);
            if (null != UIControl.GetPanel(Panels.MainFuncPanel))
            {
                ((MainFuncPanel)UIControl.GetPanel(Panels.MainFuncPanel)).CloseFunctionPanel();
            }
            if (null == UIControl.GetPanel(Panels.ProgressBar))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
            }
            UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(2f, PersonControl.Instance.PrevantCrashHandle,null,0,Config.GetDictionary(7605)._CN);
        });
    }
    void OnConnentBtnClick(GameObject Button)
    {
        // Unloads this panel before opening the bug submit panel. If the panel manager has none
        // yet, one is built through Init and fetched again before Show.
        UnLoad(Panels.PlayerSettingPanel);
        BugSubmitPanel BSPanel = UIControl.Instance.PanelManager.GetPanel(Panels.BugSubmitPanel) as BugSubmitPanel;
        if (BSPanel == null)
        {
            UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.BugSubmit);
            BSPanel = UIControl.Instance.PanelManager.GetPanel(Panels.BugSubmitPanel) as BugSubmitPanel;
        }
        BSPanel.Show(true);
    }

    void OnNoticeButtonClick(GameObject button)
    {
        // Same pattern for the notice panel, which is built through UIControl.Instance.Init when
        // the panel manager has none.
        UnLoad(Panels.PlayerSettingPanel);
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.NoticePanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.NoticePanel);
        }
        UIControl.Instance.PanelManager.GetPanel(Panels.NoticePanel).Show(true);
    }

    void OnBindButtonClick(GameObject button)
    {
        Transform root = FindSubObject<Transform>(mBindUQRoot);
        NGUITools.SetActive(root.gameObject, true);
    }
    void OnBindConfirmClick(GameObject button)
    {
        // Hides the overlay before reading the input, and an empty or null input returns at once.
        Transform root = FindSubObject<Transform>(mBindUQRoot);
        NGUITools.SetActive(root.gameObject, false);
        UIInput text = FindSubObject<UIInput>(mBindUQInput);
        if (string.IsNullOrEmpty(text.value))
        {
            return;
        }
    }
    void OnUserCenterClick(GameObject button)
    {
    }
    void OnBindCancelClick(GameObject button)
    {
        // A click on the overlay's collider hides the whole bind root.
        Transform root = FindSubObject<Transform>(mBindUQRoot);
        NGUITools.SetActive(root.gameObject, false);
    }

    void OnHelpBtnClick(GameObject Button)
    {
        // Same pattern for MiJiPanel: unload this panel, build MiJiPanel if it is missing, then
        // show it.
        UnLoad(Panels.PlayerSettingPanel);
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.MiJiPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.MiJiPanel);
        }
        UIControl.Instance.PanelManager.GetPanel(Panels.MiJiPanel).Show(true);
    }

    void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.PlayerSettingPanel);
    }

    void OnSkillIconClick(GameObject button)
    {
        UIToggle toggle = button.GetComponent<UIToggle>();
        if (toggle != null)
        {
            int index = 0;
            // int.TryParse leaves index at 0 when the first character is not a digit. The toggle
            // named 2_Skill gives index 2 and looks for sort slot 3. The loop has no break, so
            // every matching entry is handled.
            int.TryParse(button.name.Substring(0, 1), out index);
            for (int i = 0; i < HeroSkillManager.Instance.SkillCount; i++) {
                if (HeroSkillManager.Instance.sortSkillList[i] == index + 1)
                {
                    var skillbase = Config.GetSkillBase(HeroSkillManager.Instance.PlayerSkillList[i]);
                    if (skillbase != null)
                    {
                        // The setting written follows the skill's idx, not the toggle's slot: idx
                        // 2, 3 and 4 write Skill01, Skill02 and Skill03, and any other idx writes
                        // nothing.
                        switch (skillbase.idx)
                        {
                            case 2:
                                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_Skill01, toggle.value ? 0 : 1);
                                break;
                            case 3:
                                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_Skill02, toggle.value ? 0 : 1);
                                break;
                            case 4:
                                RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_Skill03, toggle.value ? 0 : 1);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Finds the skill whose sort slot equals index and returns CheckAutoSkillSetting for its idx,
    /// returning at the first match that has a skill base. When nothing matches, or every match has
    /// a null skill base, it returns true, so that toggle starts checked.
    /// </summary>
    private bool SetSkillIconToggleState(int index) {
        for (int i = 0; i < HeroSkillManager.Instance.SkillCount; i++) {
            if (HeroSkillManager.Instance.sortSkillList[i] == index)
            {
                var skillbase = Config.GetSkillBase(HeroSkillManager.Instance.PlayerSkillList[i]);
                if (skillbase != null)
                {
                    return RuntimeSettings.CheckAutoSkillSetting(skillbase.idx);
                }
            }
        }
        return true;
    }

    void OnSkillXpIconClick(GameObject button)
    {
        UIToggle toggle = button.GetComponent<UIToggle>();
        if (toggle != null)
        {
            // The XP toggle writes Setting_SkillXP directly, with no slot lookup.
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_SkillXP, toggle.value ? 0 : 1);
        }
    }

    void OnWorldBossBtnClick(GameObject button)
    {
        UIToggle toggle = button.GetComponent<UIToggle>();
        if (toggle != null)
        {
            // One setting covers all three push times shown on the world boss label.
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_WorldBoss, toggle.value ? 0 : 1);
        }
    }
    void OnRammbockBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_Rammbock, toggle.value ? 0 : 1);
        }
    }
    void OnGangDefendBaseBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_GangDefendBase, toggle.value ? 0 : 1);
        }
    }
    void OnGangFightBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_GangFight, toggle.value ? 0 : 1);
        }
    }
    void OnGangManorPkBtnClick(GameObject Button)
    {
        UIToggle toggle = Button.GetComponent<UIToggle>();
        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_GangManorPk, toggle.value ? 0 : 1);
        }
    }
    #endregion
}
