/// <summary>
/// Copy activity ids (copyActivityBaseId). No value implied by the code; numbered after
/// GameDefines.CopyActivityType.
/// </summary>
public enum copyActivityType
{
    enGangBoss = 7
}
