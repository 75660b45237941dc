/// <summary>
/// Status bit of IsOnStatus: in combat (GameDefines.ROLE_STATUS_POS_FIGHT).
/// </summary>
public static class CharacterStatus
{
    public const int PS_INCOMBAT = GameDefines.ROLE_STATUS_POS_FIGHT;
}
