/// <summary>
/// Status bits of IsOnStatus: Death is dead (GameDefines.ROLE_STATUS_POS_DEAD) and Attacking is
/// using a skill (GameDefines.ROLE_STATUS_POS_SKILL). Floating, Magnet and Resurrection have no bit
/// among the ROLE_STATUS_POS_* bits; they take free bits after them in the order of first use.
/// </summary>
public static class StatusNdx
{
    public const int Attacking = GameDefines.ROLE_STATUS_POS_SKILL;
    public const int Death = GameDefines.ROLE_STATUS_POS_DEAD;
    public const int Floating = 0x100000;
    public const int Magnet = 0x200000;
    public const int Resurrection = 0x400000;
}
