/// <summary>
/// Title list pages, cast from the page index. No value implied by the code; numbered from 0 in the
/// order of first use.
/// </summary>
public enum TitleRecvPathType
{
    OverAll,
    ALL
}
