/// <summary>
/// Buff table ids. No value implied by the code; numbered from 1 in the order of first use.
/// </summary>
public enum BuffID
{
    BUFF_DISABLE_ITEM = 1,
    BUFF_PERSON_TRANSING,
    BUFF_DISABLE_TRANS
}
