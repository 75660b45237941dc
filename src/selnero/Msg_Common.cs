namespace selnero
{
namespace message
{
/// <summary>
/// These are shared codes, so a renumbered member no longer matches the side that sends or reads
/// it.
/// </summary>
public enum Enum_LoginType
{
	LOGIN = 0,
	REGISTER = 1,
	QUICK_LOGIN = 2,
	RESUME = 3,
	U8_SDK = 4,
}

/// <summary>
/// Numbering starts at 1, so default(Enum_ServerType), which is 0, names no server.
/// </summary>
public enum Enum_ServerType
{
	Login = 1,		//登录服务器
	World = 2, 		//世界服务器
	Scence = 3, 	//场景服务器
	GateWay = 4, 	//网关
	Gang = 5, 		//帮派服务器
	MachineControler = 6, //机器人管理器
}

// 邮件状态
public enum Enum_MailStatus
{
	// 未读取
	NO_READ = 0,
	// 已读取
	READ = 1,

	// 以读 前领取附件
	PRE_TAKE_ATTACHMENTS = 2,
	// 以读 成功领取附件
	SUCC_TAKE_ATTACHMENTS = 3,

	// 标记删除
	STATUS_DELETE = -1,
}

// 邮件类型
public enum Enum_MailType
{
	// 全部
	ALL = 0,
	// 系统
	SYSTEM = 1,
	// 私人
	PRIVATE = 2,
	// 帮派
	GROUP_GUILD = 3,
	//执行命令
	EXCUTE = 100,
}

public enum Enum_TakeAttachmentResult
{
	RESULT_SUCC = 1,
	RESULT_FAIL = 2,
}

public enum Enum_CopyState
{
	CS_LOCKED = 1,
	CS_UNLOCKED = 2,
	CS_PASSED = 3,
}

/// <summary>
/// OBT_NONE is 1, not 0, so a zero-initialised value is not OBT_NONE.
/// </summary>
public enum Enum_ObjType
{
	OBT_NONE = 1,
	OBT_ITEM = 2,
	OBT_CHAR = 3,
	OBT_NPC = 4,
	OBT_FELLOW = 5,
	OBT_PLAYER = 6,

	OBT_ROBOT = 7, //扩充机器人
	OBT_CARD = 8, //卡牌
}


public enum Enum_PKModeType
{
    PK_MODE_PEACE = 1, 
    PK_MODE_GOODANDEVIL = 2, 
    PK_MODE_TEAM = 3, 
    PK_MODE_GANG = 4, 
    PK_MODE_CAMP = 5, 
    PK_MODE_KILL = 6, 
    PK_MODE_FREEPK = 7,
}

public enum Enum_ItemMoveDir
{
	IMD_BAG_TO_EQUIP = 1,
	IMD_EQUIP_TO_BAG = 2,
	IMD_BAG_TO_NULL = 3,
	IMD_EQUIP_TO_NULL = 4,
}

public enum Enum_RankType
{
	AREANA_RANK=1,	//竞技场积分排行
	WUKUI_RANK=2,	//五魁排行
}

public enum Enum_MotionLogicType
{
	MOTION_TYPE_SKILL  = 1,	// 战斗技能逻辑
	MOTION_TYPE_AI   = 2, 	 // 驱动ai的逻辑，包括巡逻等等
}

public enum Enum_MoveType
{
	MST_CLICK  = 1,	
	MST_JOY   = 2,
	MST_SYNC   = 3,
	MST_STOP   = 4,
	MST_FORCE  = 5,
}

public enum Enum_InvateType
{
	Invate_Marriage =1,
	Invate_JieYi =2,
	Invate_YiXing =3,
	JSJY_BRING_A_PET =4,
	JSJY_PET_ROLLCALL =5,
	JSJY_PET_PARTY =6,
}

public enum Enum_JieYiConditionType
{
	Money = 1, //金币
	Friend = 2,	//好友
	Level = 3,	//等级
	JieYi = 4,  //是否已有结义
	Marriage = 5,	//是否已有婚姻
}

public enum Enum_SysMailTargetType
{
// 目标对象群 全部玩家
TYPE_ALL = 0,
// 目标对象群 在线玩家
TYPE_ONLINE = 1,
// 目标对象群 个人 多个玩家
TYPE_PRIVATE = 2,
}

/// <summary>
/// Codes are grouped by tens. 1-4 are team actions, 11-14 report changes to other members, and
/// 21-23 report what happened to this player.
/// </summary>
public enum Enum_TeamOperType
{
	TOT_CREATE = 1,//创建队伍
	TOT_ENTER = 2,//加入队伍
	TOT_AUTOTEAM = 3,//自动组队
	TOT_UPDATE = 4,//更新队伍
	TOT_NEWMEMBER = 11,//新队员
	TOT_QUITMEMBER = 12,//队员离开
	TOT_TMEMBER = 13,//队员踢出
	TOT_LEADERCHANGE = 14,//队长变更
	TOT_SELFQUIT = 21,//自己退出组队
	TOT_SELFBEQUIT = 22,//自己被踢出组队
	TOT_DISMISS = 23,//解散队伍
}

public enum Enum_InviteType
{
	JOIN_SENCE_TEAM = 1,
	Type_LoverTeam = 2,
}

public enum Enum_TeamStatus
{
	WAIT = 1,
	BATTLE = 2,
}

public enum Enum_InviteOperType
{
	OPER_YES = 1,	//同意
	OPER_NO	= 2,//拒绝
}

public enum Enum_FriendType
{
	ft_friend=1,
	ft_mask = 2,
	ft_enemyPlayer = 3,
	ft_recentLink = 4,
	ft_recommend = 5,
	ft_refuse = 6,
}

public enum Enum_FriendSubType
{
 /// <summary>
 /// Real subtypes run from 1 to 4. fst_max equals the number of values below it, and fst_invalid is
 /// the zero default.
 /// </summary>
 fst_invalid= 0, 
 fst_normal= 1, 
 fst_jieYi= 2, 
 fst_marriage= 3, 
 fst_shiTu= 4, 
 fst_max = 5,
}

public enum Enum_CampChallengeState
{
	CCS_INVALID=0,
	CCS_NEXT=1,
	CCS_CONT=2,
	CCS_CODE_WAIT=3,//此时再调用code就会开启机器人模式
	CCS_CODE=4,
}

public enum Enum_ChatChannelType
{
	WORLD  = 1,
	PERSON = 2,
	AROUND = 3,
	TEAM   = 4,
	GANG   = 5,
	CAMP   = 6,
	RECRUIT= 7,
	SYSTEM = 8,
	SPEAKER = 9,		//喇叭
}

public enum Enum_ChatUrlType
{
	URLITEM   = 1,
	URLEQUIP  = 2,
	URLTEAM   = 3,
	URLPLAYER = 4,
	URLGANGAPPLY = 5,
	URLTREASURE = 6,
	URLRECORD = 7,
	URLREDPACKET = 8,
}

public enum Enum_GangJobType
{
	GANG_JOB_MASTER = 1,	//帮主
	GANG_JOB_SUB_MASTER = 2,	//副帮主
	GANG_JOB_PRESBYTER = 3,		//长老
	GANG_JOB_ELITE = 4,			//精英
	GANG_JOB_COMMON = 5,		//成员
}

public enum Enum_GangApplyType
{
	GANG_APPLY_ACCEPT = 1,	//通过
	GANG_APPLY_REFUSE = 2,	//拒绝
}

public enum Enum_BattleResult
{
	BR_WIN = 1,		//胜利
	BR_FAIL = 2,	//失败
	BR_ESCAPE = 3,	//逃跑
}
/// <summary>
/// Values 1-3 and 7-8 switch the notice mode, while 4-6 insert a single message without switching
/// it.
/// </summary>
public enum Enum_GangCopyNoticeType
{
	Enum_GangCopyNoticeType_NONE = 0,	//未设置
	inNotice = 1,		//置为报名通知模式	
	inRun = 2,			//置为运行通知模式
	inEnd = 3,			//置为结束模式
	inUpdate = 4,		//插入一条准备进入消息
	inDefenceWin = 5,	//插入一条防守完成结束消息(防守成功)
	inDefenceFail = 6,	//插入一条防守完成结束消息(防守失败)
	inDefence = 7,		//置为防守模式
	inGangFight = 8,	//副本内开启帮派战
	Enum_GangCopyNotice_FightRemind = 9,
	Enum_GangCopyNotice_BonfireCloseTime = 10,
}

public enum Enum_GMPlayerType
{
	_OPT_FIND               = 1,//查找
	_OPT_FORBID             = 2,//封角色
	_OPT_NOT_FORBID         = 3,//解封角色
	_OPT_SILIENCE           = 4,//禁言
	_OPT_NOT_SILIENCE       = 5,//解除禁言
	_OPT_CHANGE_PLAYER_ROLE_NAME          = 6,//改变角色名
	_OPT_GET_OUT_RANK       = 7,//踢出排名榜
	_OPT_CHANGE_PLAYER_GANG_NAME = 8,//改变角色所属帮派名
	_OPT_RECOVER_RANK       = 9,//恢复排名榜
}

public enum Enum_Activity_Valid_Type
{
	LAN_VALID = 1,			//几率有效
	JIU_VALID = 2,			//时间点有效
	R_F_VALID = 3,			//周期有效
	ANS_VALID = 4,			//使用前有效 == 必须执行‘是否可以使用’接口
	G_D_VALID = 5, 			//等级有效-副本
	G_R_VALID = 6, 			//等级有效-活动
	
	G_P_VALID = 7, 			//等级有效-打坐
	G_X_VALID = 8, 			//等级有效-修炼
	G_B_VALID = 9, 			//等级有效-闭关
}

public enum Enum_dailyTaskQuality
{
	DAILY_QUALITY_WHITE=1,
	DAILY_QUALITY_BLUE=2,
	DAILY_QUALITY_PURPLE=3,
	DAILY_QUALITY_GOLD=4,
	DAILY_QUALITY_ORANGE=5,
	/// <summary>
	/// DAILY_QUALITY_TOTAL is one past the last quality, so actual qualities run from 1 to 5.
	/// </summary>
	DAILY_QUALITY_TOTAL=6,
}

public enum Enum_WeddingAction
{
	UseSkill			= 1,  //放技能
	PlayFirework 		= 2,  // 玩家放烟花
	AskBaiTang   		= 3,	//申请拜堂
	ReplyBaiTang  	= 4,	//回应拜堂
	GiveCandy   		= 5,	//发送糖果
	GiveMoney   		= 6,	//发送金钱
	OpenHongBao       = 7, 	//打开红包
	AskCandy 			= 8, 	//索要糖果
	AskMoney 			= 9, 	//要红包
	VoteDongFang 	  = 10,	//投票给洞房
	VoteGift 	  		= 11,	//投票看礼金
	DialogDone  		= 12,	//剧情对白完结
	MovieDone   		= 13,	//旁白完成
	StopZuoYi 			= 14,	//取消坐宴调用
	StopSaTang  		= 15,	//取消撒糖调用
	Enum_WedAct_Yanyu = 16,
}

public enum Enum_ReCharge_Type
{
	Charge_Total			= 1,	//累计充值
	First_Charge_Group 	= 2,	//首charge礼包
	Charge_Total_Daily	= 3,	//每日充值
	Charge_Single			= 4,	//单笔充值
	VIP_Club				= 5,	//VIP club
	Heroes_Club			= 6,	//Heroes Club
	Charge_Total_Time_Limit	= 7,	//累计充值(限时活动)
}

public enum Enum_Camp
{
	/// <summary>
	/// This is the only camp at 0, so a default-initialised Enum_Camp reads as Camp_Middle.
	/// </summary>
	Camp_Middle = 0,
	Camp_ShuShan = 1,
	Camp_KunLun = 2,
}

public enum Enum_GangMenuType
{
	GANG_MENU_TYPE_DAILY = 0,
	gangKillWard = 1,
	gangDestoryTree = 2,
	gangSearch = 3,
	gangKillPlayer = 4,
}

public enum Enum_taskState
{
	MS_NOTACCEPT = 1,
	MS_CONTINUE = 2,
	MS_COMPLETE = 3,
	MS_COMMITED = 4,
}

	/// <summary>
	/// Condition_INVALID is 1, not 0, so default(Enum_Condition) has no name. Members 27 to 31 use
	/// the prefix Condtion_, and code must use that spelling.
	/// </summary>
	public enum Enum_Condition
	{
		// 无效
		Condition_INVALID=1,
		// 玩家等级要求
		Condition_Level=2,
		// 战力
		Condition_Power =3,
		// 法宝级别
		Condition_FaBaoLv=4,
		// 元神碎片数量
		Condition_SoulPoint=5,
		// 坐骑级别
		Condition_RideLv=6,
		// 宝石级别
		Condition_GemLevel=7,
		// 宝石数量
		Condition_GemNum=8,
		// 获取指定物品数量
		Condition_GetItemId=9,
		// 使用指定物品数量
		Condition_GetItemNum=10,
		// 获取的物品数量(不能超过一组数量)
		Condition_GetItemSinNum =11,
		// 获取物品的次数
		Condition_GetItemTimes =12,
		// 拥有指定物品数量
		Condition_UseItemId=13,
		// 使用物品的数量
		Condition_UseItemNum=14,
		// 指定的挑战
		Condition_ChallengeId=15,
		// 累计挑战的次数
		Condition_ChallengeNum=16,
		// 累计登录次数
		Condition_LoginTimes=17,
		// 平台类型
		Condition_StandType=18,
		// 最小平台标记
		Condition_StandMin=19,
		// 最大平台标记
		Condition_StandMax=20,
		//指定主将等级
		Condition_XXLevel			= 21,
		//指定门客升级
		Condition_XXNum = 22,

		//首充
		Condition_FirstCharge_Count = 23,
		//元宝相关
		Condition_Ingot_Count = 24,		//元宝数量
		/// <summary>
		/// Counts accumulated spending, unlike Condition_Ingot_Count above, which compares the
		/// current holding.
		/// </summary>
		Condition_Ingot_Total = 25,		//元宝累计消费数量
		Condition_Ingot_First = 26,		//单笔消费结束TotalCost达到数量
		//三生桃花
		Condtion_SMZT = 27,
		//一日至尊 每日任务开启
		Condtion_CyclicMission = 28,
		// 副本id
		Condtion_CopyId = 29,
		// 副本完成次数
		Condtion_CopyCompleteTimes = 30,
		// 帮派任务开启
		Condtion_GangMission=31,
		// 灵兽数量
		Condition_MythicalCreatures =32,
		// 灵树开启状态
		Condition_MythicalTree = 33,
		// 指定品质的装备数量
		Condition_PurpleEquipCount = 34,//判断装备的颜色品质
		// 强化部位的次数
		Condition_EquipstrengthTimes = 35, 
		// 洗练部位的次数
		Condition_EquiprefineTimes = 36, 
		// 装备等级
		Condition_EquipLevel = 37,
		// 强化等级为指定等级的装备个数
		Condition_StrengthEquipNum = 38,
		// 指定星级的装备个数
		Condition_EquipStar =39,
		// 指定装备的洗练次数
		Condition_RefineEquipNum = 40,
		// 帮派邀请赛签到人数
		Condition_GangPreliminariesCount = 41,
		// 主线任务完成
		Condition_MainMission = 42,
		// 加入帮派
		Condition_EnterGang =43,

		//VIP条件扩展
		Condition_aim_vip = 44, 		//目标VIP
		/// <summary>
		/// Counts players at a target VIP level, while Condition_aim_vip and Condition_my_vip
		/// compare a single level.
		/// </summary>
		Condition_aim_vip_num = 45,		//目标VIP人数
		Condition_my_vip = 46, 		//自己的VIP
		Enum_Condition_ActiveProgress = 47,		//活跃度
		Enum_Condition_CompleteDragonChallenges = 48,
		Enum_Condition_JewelryEnchant = 49,		//宝物附魔
		Enum_Condition_CoinToJewelry = 50,
		Enum_Condition_JewelryDecompose = 51,
		Enum_Condition_YBDAILY = 52,
		CONDITION_DAILYONLINEONETIME = 53,
		CONDITION_ONLINEONETIME = 54,
		CONDITION_DAILYONLINEACCTIME = 55,
		CONDITION_ONLINEACCTIME = 56,
};


}
}
