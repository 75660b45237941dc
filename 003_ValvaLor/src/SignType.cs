/// <summary>
/// Status bit of IsOnStatus: dead (GameDefines.ROLE_STATUS_POS_DEAD).
/// </summary>
public enum SignType
{
    ISDEATH = GameDefines.ROLE_STATUS_POS_DEAD
}
