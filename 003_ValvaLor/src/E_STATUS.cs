/// <summary>
/// Status bit of IsOnStatus: dead (GameDefines.ROLE_STATUS_POS_DEAD).
/// </summary>
public enum E_STATUS
{
    STATUS_DEAD = GameDefines.ROLE_STATUS_POS_DEAD
}
