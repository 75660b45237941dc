/// <summary>
/// Status bit of IsOnStatus: dead (GameDefines.ROLE_STATUS_POS_DEAD).
/// </summary>
public static class PersonStatus
{
    public const int PST_DEATH = GameDefines.ROLE_STATUS_POS_DEAD;
}
