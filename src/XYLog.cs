/// <summary>
/// A developer's debug switch: when set, SequenceManager logs each track event's parameters. Off.
/// </summary>
public static class XYLog
{
    public static bool bLog_cxy = false;
}
