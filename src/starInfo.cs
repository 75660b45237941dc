/// <summary>
/// The star sprites of an equipment's star band and the star level the band starts after
/// (EquipDataModle.getStars). A struct: getStars fills its fields without constructing it.
/// </summary>
public struct starInfo
{
    public string[] strs;
    public int interval;
}
