/// <summary>
/// Server error codes. No value implied by the code; numbered from 1 in the order of first use.
/// </summary>
public enum EErrorID
{
    EEC_ActiveCodeErr = 1,
    EEC_BlackListBan
}
