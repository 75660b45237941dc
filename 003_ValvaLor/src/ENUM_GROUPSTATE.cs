/// <summary>
/// No value implied by the code; numbered from 1.
/// </summary>
public enum ENUM_GROUPSTATE
{
    ENUM_STATE_STEELHORSE = 1
}
