/// <summary>
/// No value implied by the code; numbered from 1 in the order of first use.
/// </summary>
public enum Enum_FriendOpt
{
    FO_ADD = 1,
    FO_DEL
}
