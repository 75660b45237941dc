/// <summary>
/// The title list tabs, cast from the tab index: TitlePanel makes seven tabs, 0 the overall one and
/// 1 to 6 the title types.
/// </summary>
public enum TitleRecvPathType
{
    OverAll = 0
}
