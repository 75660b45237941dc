/*
 * Defines copy item categories, a compose entry of item ids with a replacement id, and numbered
 * daily mission subtypes for solo and gang missions.
 */
using ProtoBuf;
public enum CopyItemType
{
    None = 0,
    SMZT = 1,
    Exp = 2,
    Money = 3,
    Equip = 4,
    Stone = 5,
    Item = 6,
    DailyMission = 7,
    Pk = 8,
    WuKui = 9,
    WildBoss = 10,
    RandCopy = 15,
    WorldBoss = 16,
    GangFight = 18,
    Soul = 19,
    PVPActivity = 20,
    JDQX = 21,
    CDYH = 22,
    KJHK = 23,
    Drink = 24,
    GangCycle = 32,
    Grass = 35,
    WeekCycle = 37,
    GangDailyFight = 38,
    Dragon = 40,
    GangPreFight = 41,
    CardCopy = 53,
    /// <summary>
    /// Values skip numbers, so Count follows CardCopy as 54 rather than giving the member count.
    /// </summary>
    Count
}

public struct ComposeItem
{
    public int[] itemId;
    public int replaceId;
}

/// <summary>
/// Counting up from 1, the solo subtypes end at 13 with DAILY_MISSION_UNDEFINE7.
/// </summary>
public enum DailyMissionSubType : int
{
    DAILY_MISSION_PROFESSION = 1,
    DAILY_MISSION_MONSTER,
    DAILY_MISSION_COPY,
    DAILY_MISSION_CHALLENGE,
    DAILY_MISSION_EQUIP,
    DAILY_MISSION_RAISE,
    DAILY_MISSION_UNDEFINE1,
	DAILY_MISSION_UNDEFINE2, 
	DAILY_MISSION_UNDEFINE3,
	DAILY_MISSION_UNDEFINE4,	
	DAILY_MISSION_UNDEFINE5,	
	DAILY_MISSION_UNDEFINE6, 
	DAILY_MISSION_UNDEFINE7,	

	/// <summary>
	/// Gang subtypes continue at 14 and end at 27 with GANG_DAILY_MISSION_UNDIFINE9.
	/// </summary>
	GANG_DAILY_MISSION_EXP,
	GANG_DAILY_MISSION_MONSTER,
	GANG_DAILY_MISSION_UNDIFINE1,
	GANG_DAILY_MISSION_CHANLLENGE,
	GANG_DAILY_MISSION_EQUIP,
	GANG_DAILY_MISSION_RAISE,
	GANG_DAILY_MISSION_UNDIFINE2,
	GANG_DAILY_MISSION_UNDIFINE3,
	GANG_DAILY_MISSION_UNDIFINE4,
	GANG_DAILY_MISSION_UNDIFINE5,
	GANG_DAILY_MISSION_UNDIFINE6,
	GANG_DAILY_MISSION_UNDIFINE7,
	GANG_DAILY_MISSION_UNDIFINE8,
	GANG_DAILY_MISSION_UNDIFINE9
}
