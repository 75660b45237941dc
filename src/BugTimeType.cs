/// <summary>
/// When the reported bug happened, sent as an int. No value implied by the code; numbered from 0 in
/// the order of first use.
/// </summary>
public enum BugTimeType
{
    Now,
    Today,
    Yesteday,
    LongLongAgo
}
