/// <summary>
/// Lists the event kinds, numbered from None = 0 in declaration order, and the function kinds whose
/// integer value EventOpenNewFunction carries. EventFactory's CreateEvent builds objects for only
/// some of these kinds.
/// </summary>
public enum IEventType
{
	None = 0, //空类型
	GetItem, //获取物品
	AcceptMission,//接受任务
	CompleteMission,//交付任务
	EnterMissionTrigger,//进入触发点任务
	GetSkill,
    GetTalisman,
	GetTitle,
	UpgradeTitle,
	UpgradeScore,
    PlayerLevelup,
    PlayerReincarnation,
    PlayerEnhance,
    MainCharacterAddSkill,
	CopyWin,
	MovieFinished,
    NewPlayerReward,
	//新手奖励 2014-04-09
	NewActivity,//开启一个活动
	JoinGang,//加入帮派
	BuyItem,
	UseItem,
	CharacterChanged,
	ChatSent,
	OpenNewFunction,
	NewFunctionAnimationOver,
	GuideButtonClicked,
	GuideIgnored,
}

public enum FunctionType 
{
	None,
	Guaji,
	DailyLottery,
	FriendChat,
	WorldChat,
	WishingTree,
	Daily,
}
