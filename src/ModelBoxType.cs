/// <summary>
/// Show table ids (com.talneria.ShowBase.Create). No value implied by the code; numbered after
/// AnimType.
/// </summary>
public enum ModelBoxType
{
    CHENGGONG = 1
}
