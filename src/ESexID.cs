/// <summary>
/// As GameDefines.SexType: male is 0.
/// </summary>
public enum ESexID
{
    MALE = 0
}
