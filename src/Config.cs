using System.Collections.Generic;
using UnityEngine;
using System.Data;

/// <summary>
/// Static facade over the configuration tables: LoadTabels fills every table's in-memory dictionary
/// once, and the Get methods forward to each table's own lookup, returning null for an id that was
/// never loaded.
/// </summary>
public class Config
{
    // Character kinds, as the RoleType of a sprite (the Enum_ObjType numbers).
    public enum PERSON_TYPE
    {
        PERSON_TYPE_ENEMY = 4,
        PERSON_TYPE_HOST = 6,
        PERSON_TYPE_ROBOT = 7,
    }

    // PK modes, as the pkMode of a player (the Enum_PKModeType numbers).
    public enum PLAYER_PKMODE
    {
        PEACE_MODE = 1,
        TEAM_MODE = 3,
        GANG_MODE = 4,
        KF_MODE = 5,
        SLAUGHTER_MODE = 6,
    }

    public enum PKState
    {
        // killPoint from which a player counts as aggressive (shows the kill point icon).
        AGGRESSIVENESS_VALUE = 1,
    }

    public enum OBJ_TYPE
    {
        PLAYER = 6,
    }

    // Status bits, as passed to IsOnStatus.
    public enum PlayerStatus
    {
        Hiding = 64,
    }

    /// <summary>
    /// Every table is read through database handle 0 on DBManager; the reader is handed straight to
    /// ReadData, which walks it to the end.
    /// </summary>
    private static IDataReader GetReader(string szSql)
    {
        return DBManager.Instance.GetResult(0, szSql);
    }

    /// <summary>
    /// Must run before any Get accessor is used, because each table's dictionary starts empty and
    /// GetData only looks it up. The tables are loaded one after another in alphabetical order, and
    /// no table reads another while loading, so the order carries no dependency.
    /// </summary>
    public static void LoadTabels()
    {
		// ReadData returns false when a table holds a duplicate id, but the result is discarded
		// here. A duplicate therefore stops that table partway and loading moves on to the next
		// table with no report.
		Activity.ReadData(GetReader(Activity.GetSql()));
		ActivityCalendar.ReadData(GetReader(ActivityCalendar.GetSql()));
		Arena.ReadData(GetReader(Arena.GetSql()));
		ArenaReward.ReadData(GetReader(ArenaReward.GetSql()));
		AttrFactor.ReadData(GetReader(AttrFactor.GetSql()));
		BeastBase.ReadData(GetReader(BeastBase.GetSql()));
		Bundles.ReadData(GetReader(Bundles.GetSql()));
		CardBase.ReadData(GetReader(CardBase.GetSql()));
		CardCopy.ReadData(GetReader(CardCopy.GetSql()));
		CardDeck.ReadData(GetReader(CardDeck.GetSql()));
		CardShop.ReadData(GetReader(CardShop.GetSql()));
		ColorConfig.ReadData(GetReader(ColorConfig.GetSql()));
		CommonActivityReference.ReadData(GetReader(CommonActivityReference.GetSql()));
		Composition.ReadData(GetReader(Composition.GetSql()));
		// Constant is keyed by a string id, as are ColorConfig, GameConfig, GMAccount, StrTransfer
		// and TitleReceive; their accessors below take a string instead of an int.
		Constant.ReadData(GetReader(Constant.GetSql()));
		// Each GetSql names its columns in the exact order ReadData reads them by index, so
		// changing one side without the other shifts every field after the change.
		CopyAI.ReadData(GetReader(CopyAI.GetSql()));
		CopyScene.ReadData(GetReader(CopyScene.GetSql()));
		CopySceneFixer.ReadData(GetReader(CopySceneFixer.GetSql()));
		CopyScenereward.ReadData(GetReader(CopyScenereward.GetSql()));
		DialogGut.ReadData(GetReader(DialogGut.GetSql()));
		DiceReward.ReadData(GetReader(DiceReward.GetSql()));
		Dictionary.ReadData(GetReader(Dictionary.GetSql()));
		DragonTiger.ReadData(GetReader(DragonTiger.GetSql()));
		DropBase.ReadData(GetReader(DropBase.GetSql()));
		DropDefine.ReadData(GetReader(DropDefine.GetSql()));
		DropWorldBoss.ReadData(GetReader(DropWorldBoss.GetSql()));
		Equip.ReadData(GetReader(Equip.GetSql()));
		EquipPlay.ReadData(GetReader(EquipPlay.GetSql()));
		EquipRandAttr.ReadData(GetReader(EquipRandAttr.GetSql()));
		EquipRandAttrCount.ReadData(GetReader(EquipRandAttrCount.GetSql()));
		EquipStar.ReadData(GetReader(EquipStar.GetSql()));
		ExaminationCategory.ReadData(GetReader(ExaminationCategory.GetSql()));
		ExaminationLevel.ReadData(GetReader(ExaminationLevel.GetSql()));
		ExaminationSolution.ReadData(GetReader(ExaminationSolution.GetSql()));
		ExamQuestion.ReadData(GetReader(ExamQuestion.GetSql()));
		Exp.ReadData(GetReader(Exp.GetSql()));
		ExpLimit.ReadData(GetReader(ExpLimit.GetSql()));
		FabaoBase.ReadData(GetReader(FabaoBase.GetSql()));
		FabaoEvolution.ReadData(GetReader(FabaoEvolution.GetSql()));
		FabaoSkill.ReadData(GetReader(FabaoSkill.GetSql()));
		Fashion.ReadData(GetReader(Fashion.GetSql()));
		FightCamp.ReadData(GetReader(FightCamp.GetSql()));
		FlowerItem.ReadData(GetReader(FlowerItem.GetSql()));
		GameConfig.ReadData(GetReader(GameConfig.GetSql()));
		GangFightTarget.ReadData(GetReader(GangFightTarget.GetSql()));
		Gem.ReadData(GetReader(Gem.GetSql()));
		GemInlay.ReadData(GetReader(GemInlay.GetSql()));
		GiftCard.ReadData(GetReader(GiftCard.GetSql()));
		GMAccount.ReadData(GetReader(GMAccount.GetSql()));
		GMConfig.ReadData(GetReader(GMConfig.GetSql()));
		Guide.ReadData(GetReader(Guide.GetSql()));
		GuideStep.ReadData(GetReader(GuideStep.GetSql()));
		GWGC.ReadData(GetReader(GWGC.GetSql()));
		GWGCMonster.ReadData(GetReader(GWGCMonster.GetSql()));
		Item.ReadData(GetReader(Item.GetSql()));
		ItemGet.ReadData(GetReader(ItemGet.GetSql()));
		ItemSynthesis.ReadData(GetReader(ItemSynthesis.GetSql()));
		Liveness.ReadData(GetReader(Liveness.GetSql()));
		LoadingTips.ReadData(GetReader(LoadingTips.GetSql()));
		ManorContend.ReadData(GetReader(ManorContend.GetSql()));
		MissionBase.ReadData(GetReader(MissionBase.GetSql()));
		MissionChapter.ReadData(GetReader(MissionChapter.GetSql()));
		MonsterAi.ReadData(GetReader(MonsterAi.GetSql()));
		MonsterBase.ReadData(GetReader(MonsterBase.GetSql()));
		MonsterEvent.ReadData(GetReader(MonsterEvent.GetSql()));
		MonsterTrigger.ReadData(GetReader(MonsterTrigger.GetSql()));
		MotionDataBase.ReadData(GetReader(MotionDataBase.GetSql()));
		NewPlay.ReadData(GetReader(NewPlay.GetSql()));
		NpcBase.ReadData(GetReader(NpcBase.GetSql()));
		NpcDialogMenu.ReadData(GetReader(NpcDialogMenu.GetSql()));
		Obstacle.ReadData(GetReader(Obstacle.GetSql()));
		OpenFunction.ReadData(GetReader(OpenFunction.GetSql()));
		PathData.ReadData(GetReader(PathData.GetSql()));
		Plat.ReadData(GetReader(Plat.GetSql()));
		PlayerSkillSet.ReadData(GetReader(PlayerSkillSet.GetSql()));
		PreFunction.ReadData(GetReader(PreFunction.GetSql()));
		PreLoad.ReadData(GetReader(PreLoad.GetSql()));
		PushInfo.ReadData(GetReader(PushInfo.GetSql()));
		RandList.ReadData(GetReader(RandList.GetSql()));
		RandomMission.ReadData(GetReader(RandomMission.GetSql()));
		RandomName.ReadData(GetReader(RandomName.GetSql()));
		ReChargeActivity.ReadData(GetReader(ReChargeActivity.GetSql()));
		Resource.ReadData(GetReader(Resource.GetSql()));
		RideBase.ReadData(GetReader(RideBase.GetSql()));
		RideEvolution.ReadData(GetReader(RideEvolution.GetSql()));
		RideList.ReadData(GetReader(RideList.GetSql()));
		RmbBag.ReadData(GetReader(RmbBag.GetSql()));
		RmbBagExpReward.ReadData(GetReader(RmbBagExpReward.GetSql()));
		RobotRank.ReadData(GetReader(RobotRank.GetSql()));
		RotateTableReward.ReadData(GetReader(RotateTableReward.GetSql()));
		SceneAction.ReadData(GetReader(SceneAction.GetSql()));
		SceneBase.ReadData(GetReader(SceneBase.GetSql()));
		SceneNotice.ReadData(GetReader(SceneNotice.GetSql()));
		SceneNpcInfo.ReadData(GetReader(SceneNpcInfo.GetSql()));
		ScrollMsg.ReadData(GetReader(ScrollMsg.GetSql()));
		SegmentZone.ReadData(GetReader(SegmentZone.GetSql()));
		Sequence.ReadData(GetReader(Sequence.GetSql()));
		ServerMessage.ReadData(GetReader(ServerMessage.GetSql()));
		SevenDayActivity.ReadData(GetReader(SevenDayActivity.GetSql()));
		Shop.ReadData(GetReader(Shop.GetSql()));
		Show.ReadData(GetReader(Show.GetSql()));
		SignIn.ReadData(GetReader(SignIn.GetSql()));
		SkillBase.ReadData(GetReader(SkillBase.GetSql()));
		SkillBuff.ReadData(GetReader(SkillBuff.GetSql()));
		SoulAttr.ReadData(GetReader(SoulAttr.GetSql()));
		SoulAttrRaise.ReadData(GetReader(SoulAttrRaise.GetSql()));
		SoulBase.ReadData(GetReader(SoulBase.GetSql()));
		SoulDefence.ReadData(GetReader(SoulDefence.GetSql()));
		SoulRank.ReadData(GetReader(SoulRank.GetSql()));
		SpecialEventInDetail.ReadData(GetReader(SpecialEventInDetail.GetSql()));
		Strategy.ReadData(GetReader(Strategy.GetSql()));
		StrengthenLevel.ReadData(GetReader(StrengthenLevel.GetSql()));
		StrFilter.ReadData(GetReader(StrFilter.GetSql()));
		StrTransfer.ReadData(GetReader(StrTransfer.GetSql()));
		Suit.ReadData(GetReader(Suit.GetSql()));
		SystemMsg.ReadData(GetReader(SystemMsg.GetSql()));
		TeamMatch.ReadData(GetReader(TeamMatch.GetSql()));
		TimeDefine.ReadData(GetReader(TimeDefine.GetSql()));
		TimeReward.ReadData(GetReader(TimeReward.GetSql()));
		TitleDefine.ReadData(GetReader(TitleDefine.GetSql()));
		TitleReceive.ReadData(GetReader(TitleReceive.GetSql()));
		TransferPoint.ReadData(GetReader(TransferPoint.GetSql()));
		Treasure.ReadData(GetReader(Treasure.GetSql()));
		TreasureSlot.ReadData(GetReader(TreasureSlot.GetSql()));
		UnionBase.ReadData(GetReader(UnionBase.GetSql()));
		UnionBuilding.ReadData(GetReader(UnionBuilding.GetSql()));
		UnionSkill.ReadData(GetReader(UnionSkill.GetSql()));
		VipConfig.ReadData(GetReader(VipConfig.GetSql()));
		VipPrivilegeConfig.ReadData(GetReader(VipPrivilegeConfig.GetSql()));
		WildBoss.ReadData(GetReader(WildBoss.GetSql()));
		WingBase.ReadData(GetReader(WingBase.GetSql()));
		WingShow.ReadData(GetReader(WingShow.GetSql()));
		WorldBoss.ReadData(GetReader(WorldBoss.GetSql()));
		WuKuiReward.ReadData(GetReader(WuKuiReward.GetSql()));
		XunXian.ReadData(GetReader(XunXian.GetSql()));
		YuanbaoShop.ReadData(GetReader(YuanbaoShop.GetSql()));
    }

    /// <summary>
    /// 参加活动，符合等级显示
    /// </summary>
    /// <param name="nID">ID</param>
    public static Activity GetActivity(int nID)
    {
        // Each accessor returns null when the id is absent, including when LoadTabels has not run
        // yet, so callers need a null check.
        return Activity.GetData(nID);
    }

    /// <summary>
    /// 活动日历
    /// </summary>
    /// <param name="nID">ID</param>
    public static ActivityCalendar GetActivityCalendar(int nID)
    {
        return ActivityCalendar.GetData(nID);
    }

    /// <summary>
    /// 竞技场
    /// </summary>
    /// <param name="nID">挑战名次</param>
    public static Arena GetArena(int nID)
    {
        return Arena.GetData(nID);
    }

    /// <summary>
    /// 竞技场挑战奖励
    /// </summary>
    /// <param name="nID">ID</param>
    public static ArenaReward GetArenaReward(int nID)
    {
        return ArenaReward.GetData(nID);
    }

    /// <summary>
    /// 角色属性系数
    /// </summary>
    /// <param name="nID">ID</param>
    public static AttrFactor GetAttrFactor(int nID)
    {
        return AttrFactor.GetData(nID);
    }

    /// <summary>
    /// 妖兽属性表
    /// </summary>
    /// <param name="nID">id</param>
    public static BeastBase GetBeastBase(int nID)
    {
        return BeastBase.GetData(nID);
    }

    /// <summary>
    /// config文件路径
    /// </summary>
    /// <param name="nID">ID</param>
    public static Bundles GetBundles(int nID)
    {
        return Bundles.GetData(nID);
    }

    /// <summary>
    /// 卡牌基本信息
    /// </summary>
    /// <param name="nID">ID</param>
    public static CardBase GetCardBase(int nID)
    {
        return CardBase.GetData(nID);
    }

    /// <summary>
    /// 副本卡牌信息
    /// </summary>
    /// <param name="nID">ID</param>
    public static CardCopy GetCardCopy(int nID)
    {
        return CardCopy.GetData(nID);
    }

    /// <summary>
    /// 卡组
    /// </summary>
    /// <param name="nID">ID</param>
    public static CardDeck GetCardDeck(int nID)
    {
        return CardDeck.GetData(nID);
    }

    /// <summary>
    /// 卡牌商店
    /// </summary>
    /// <param name="nID">商品ID</param>
    public static CardShop GetCardShop(int nID)
    {
        return CardShop.GetData(nID);
    }

    /// <summary>
    /// 文本颜色
    /// </summary>
    /// <param name="nID">ID</param>
    public static ColorConfig GetColorConfig(string nID)
    {
        // Keyed by string; the lookup is an exact, case-sensitive match on the stored id.
        return ColorConfig.GetData(nID);
    }

    /// <summary>
    /// 公共活动引用
    /// </summary>
    /// <param name="nID">ID</param>
    public static CommonActivityReference GetCommonActivityReference(int nID)
    {
        return CommonActivityReference.GetData(nID);
    }

    /// <summary>
    /// 资源配比
    /// </summary>
    /// <param name="nID">ID</param>
    public static Composition GetComposition(int nID)
    {
        return Composition.GetData(nID);
    }

    public static Constant GetConstant(string nID)
    {
        // Keyed by the string id column of Constant. A null key makes the dictionary lookup throw
        // instead of returning null.
        return Constant.GetData(nID);
    }

    public static CopyAI GetCopyAI(int nID)
    {
        return CopyAI.GetData(nID);
    }

    public static CopyScene GetCopyScene(int nID)
    {
        return CopyScene.GetData(nID);
    }

    /// <summary>
    /// 副本地图修饰
    /// </summary>
    /// <param name="nID">ID</param>
    public static CopySceneFixer GetCopySceneFixer(int nID)
    {
        return CopySceneFixer.GetData(nID);
    }

    /// <summary>
    /// 副本地图奖励
    /// </summary>
    /// <param name="nID">idsenceinfo</param>
    public static CopyScenereward GetCopyScenereward(int nID)
    {
        return CopyScenereward.GetData(nID);
    }

    /// <summary>
    /// 对话气泡
    /// </summary>
    /// <param name="nID">对话ID</param>
    public static DialogGut GetDialogGut(int nID)
    {
        return DialogGut.GetData(nID);
    }

    /// <summary>
    /// 骰子奖励 不是商品
    /// </summary>
    /// <param name="nID">ID</param>
    public static DiceReward GetDiceReward(int nID)
    {
        return DiceReward.GetData(nID);
    }

    /// <summary>
    /// 数据字典
    /// </summary>
    /// <param name="nID">ID</param>
    public static Dictionary GetDictionary(int nID)
    {
        return Dictionary.GetData(nID);
    }

    /// <summary>
    /// 龙虎台排名奖励
    /// </summary>
    /// <param name="nID">排名</param>
    public static DragonTiger GetDragonTiger(int nID)
    {
        return DragonTiger.GetData(nID);
    }

    /// <summary>
    /// 掉落基础
    /// </summary>
    /// <param name="nID">ID</param>
    public static DropBase GetDropBase(int nID)
    {
        return DropBase.GetData(nID);
    }

    /// <summary>
    /// 掉落定义
    /// </summary>
    /// <param name="nID">掉落ID</param>
    public static DropDefine GetDropDefine(int nID)
    {
        return DropDefine.GetData(nID);
    }

    /// <summary>
    /// 世界boss掉落
    /// </summary>
    /// <param name="nID">ID</param>
    public static DropWorldBoss GetDropWorldBoss(int nID)
    {
        return DropWorldBoss.GetData(nID);
    }

    /// <summary>
    /// 装备基础
    /// </summary>
    /// <param name="nID">装备ID</param>
    public static Equip GetEquip(int nID)
    {
        return Equip.GetData(nID);
    }

    /// <summary>
    /// 装备玩法
    /// </summary>
    /// <param name="nID">Id</param>
    public static EquipPlay GetEquipPlay(int nID)
    {
        return EquipPlay.GetData(nID);
    }

    /// <summary>
    /// 装备随机属性池
    /// </summary>
    /// <param name="nID">属性组</param>
    public static EquipRandAttr GetEquipRandAttr(int nID)
    {
        return EquipRandAttr.GetData(nID);
    }

    /// <summary>
    /// 装备随机属性个数获取
    /// </summary>
    /// <param name="nID">ID</param>
    public static EquipRandAttrCount GetEquipRandAttrCount(int nID)
    {
        return EquipRandAttrCount.GetData(nID);
    }
    public static EquipStar GetEquipStar(int nID)
    {
        return EquipStar.GetData(nID);
    }

    /// <summary>
    /// 答题类目
    /// </summary>
    /// <param name="nID">ID</param>
    public static ExaminationCategory GetExaminationCategory(int nID)
    {
        return ExaminationCategory.GetData(nID);
    }

    /// <summary>
    /// 答题等级档次
    /// </summary>
    /// <param name="nID">档次</param>
    public static ExaminationLevel GetExaminationLevel(int nID)
    {
        return ExaminationLevel.GetData(nID);
    }

    /// <summary>
    /// 答题奖励档次
    /// </summary>
    /// <param name="nID">ID</param>
    public static ExaminationSolution GetExaminationSolution(int nID)
    {
        return ExaminationSolution.GetData(nID);
    }

    /// <summary>
    /// 科举答题题库
    /// </summary>
    /// <param name="nID">Id</param>
    public static ExamQuestion GetExamQuestion(int nID)
    {
        return ExamQuestion.GetData(nID);
    }
    public static Exp GetExp(int nID)
    {
        return Exp.GetData(nID);
    }

    /// <summary>
    /// 经验获取上限
    /// </summary>
    /// <param name="nID">ID</param>
    public static ExpLimit GetExpLimit(int nID)
    {
        return ExpLimit.GetData(nID);
    }

    /// <summary>
    /// 法宝基础
    /// </summary>
    /// <param name="nID">法宝ID</param>
    public static FabaoBase GetFabaoBase(int nID)
    {
        return FabaoBase.GetData(nID);
    }

    /// <summary>
    /// 法宝进化材料
    /// </summary>
    /// <param name="nID">ID</param>
    public static FabaoEvolution GetFabaoEvolution(int nID)
    {
        return FabaoEvolution.GetData(nID);
    }

    /// <summary>
    /// 法宝技能
    /// </summary>
    /// <param name="nID">ID</param>
    public static FabaoSkill GetFabaoSkill(int nID)
    {
        return FabaoSkill.GetData(nID);
    }

    /// <summary>
    /// 时装基础
    /// </summary>
    /// <param name="nID">时装ID</param>
    public static Fashion GetFashion(int nID)
    {
        return Fashion.GetData(nID);
    }

    /// <summary>
    /// 门派阵法
    /// </summary>
    /// <param name="nID">阵法ID</param>
    public static FightCamp GetFightCamp(int nID)
    {
        return FightCamp.GetData(nID);
    }

    /// <summary>
    /// 鲜花道具
    /// </summary>
    /// <param name="nID">鲜花品质</param>
    public static FlowerItem GetFlowerItem(int nID)
    {
        return FlowerItem.GetData(nID);
    }

    /// <summary>
    /// 游戏基础常用配置
    /// </summary>
    /// <param name="nID">ID</param>
    public static GameConfig GetGameConfig(string nID)
    {
        return GameConfig.GetData(nID);
    }

    /// <summary>
    /// 金币 钻石消耗
    /// </summary>
    /// <param name="nID">ID</param>
    public static GangFightTarget GetGangFightTarget(int nID)
    {
        return GangFightTarget.GetData(nID);
    }

    /// <summary>
    /// 宝石基础
    /// </summary>
    /// <param name="nID">宝石ID</param>
    public static Gem GetGem(int nID)
    {
        return Gem.GetData(nID);
    }

    /// <summary>
    /// 宝石镶嵌
    /// </summary>
    /// <param name="nID">ID</param>
    public static GemInlay GetGemInlay(int nID)
    {
        return GemInlay.GetData(nID);
    }

    /// <summary>
    /// GM礼品卡
    /// </summary>
    /// <param name="nID">类型</param>
    public static GiftCard GetGiftCard(int nID)
    {
        return GiftCard.GetData(nID);
    }
    public static GMAccount GetGMAccount(string nID)
    {
        return GMAccount.GetData(nID);
    }

    /// <summary>
    /// GM命令配置
    /// </summary>
    /// <param name="nID">ID</param>
    public static GMConfig GetGMConfig(int nID)
    {
        return GMConfig.GetData(nID);
    }

    /// <summary>
    /// 新手指引
    /// </summary>
    /// <param name="nID">ID</param>
    public static Guide GetGuide(int nID)
    {
        return Guide.GetData(nID);
    }

    /// <summary>
    /// 指引步骤
    /// </summary>
    /// <param name="nID">ID</param>
    public static GuideStep GetGuideStep(int nID)
    {
        return GuideStep.GetData(nID);
    }

    /// <summary>
    /// 阵营战
    /// </summary>
    /// <param name="nID">id</param>
    public static GWGC GetGWGC(int nID)
    {
        return GWGC.GetData(nID);
    }

    /// <summary>
    /// 阵营战怪物
    /// </summary>
    /// <param name="nID">ID</param>
    public static GWGCMonster GetGWGCMonster(int nID)
    {
        return GWGCMonster.GetData(nID);
    }

    /// <summary>
    /// 道具
    /// </summary>
    /// <param name="nID">道具ID</param>
    public static Item GetItem(int nID)
    {
        return Item.GetData(nID);
    }

    /// <summary>
    /// 获得物途径
    /// </summary>
    /// <param name="nID">ID</param>
    public static ItemGet GetItemGet(int nID)
    {
        return ItemGet.GetData(nID);
    }
    public static ItemSynthesis GetItemSynthesis(int nID)
    {
        return ItemSynthesis.GetData(nID);
    }

    /// <summary>
    /// 活跃基础
    /// </summary>
    /// <param name="nID">ID</param>
    public static Liveness GetLiveness(int nID)
    {
        return Liveness.GetData(nID);
    }

    /// <summary>
    /// 加载界面背景
    /// </summary>
    /// <param name="nID">ID</param>
    public static LoadingTips GetLoadingTips(int nID)
    {
        return LoadingTips.GetData(nID);
    }

    /// <summary>
    /// 庄园抢夺
    /// </summary>
    /// <param name="nID">名次</param>
    public static ManorContend GetManorContend(int nID)
    {
        return ManorContend.GetData(nID);
    }

    /// <summary>
    /// 民心任务
    /// </summary>
    /// <param name="nID">任务ID</param>
    public static MissionBase GetMissionBase(int nID)
    {
        return MissionBase.GetData(nID);
    }

    /// <summary>
    /// 圣贤任务章节
    /// </summary>
    /// <param name="nID">ID</param>
    public static MissionChapter GetMissionChapter(int nID)
    {
        return MissionChapter.GetData(nID);
    }
    public static MonsterAi GetMonsterAi(int nID)
    {
        return MonsterAi.GetData(nID);
    }
    public static MonsterBase GetMonsterBase(int nID)
    {
        return MonsterBase.GetData(nID);
    }
    public static MonsterEvent GetMonsterEvent(int nID)
    {
        return MonsterEvent.GetData(nID);
    }
    public static MonsterTrigger GetMonsterTrigger(int nID)
    {
        return MonsterTrigger.GetData(nID);
    }
    public static MotionDataBase GetMotionDataBase(int nID)
    {
        return MotionDataBase.GetData(nID);
    }

    /// <summary>
    /// 各系统入口
    /// </summary>
    /// <param name="nID">ID</param>
    public static NewPlay GetNewPlay(int nID)
    {
        return NewPlay.GetData(nID);
    }
    public static NpcBase GetNpcBase(int nID)
    {
        return NpcBase.GetData(nID);
    }

    /// <summary>
    /// NPC对话界面按钮菜单
    /// </summary>
    /// <param name="nID">菜单ID</param>
    public static NpcDialogMenu GetNpcDialogMenu(int nID)
    {
        return NpcDialogMenu.GetData(nID);
    }
    public static Obstacle GetObstacle(int nID)
    {
        return Obstacle.GetData(nID);
    }
    public static OpenFunction GetOpenFunction(int nID)
    {
        return OpenFunction.GetData(nID);
    }
    public static PathData GetPathData(int nID)
    {
        return PathData.GetData(nID);
    }
    public static Plat GetPlat(int nID)
    {
        return Plat.GetData(nID);
    }
    public static PlayerSkillSet GetPlayerSkillSet(int nID)
    {
        return PlayerSkillSet.GetData(nID);
    }
    public static PreFunction GetPreFunction(int nID)
    {
        return PreFunction.GetData(nID);
    }
    public static PreLoad GetPreLoad(int nID)
    {
        return PreLoad.GetData(nID);
    }

    /// <summary>
    /// 信息推送配置表
    /// </summary>
    /// <param name="nID">ID</param>
    public static PushInfo GetPushInfo(int nID)
    {
        return PushInfo.GetData(nID);
    }

    /// <summary>
    /// 随机库
    /// </summary>
    /// <param name="nID">Id</param>
    public static RandList GetRandList(int nID)
    {
        return RandList.GetData(nID);
    }

    /// <summary>
    /// 随机任务
    /// </summary>
    /// <param name="nID">id</param>
    public static RandomMission GetRandomMission(int nID)
    {
        return RandomMission.GetData(nID);
    }

    /// <summary>
    /// 随机名字
    /// </summary>
    /// <param name="nID">id</param>
    public static RandomName GetRandomName(int nID)
    {
        return RandomName.GetData(nID);
    }

    /// <summary>
    /// 充值活动
    /// </summary>
    /// <param name="nID">ID</param>
    public static ReChargeActivity GetReChargeActivity(int nID)
    {
        return ReChargeActivity.GetData(nID);
    }

    /// <summary>
    /// 资源消耗基础表
    /// </summary>
    /// <param name="nID">ID</param>
    public static Resource GetResource(int nID)
    {
        return Resource.GetData(nID);
    }

    /// <summary>
    /// 坐骑基础
    /// </summary>
    /// <param name="nID">ID</param>
    public static RideBase GetRideBase(int nID)
    {
        return RideBase.GetData(nID);
    }

    /// <summary>
    /// 坐骑进化材料
    /// </summary>
    /// <param name="nID">ID</param>
    public static RideEvolution GetRideEvolution(int nID)
    {
        return RideEvolution.GetData(nID);
    }

    /// <summary>
    /// 坐骑列表
    /// </summary>
    /// <param name="nID">ID</param>
    public static RideList GetRideList(int nID)
    {
        return RideList.GetData(nID);
    }

    /// <summary>
    /// 代充红包
    /// </summary>
    /// <param name="nID">ID</param>
    public static RmbBag GetRmbBag(int nID)
    {
        return RmbBag.GetData(nID);
    }

    /// <summary>
    /// 红包经验奖励
    /// </summary>
    /// <param name="nID">个数</param>
    public static RmbBagExpReward GetRmbBagExpReward(int nID)
    {
        return RmbBagExpReward.GetData(nID);
    }

    /// <summary>
    /// 机器人排行
    /// </summary>
    /// <param name="nID">ID</param>
    public static RobotRank GetRobotRank(int nID)
    {
        return RobotRank.GetData(nID);
    }

    /// <summary>
    /// 科举抽奖奖励
    /// </summary>
    /// <param name="nID">ID</param>
    public static RotateTableReward GetRotateTableReward(int nID)
    {
        return RotateTableReward.GetData(nID);
    }

    /// <summary>
    /// 场景事件
    /// </summary>
    /// <param name="nID">事件id</param>
    public static SceneAction GetSceneAction(int nID)
    {
        return SceneAction.GetData(nID);
    }

    /// <summary>
    /// 场景基础
    /// </summary>
    /// <param name="nID">ID</param>
    public static SceneBase GetSceneBase(int nID)
    {
        return SceneBase.GetData(nID);
    }
    public static SceneNotice GetSceneNotice(int nID)
    {
        return SceneNotice.GetData(nID);
    }

    /// <summary>
    /// npc信息表
    /// </summary>
    /// <param name="nID">npcID</param>
    public static SceneNpcInfo GetSceneNpcInfo(int nID)
    {
        return SceneNpcInfo.GetData(nID);
    }

    /// <summary>
    /// 滚动公告
    /// </summary>
    /// <param name="nID">id</param>
    public static ScrollMsg GetScrollMsg(int nID)
    {
        return ScrollMsg.GetData(nID);
    }

    /// <summary>
    /// 区服配置
    /// </summary>
    /// <param name="nID">ID</param>
    public static SegmentZone GetSegmentZone(int nID)
    {
        return SegmentZone.GetData(nID);
    }
    public static Sequence GetSequence(int nID)
    {
        return Sequence.GetData(nID);
    }

    /// <summary>
    /// 后端消息表
    /// </summary>
    /// <param name="nID">Id</param>
    public static ServerMessage GetServerMessage(int nID)
    {
        return ServerMessage.GetData(nID);
    }
    public static SevenDayActivity GetSevenDayActivity(int nID)
    {
        return SevenDayActivity.GetData(nID);
    }
    public static Shop GetShop(int nID)
    {
        return Shop.GetData(nID);
    }

    /// <summary>
    /// 外显形象表
    /// </summary>
    /// <param name="nID">ID</param>
    public static Show GetShow(int nID)
    {
        return Show.GetData(nID);
    }

    /// <summary>
    /// 签到活动
    /// </summary>
    /// <param name="nID">表id</param>
    public static SignIn GetSignIn(int nID)
    {
        return SignIn.GetData(nID);
    }

    /// <summary>
    /// 技能基础
    /// </summary>
    /// <param name="nID">索引</param>
    public static SkillBase GetSkillBase(int nID)
    {
        return SkillBase.GetData(nID);
    }

    /// <summary>
    /// 技能BUFF
    /// </summary>
    /// <param name="nID">新BuffID</param>
    public static SkillBuff GetSkillBuff(int nID)
    {
        return SkillBuff.GetData(nID);
    }

    /// <summary>
    /// 角色属性
    /// </summary>
    /// <param name="nID">ID</param>
    public static SoulAttr GetSoulAttr(int nID)
    {
        return SoulAttr.GetData(nID);
    }

    /// <summary>
    /// 角色属性提升
    /// </summary>
    /// <param name="nID">ID</param>
    public static SoulAttrRaise GetSoulAttrRaise(int nID)
    {
        return SoulAttrRaise.GetData(nID);
    }

    /// <summary>
    /// 角色基础
    /// </summary>
    /// <param name="nID">ID</param>
    public static SoulBase GetSoulBase(int nID)
    {
        return SoulBase.GetData(nID);
    }

    /// <summary>
    /// 角色防御
    /// </summary>
    /// <param name="nID">ID</param>
    public static SoulDefence GetSoulDefence(int nID)
    {
        return SoulDefence.GetData(nID);
    }
    public static SoulRank GetSoulRank(int nID)
    {
        return SoulRank.GetData(nID);
    }
    public static SpecialEventInDetail GetSpecialEventInDetail(int nID)
    {
        return SpecialEventInDetail.GetData(nID);
    }

    /// <summary>
    /// 宝物洗练
    /// </summary>
    /// <param name="nID">ID</param>
    public static Strategy GetStrategy(int nID)
    {
        return Strategy.GetData(nID);
    }

    /// <summary>
    /// 强化升级
    /// </summary>
    /// <param name="nID">ID</param>
    public static StrengthenLevel GetStrengthenLevel(int nID)
    {
        return StrengthenLevel.GetData(nID);
    }

    /// <summary>
    /// 物品过滤掩码
    /// </summary>
    /// <param name="nID">ID</param>
    public static StrFilter GetStrFilter(int nID)
    {
        return StrFilter.GetData(nID);
    }

    /// <summary>
    /// 副本传送
    /// </summary>
    /// <param name="nID">ID</param>
    public static StrTransfer GetStrTransfer(string nID)
    {
        return StrTransfer.GetData(nID);
    }

    /// <summary>
    /// 装备套装
    /// </summary>
    /// <param name="nID">ID</param>
    public static Suit GetSuit(int nID)
    {
        return Suit.GetData(nID);
    }

    /// <summary>
    /// 系统枚举
    /// </summary>
    /// <param name="nID">Id</param>
    public static SystemMsg GetSystemMsg(int nID)
    {
        return SystemMsg.GetData(nID);
    }

    /// <summary>
    /// 天梯赛
    /// </summary>
    /// <param name="nID">排名</param>
    public static TeamMatch GetTeamMatch(int nID)
    {
        return TeamMatch.GetData(nID);
    }

    /// <summary>
    /// 事件配置
    /// </summary>
    /// <param name="nID">ID</param>
    public static TimeDefine GetTimeDefine(int nID)
    {
        return TimeDefine.GetData(nID);
    }

    /// <summary>
    /// 限时奖励领取
    /// </summary>
    /// <param name="nID">领取次数</param>
    public static TimeReward GetTimeReward(int nID)
    {
        return TimeReward.GetData(nID);
    }

    /// <summary>
    /// 称号定义
    /// </summary>
    /// <param name="nID">称号ID</param>
    public static TitleDefine GetTitleDefine(int nID)
    {
        return TitleDefine.GetData(nID);
    }

    /// <summary>
    /// 称号接收条件
    /// </summary>
    /// <param name="nID">ID+子ID</param>
    public static TitleReceive GetTitleReceive(string nID)
    {
        // The key is a single string built from the ID and sub-ID, so callers must form it in the
        // same way the table stores it.
        return TitleReceive.GetData(nID);
    }

    /// <summary>
    /// 传送点配置
    /// </summary>
    /// <param name="nID">ID</param>
    public static TransferPoint GetTransferPoint(int nID)
    {
        return TransferPoint.GetData(nID);
    }

    /// <summary>
    /// 宝物定义
    /// </summary>
    /// <param name="nID">ID</param>
    public static Treasure GetTreasure(int nID)
    {
        return Treasure.GetData(nID);
    }

    /// <summary>
    /// 宝物孔等级
    /// </summary>
    /// <param name="nID">孔等级</param>
    public static TreasureSlot GetTreasureSlot(int nID)
    {
        return TreasureSlot.GetData(nID);
    }

    /// <summary>
    /// 帮派基础
    /// </summary>
    /// <param name="nID">帮派等级</param>
    public static UnionBase GetUnionBase(int nID)
    {
        return UnionBase.GetData(nID);
    }

    /// <summary>
    /// 帮派建筑
    /// </summary>
    /// <param name="nID">ID</param>
    public static UnionBuilding GetUnionBuilding(int nID)
    {
        return UnionBuilding.GetData(nID);
    }

    /// <summary>
    /// 帮派技能
    /// </summary>
    /// <param name="nID">技能id</param>
    public static UnionSkill GetUnionSkill(int nID)
    {
        return UnionSkill.GetData(nID);
    }

    /// <summary>
    /// vip特权配置
    /// </summary>
    /// <param name="nID">vip等级</param>
    public static VipConfig GetVipConfig(int nID)
    {
        return VipConfig.GetData(nID);
    }

    /// <summary>
    /// VIP等级与特权类型
    /// </summary>
    /// <param name="nID">VIP等级</param>
    public static VipPrivilegeConfig GetVipPrivilegeConfig(int nID)
    {
        return VipPrivilegeConfig.GetData(nID);
    }

    /// <summary>
    /// 野外Boss
    /// </summary>
    /// <param name="nID">Boss地图ID</param>
    public static WildBoss GetWildBoss(int nID)
    {
        return WildBoss.GetData(nID);
    }

    /// <summary>
    /// 羽翼基础
    /// </summary>
    /// <param name="nID">羽翼ID</param>
    public static WingBase GetWingBase(int nID)
    {
        return WingBase.GetData(nID);
    }

    /// <summary>
    /// 羽翼形象
    /// </summary>
    /// <param name="nID">ID</param>
    public static WingShow GetWingShow(int nID)
    {
        return WingShow.GetData(nID);
    }

    /// <summary>
    /// 世界BOSS
    /// </summary>
    /// <param name="nID">ID</param>
    public static WorldBoss GetWorldBoss(int nID)
    {
        return WorldBoss.GetData(nID);
    }
    public static WuKuiReward GetWuKuiReward(int nID)
    {
        return WuKuiReward.GetData(nID);
    }

    /// <summary>
    /// 寻仙玩法
    /// </summary>
    /// <param name="nID">等级</param>
    public static XunXian GetXunXian(int nID)
    {
        return XunXian.GetData(nID);
    }

    /// <summary>
    /// 元宝商城
    /// </summary>
    /// <param name="nID">ID</param>
    public static YuanbaoShop GetYuanbaoShop(int nID)
    {
        return YuanbaoShop.GetData(nID);
    }
}
