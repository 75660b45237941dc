/// <summary>
/// Status bit of IsOnStatus: dead (GameDefines.ROLE_STATUS_POS_DEAD).
/// </summary>
public enum EnStatusEnum
{
    DeadStatus = GameDefines.ROLE_STATUS_POS_DEAD
}
