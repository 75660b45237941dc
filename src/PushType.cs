/// <summary>
/// Local notification ids. No value implied by the code; numbered from 1 in the order of first use.
/// </summary>
public enum PushType
{
    WorldBossStart = 1,
    WorldBossShow,
    WorldBossEnd,
    PolarwarStart,
    PolarwarEnd,
    OnslaughtMessage,
    GangFightMessage,
    MansionMessage
}
