/// <summary>
/// Mission trigger system types. No value implied by the code; numbered from 1 in the order of
/// first use.
/// </summary>
public enum ET_MISSIONTRI_SYSTYPE
{
    QUOTE = 1,
    PROTECT
}
