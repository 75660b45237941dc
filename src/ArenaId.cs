/// <summary>
/// Integer arena identifiers passed to config lookups, PK requests and panel data.
/// </summary>
public class ArenaId
{
    public const int Offline1V1 = 300;
    public const int Online1V1 = 301;
    public const int WukuiPre = 302;
    public const int WukuiFinal = 303;
}
