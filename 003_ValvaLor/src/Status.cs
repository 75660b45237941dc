/// <summary>
/// Status bit of IsOnStatus: dead (GameDefines.ROLE_STATUS_POS_DEAD).
/// </summary>
public static class Status
{
    public const int STATUS_DEATH = GameDefines.ROLE_STATUS_POS_DEAD;
}
