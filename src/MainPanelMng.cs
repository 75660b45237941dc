/*
 * Builds the main-game NGUI hierarchy under the UI camera object, then adds further panels to it
 * on request. Init with the default type None runs the base initialisation and creates two
 * UIStretch scaling roots, a HUD root and an unscaled fixed root. It loads the always-present
 * panels under those roots and shows the main panel and the notice panels. Every other listed
 * SecendLevelUIType value loads one more panel (two for offline PK) under a scaling root. Those
 * cases read the stretch objects that only the None path assigns, so Init(None) must run first.
 * That first call also writes the static nhei and bl from the screen aspect ratio.
 */
using UnityEngine;

/// <summary>
/// Panel manager for the main scene; the loading, lookup and hiding it relies on come from the
/// inherited LoadPanel, GetPanel and HideAllPanel, which are called here with a path, a
/// registration name, an optional parent and further arguments.
/// </summary>
public class MainPanelMng : PanelManager
{

    /// <summary>
    /// Reference width in UI units that the main stretch root is sized against. It starts at 1136
    /// and is recomputed from the screen aspect ratio in Init(None); for any screen at least as
    /// wide as 4:3 it becomes 1136*4/3 ≈ 1514.67, for example on 1920x1080.
    /// </summary>
    public static float nhei = 1136f;
    /// <summary>
    /// Factor by which the screen is wider than 4:3, clamped to at least 1 and left at 1 until
    /// Init(None) runs. For 1920x1080 it is 1.7778 / 1.3333 = 1.3333; for 1024x768 or any narrower
    /// screen it stays 1.
    /// </summary>
    public static float bl = 1f;
    /// <summary>
    /// 创建界面相关临时对象
    /// </summary>
    private GameObject stretchObj;
    /// <summary>
    /// Second scaling root whose relative size is always 1/1136 regardless of aspect ratio; in the
    /// cases below only the mission detail and mission title panels are parented to it.
    /// </summary>
    private GameObject stretchObj2;


    /// <summary>
    /// Returns the main scaling root that most panels hang under; this is null until Init has run
    /// with the None type.
    /// </summary>
    public GameObject GetStretchObj()
    {
        return stretchObj;
    }

    /// <summary>
    /// Returns the fixed 1/1136 scaling root; like the main root it is only assigned on the None
    /// path of Init, so it is null before that.
    /// </summary>
    public GameObject GetStretchObj2()
    {
        return stretchObj2;
    }


    /// <summary>
    /// Creates an empty GameObject named sn that already carries a UIStretch component, sets its
    /// layer to the one named by GameDefines.LayerNGUI and parents it to parentTrans. The nested
    /// initializer transform = { parent = parentTrans } assigns parent on the object's existing
    /// Transform rather than replacing it. The caller still has to choose the stretch style and
    /// relative size.
    /// </summary>
    private GameObject cobj(string sn, Transform parentTrans)
    {
        return new GameObject(
            sn,
            typeof(UIStretch)) { layer = LayerMask.NameToLayer(GameDefines.LayerNGUI), transform = { parent = parentTrans } };
    }

    /// <summary>
    /// Dispatches on the SecendLevelUIType: None builds the whole base hierarchy, each other listed
    /// value loads its panel on demand, and any value without a case falls to default and does
    /// nothing.
    /// </summary>
    public override void Init(UIControl.SecendLevelUIType st = UIControl.SecendLevelUIType.None)
    {
        switch (st)
        {
            case UIControl.SecendLevelUIType.None:
            {
                // Base initialisation runs only on the None path; none of the second-level cases
                // call it, so they depend on this path having already run.
                base.Init();
                // Every root created below hangs from the object found at uiCameraPath;
                // GameObject.Find returns null when nothing matches, in which case reading
                // transform throws and none of the roots are built.
                Transform tracmpoment = GameObject.Find(uiCameraPath).transform;

                // The fixed-ratio root is created and configured completely before the main root
                // so that its size does not depend on the aspect values computed below.
                stretchObj2 = cobj("StrechObj2",tracmpoment);
                var s = stretchObj2.GetComponent<UIStretch>();
                // In NGUI's UIStretch the BasedOnWidth style multiplies both axes of relativeSize
                // by the container width, so equal x and y values keep proportions uniform.
                s.style = UIStretch.Style.BasedOnWidth;
                // With 1/1136 on both axes the scale is width/1136, meaning 1136 UI units always
                // span the full screen width under this root.
                s.relativeSize = new Vector2(1f/1136f, 1f/1136f);

                // root ui 
                stretchObj = cobj("StretchObj",tracmpoment);
                var s1 = stretchObj.GetComponent<UIStretch>();
                // The main root uses the same width-based style, but its relative size is only
                // filled in after the aspect ratio has been measured.
                s1.style = UIStretch.Style.BasedOnWidth;

                // Screen aspect ratio as width over height; the float cast prevents integer
                // division. 1920x1080 gives 1.7778, 1024x768 gives 1.3333 and a 1080x1920 portrait
                // screen gives 0.5625.
                float srr = Screen.width/(float) Screen.height;

                float baseSet = 1.775f;
                
                // The 4:3 ratio is the baseline against which bl and nhei are measured in the next
                // two steps.
                baseSet = 4f/3f;

                // How far the screen exceeds 4:3, never below 1. 1920x1080 gives 1.7778/1.3333 =
                // 1.3333; 1024x768 gives exactly 1; a 6:5 or portrait screen is clamped to 1.
                bl = Mathf.Max(1,srr/baseSet);
                
                // Whenever srr is at least 4/3, srr/bl equals 4/3, so nhei is 1136*4/3 ≈ 1514.67
                // on every wide screen. Below 4:3, bl is 1 and nhei is 1136*max(1,srr): 1136*1.2 =
                // 1363.2 for a 6:5 screen and exactly 1136 for a screen taller than it is wide.
                nhei = 1136f * Mathf.Max(1,(srr/bl));
                
                // The main root's scale becomes width/nhei, so on a wide screen about 1514.67
                // units fit across the width instead of 1136, drawing its panels at 1136/1514.67 =
                // 0.75 of the size of panels under stretchObj2.
                s1.relativeSize = new Vector2(1/nhei, 1/nhei);

                // MainPanel is loaded with only a path and a name, leaving its parent and the
                // remaining arguments to LoadPanel's defaults rather than placing it under
                // stretchObj like the pop-ups below.
                LoadPanel("UI/Main/MainPanel", "MainPanel");
                // Pop-up panels are preloaded under the main root with the last argument false;
                // TipsPanel is the only one given 100 as the numeric argument, the others 0.
                LoadPanel("UI/Common/TipsPanel", "TipsPanel", stretchObj.transform, 100, false);
                // The same WaitLoadingPanel path and name are loaded again by the WaitingPanel
                // case further down, there with -400 instead of 0.
                LoadPanel("UI/Loading/WaitLoadingPanel", "WaitLoadingPanel", stretchObj.transform, 0, false);
                LoadPanel(Panels.MissionTipsPanel, Panels.MissionTipsPanel, stretchObj.transform, 0, false);
                LoadPanel(Panels.LevelUpPanel, Panels.LevelUpPanel, stretchObj.transform, 0, false);
                LoadPanel(Panels.GetItemTipsPanel, Panels.GetItemTipsPanel, stretchObj.transform, 0, false);
                LoadPanel(Panels.OpenSkillPanel, Panels.OpenSkillPanel, stretchObj.transform, 0, false);
                LoadPanel(Panels.CombatPowerPanel, Panels.CombatPowerPanel, stretchObj.transform, 0, false);
                LoadPanel(Panels.AutoPathFindPanel, Panels.AutoPathFindPanel, stretchObj.transform, 0, false);
                LoadPanel(Panels.NewTitlePanel, Panels.NewTitlePanel, stretchObj.transform, 0, false);
                LoadPanel(Panels.BonfilePartyPanel, Panels.BonfilePartyPanel, stretchObj.transform, 0, false);
                LoadPanel(Panels.btfuliPanel, Panels.btfuliPanel, stretchObj.transform, 0, false);

                // HUD
                GameObject hudroot = new GameObject("HUDRoot");
                hudroot.transform.parent = tracmpoment;
                hudroot.layer = LayerMask.NameToLayer(GameDefines.LayerNGUI);
                // Parent is assigned before the local position, so the 400 offset along z is
                // measured in the camera object's local space.
                hudroot.transform.localPosition = new Vector3(0, 0, 400);
                // HUDTextManager receives this object as the root it works under; the HUD root
                // must exist before this call.
                HUDTextManager.Instance.Init(hudroot);
                // fixed obj
                GameObject fixedObj = new GameObject("FixedObj");
                fixedObj.layer = LayerMask.NameToLayer(GameDefines.LayerNGUI);
                fixedObj.transform.parent = tracmpoment;
                // notice panel
                LoadPanel("UI/Main/Notice/ScrollMSGPanel", "ScrollMSGPanel", fixedObj.transform, 0, false);
                LoadPanel("UI/Main/Notice/FloatWordTipPanel", "FloatWordTipPanel", fixedObj.transform, 0, false);
                // The FloatWordTipPanel prefab is loaded a second time under the name
                // FloatWordExTipPanel, giving two separate instances that are looked up by their
                // different names.
                LoadPanel("UI/Main/Notice/FloatWordTipPanel", "FloatWordExTipPanel", fixedObj.transform, 0, false);
                LoadPanel("UI/Main/Notice/BigFloatWordTipPanel", "BigFloatWordTipPanel", fixedObj.transform, 0, false);
                LoadPanel("UI/Main/Notice/BigWordTipPanel", "BigWordTipPanel", fixedObj.transform, 0, false);
                LoadPanel("UI/Main/Notice/DressTipPanel", "DressTipPanel", fixedObj.transform, 0, false);
                // TopBarPanel is loaded here hidden and is not among the panels shown below.
                LoadPanel(Panels.TopBarPanel, Panels.TopBarPanel, fixedObj.transform, 0, false);
                // HideAllPanel runs before the Show calls, so the seven panels switched on next
                // are shown after it rather than being undone by it.
                HideAllPanel(true);
                // GetPanel looks panels up by the name passed as LoadPanel's second argument,
                // which is how the two FloatWord instances are shown independently.
                GetPanel("MainPanel").Show(true);
                GetPanel("ScrollMSGPanel").Show(true);
                GetPanel("FloatWordTipPanel").Show(true);
                GetPanel("FloatWordExTipPanel").Show(true);
                GetPanel("BigFloatWordTipPanel").Show(true);
                GetPanel("BigWordTipPanel").Show(true);
                GetPanel("DressTipPanel").Show(true);
                break;
        }
            // Every case from here on except default reads stretchObj or stretchObj2, which only
            // the None case assigns, so Init(None) must have run first. Most load a single panel
            // under stretchObj with showPanelInit true and leave the numeric argument to
            // LoadPanel's default.
            case UIControl.SecendLevelUIType.MainFuncPanel:
                LoadPanel(Panels.MainFuncPanel, Panels.MainFuncPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.SkillPanel:
                LoadPanel(Panels.SkillPanel, Panels.SkillPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.WorldMapPanel:
                LoadPanel(Panels.WorldMapPanel, Panels.WorldMapPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.TeamPanel:
                LoadPanel(Panels.TeamPanel, Panels.TeamPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.TeamConfirmPanel:
                LoadPanel(Panels.TeamConfirmPanel, Panels.TeamConfirmPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.TeamConfirmWaitPanel:
                LoadPanel(Panels.TeamConfirmWaitPanel, Panels.TeamConfirmWaitPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.TeamConfirmInfoPanel:
                LoadPanel(Panels.TeamConfirmInfoPanel, Panels.TeamConfirmInfoPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.SettingPanel:
                LoadPanel(Panels.SettingPanel, Panels.SettingPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.CopyScenePanel:
                LoadPanel(Panels.CopyScenePanel, Panels.CopyScenePanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.SocialPanel:
                LoadPanel(Panels.SocialPanel, Panels.SocialPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.FlowerPanel:
                LoadPanel(Panels.FlowerPanel, Panels.FlowerPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.PartnerPanel:
                // PartnerPanel is the only case that passes 500 as the numeric argument, given
                // positionally together with true.
                LoadPanel(Panels.PartnerPanel, Panels.PartnerPanel, stretchObj.transform, 500, true);
                break;
            case UIControl.SecendLevelUIType.SoulPanel:
                LoadPanel(Panels.SoulPanel, Panels.SoulPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.UseSoulExpItem:
                // The registration name comes from SoulPanel.mUseSoulExpItemPanel rather than the
                // Panels constant used as the path, so GetPanel calls for this panel must use that
                // field.
                LoadPanel(Panels.UseSoulExpItemPanel, SoulPanel.mUseSoulExpItemPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.SoulRankPanel:
                LoadPanel(Panels.SoulRankPanel, Panels.SoulRankPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.RolePanel:
                LoadPanel(Panels.RolePanel, Panels.RolePanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.EquipPanel:
                LoadPanel(Panels.EquipPanel, Panels.EquipPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.ModelPanel:
                {
                    // ModelPanel is loaded, fetched back by name and cast with as. The result is
                    // used straight away to move the panel to (-280,-195,0) and scale it to 0.7,
                    // so the loaded panel has to be a ModelPanel for this case to work.
                    LoadPanel(Panels.ModelPanel, Panels.ModelPanel, stretchObj.transform, 0, true);
                    ModelPanel modelPanel = GetPanel(Panels.ModelPanel) as ModelPanel;
                    modelPanel.transform.localPosition = new Vector3(-280, -195, 0);
                    modelPanel.transform.localScale = Vector3.one * 0.7f;
                }
                break;
            case UIControl.SecendLevelUIType.PKEnterPanel:
                LoadPanel(Panels.PKEnterPanel, Panels.PKEnterPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.OfflinePkPanel:
                // OfflinePkPanel is the only case that loads two panels, the PK panel and its
                // confirm panel, both with showPanelInit true.
                LoadPanel(Panels.OfflinePkPanel, Panels.OfflinePkPanel, stretchObj.transform, showPanelInit: true);
                LoadPanel(Panels.OfflinePKConfirmPanel, Panels.OfflinePKConfirmPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.OnlinePKPanel:
                LoadPanel(Panels.OnlinePKPanel, Panels.OnlinePKPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.PKRankPanel:
                LoadPanel(Panels.PKRankPanel, Panels.PKRankPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.PKResultPanel:
                LoadPanel(Panels.PKResultPanel, Panels.PKResultPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.BuyChallengePanel:
                LoadPanel(Panels.BuyChallengePanel, Panels.BuyChallengePanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.ActivityPanel:
                LoadPanel(Panels.ActivityPanel, Panels.ActivityPanel, stretchObj.transform,showPanelInit:true);
                break;
            case UIControl.SecendLevelUIType.MissionListPanel:
                LoadPanel(Panels.MissionListPanel, Panels.MissionListPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.MissionDetailPanel:
                // Mission detail and title panels are parented to stretchObj2, so on wide screens
                // they keep the width/1136 scale instead of the smaller width/nhei scale of
                // stretchObj.
                LoadPanel(Panels.MissionDetailPanel, Panels.MissionDetailPanel, stretchObj2.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.MissionTitlePanel:
                LoadPanel(Panels.MissionTitlePanel, Panels.MissionTitlePanel, stretchObj2.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.MissionDialogPanel:
                LoadPanel(Panels.MissionDialogPanel, Panels.MissionDialogPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.DailyMissionListPanel:
                LoadPanel(Panels.DailyMissionListPanel, Panels.DailyMissionListPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.DailyMissionAward:
                LoadPanel(Panels.DailyMissionAward, Panels.DailyMissionAward, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ProgressBar:
                LoadPanel(Panels.ProgressBar, Panels.ProgressBar, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GuideTips:
                // GuideTips is loaded with 0 and false, so unlike most on-demand panels it is not
                // shown by this call.
                LoadPanel(Panels.GuideTips, Panels.GuideTips, stretchObj.transform, 0, false);
                break;
            case UIControl.SecendLevelUIType.FunctionGuidePanel:
                LoadPanel(Panels.FunctionGuidePanel, Panels.FunctionGuidePanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangPanel:
                LoadPanel(Panels.GangPanel, Panels.GangPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangMercenaryShopPanel:
                LoadPanel(Panels.GangMercenaryShopPanel, Panels.GangMercenaryShopPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WaitingPanel:
                // Loads the same WaitLoadingPanel path and name as the None path, here with -400
                // and the last argument false.
                LoadPanel("UI/Loading/WaitLoadingPanel", "WaitLoadingPanel", stretchObj.transform, -400, false);
                break;
            case UIControl.SecendLevelUIType.PathingTipPanel:
                // PathingTipPanel is addressed by a literal path rather than a Panels constant and
                // shares -400 with the waiting panel, but is loaded with true.
                LoadPanel("UI/Main/MissionSystem/PathingTipPanel", "PathingTipPanel", stretchObj.transform, -400 ,true);
                break;
            case UIControl.SecendLevelUIType.BagPanel:
                LoadPanel(Panels.BagPanel, Panels.BagPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.FabaoPanel:
                LoadPanel(Panels.FabaoPanel, Panels.FabaoPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WingPanel:
                LoadPanel(Panels.WingPanel, Panels.WingPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ChatPanel:
                LoadPanel(Panels.ChatPanel, Panels.ChatPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ChannelBlockPanel:
                LoadPanel(Panels.ChannelBlockPanel, Panels.ChannelBlockPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ShopPanel:
                LoadPanel(Panels.ShopPanel, Panels.ShopPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.AuctionPanel:
                LoadPanel(Panels.AuctionPanel, Panels.AuctionPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.AuctionPutOnPanel:
                LoadPanel(Panels.AuctionPutOnPanel, Panels.AuctionPutOnPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.StorePanel:
                LoadPanel(Panels.StorePanel, Panels.StorePanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.PlayerPanel:
                LoadPanel(Panels.PlayerPanel, Panels.PlayerPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.DSCJPanel:
                LoadPanel(Panels.DSCJPanel, Panels.DSCJPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.btFuliPanel:
                // btfuliPanel, like BonfilePartyPanel and AutoPathFindPanel further down, was
                // already loaded hidden by the None path; these cases call LoadPanel again for the
                // same name with showPanelInit true.
                LoadPanel(Panels.btfuliPanel, Panels.btfuliPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.RewardPanel:
                LoadPanel(Panels.RewardPanel, Panels.RewardPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.VipPanel:
                LoadPanel(Panels.VipPanel, Panels.VipPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.CopyRewardFlipPanel:
                LoadPanel(Panels.CopyRewardFlopPanel, Panels.CopyRewardFlopPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.AchievementAttrPanel:
                // AchievementAttrPanel passes 200 positionally before the named showPanelInit, the
                // only case to combine an explicit number with the named argument.
                LoadPanel(Panels.AchievementAttrPanel, Panels.AchievementAttrPanel, stretchObj.transform, 200, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ArenaRewardPanel:
                LoadPanel(Panels.ArenaRewardPanel, Panels.ArenaRewardPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.PlayerSettingPanel:
                LoadPanel(Panels.PlayerSettingPanel, Panels.PlayerSettingPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ChangeLinePanel:
                LoadPanel(Panels.ChangeLinePanel, Panels.ChangeLinePanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.BugSubmit:
                LoadPanel(Panels.BugSubmitPanel, Panels.BugSubmitPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.NoticePanel:
                LoadPanel(Panels.NoticePanel, Panels.NoticePanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.DeadPanel:
                LoadPanel(Panels.DeadPanel, Panels.DeadPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.SMZTFaillPanel:
                LoadPanel(Panels.SMZTFailPanel, Panels.SMZTFailPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ExaminationPanel:
                LoadPanel(Panels.ExaminationPanel, Panels.ExaminationPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.PreFunctionPanel:
                LoadPanel(Panels.PreFunctionPanel, Panels.PreFunctionPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.FxPanel:
                LoadPanel(Panels.FxPanel, Panels.FxPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.OpenNewFunctionPanel:
                LoadPanel(Panels.OpenNewFuctionPanel, Panels.OpenNewFuctionPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.XunXianPanel:
                LoadPanel(Panels.XunXianPanel, Panels.XunXianPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.XunXianLevelUpPanel:
                LoadPanel(Panels.XunXianLevelUpPanel, Panels.XunXianLevelUpPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.XianYuanShopPanel:
                LoadPanel(Panels.XianYuanShopPanel, Panels.XianYuanShopPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.UIEffectPanel:
                // UIEffectPanel passes 0 and true positionally, where most neighbouring cases
                // leave the numeric argument to its default and name showPanelInit.
                LoadPanel(Panels.UIEffectPanel, Panels.UIEffectPanel, stretchObj.transform, 0, true);
                break;
            case UIControl.SecendLevelUIType.QuickLevelUpPanel:
                LoadPanel(Panels.QuickLevelUpPanel, Panels.QuickLevelUpPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.DamageListPanel:
                LoadPanel(Panels.DamageListPanel, Panels.DamageListPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WorldBossResultPanel:
                LoadPanel(Panels.WorldBossResultPanel, Panels.WorldBossResultPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WildBossResultPanel:
                LoadPanel(Panels.WildBossResultPanel, Panels.WildBossResultPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.RankListPanel:
                LoadPanel(Panels.RankListPanel, Panels.RankListPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.IngotShopPanel:
                LoadPanel(Panels.IngotShopPanel, Panels.IngotShopPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.BuyItemPanel:
                LoadPanel(Panels.BuyItemPanel, Panels.BuyItemPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.RmbBagPanel:
                LoadPanel(Panels.RmbBagPanel, Panels.RmbBagPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.BuyRmbBagPanel:
                LoadPanel(Panels.BuyRmbBagPanel, Panels.BuyRmbBagPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.MultiPlayerMissionTypePanel:
                LoadPanel(Panels.MultiPlayerMissionTypePanel, Panels.MultiPlayerMissionTypePanel,
                    stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.PVPActivityRankPanel:
                LoadPanel(Panels.PVPActivityRankPanel, Panels.PVPActivityRankPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.NewPlayerRewardPanel:
                LoadPanel(Panels.NewPlayerRewardPanel, Panels.NewPlayerRewardPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangFightFinishPanel:
                LoadPanel(Panels.GangFightFinishPanel, Panels.GangFightFinishPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangFightDeadPanel:
                LoadPanel(Panels.GangFightDeadPanel, Panels.GangFightDeadPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangFightScorePanel:
                LoadPanel(Panels.GangFightScorePanel, Panels.GangFightScorePanel, stretchObj.transform,
                    showPanelInit: false);
                break;
            case UIControl.SecendLevelUIType.MiJiPanel:
                LoadPanel(Panels.MiJiPanel, Panels.MiJiPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.AutoPathFindPanel:
                // AutoPathFindPanel was preloaded hidden under the same name by the None path;
                // this case loads it with showPanelInit true.
                LoadPanel(Panels.AutoPathFindPanel, Panels.AutoPathFindPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ItemGetPanel:
                LoadPanel(Panels.ItemGetPanel, Panels.ItemGetPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.JieYiConditionPanel:
                LoadPanel(Panels.JieYiConditionPanel, Panels.JieYiConditionPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.SetJieYiNamePanel:
                LoadPanel(Panels.SetJieYiNamePanel, Panels.SetJieYiNamePanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.FlowerRecommendPanel:
                LoadPanel(Panels.FlowerRecommendPanel, Panels.FlowerRecommendPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.FlowerRecommendTipsPanel:
                LoadPanel(Panels.FlowerRecommendTipsPanel, Panels.FlowerRecommendTipsPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WuYinShiAndEquipShopPanel:
                LoadPanel(Panels.WuYinShiAndEquipShopPanel, Panels.WuYinShiAndEquipShopPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.DivorceTypePanel:
                LoadPanel(Panels.DivorceTypePanel, Panels.DivorceTypePanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ChargeFeedbackPanel:
                LoadPanel(Panels.ChargeFeedbackPanel, Panels.ChargeFeedbackPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ExamPanel:
                LoadPanel(Panels.ExamPanel, Panels.ExamPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.BonfilePartyPanel:
                // BonfilePartyPanel was also preloaded hidden by the None path; here it is loaded
                // again with showPanelInit true.
                LoadPanel(Panels.BonfilePartyPanel, Panels.BonfilePartyPanel, stretchObj.transform, showPanelInit: true);
                break;

            case UIControl.SecendLevelUIType.TeamHirePanel:
                LoadPanel(Panels.TeamHirePanel, Panels.TeamHirePanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WeddingOrderPanel:
                LoadPanel(Panels.WeddingOrderPanel, Panels.WeddingOrderPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WeddingFaHongBaoPanel:
                LoadPanel(Panels.WeddingFaHongBaoPanel, Panels.WeddingFaHongBaoPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WeddingInvitePanel:
                LoadPanel(Panels.WeddingInvitePanel, Panels.WeddingInvitePanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WeddingGuestEntrancePanel:
                LoadPanel(Panels.WeddingGuestEntrancePanel, Panels.WeddingGuestEntrancePanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WeddingVoteDongFangPanel:
                LoadPanel(Panels.WeddingVoteDongFangPanel, Panels.WeddingVoteDongFangPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
           
            case UIControl.SecendLevelUIType.WeddingTipsPanel:
                LoadPanel(Panels.WeddingTipsPanel, Panels.WeddingTipsPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangDaZuoPanel:
                LoadPanel(Panels.GangDaZuoPanel, Panels.GangDaZuoPanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangTreePanel:
                LoadPanel(Panels.GangTreePanel, Panels.GangTreePanel, stretchObj.transform, showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ExchangeShop:
                LoadPanel(Panels.ExchangeShopPanel, Panels.ExchangeShopPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.LoadExpPanel:
                LoadPanel(Panels.LoadExpPanel, Panels.LoadExpPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangActiveBeastPanel:
                LoadPanel(Panels.GangActiveBeastPanel, Panels.GangActiveBeastPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangBeastPanel:
                LoadPanel(Panels.GangBeastPanel, Panels.GangBeastPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.FirstChargePanel:
                LoadPanel(Panels.FirstChargePanel, Panels.FirstChargePanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangDefenceResultPanel:
                LoadPanel(Panels.GangDefenceResultPanel, Panels.GangDefenceResultPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.DeathPanelInBossScene:
                LoadPanel(Panels.DeathPanelInBossScene, Panels.DeathPanelInBossScene, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GemPanel:
                LoadPanel(Panels.GemPanel, Panels.GemPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.SevenDayActPanel:
                LoadPanel(Panels.SevenDayActPanel, Panels.SevenDayActPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangFightWinPanel:
                LoadPanel(Panels.GangFightWinPanel, Panels.GangFightWinPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangJoinRemindPanel:
                LoadPanel(Panels.GangJoinRemindPanel, Panels.GangJoinRemindPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangPreFightRemindPanel:
                LoadPanel(Panels.GangPreFightRemindPanel, Panels.GangPreFightRemindPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangFightBetPanel:
                LoadPanel(Panels.GangFightBetPanel, Panels.GangFightBetPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ResourceFindPanel:
                LoadPanel(Panels.ResourceFindPanel, Panels.ResourceFindPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GoldEquipShopPanel:
                LoadPanel(Panels.GoldEquipShopPanel, Panels.GoldEquipShopPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.NewPlayPanel:
                LoadPanel(Panels.NewPlayPanel, Panels.NewPlayPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangDailyFightDeadPanel:
                LoadPanel(Panels.GangDailyFightDeadPanel, Panels.GangDailyFightDeadPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.RotateTablePanel:
                LoadPanel(Panels.RotateTablePanel, Panels.RotateTablePanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.DicePanel:
                LoadPanel(Panels.DicePanel, Panels.DicePanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ScoreShopPanel:
                LoadPanel(Panels.ScoreShopPanel, Panels.ScoreShopPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangFightTargetPanel:
                LoadPanel(Panels.GangFightTargetPanel, Panels.GangFightTargetPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ActivityPanelNew:
                LoadPanel(Panels.ActivityPanelNew, Panels.ActivityPanelNew, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ActivityTipPanel:
                LoadPanel(Panels.ActivityTipPanel, Panels.ActivityTipPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.ActivityCalendarPanel:
                LoadPanel(Panels.ActivityCalendarPanel, Panels.ActivityCalendarPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.GangActivityRankPanel:
                LoadPanel(Panels.GangActivityRankPanel, Panels.GangActivityRankPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.WaitLoginPanel:
                LoadPanel(Panels.WaitLoginPanel, Panels.WaitLoginPanel, stretchObj.transform,
                    showPanelInit: true);
                break;
            case UIControl.SecendLevelUIType.LoadOperaPanel:
                // This case and the ones after it pass 0 and true positionally instead of the
                // named showPanelInit.
                LoadPanel(Panels.LoadOperaPanel, Panels.LoadOperaPanel, stretchObj.transform,
                    0, true);
                break;
            case UIControl.SecendLevelUIType.CardPanel:
                LoadPanel(Panels.CardPanel, Panels.CardPanel, stretchObj.transform,
                    0, true);
                break;
            case UIControl.SecendLevelUIType.FashionPanel:
                LoadPanel(Panels.FashionPanel, Panels.FashionPanel, stretchObj.transform,
                    0, true);
                break;
            case UIControl.SecendLevelUIType.ChangeRoleNamePanel:
                LoadPanel(Panels.ChangeRoleNamePanel, Panels.ChangeRoleNamePanel, stretchObj.transform,
                0, true);
                break;
            case UIControl.SecendLevelUIType.CarnivalActivityPanel:
                LoadPanel(Panels.CarnivalActivityPanel, Panels.CarnivalActivityPanel, stretchObj.transform,
                0, true);
                break;
            // A SecendLevelUIType with no case here loads nothing, and Init returns without any
            // other effect.
            default:
                break;
        }

    }
}
