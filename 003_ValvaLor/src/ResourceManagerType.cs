/// <summary>
/// Money kind. No value implied by the code; numbered from 1 in the order of first use.
/// </summary>
public enum ResourceManagerType
{
    Bind_Gold = 1,
    Gold
}
