/*
 * Shared enums and plain structs used across the game: client version kinds, copy and PK scene
 * kinds, object and activity states, and panel, ranking and mark categories. The structs only
 * group fields, one for the item ids of an arena model and one for a local resource version with
 * its file list.
 */
using System;

/// <summary>
/// VersionManager.getVersion maps the constant values "1", "2" and "3" to the first three members;
/// it never sets the others.
/// </summary>
public enum versionType
{
    jintu,
    jianwan,
    pelvotro,
    Qiquest,
    /// <summary>
    /// No value implied by the code for the two below; numbered after Qiquest in the order of
    /// first use.
    /// </summary>
    normal,
    telbebex
}

/// <summary>
/// As a struct, default(ArenaModelInfo) has every id at 0, and assigning it copies all five fields.
/// </summary>
public struct ArenaModelInfo
{
    public int clothId;
    public int wingId;
    public int weaponId;
    public int fabaoId;
    public int weappanStarLv;
}

/// <summary>
/// Starts at 1, so default(CopySceneType) is 0 and matches no name. The same holds for the next
/// two enums.
/// </summary>
public enum CopySceneType
{
    Single_Type = 1,
    Team_Type = 2,
    Gang_Team_Type = 3,
    Story_Type = 4,
}

public enum CopyType
{
    SingleOnly = 1,
    TeamOnly = 2,
    singOrTeam = 3,
    none = 4,
}

public enum CreatePKType
{
    OffLine_Type = 1,
    OnLine_Type = 2,
}

public enum CreateSceneType
{
    NormalScene = 0,
    CopySceneInstance = 1,
    PKSceneInstance = 2,
    GANGPKSceneInstance = 3,
}

public enum Enum_AsyncObjState
{
    /// <summary>
    /// Starts at 1 like CopySceneType, so a zeroed field holds no named state.
    /// </summary>
    Valid = 1,
    Invalid = 2,
}

public enum Enum_AsyncObjStatus
{
    Invalid = 0,
    DaZuo = 1,
    Drink = 2,
    Music = 3,
}

public enum Enum_BeastSkillType
{
    Invaild = 0,
    InActive = 1,
    Active = 2,
}

public enum Enum_BubbleLevel
{
    Invaild = 0,
    Level1 = 1,
    Level2 = 2,
    Level3 = 3,
    /// <summary>
    /// Length is one past Level3, so it can size an array indexed from Invaild through Level3.
    /// </summary>
    Length = 4,
}

public enum Enum_CurPageType
{
    Invaild = 0,
    Apply = 1,
    Invite = 2,
    AroundPlayer = 3,
    AroundTeam = 4,
    TeamPublish = 5,
}

public enum Enum_GangActivityType
{
    Invaild = 0,
    Gang_Truck = 1,
    Gang_Tree = 2,
    Gang_Fight = 3,
    Gang_Beast = 4,
    Gang_DaZuo = 5,
    Gang_Welfare = 6,
    Gang_Circle = 7,
    Gang_Donate = 8,
    Gang_Defence = 9,
    Gang_Collect = 10,
    Gang_Beast_Fight = 11,
    Gang_Rob = 12,
    Gang_TJHF = 13,
    Gang_HSQJ = 14,
    Gang_TCDB = 15,
    Gang_PHLS = 16,
    Gang_JBSW = 17,
    Length = 18,
}

public enum Enum_GangPkRankType
{
    Invaild = 0,
    Kill = 1,
    Relive = 2,
    Collect = 3,
    Score = 4,
}

public enum Enum_GangPreFightRankType
{
    Invaild = 0,
    Boss = 1,
    Liveness = 2,
    Total = 3,
}

public enum Enum_GangRoomType
{
    Enum_GangBuild = 0,
    Enum_GangShop = 1,
    Enum_GangRoom = 2,
    Length = 3,
}

public enum Enum_LittleMarkType
{
    None = 0,
    HeadBtn = 1,
    Activity = 2,
    WonderfulActivity = 3,
    PlayerSkill = 4,
    FaBaoSkill = 5,
    Mail = 6,
    DailyMission = 7,
    Pk = 8,
    moneyMaker = 9,
    CommonActivityItem = 10,
    Ride = 11,
    XunXian = 12,
    newPlayerReward = 13,
    Mission = 14,
    /// <summary>
    /// Count is an ordinary member here, not a total: members 16 to 23 follow it.
    /// </summary>
    Count = 15,
    ChargeActivity = 16,
    FirstCharge = 17,
    Wing = 18,
    SevenDayAct = 19,
    Gang = 20,
    ResourceFind = 21,
    Vip = 22,
    Copy = 23,
}

public enum Enum_ManorState
{
    /// <summary>
    /// Invalid is -1, so default(Enum_ManorState) is 0, which is Enum_SignUp rather than Invalid.
    /// </summary>
    Invalid = -1,
    Enum_SignUp = 0,
    Enum_Sprite = 1,
    Enum_Fight = 2,
}

public enum Enum_ResultPanelType
{
    Invaild = 0,
    Enum_SMZT_Fail = 1,
    Enum_Truck_Win = 2,
    Enum_Truck_Fail = 3,
}

public enum Enum_TargetType
{
    Invaild = 0,
    Success = 1,
    Kill = 2,
    Relive = 3,
    Collection = 4,
    Score = 5,
}

public enum Enum_TeamNotifyType
{
    TeamCall = 0,
    TeamFollow = 1,
}

public struct LocalVersionInfo
{
    public bool CompleteResources;
    public int Version;
    /// <summary>
    /// FileList is null in default(LocalVersionInfo), and copies of the struct share one array.
    /// </summary>
    public SingFileInfo[] FileList;
}
