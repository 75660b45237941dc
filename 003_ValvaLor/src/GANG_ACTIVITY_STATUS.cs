/// <summary>
/// No value implied by the code; numbered from 1.
/// </summary>
public enum GANG_ACTIVITY_STATUS
{
    START = 1
}
