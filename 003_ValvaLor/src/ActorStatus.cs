/// <summary>
/// Status bit of IsOnStatus: dead (GameDefines.ROLE_STATUS_POS_DEAD).
/// </summary>
public enum ActorStatus
{
    DEAD = GameDefines.ROLE_STATUS_POS_DEAD
}
