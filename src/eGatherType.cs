/// <summary>
/// Gather logic types of the server's gather messages. BonfireParty and GangDaZuo are
/// GameDefines.GatherType GOUHUO_LOGIC and DAZUO_LOGIC; Collect and Skill have no value implied by
/// the code and are numbered after them.
/// </summary>
public enum eGatherType
{
    GatherType_BonfireParty = (int)GameDefines.GatherType.GOUHUO_LOGIC,
    GatherType_GangDaZuo = (int)GameDefines.GatherType.DAZUO_LOGIC,
    GatherType_Collect = 5,
    GatherType_Skill = 6
}
