/// <summary>
/// The copy type of the server's copy-finish message. No value implied by the code; numbered from 1
/// in the order of first use.
/// </summary>
public enum enumCopySceneResultType
{
    RESULT_SINGLE_EDUCATION = 1,
    RESULT_DUEL,
    RESULT_SINGLE_ARENA,
    RESULT_LABA_TEAM,
    RESULT_FREEPK,
    RESULT_SINGLE_CURRENCY
}
