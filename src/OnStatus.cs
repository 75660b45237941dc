/// <summary>
/// Status bits of IsOnStatus: riding (GameDefines.ROLE_STATUS_POS_RIDE) and dead
/// (GameDefines.ROLE_STATUS_POS_DEAD). Sachet and Swing have no bit among the ROLE_STATUS_POS_*
/// bits; they take free bits after them in the order of first use.
/// </summary>
public enum OnStatus
{
    eOS_Riding = GameDefines.ROLE_STATUS_POS_RIDE,
    eOS_Die = GameDefines.ROLE_STATUS_POS_DEAD,
    eOS_Swing = 0x40000,
    eOS_Sachet = 0x80000
}
