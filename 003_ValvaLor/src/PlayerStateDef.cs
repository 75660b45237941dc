public static class PlayerStateDef
{
    /// <summary>
    /// Status bits of IsOnStatus: dizzy is GameDefines.ROLE_STATUS_POS_DIZZ.
    /// </summary>
    public enum STATE_FLAG
    {
        SF_DIZZY = GameDefines.ROLE_STATUS_POS_DIZZ
    }
}
