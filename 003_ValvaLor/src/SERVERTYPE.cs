/// <summary>
/// Server list flag. No value implied by the code; numbered from 1.
/// </summary>
public enum SERVERTYPE
{
    RECOMMAND = 1
}
