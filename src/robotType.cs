/// <summary>
/// Robot kinds of the server's Msg_CharInfo.RobotType. No value implied by the code; numbered from
/// 0 in the order of first use.
/// </summary>
public enum robotType
{
    player,
    gangTruck,
    sculpture_Npc,
    gangDefenceNpc,
    sculpture_Player,
    hirePlayer
}
