/*
 * Declares enums whose members map to integer codes, a value-type record holding a path, an MD5
 * string, a size and a zip flag, and two void callback delegate types.
 */
using System;
using UnityEngine;

public enum NPCFunctionType
{
    /// <summary>
    /// INVAILD is 0, the default value of any unassigned NPCFunctionType field.
    /// </summary>
    INVAILD,
    LEAVE,
    STORE,
    copyRandEntrance,
    JianDanQinXinAccept,
    Drug,
    GangFightBuff,
    GangFightClearBuff,
    YiJieJinLan,
    GePaoDuanYi,
    GetPersonalJieYiTitle,
    JianDanQinXinDetail,
    storeWuYinShi,
    GangFightGiveUp,
    GangFightBack,
    Propose,
    Divorce,
    OrderWedding,
    WeddingGuestEntrance,
    DragonMission,
    ChaoDuEnterCopy, 
    ChaoDuNotEnterCopy,	

    JoinInShuShan,
    JoinInKunLun,
    LeaveShuShan,
    LeaveKunLun,
    JoinExam,
    ExamRefer,
    LookExamRank,
    GangCircle,
    GangCircleInfo,
    GangDaZuo,
    GangTruck,
    GangTree,
    GangDefence,
    GangPreFight,
    ZhanHunShop,
    Drink,
    GangBeastFeed,
    GangBeastFight, 

    worldBoss,	

    GangFightWin,

    GoldEquipShop,

    DragonExchangeItem,
    ExchangeItem_lv1,
    ExchangeItem_lv2,
    ExchangeItem_lv3,
    ExchangeItem_lv4,
    ExchangeItem_lv5,

    ScoreShop,
    MarriageRules,
    GangFightDescribe,

    gangBoss,
    gangKillWard,
    gangDestoryTree,
    gangSearch,
    gangKillPlayer,
    gangMatch,
    gangReturn,

    CMLShop,
    RYLShop,

    DIALOGMENU,

    /// <summary>
    /// LENGTH comes last, so its value equals the number of members before it; inserting a member
    /// above shifts it and every later value.
    /// </summary>
    LENGTH
}
public enum NoticeType 
{
	/// <summary>
	/// Later members count up from here: WukuiFinalEnter is 10000002 and WukuiMatchEmpty 10000004.
	/// </summary>
	NOTICE_WUKUIPRE_REGISTER = 10000001,
	WukuiFinalEnter,
	WukuiFinalEight,
	WukuiMatchEmpty,
}
public enum NpcType
{
    /// <summary>
    /// Numbering starts at 1, so default(NpcType), which is 0, matches no named member.
    /// </summary>
    Collection = 1,
    Normal,
    BuffDrug,
    Trigger,
    CollectTreasure,
    CollectGlass,
    ManorFlag,
    ScoreBall
}
public enum PathFindingType
{
    Mission = 1,
    CNpc,
    Other,
    TargetPos,
}
public enum PKPlayerListType
{
	Nomal_Type = 0,
	EquaLev_Type = 1,
	HighLev_Type = 2,
}
public enum RankType
{
    defaultRank = 0,
    primary = 1,
    middle = 2,
    high = 3,

}
public enum RewardType
{
    Invalid = 0,
    Sign = 1,
    OnLine = 2,
    /// <summary>
    /// No member has the value 3; SevenDay is set to 4 explicitly.
    /// </summary>
    SevenDay = 4,
    LevelUp = 5,
    DSCJ = 6,
    CDK = 7,
}
public enum SAEvent
{
    ArriveTarget=0,
    MissionTitlePanelClose,
    SetTargerAperture,
}
/// <summary>
/// Being a struct, assigning or passing a SingFileInfo copies all four fields.
/// </summary>
public struct SingFileInfo
{
    public string Path;
    public string MD5;
    public long Size;
    public bool Ziped;
} 
public delegate void OnTimeTick();

public delegate void OnTimeTickWithObject(UnityEngine.Object obj);
