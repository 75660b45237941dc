/// <summary>
/// No value implied by the code; numbered from 0.
/// </summary>
public enum ACTION_EVENT_TYPE
{
    DAMAGE
}
