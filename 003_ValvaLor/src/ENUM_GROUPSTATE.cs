/// <summary>
/// Status bit of IsOnStatus: riding (GameDefines.ROLE_STATUS_POS_RIDE).
/// </summary>
public enum ENUM_GROUPSTATE
{
    ENUM_STATE_STEELHORSE = GameDefines.ROLE_STATUS_POS_RIDE
}
