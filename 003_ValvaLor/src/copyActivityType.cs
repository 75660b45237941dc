/// <summary>
/// Copy activity ids. No value implied by the code; numbered from 1.
/// </summary>
public enum copyActivityType
{
    enGangBoss = 1
}
