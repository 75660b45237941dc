/// <summary>
/// The server's round type (CurRoundType). No value implied by the code; numbered from 1 in the
/// round order ready scene, match, ready PK, PK.
/// </summary>
public enum WuKuiRoundType
{
    READY_SCENE = 1,
    MATCH,
    READY_PK,
    PK
}
