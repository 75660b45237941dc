/// <summary>
/// Status bits of IsOnStatus: SoulChanging is the soul form (GameDefines.ROLE_STATUS_POS_SOUL) and
/// Invincible is GameDefines.ROLE_STATUS_POS_GOD. Buff has no bit among the ROLE_STATUS_POS_* bits;
/// it takes a free bit after them.
/// </summary>
public static class SpriteState
{
    public const int Invincible = GameDefines.ROLE_STATUS_POS_GOD;
    public const int Buff = 0x800000;
    public const int SoulChanging = GameDefines.ROLE_STATUS_POS_SOUL;
}
