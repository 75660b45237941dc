/// <summary>
/// Status bit of IsOnStatus: in a cutscene sequence (GameDefines.ROLE_STATUS_POS_OPERA, 256, which
/// SequenceManager sets as 16 << 4).
/// </summary>
public static class USER_STATUS
{
    public const int SEQUENCE_MOVEIN = GameDefines.ROLE_STATUS_POS_OPERA;
}
