/// <summary>
/// Status bit of IsOnStatus: playing music (GameDefines.ROLE_STATUS_POS_MUSIC).
/// </summary>
public static class _OBJECT_STATUS
{
    public const int STATUS_MUSIC = GameDefines.ROLE_STATUS_POS_MUSIC;
}
