/// <summary>
/// 面板路径定义
/// 主要用于弹出界面
/// </summary>
public class Panels
{
    #region Main
	/// <summary>
	/// Every field here is static readonly rather than const, so each value is set once when the
	/// class is first used and cannot serve as a switch case label or attribute argument.
	/// MainFuncPanel sits directly under UI/Main with no feature subfolder.
	/// </summary>
	public static readonly string MainFuncPanel = "UI/Main/MainFuncPanel";
	
	/// <summary>
	/// Absolute scene path to a live object, unlike the other entries, which are relative resource
	/// paths.
	/// </summary>
	public static readonly string TipsRoot = "/UI Root/Camera/StretchObj";
	
	/// <summary>
	/// The PK entries that follow share UI/Main/Pk, while both arena entries point into CopyScene
	/// instead.
	/// </summary>
	public static readonly string PKEnterPanel = "UI/Main/Pk/PKEnterPanel";
	
	
	// 角斗场 		
 	public static readonly string OfflinePkPanel = "UI/Main/CopyScene/Arena";
	/// <summary>
	/// Offline and online arena share one prefab path.
	/// </summary>
	public static readonly string OnlinePKPanel = "UI/Main/CopyScene/Arena";
    
	/// <summary>
	/// Kept in the Pk folder even though OfflinePkPanel itself points into CopyScene.
	/// </summary>
	public static readonly string OfflinePKConfirmPanel = "UI/Main/Pk/OfflinePKConfirmPanel";
	
	/// <summary>
	/// PKResultPanel and ArenaRewardPanel are separate prefabs in different folders, Pk and
	/// CopyScene.
	/// </summary>
	public static readonly string PKResultPanel = "UI/Main/Pk/PKResultPanel";
	
	public static readonly string BuyChallengePanel = "UI/Main/Pk/BuyChallengePanel";
	
	/// <summary>
	/// The lock and rank panels also sit in Pk, so all PK-prefixed entries share one folder.
	/// </summary>
	public static readonly string PKLockPanel = "UI/Main/Pk/PKLockPanel";
	
	public static readonly string PKRankPanel = "UI/Main/Pk/PKRankPanel";
	
	/// <summary>
	/// The four team-confirm entries differ only in their last path segment, all under
	/// UI/Main/Team.
	/// </summary>
	public static readonly string TeamPanel = "UI/Main/Team/TeamPanel";
	public static readonly string TeamConfirmPanel = "UI/Main/Team/TeamConfirmPanel";
	public static readonly string TeamConfirmWaitPanel = "UI/Main/Team/TeamConfirmWaitPanel";
	public static readonly string TeamConfirmInfoPanel = "UI/Main/Team/TeamConfirmInfoPanel";
	
	/// <summary>
	/// The around-team and around-player lists are two prefabs in the same Team folder.
	/// </summary>
	public static readonly string AroundTeamPanel = "UI/Main/Team/AroundTeamPanel";
	public static readonly string AroundPlayerPanel = "UI/Main/Team/AroundPlayerPanel";
	
	/// <summary>
	/// Leader and member menus are two separate prefabs; neither path is shared.
	/// </summary>
	public static readonly string LeaderMenuPanel = "UI/Main/Team/LeaderMenuPanel";
	public static readonly string MemberMenuPanel = "UI/Main/Team/MemberMenuPanel";
	
	public static readonly string TeamMatchPanel = "UI/Main/Team/TeamMatchPanel";
	/// <summary>
	/// This entry and TeamMatchBtn end in Btn rather than Panel, though they sit in the same table
	/// as the panels.
	/// </summary>
	public static readonly string TeamMatchCheckBoxBtn = "UI/Main/Team/TeamMatchCheckBoxBtn";
	public static readonly string TeamMatchBtn = "UI/Main/Team/TeamMatchBtn";
	
	public static readonly string TeamHirePanel = "UI/Main/Team/TeamHirePanel";
	/// <summary>
	/// TeamPublishItem has no Panel suffix; it shares the Team folder with the hire menus.
	/// </summary>
	public static readonly string TeamPublishItem = "UI/Main/Team/TeamPublishItem";
	/// <summary>
	/// The hire menus split into leader and member prefabs, the same way the plain menus above do.
	/// </summary>
	public static readonly string LeaderHireMenuPanel = "UI/Main/Team/LeaderHireMenuPanel";
	public static readonly string MemberHireMenuPanel = "UI/Main/Team/MemberHireMenuPanel";
	
	/// <summary>
	/// SkillPanel sits in the Skill folder, while OpenSkillPanel further down sits under Guide.
	/// </summary>
	public static readonly string SkillPanel = "UI/Main/Skill/SkillPanel";
	
	public static readonly string WorldMapPanel = "UI/Main/Map/WorldMapPanel";
	/// <summary>
	/// The field is WorldMapItem while the prefab is MapNpcItem; only the path string decides which
	/// prefab is named.
	/// </summary>
	public static readonly string WorldMapItem = "UI/Main/Map/MapNpcItem";
	/// <summary>
	/// The minimap markers come from UI/Common, not the Map folder, under the prefab names
	/// MiniMapTarget and MiniMapFlag.
	/// </summary>
	public static readonly string MapIcon = "UI/Common/MiniMapTarget";
	public static readonly string MapGangFlag = "UI/Common/MiniMapFlag";
	
	/// <summary>
	/// MapPanel and WorldMapPanel are distinct prefabs in the same Map folder.
	/// </summary>
	public static readonly string MapPanel = "UI/Main/Map/MapPanel"; 
	
	public static readonly string RolePanel = "UI/Main/Role/RolePanel";
	/// <summary>
	/// Kept in the Role folder, apart from the gem panels under Equip.
	/// </summary>
	public static readonly string GemObtionPanel = "UI/Main/Role/GemObtionPanel";
	/// <summary>
	/// DeadPanel is one of several death panels; GangFightDeadPanel, GangDailyFightDeadPanel and
	/// DeathPanelInBossScene each point at their own prefab.
	/// </summary>
	public static readonly string DeadPanel = "UI/Main/Role/DeadPanel";
	
	/// <summary>
	/// Each equip entry from here to EquipShopPanel lies under UI/Main/Equip, and in each of them
	/// the field name matches the prefab name.
	/// </summary>
	public static readonly string EquipPanel = "UI/Main/Equip/EquipPanel";
	public static readonly string EquipStrengthenPanel = "UI/Main/Equip/EquipStrengthenPanel";
	public static readonly string EquipRefinePanel = "UI/Main/Equip/EquipRefinePanel";
	public static readonly string EquipInheritPanel = "UI/Main/Equip/EquipInheritPanel";
	public static readonly string EquipResolvePanel = "UI/Main/Equip/EquipResolvePanel";
	public static readonly string EquipWashPanel = "UI/Main/Equip/EquipWashPanel";
	public static readonly string EquipShopPanel = "UI/Main/Equip/EquipShopPanel";
	/// <summary>
	/// Same path as GemPanel below; both names load the same prefab.
	/// </summary>
	public static readonly string EquipGemPanel = "UI/Main/Equip/GemPanel";

	/// <summary>
	/// Shares its path with EquipGemPanel above.
	/// </summary>
	public static readonly string GemPanel = "UI/Main/Equip/GemPanel";
	
	/// <summary>
	/// ModelPanel lives in UI/Common rather than in a feature folder.
	/// </summary>
	public static readonly string ModelPanel = "UI/Common/ModelPanel";
	
	/// <summary>
	/// The settings entry points at a prefab named TempSettingPanel.
	/// </summary>
	public static readonly string SettingPanel = "UI/Main/PlayerSetting/TempSettingPanel";
	
	public static readonly string SocialPanel = "UI/Main/Social/SocialPanel";
	/// <summary>
	/// The field is FlowerPanel but the prefab is GiveFlowerPanel.
	/// </summary>
	public static readonly string FlowerPanel = "UI/Main/Social/GiveFlowerPanel";
	
	public static readonly string PartnerPanel = "UI/Main/Partner/PartnerPanel";
	/// <summary>
	/// SwordPanel is kept in the Partner folder with PartnerPanel, as is FellowPanel further down.
	/// </summary>
	public static readonly string SwordPanel = "UI/Main/Partner/SwordPanel";
	
	//武魂天赋界面
	public static readonly string SoulPanel = "UI/Main/Soul/SoulPanel";
	/// <summary>
	/// The three soul entries share the Soul folder, and each field name matches its prefab name.
	/// </summary>
	public static readonly string UseSoulExpItemPanel = "UI/Main/Soul/UseSoulExpItemPanel";
	public static readonly string SoulRankPanel = "UI/Main/Soul/SoulRankPanel";

	
	//结义系统
	public static readonly string FellowPanel = "UI/Main/Partner/FellowPanel";
	//副本选择界面
	public static readonly string CopyScenePanel = "UI/Main/CopyScene/CopyScenePanel";

	/// <summary>
	/// Kept in CopyScene beside the copy-scene selection panel; the field and prefab names are the
	/// same.
	/// </summary>
	public static readonly string SMZTFailPanel = "UI/Main/CopyScene/SMZTFailPanel";

	//活动任务
	public static readonly string ActivityPanel = "UI/Main/Activity/ActivityPanel";
	
	
	//任务面板
	public static readonly string MissionTipsPanel = "UI/Main/MissionSystem/MissionTipsPanel";  //寻路点击后弹出的文字

	//每日任务面板
	public static readonly string DailyMissionListPanel = "UI/Main/MissionSystem/DailyMissionListPanel";  //每日任务

	//每日任务面板
	public static readonly string DailyMissionAward = "UI/Main/MissionSystem/DailyMissionAward";  //每日活跃值领取的奖励



	/// <summary>
	/// Placed directly under UI/Main, like MainFuncPanel and TopBarPanel, with no feature
	/// subfolder.
	/// </summary>
	public static readonly string ProgressBar = "UI/Main/ProgressBar";  //转圈载入
	
	/// <summary>
	/// The mission list, detail, title and dialog prefabs share the MissionSystem folder with the
	/// tips and daily entries above.
	/// </summary>
	public static readonly string MissionListPanel = "UI/Main/MissionSystem/MissionListPanel";

	public static readonly string MissionDetailPanel = "UI/Main/MissionSystem/MissionDetailPanel";
	
	public static readonly string MissionTitlePanel = "UI/Main/MissionSystem/MissionTitlePanel";
	
	public static readonly string MissionDialogPanel = "UI/Main/MissionSystem/MissionDialogPanel";
	
	//任务列表子项
	public static readonly string MissionListCell = "UI/Main/MissionSystem/MissionListCell";
	
	/// <summary>
	/// Also in MissionSystem, with the field name matching the prefab name.
	/// </summary>
	public static readonly string MultiPlayerMissionTypePanel = "UI/Main/MissionSystem/MultiPlayerMissionTypePanel";
	
	//添加引导提示面板
	public static readonly string GuideTips = "UI/Main/Guide/GuideTips";
	
	//添加中级引导面板
	public static readonly string FunctionGuidePanel = "UI/Main/Guide/FunctionGuidePanel";

	
	#region Gang
	//帮派主框架
	public static readonly string GangPanel = "UI/Main/Gang/GangPanel";
	/// <summary>
	/// In the Gang folder root, not in the GangFight subfolder that the fight panels use.
	/// </summary>
	public static readonly string GangMercenaryShopPanel = "UI/Main/Gang/GangMercenaryShopPanel";

    /// <summary>
    /// The field is named GangFightFinishPanel but the prefab file is GangPKFinishPanel.
    /// </summary>
    public static readonly string GangFightFinishPanel = "UI/Main/Gang/GangFight/GangPKFinishPanel";

	/// <summary>
	/// Kept under the Role folder, not under Gang like the other gang panels.
	/// </summary>
	public static readonly string GangFightDeadPanel = "UI/Main/Role/GangFightDeadPanel";

	/// <summary>
	/// The GangFight subfolder is used by the score, win, finish, bet, target and daily-death
	/// entries.
	/// </summary>
	public static readonly string GangFightScorePanel = "UI/Main/Gang/GangFight/GangFightScorePanel";

	public static readonly string GangDaZuoPanel = "UI/Main/Gang/GangDaZuoPanel";
	
	//帮派神树	
	public static readonly string GangTreePanel = "UI/Main/Gang/GangTreePanel";

	//帮派神兽
	public static readonly string GangActiveBeastPanel = "UI/Main/Gang/GangActiveBeastPanel";
	/// <summary>
	/// GangBeastPanel and GangActiveBeastPanel name two different prefabs in the same folder.
	/// </summary>
	public static readonly string GangBeastPanel = "UI/Main/Gang/GangBeastPanel";
	//帮派大作战 无尽沙漠防守战结果
	public static readonly string GangDefenceResultPanel = "UI/Main/Gang/GangDefenceResultPanel";

    public static readonly string GangFightWinPanel = "UI/Main/Gang/GangFight/GangFightWinPanel";

    /// <summary>
    /// Both remind panels sit in the Gang root beside GangPanel, not in GangFight.
    /// </summary>
    public static readonly string GangJoinRemindPanel = "UI/Main/Gang/GangJoinRemindPanel";
	
	public static readonly string GangPreFightRemindPanel = "UI/Main/Gang/GangPreFightRemindPanel";

	public static readonly string GangFightBetPanel = "UI/Main/Gang/GangFight/GangFightBetPanel";

	public static readonly string GangDailyFightDeadPanel = "UI/Main/Gang/GangFight/GangDailyFightDeadPanel";

	public static readonly string GangFightTargetPanel = "UI/Main/Gang/GangFight/GangFightTargetPanel";
	
	/// <summary>
	/// Gang activity ranking is separate from PKRankPanel and PVPActivityRankPanel, each with its
	/// own prefab.
	/// </summary>
	public static readonly string GangActivityRankPanel = "UI/Main/Gang/GangActivityRankPanel";
	
	#endregion
	
	#region 背包、法宝、翅膀
	/// <summary>
	/// Bag and item-count selection share the Bag folder; ChangeRoleNamePanel also lives there.
	/// </summary>
	public static readonly string BagPanel = "UI/Main/Bag/BagPanel";
	public static readonly string ItemCountSelectPanel = "UI/Main/Bag/ItemCountSelectPanel";

	
	public static readonly string FabaoPanel = "UI/Main/Fabao/FabaoPanel";
	
	/// <summary>
	/// Grouped with bag and fabao by region, but the prefab sits in the Player folder beside
	/// PlayerPanel.
	/// </summary>
	public static readonly string WingPanel = "UI/Main/Player/WingPanel";
	#endregion

	#region PK聊天
	/// <summary>
	/// Every chat entry in this region points into UI/Main/Chat.
	/// </summary>
	public static readonly string ChatPanel = "UI/Main/Chat/ChatPanel";
	
	//禁言和踢人
	public static readonly string ChannelBlockPanel = "UI/Main/Chat/ChannelBlockPanel";

	//自身发言
	public static readonly string SelfChatMsgPanel = "UI/Main/Chat/SelfChatMsgPanel";
	
	//他人发言
	public static readonly string OtherChatMsgPanel = "UI/Main/Chat/OtherChatMsgPanel";
	
	//系统发言 
	public static readonly string SystemChatMsgPanel = "UI/Main/Chat/SystemChatMsgPanel";
	
	//大喇叭
	public static readonly string SpeakerChatMsgPanel = "UI/Main/Chat/SpeakerChatMsgPanel";
    /// <summary>
    /// A second speaker prefab, separate from SpeakerChatMsgPanel, with InMain in its name.
    /// </summary>
    public static readonly string SpeakerChatMsgInMain = "UI/Main/Chat/SpeakerChatMsgInMain";

	//大喇叭和小喇叭的显示与隐藏的按扭
	public static readonly string HeadIconBtns = "UI/Main/Chat/HeadIconBtns";
	#endregion
	
	#region 帮助
	/// <summary>
	/// The only entry in the help region; it sits under Misc with CombatPowerPanel, ItemGetPanel
	/// and NewTitlePanel.
	/// </summary>
	public static readonly string HelpTipsPanel = "UI/Main/Misc/HelpTipsPanel";	
	#endregion
	
	#region 商店、拍卖
	/// <summary>
	/// ShopCell, AuctionItem, AuctionItemBtns and AuctionChangePageBtn lack the Panel suffix the
	/// other entries carry.
	/// </summary>
	public static readonly string ShopPanel = "UI/Main/Shop/ShopPanel";
	public static readonly string ShopCell = "UI/Main/Shop/ShopCell";
	public static readonly string AuctionPanel = "UI/Main/Auction/AuctionPanel";
	public static readonly string AuctionItem = "UI/Main/Auction/AuctionItem";
	public static readonly string AuctionItemBtns = "UI/Main/Auction/AuctionItemBtns";
	public static readonly string AuctionChangePageBtn = "UI/Main/Auction/AuctionChangePageBtn";
	/// <summary>
	/// The auction entries all sit in the Auction folder, while ShopPanel and ShopCell sit in Shop.
	/// </summary>
	public static readonly string AuctionPutOnPanel = "UI/Main/Auction/AuctionPutOnPanel";

	#endregion
	
	public static readonly string PlayerPanel = "UI/Main/Player/PlayerPanel";
	
	public static readonly string DSCJPanel = "UI/Main/Dianshichengjin/DSCJPanel";
    /// <summary>
    /// The field, folder and prefab all use the lower-case btfuli spelling.
    /// </summary>
    public static readonly string btfuliPanel = "UI/Main/btfuli/btfuliPanel";
	
	/// <summary>
	/// StorePanel, ShopPanel and IngotShopPanel are three separate prefabs in three folders.
	/// </summary>
	public static readonly string StorePanel = "UI/Main/Store/StorePanel";
	
	/// <summary>
	/// RewardPanel shares the Reward folder with NewPlayerRewardPanel and LoadExpPanel.
	/// </summary>
	public static readonly string RewardPanel = "UI/Main/Reward/RewardPanel";
	
	public static readonly string VipPanel = "UI/Main/Vip/VipPanel";

	/// <summary>
	/// The field reads Flop while the folder and prefab read Flip; the path must keep Flip.
	/// </summary>
	public static readonly string CopyRewardFlopPanel = "UI/Main/CopyRewardFlipPanel/CopyRewardFlipPanel";
	
	/// <summary>
	/// Stored in the Title folder, not an Achievement folder.
	/// </summary>
	public static readonly string AchievementAttrPanel = "UI/Main/Title/AchievementAttrPanel";
	
	/// <summary>
	/// Shares the CopyScene folder with the Arena prefab that both arena entries name.
	/// </summary>
	public static readonly string ArenaRewardPanel = "UI/Main/CopyScene/ArenaRewardPanel";
	
	//显示屏蔽的角色列表和声效控制
	public static readonly string PlayerSettingPanel = "UI/Main/PlayerSetting/PlayerSettingPanel";
	
	// 添加切线
	public static readonly string ChangeLinePanel = "UI/Main/Map/ChangeLinePanel";
	//线按扭
	public static readonly string LineBtn = "UI/Main/Map/LineBtn";

	//Bug提交 09.24
	public static readonly string BugSubmitPanel = "UI/Main/BugSubmit/BugSubmit";
	/// <summary>
	/// The notice panel and its button both come from UI/Common.
	/// </summary>
	public static readonly string NoticePanel = "UI/Common/NoticePanel";
	public static readonly string NoticeBtn = "UI/Common/NoticeBtn";
	
	/// <summary>
	/// Directly under UI/Main with no feature subfolder.
	/// </summary>
	public static readonly string TopBarPanel = "UI/Main/TopBarPanel";

    /// <summary>
    /// This LevelUpPanel in Common is distinct from XunXianLevelUpPanel and QuickLevelUpPanel, each
    /// of which has its own prefab.
    /// </summary>
    public static readonly string LevelUpPanel = "UI/Common/LevelUpPanel";

	public static readonly string MissionDonePanel = "UI/Common/MissionDonePanel";

	/// <summary>
	/// ExaminationPanel and ExamPanel name different prefabs, in the Examination and Exam folders.
	/// </summary>
	public static readonly string ExaminationPanel = "UI/Main/Examination/ExaminationPanel";
    
	public static readonly string GetItemTipsPanel = "UI/Common/GetItemTipsPanel";

	/// <summary>
	/// The skill-open and function-open entries live under Guide with GuideTips and
	/// FunctionGuidePanel.
	/// </summary>
	public static readonly string OpenSkillPanel = "UI/Main/Guide/OpenSkillPanel";
	/// <summary>
	/// The field is spelled OpenNewFuctionPanel while the prefab is OpenNewFunctionPanel; code must
	/// reference the field by its own spelling.
	/// </summary>
	public static readonly string OpenNewFuctionPanel = "UI/Main/Guide/OpenNewFunctionPanel";

	public static readonly string PreFunctionPanel = "UI/Main/PreFunction/PreFunctionPanel";

	/// <summary>
	/// Field name and prefab name differ: FxPanel loads XpPanel.
	/// </summary>
	public static readonly string FxPanel = "UI/Main/Fx/XpPanel";
	
	/// <summary>
	/// The XunXian folder also holds XianYuanShopPanel, though its name marks it as a shop.
	/// </summary>
	public static readonly string XunXianPanel = "UI/Main/XunXian/XunXianPanel";
	public static readonly string XunXianLevelUpPanel = "UI/Main/XunXian/XunXianLevelUpPanel";
	public static readonly string XianYuanShopPanel = "UI/Main/XunXian/XianYuanShopPanel";
	/// <summary>
	/// The prefab file name is spelled UIEffectPabel; the path must match that spelling to load.
	/// </summary>
	public static readonly string UIEffectPanel = "UI/Main/Effect/UIEffectPabel";
	
	public static readonly string QuickLevelUpPanel = "UI/Main/QuickLevelUp/QuickLevelUpPanel";
	
	/// <summary>
	/// The damage list and both boss result panels sit in CopyScene.
	/// </summary>
	public static readonly string DamageListPanel = "UI/Main/CopyScene/DamageListPanel";
	public static readonly string WildBossResultPanel = "UI/Main/CopyScene/WildBossResultPanel";
	/// <summary>
	/// Wild and world boss results are separate prefabs.
	/// </summary>
	public static readonly string WorldBossResultPanel = "UI/Main/CopyScene/WorldBossResultPanel";
	
	//战斗力
    public static readonly string CombatPowerPanel = "UI/Main/Misc/FCUpTipInMain";

	/// <summary>
	/// Folder and prefab are spelled RandList; the path must keep that spelling.
	/// </summary>
	public static readonly string RankListPanel = "UI/Main/RandList/RandListPanel";
	
	/// <summary>
	/// The IngotShop folder holds the shop, its cell and BuyItemPanel.
	/// </summary>
	public static readonly string IngotShopPanel = "UI/Main/IngotShop/IngotShopPanel";
	public static readonly string IngotShopCell = "UI/Main/IngotShop/IngotShopCell";
	public static readonly string BuyItemPanel = "UI/Main/IngotShop/BuyItemPanel";
	
	/// <summary>
	/// The RmbBag entries follow the IngotShop layout: a panel, a cell and a buy panel.
	/// </summary>
	public static readonly string RmbBagPanel = "UI/Main/RmbBag/RmbBagPanel";
	public static readonly string RmbBagCell = "UI/Main/RmbBag/RmbBagCell";
	public static readonly string BuyRmbBagPanel = "UI/Main/RmbBag/BuyRmbBagPanel";
	
	public static readonly string PVPActivityRankPanel = "UI/Main/CopyScene/PVPActivityRankPanel";
	
	//新手奖励 10.29
	public static readonly string NewPlayerRewardPanel = "UI/Main/Reward/NewPlayerRewardPanel";
	
	//秘籍
	public static readonly string MiJiPanel = "UI/Main/MiJi/MiJiPanel";
	
    /// <summary>
    /// One of the UI/Common entries, alongside NoticePanel, LevelUpPanel and GetItemTipsPanel.
    /// </summary>
    public static readonly string AutoPathFindPanel = "UI/Common/AutoPathFindPanel";

	//发现物品
	public static readonly string ItemGetPanel = "UI/Main/Misc/ItemGetPanel";
	
	//结义条件
	public static readonly string JieYiConditionPanel = "UI/Main/Social/JieYiConditionPanel";
	/// <summary>
	/// The JieYi name-setting panel sits in Social beside the condition panel.
	/// </summary>
	public static readonly string SetJieYiNamePanel = "UI/Main/Social/SetJieYiNamePanel";
	
	//头衔
	public static readonly string NewTitlePanel = "UI/Main/Misc/NewTitlePanel";
	
	//活动推荐
	public static readonly string FlowerRecommendPanel = "UI/Main/FlowerRecommend/FlowerRecommendPanel";
	/// <summary>
	/// The tips panel shares the FlowerRecommend folder with its main panel.
	/// </summary>
	public static readonly string FlowerRecommendTipsPanel = "UI/Main/FlowerRecommend/FlowerRecommendTipsPanel";
	/// <summary>
	/// The prefab is WuYinShiAndEquipShop, without the Panel suffix that the field carries.
	/// </summary>
	public static readonly string WuYinShiAndEquipShopPanel = "UI/Main/Shop/WuYinShiAndEquipShop";
	public static readonly string ExchangeShopPanel = "UI/Main/Shop/ExchangeShopPanel";
	
	//离婚
	public static readonly string DivorceTypePanel = "UI/Main/Social/DivorceTypePanel";

    //1000点反馈
    public static readonly string ChargeFeedbackPanel = "UI/Main/Charge/ChargeFeedbackPanel";
	
    //首冲
    public static readonly string FirstChargePanel = "UI/Main/Charge/FirstChargePanel";


    public static readonly string ExamPanel = "UI/Main/Exam/ExamPanel"; //考试系统
	
	//篝火狂欢
	public static readonly string BonfilePartyPanel = "UI/Main/BonfireParty/BonfirePartyPanel";
	
	//结婚
	public static readonly string WeddingOrderPanel = "UI/Main/Wedding/WeddingOrderPanel";
	/// <summary>
	/// Each wedding entry from here on lies under UI/Main/Wedding, and each field name matches its
	/// prefab name.
	/// </summary>
	public static readonly string WeddingFaHongBaoPanel = "UI/Main/Wedding/WeddingFaHongBaoPanel";
	public static readonly string WeddingInvitePanel = "UI/Main/Wedding/WeddingInvitePanel";
	public static readonly string WeddingGuestEntrancePanel = "UI/Main/Wedding/WeddingGuestEntrancePanel";
	public static readonly string WeddingVoteDongFangPanel = "UI/Main/Wedding/WeddingVoteDongFangPanel";
	public static readonly string WeddingTipsPanel = "UI/Main/Wedding/WeddingTipsPanel";
	//双倍经验
	public static readonly string LoadExpPanel = "UI/Main/Reward/LoadExpPanel";
	
	//鸿蒙幻境面板
	public static readonly string DeathPanelInBossScene = "UI/Main/CopyScene/DeadPanelInBossScene";
    //七日活动
    public static readonly string SevenDayActPanel = "UI/Main/Activity/SevenDayActPanel";
    //资源寻回
	public static readonly string ResourceFindPanel = "UI/Main/Activity/ResourceFindPanel";
	//黄金装备商店
    public static readonly string GoldEquipShopPanel = "UI/Main/Shop/GoldEquipExchangePanel"; 
	
	//新手神秘礼物
	public static readonly string NewPlayPanel = "UI/Main/MiJi/NewPlayPanel";
	//限时活动，幸运大转盘
	public static readonly string RotateTablePanel = "UI/Main/Activity/RotateTablePanel";
	//充值活动
	public static readonly string DicePanel = "UI/Main/Charge/DicePanel";
	//积分兑换商城
	public static readonly string ScoreShopPanel = "UI/Main/Shop/ScoreShopPanel";

	//活动面板
	public static readonly string ActivityPanelNew = "UI/Main/CopyScene/ActivityPanelNew";
	/// <summary>
	/// ActivityPanelNew, ActivityTipPanel and ActivityCalendarPanel live in CopyScene, while
	/// ActivityPanel itself is in Activity.
	/// </summary>
	public static readonly string ActivityTipPanel = "UI/Main/CopyScene/ActivityTipPanel";

	//新活动日历面板
	public static readonly string ActivityCalendarPanel = "UI/Main/CopyScene/ActivityCalendarPanel";
	
	/// <summary>
	/// Lives under the Login folder rather than Main.
	/// </summary>
	public static readonly string WaitLoginPanel = "UI/Login/WaitLoginPanel"; 
	/// <summary>
	/// Lives under the Loading folder rather than Main.
	/// </summary>
	public static readonly string LoadOperaPanel = "UI/Loading/LoadOperaPanel";

	public static readonly string CardPanel = "UI/Main/Card/CardPanel";

	//时装界面
	public static readonly string FashionPanel = "UI/Main/Fashion/FashionPanel";
	//取名界面
	public static readonly string ChangeRoleNamePanel = "UI/Main/Bag/ChangeRoleNamePanel";

    //狂欢庆典面板
    public static readonly string CarnivalActivityPanel = "UI/Main/CarnivalActivity/CarnivalActivityPanel";
    #endregion

	#region 各阶段的固定界面
	/// <summary>
	/// Names the stage managers register their panels under, not resource paths.
	/// </summary>
	public static readonly string LaunchPanel = "LaunchPanel";
	/// <summary>
	/// The field is TipPanel while the stored name is TipsPanel; lookups compare against the string
	/// value, not the field name.
	/// </summary>
	public static readonly string TipPanel = "TipsPanel";
	/// <summary>
	/// Like LaunchPanel, each value from here to CreateRolePanel is a bare name equal to its field
	/// name.
	/// </summary>
	public static readonly string LoadingPanel = "LoadingPanel";
	public static readonly string MainPanel = "MainPanel";
	/// <summary>
	/// WaitLoadingPanel is a bare name here, separate from WaitLoginPanel, which is a resource path
	/// under UI/Login.
	/// </summary>
	public static readonly string WaitLoadingPanel = "WaitLoadingPanel";
	public static readonly string QuickLoginPanel = "QuickLoginPanel";
	public static readonly string RegisterPanel = "RegisterPanel";
	public static readonly string SelectRolePanel = "SelectRolePanel";
	public static readonly string CreateRolePanel = "CreateRolePanel";
	#endregion
}
