/// <summary>
/// Status bits of IsOnStatus set by buffs. None has a bit among the GameDefines.ROLE_STATUS_POS_*
/// bits; they take free bits after the other status names in the order of first use.
/// </summary>
public enum BuffID
{
    BUFF_DISABLE_ITEM = 0x1000000,
    BUFF_PERSON_TRANSING = 0x2000000,
    BUFF_DISABLE_TRANS = 0x4000000
}
