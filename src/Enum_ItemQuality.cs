/// <summary>
/// Item quality as GameDefines.ItemQuality numbers it: 1 white, 2 blue, 4 gold (yellow), 5 orange;
/// red has no value there and is numbered after it.
/// </summary>
public enum Enum_ItemQuality
{
    Color_White = 1,
    Color_Blue = 2,
    Color_Gold = 4,
    Color_Org = 5,
    Color_Red = 6
}
