/// <summary>
/// Server status of the server list. No value implied by the code; numbered from 0 in the order of
/// first use.
/// </summary>
public enum SERVERSTATUS
{
    FULL,
    CROWD,
    GOOD,
    FREE,
    TEST,
    DISMANTLE
}
