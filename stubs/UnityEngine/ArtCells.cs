// Stand-in for the Unity engine (UnityEngine.dll): the rows of cells that missing art held. A prefab
// the build lacks is a blank placeholder (Assets.cs); where the game's code counts the cells that the
// prefab held under one of its objects, the placeholder has that many blank children (Transform.cs),
// each carrying the script asked of it and named by its index (or from a first number, FirstNames). Keyed by the asset's name and the object's path under it; the
// counts are those the code states; a * in a path stands for any one object's name. A script's inspector
// array (Script.field) holds as many blank objects. The objects the art held inactive start so;
// those it held with a toggle on, or with a script that nothing adds, carry it; a script it held
// switched off starts so, and one it did not hold is not handed out; those whose change it joined
// to a script's method call it.
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class ArtCells
    {
        internal static readonly Dictionary<string, int> Counts = new Dictionary<string, int>
        {
            { "BagGridPanel", 25 },     // a page of the bag (BagGridPanel.MaxCount)
            { "ComposeGridPanel", 25 }, // a page of the compose bag (ComposeGridPanel.MaxCount)
            { "RolePanel/BagPanel/ModelShowPanel/EquipCells", 10 },    // the body's slots 0-9, named by their slot (EquipCell)
            { "PlayerPanel/PlayerAttr/Attr/ModelShowPanel/EquipCells", 10 },   // another player's slots 0-9 (PlayerModelShowPanel)
            { "StorePanel/3_Store/0_GridPanel", 25 },       // a page of the warehouse (StorePanel.StoreCellNumPrePage)
            { "SocialPanel/FriendPanel/RightPanel/RelationshipPanel/JieYi/Info/ScrollView/Grid", 3 },    // a sworn group's brothers (JieYiPanel.MaxJieYiItem)
            { "AuctionPutOnPanel/3_AuctionGridPanel", 24 },     // the bag's items to put on sale (AuctionPutOnPanel.Max_AuctionCell_Num)
            { "ResolveGrid/ResolveBag", 12 },               // a page of bag equipment to resolve (EquipPanel.bagCellCountForResolve)
            { "EquipResolvePanel/Infor/ResolveBefore", 12 },    // the equipment put in to resolve, 12 at most
            { "EquipResolvePanel/Infor/ResolveAfter", 12 },     // what they resolve into, one cell each
            { "GemPanel/Gem/Gems/GemGrid", 10 },            // the ten equipment positions' gems, named by position (GemToggle)
            { "GemPanel/InlayReady/ScrollView/List", 5 },   // a position's five slots (GemPanel.inlayCellList)
            { "GemPanel/Gem/Gems/GemGrid/*/Gems", 6 },      // a position's gem icons (GemToggle.gems)
            { "FirstChargePanel/3_Info/Reward", 5 },     // the first charge's five rewards (FirstChargePanel.GetRewardId)
            { "VipPanel.poss", 3 },     // the three parts VipPanel.InitPoss moves
            { "ChargeExtroInfoItem/Info/Rewards", 4 },  // a charge activity tier's reward cells (ChargeExotroActivityItem)
            { "ChargeHaoXiaItem/Info/Rewards", 2 },     // a heroes club group's tiers (ChargeHaoXiaItem)
            { "ChargeRebateExoInfo/Info/Rewards", 2 },  // a rebate tier's reward cells (ChargeRebateItem)
            { "ChargeCardPanel/Cards", 2 },     // the cards (ChargeCardPanel's CardItem), as many as the config's
            { "ActivityExtroInfoItem/Info/Rewards", 4 },    // a wonderful activity goal's reward cells (ActivityExtroInfoItem)
            { "BossheadInMain/1_HPBar", 5 },        // the boss bar's five segments, a fifth of the hp each (BossHeadInMain)
            { "RandSubPanel/TopThree/Normal", 3 },          // a board's top three (RandSubPanel's RandTopN, ranks 1-3)
            { "XunXianPanel/3_equiped/ScrollView/Grid", 2 },    // the worn treasures' pages (XunXianPanel.equipPageNum)
            { "XunXianPanel/3_equiped/ScrollView/Grid/*", 7 },  // a page's cells, read 0 to equipPageSlotCount, named by their slot from 1
            { "ChatPanel/11_EmotionPanel/4_EmotionPanel/ScrollView/Grid", 2 },   // the emote pages (EmotionPanel.pageCount), named by their index, which OnEmotionBtnClick reads
            { "ExamPanel/ExtroInfo/Question/Answers", 4 },  // a question's answers A-D (ExamPanel's ExamAnswer)
            { "MainPanel/PVPRankRoot/PVPActivityRankPanel/2_ScrollView/Grid", 10 },  // the melee's top ten (PVPActivityRankPanel.rankCell)
            { "MainPanel/WBRoot/BDPanel/2_ScrollView/Grid", 10 },  // the wild boss's top ten (WorldBossDamageList.rankCell)
            { "QianDaoGridPanel", 30 },     // the sign-in days' cells (QianDaoPanel.BagCount)
            { "WildBossResultPanel/Success/RankPart/4_ShowListPart/1_ScrollView/1_Grid", 4 },  // a page's four rows (WildBossResultPanel.PageRefresh)
            { "WorldBossResultPanel/Success/RankPart/4_ShowListPart/1_ScrollView/1_Grid", 4 },  // a page's four rows (WorldBossResultPanel.PageRefresh)
            { "WorldBossResultPanel/Success/RankPart/4_ShowListPart/TitleLabels", 5 },  // the columns' titles (WorldBossResultPanel.personTitles)
            { "RewardOnLinePanel/RewardInfor/Items", 2 },   // the online gifts, one a TimeReward row of rewardType 1 (RewardOnLinePanel.UpdateInfo)
            { "NewPlayerRewardPanel/RewardInfor/Items", 2 },    // the new-player gifts, one a TimeReward row of rewardType 3 (NewPlayerRewardPanel.InitInfo)
            { "DicePanel/Rewards", 18 },    // the dice board's squares 0-17 (DicePanel.DealWithThrowSuccess)
            { "ArenaPanel/Info/Player/SrollView_Players/Players", 3 },  // the opponents' cards of a page (ArenaPanel.RefreshPlayerList), the first named 0_PlayerInArena
            { "ArenaPanel/Info/Player/Bg/Anchor/Camera", 3 },   // their models, one a card (ArenaModel)
            { "ArenaPanel/Info/Rank/ScrollView_Rank/Grid", 10 },    // a page's ten rows of the ladder (ArenaPanel.RefrenshRank)
            { "ArenaPanel/Info/Rank/ScrollView_Rank/Grid/*/Tags", 3 },  // a row's medals of ranks 1-3 (PlayerInRankArena)
            { "ArenaPanel/Info/Record/ScrollView/Grid", 20 },   // the record's lines, newest first (ArenaPanel.recordNumberLimit)
            { "ArenaRewardItem/TopThree", 3 },  // a reward row's badges of ranks 1-3 (ArenaRewardItem)
            { "ArenaRewardItem/Rewards", 5 },   // its reward cells, one a pair of its ArenaReward list (ten numbers)
            { "RotateTablePanel/Table/RolatePage/RefreshRewards", 7 },  // the wheel's drawn items, one a position of RotateTableReward (itemId1-7)
            { "RotateTablePanel/Table/RolatePage/RewardHighLight", 7 }, // their highlights, which the turn runs over (RotateTablePanel.PlayerAnim)
            { "SevenDaySubPanel/Goods", 3 },    // a day's limited goods' slots (SevenDayActSubPanel's SevenActGood), as a goal row's limiltGood1-3
        };

        // Rows whose cells are named by their slot from a first number rather than their index.
        internal static readonly Dictionary<string, int> FirstNames = new Dictionary<string, int>
        {
            { "XunXianPanel/3_equiped/ScrollView/Grid/*", 1 },  // XunXianEquipCell reads its slot from its name
            { "MainPanel/PVPRankRoot/PVPActivityRankPanel/2_ScrollView/Grid", 1 },  // PVPActivityRankCell reads its rank from its name
            { "MainPanel/WBRoot/BDPanel/2_ScrollView/Grid", 1 },   // WorldBossDamageRankCell reads its rank from its name
        };

        // The objects the art held inactive (asset name first, then the path under it): a placeholder
        // made for one starts inactive.
        internal static readonly HashSet<string> Inactive = new HashSet<string>
        {
            "SkillPanel/FabaoSkillPanel",   // the fabao tab, whose button SkillPanel always hides
            "FabaoPanel/ShowPanel",     // the fabao's show page, which nothing opens (FabaoShowPanel fills itself when enabled after its Init)
        };

        // The objects the art held with a toggle (NGUI's UIToggle) switched on: a placeholder made for
        // one carries it so.
        internal static readonly Dictionary<string, int> ToggledOn = new Dictionary<string, int>
        {
            { "ChannelBlockPanel/4_BlockPanel/*", 1 },  // the channels, none blocked (ChannelBlockPanel.Start clicks off the blocked)
        };

        // The objects the art held with their toggle in a radio group (its number): a placeholder made for one carries it.
        internal static readonly Dictionary<string, int> Groups = new Dictionary<string, int>
        {
            { "ChargeItem", 21 },   // the charge activities' tabs, one shown at a time (ChargeItem hides its panel when switched off)
            { "ActivityCategoryItem", 22 },     // the activity hall's categories, one open at a time
            { "SubWorldBoss", 23 },     // the world bosses, one boss's info shown at a time (WorldBossItem hides it when switched off)
            { "ChatPanel/3_ChannelBtn/*", 24 },  // the chat's channels, one on at a time
            { "SkillPanel/3_BtnPlayerSkill", 25 },     // the skill panel's player and fabao tabs (SkillPanel.Start switches one on)
            { "SkillPanel/4_BtnSwordSkill", 25 },
            { "BeastBtn", 26 },     // the mounts' rows, the chosen one shown (BeastPanel, PlayerPartnerPanel switch it on)
            { "GangCreatePanel/2_CampPart/*", 50 },     // the new gang's camp, one chosen (GangCreatePanel keeps GangCampId of the one switched on)
            { "MyGangDetailPanel/3_Options/*", 51 },    // the gang's tabs: members, applications, activities, one page shown (MyGangDetailPanel)
            { "MyGangDetailPanel/4_GangMemberListPanel/1_ScrollView/1_Grid/*", 52 },   // the member rows, the one on the member chosen (GangTabMemItem, GangMemMgrPanel)
            { "GangChangJobPanel/2_TogglePart/*", 53 },     // the job to give, one chosen (GangMemChangJobPanel keeps lastSelToggle)
            { "GangBeastPanel/1_Toggle/*", 54 },    // the gang beast's tabs, feed or skills (GangBeastPanel)
            { "GangRedpacketPanel/3_TitleBtn/*", 55 },  // the red packets' tabs: the gang's, send, get (GangRedpacketPanel switches the one clicked on)
            { "GangBuildingPanel/1_BuildPanel/3_OpPart/*", 56 },    // the book's tabs, learn or study (GangBuildingPanel reads which is on)
            { "SingleOrTeamCopy/ExtroInfo/BackgroundPart/*", 80 },  // a copy's tiers, one chosen (SingleOrTeamCopy.OnOneDifficultItemSelect)
            { "SingleOrTeamCopy/ExtroInfo/Buttons/DropTabButtons/*", 81 },  // a copy's single and team tabs, one mode at a time
            { "CopyItem", 82 },     // the copy hall's activities, one open (CopyScenePanel.CurrentSelectedItem)
            { "SubActivityCopyItem", 83 },  // the copy hall's sub-activities, one chosen (kept on, as DisableToggleButton says)
            { "ActivityItem", 84 },     // the running events' tabs, one panel shown (ActivityItem hides it when switched off)
            { "ActivityBtnItem", 85 },  // the carnival's tabs, one panel shown (ActivityBtnItem hides it when switched off)
            { "ChargeAimCount", 86 },   // the group charge's tiers, one page shown (ChargeAimCount hides it when switched off)
            { "VipButtonItem", 87 },    // the VIP levels, one shown (VipPanel.OnOneVipButtonClick)
            { "ArenaPanel/Other/Toggles/*", 88 },   // the arena's opponents and ladder tabs
            { "WorldBossResultPanel/Success/RankPart/1_GangRank", 89 },  // the world boss result's gang and damage boards
            { "WorldBossResultPanel/Success/RankPart/2_DamageRank", 89 },
            { "RewardPanel/Toggles/*", 90 },    // the welfare tabs, one page shown (RewardToggle hides it when switched off)
            { "RewardOnLinePanel/RewardInfor/Items/*", 91 },    // the online gifts, one chosen (RewardDataManager.curOnLineChose)
            { "NewPlayerRewardPanel/RewardInfor/Items/*", 92 },     // the new-player gifts, one shown (NewPlayerRewardPanel.RefreshReward)
            { "SevenDayActItem", 93 },  // the seven days, one day's page shown (SevenDayActItem hides it when switched off)
            { "SevenDaySubPanel/Toggles/*", 94 },   // a day's goals and limited goods tabs
            { "GemItem", 60 },  // the gem panel's cells, bag gems and a position's slots, one chosen (GemCell.OnToggleChange);
            { "GemPanel/InlayReady/ScrollView/List/*", 60 },    // the hidden NotUseToggle, switched on,
            { "GemPanel/NotUseToggle", 60 },    // leaves none chosen (GemPanel.ResetToggle); on another tab of the forge
            { "EquipInheritPanel/ExtroInfo/Toggles/*", 60 },    // inheriting plain or perfect (EquipInheritPanel's handlers)
            { "EquipPanel/Equip", 61 },     // the forge's equipment and artefact choices (EquipPanel.OnShenQiToggleStateChange chooses the equipment back)
            { "EquipPanel/ShenQi", 61 },
            { "PartnerPanel/BeastPanel/peiyangBtn", 62 },   // the partner panel's two tabs (PartnerPanel.RefreshBtnToggle)
            { "PartnerPanel/BeastPanel/qiehuanBtn", 62 },
            { "SoulPanel/Options/*", 63 },  // the soul panel's tabs (SoulPanel.OpenTargetPanel)
            { "SoulBtn", 64 },  // the soul list's rows, the chosen soul the one shown (SoulPanel.Show)
            { "SoulPanel/SoulSkillPanel/SkillObj/*", 65 },  // a soul's skills (SoulSkillPanel.OpenTargetSoulSkill), and on another tab
            { "SoulPanel/SoulDefencePosPanel/DefencePosObj/*", 65 },    // the soul to guard a position (SoulDefencePosPanel.OnClickSaveBtn takes the one on)
            { "WingPagePoint", 66 },    // the page dots of the wings' looks and the guarding souls, the page's on (WingPanel._RefreshChangePanel)
            { "XianYuanShopPanel/5_BtnLingBao", 67 },   // the treasure shop's two tabs (XianYuanShopPanel.OnLingBaoBtnClick)
            { "XianYuanShopPanel/6_BtnYiBao", 67 },
            { "CardPanel/TitleBtns/*", 68 },    // the card panel's tabs (CardPanel.choseToggle)
            { "CardTypeItem", 69 },     // the cards' type tabs (CardTypeItem), and on the other page
            { "CardGroupTypeItem", 69 },    // the card groups' type tabs (CardGroupItem.Chose)
            { "FashionCategory", 70 },  // the costume categories (FashionCategory.OnToggleChange)
            { "ExchangeShopPanel/0_Toggle/*", 71 },     // the exchange shop's tabs, mount, wing and title (each hides its page when switched off)
            { "ExchangeShopPanel/1_Toggle/*", 71 },     // and the equipment kinds
            { "GoldEquipExchangePanel/Toggle/*", 72 },  // the gold equipment shop's kinds (GoldEquipShop.OnToggleEquipExchange)
            { "WuYinShiAndEquipShop/Toggles/*", 73 },   // the equipment shop's kinds (WuYinShiAndEquipShop.OnToggleEquipChange)
            { "AuctionPanel/3_BtnBuy", 74 },    // the auction's buy and sale tabs (AuctionPanel.OnBuyBtnClick), and the put-on panel's
            { "AuctionPanel/4_BtnSale", 74 },
            { "AuctionPutOnPanel/1_Btns/*", 74 },   // kinds (AuctionPutOnPanel.OnBtnTypeToggleClick): the one unloads the other
            { "AuctionPanel/5_Types/ScrollView/Table/*/1_Bg", 75 },     // the auction's kinds and their sub-kinds, the one
            { "AuctionPanel/5_Types/ScrollView/Table/*/Tween/*", 75 },  // asked for (AuctionPanel.OnBtnWeaponToggleClick), and
            { "AuctionPutOnPanel/3_AuctionGridPanel/*", 75 },   // the bag item to put on sale (AuctionCell.OnSelfClick)
            { "AuctionPanel/7_AuctionItem/0_Title/Buy/AuctionQualityBtns/Btn0", 76 },   // the quality asked for (AuctionPanel.OnQualityBtnsClick)
            { "AuctionPanel/7_AuctionItem/0_Title/Buy/AuctionQualityBtns/Btn1", 76 },
            { "AuctionPanel/7_AuctionItem/0_Title/Buy/AuctionQualityBtns/Btn2", 76 },
            { "AuctionPanel/7_AuctionItem/0_Title/Buy/AuctionQualityBtns/Btn3", 76 },
            { "AuctionPanel/7_AuctionItem/0_Title/Buy/AuctionQualityBtns/Btn4", 76 },
            { "AuctionPanel/7_AuctionItem/0_Title/Buy/AuctionQualityBtns/Btn5", 76 },
            { "IngotShopPanel/3_BtnRecommend", 77 },    // the ingot shop's tabs (IngotShopPanel.RefreshBtnToggle)
            { "IngotShopPanel/4_BtnDaily", 77 },
            { "IngotShopPanel/5_BtnTrain", 77 },
            { "IngotShopPanel/6_BtnGem", 77 },
            { "IngotShopPanel/7_BtnSpecial", 77 },
            { "IngotShopPanel/8_BtnVip", 77 },
            { "RmbBagPanel/3_BtnRide", 78 },    // the gift bags' tabs (RmbBagPanel.RefreshBtnToggle)
            { "RmbBagPanel/4_BtnWing", 78 },
            { "RmbBagPanel/5_BtnRideAdv", 78 },
            { "RmbBagPanel/6_BtnExp", 78 },
            { "RmbBagPanel/7_BtnMagic", 78 },
            { "RmbBagPanel/8_BtnWingAdv", 78 },
            { "ShopPanel/TypeBtnGrid/*", 79 },  // the shop's kinds (ShopPanel.RefeshShopCellList)
            { "SocialPanel/TabMenu/*", 30 },    // the social tabs: friends, mail, titles (SocialPanel shows the one switched on)
            { "SocialPanel/FriendPanel/Options/*", 31 },    // the friend lists' tabs (FriendPanel fills the one switched on)
            { "SocialPanel/EmailPanel/Options/*", 32 },     // the mail's receive and write tabs (MailPanel)
            { "ReceiveMailItem", 33 },  // the mails, the one switched on read (MailReceiveItem)
            { "SendFriendNameItem", 34 },   // the friends to write to, one the receiver (MailPanel.OnSendFriendItemClick)
            { "FlowerItem", 35 },   // the flowers to give, one chosen (FlowerItemPanel)
            { "WeddingFaHongBaoPanel/Grid/*", 36 },     // the red packets' sizes, one chosen (WeddingFaHongBaoPanel.selectIndex)
            { "TitleTypeItem", 37 },    // the title types' tabs (TitleTypePanel)
            { "PlayerPanel/Cat/*", 38 },    // another player's tabs: attributes, fabao, soul, partner (PlayerPanel)
            { "PlayerSettingPanel/7_ShowSetting/Quality/*", 39 },   // the quality, one level (PlayerSettingPanel)
            { "PlayerSettingPanel/7_ShowSetting/PlayerInScreen/*", 40 },    // the players shown, one level (PlayerSettingPanel)
            { "PlayerSettingPanel/6_HookSetting/6_Soul/AutoSoul", 41 },     // soul power used by itself or not (PlayerSettingPanel)
            { "PlayerSettingPanel/6_HookSetting/6_Soul/UnAutoSoul", 41 },
            { "BugSubmit/Infor/TimeToggles/*", 42 },    // when the bug came, one (BugSubmitPanel.bugTime)
            { "BugSubmit/Infor/TypeToggles/*", 43 },    // what the bug is about, one (BugSubmitPanel.bugType)
            { "CreateRolePanel/RoleInfo/MaleBtn", 44 },     // the new role's sex, male or female (CreateRolePanel.MaleOrFemaleButtonClick)
            { "CreateRolePanel/RoleInfo/FemaleBtn", 44 },
            { "CreateRolePanel/ProfessionList/*", 45 },     // the new role's profession (CreateRolePanel.SetProfessionToggleStatus)
            { "RandItem", 46 },     // the boards' tabs (RandItem hides its board when switched off)
            { "RankExoItem", 47 },  // a board's rows, one showing its buttons (RankExoItem hides them when switched off)
            { "ExaminationCategoryItem", 48 },  // the examination's categories (ExaminationCategoryItem)
            { "SelectRolePanel/RoleList/*/SelectBtn", 49 },     // the account's roles, one chosen (RoleBtn)
            { "MainPanel/MissionModule/Anim/MissionBtn", 100 },  // the tracker's mission and team tabs (MissionInMain reads which is on)
            { "MainPanel/MissionModule/Anim/TeamBtn", 100 },
            { "MissionListPanel/3_BtnCurrent", 101 },  // the mission list's current and acceptable tabs (MissionListPanel.Start switches one on)
            { "MissionListPanel/4_BtnCanAccept", 101 },
            { "MissionListCell", 102 },     // the mission list's rows, the one clicked the mission shown (MissionListPanel.CurrentMissionId)
            { "TeamPanel/ListInfo/btn_Accept", 103 },    // the team panel's tabs: applications, nearby, published (TeamPanel reads which is on, ShowPublishPage switches one on)
            { "TeamPanel/ListInfo/btn_Around", 103 },
            { "TeamPanel/ListInfo/btn_Publish", 103 },
            { "NoticeBtn", 104 },   // the notices, the one chosen shown (NoticePanel.ResetNotices switches the first on)
            { "SelectServerPanel/ServerRegion/3_Area/0_MyAreaBtn", 105 },     // the server list's my and advised tabs (SelectServerPanel.Show switches one on)
            { "SelectServerPanel/ServerRegion/3_Area/1_AdviseAreaBtn", 105 },
        };

        // The scripts the art held switched off (the object's path, then the script's name): a
        // placeholder made for one carries it so.
        internal static readonly HashSet<string> Disabled = new HashSet<string>
        {
            "XunXianCell.UIToggle",     // a treasure cell's toggle, which XunXianCell.OnSelfClick switches itself when choosing what to swallow
        };

        // The scripts the art did not hold on an object that the code asks of it (the object's path, then
        // the script's name): a placeholder made for one hands none out.
        internal static readonly HashSet<string> Without = new HashSet<string>
        {
            "SelfChatMsgPanel/ChatBtn/BackGround.UILabel",  // a message's bubble: ChatCell reads its link from ContentLabel
            "OtherChatMsgPanel/ChatBtn/BackGround.UILabel", // (a system message's bubble holds its own text)
        };

        // The objects the art held with a script that nothing adds: a placeholder made for one carries it.
        internal static readonly Dictionary<string, string> Scripts = new Dictionary<string, string>
        {
            { "WuYinShiAndEquipShop/EquipShopPanel/6_ShopCellPanel/9910", "HelpTipsBtn" },  // the shop's help tip, its Dictionary id the name (EquipShopPanel.ShopTipsIndex)
            { "BonfirePartyPanel", "BonfilePartyPanel" },   // the bonfire party's panel (Panels.BonfilePartyPanel), its script named otherwise
            { "QianDaoGridPanel", "QianDaoBagGridPanel" },  // the sign-in days' grid, whose click asks for the day of the cell tapped
            { "QianDaoGridPanel/*", "BagCell" },    // a sign-in day's cell (QianDaoPanel gathers them)
            { "RewardOnLinePanel/RewardInfor/Items/*", "OnLineRewardItem" },
            { "NewPlayerRewardPanel/RewardInfor/Items/*", "NewPlayerRewardToggle" },
            { "DicePanel/Rewards/*", "DiceItem" },
            { "MainPanel/SkillModule/SkillBtns", "SkillBtnInMain" },    // the skill buttons, beside LotButtonShowBtn and AutoBtn (MainPanel.InitSkillBtn finds the script among its children)
            { "GoldEquipExchangePanel", "GoldEquipShop" },  // the gold equipment shop (Panels.GoldEquipShopPanel), its script named otherwise
            { "GangFightScorePanel", "GangFightScoreInfoPanel" },  // the gang fights' scores (Panels.GangFightScorePanel), its script named otherwise
            { "SkillSlotPanel/0_BtnSkill", "UIDragDropForSkill" },  // a skill of the skill panel's list, dragged onto an equip slot
            { "SkillPanel/PlayerSkillPanel/5_EquipedSkill/*", "UIDragDropForSkill" },  // an equip slot, dragged onto another (the two swap)
            { "DeadPanelInBossScene", "DeathPanelInBossScene" },   // the world boss's death panel (Panels.DeathPanelInBossScene), its script named otherwise
            { "SkipTVPanel", "SkipTvPanel" },   // the cutscene's skip button (SequenceManager loads the prefab by the other spelling)
        };

        // The numbers the art held in a script's inspector field (Script.field; a bool field: not 0): a placeholder's script has them.
        internal static readonly Dictionary<string, float> Values = new Dictionary<string, float>
        {
            { "USSequencer.Duration", 3f },     // a cutscene's length in seconds, which its end waits for
            { "UIDragDropForSkill.cloneOnDrag", 1f },   // the skill list's items drag a copy (only a copy's release equips)
        };

        // The places the art held objects at apart (their local position): a placeholder made for one stands there.
        internal static readonly Dictionary<string, Vector3> Positions = new Dictionary<string, Vector3>
        {
            { "SkillPanel/PlayerSkillPanel/5_EquipedSkill/2_SkillSlot", new Vector3(-120f, 0f, 0f) },  // the equip slots in a row (HeroSkillManager.CheckDragReleaseRegion
            { "SkillPanel/PlayerSkillPanel/5_EquipedSkill/3_SkillSlot", new Vector3(0f, 0f, 0f) },     // takes the slot a drop lands near)
            { "SkillPanel/PlayerSkillPanel/5_EquipedSkill/4_SkillSlot", new Vector3(120f, 0f, 0f) },
        };

        // The objects whose change (a slider's onChange) the art joined to a method of a script above
        // them: a placeholder made for one carries the component and calls the method.
        internal static readonly Dictionary<string, string> Changes = new Dictionary<string, string>
        {
            { "BonfirePartyPanel/ProgressBar/UISlider", "UISlider:BonfilePartyPanel.OnValueChange" },  // a sip done when the bar fills
        };

        /// <summary>Joins the change of a placeholder made at this path as the art did (Changes).</summary>
        internal static void JoinChange(GameObject go, string path)
        {
            string change = Find(Changes, path);
            if (change == null) return;
            string[] parts = change.Split(':', '.');
            Component source = go.AddComponent(parts[0]);
            for (Transform at = go.transform.parent; at != null; at = at.parent)
                foreach (Component target in at.gameObject.m_Components)
                    if (target.GetType().Name == parts[1])
                    {
                        System.Reflection.FieldInfo list = source.GetType().GetField("onChange");
                        System.Type callback = list.FieldType.GetGenericArguments()[0].GetNestedType("Callback");
                        object call = System.Activator.CreateInstance(list.FieldType.GetGenericArguments()[0], System.Delegate.CreateDelegate(callback, target, parts[2]));
                        list.FieldType.GetMethod("Add").Invoke(list.GetValue(source), new[] { call });
                        return;
                    }
        }

        /// <summary>Where the art held the object at this path (its local position).</summary>
        internal static Vector3 Position(string path)
        {
            return Find(Positions, path);
        }

        /// <summary>The cells the art held under the object at this path (asset name first), 0 for none.</summary>
        internal static int Count(string path)
        {
            return Find(Counts, path);
        }

        /// <summary>The name of the first cell under the object at this path: 0 unless FirstNames says.</summary>
        internal static int First(string path)
        {
            return Find(FirstNames, path);
        }

        /// <summary>Whether the art held the object at this path with its toggle on.</summary>
        internal static bool StartsOn(string path)
        {
            return Find(ToggledOn, path) > 0;
        }

        /// <summary>The radio group of the toggle the art held on the object at this path, 0 for none.</summary>
        internal static int Group(string path)
        {
            return path != null ? Find(Groups, path) : 0;
        }

        /// <summary>The script the art held on the object at this path, or null.</summary>
        internal static string Script(string path)
        {
            return Find(Scripts, path);
        }

        /// <summary>The path, below the object at this path, of the object the art held with this script (Scripts), or null.</summary>
        internal static string Holder(string path, string script)
        {
            foreach (KeyValuePair<string, string> row in Scripts)
                if (row.Value == script && row.Key.StartsWith(path + "/", System.StringComparison.Ordinal) && !row.Key.Contains("*"))
                    return row.Key.Substring(path.Length + 1);
            return null;
        }

        static T Find<T>(Dictionary<string, T> rows, string path)
        {
            string[] parts = path.Split('/');
            foreach (KeyValuePair<string, T> row in rows)
            {
                string[] key = row.Key.Split('/');
                if (key.Length != parts.Length) continue;
                int i = 0;
                while (i < key.Length && (key[i] == "*" || key[i] == parts[i])) i++;
                if (i == key.Length) return row.Value;
            }
            return default(T);
        }
    }
}
