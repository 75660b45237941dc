/// <summary>
/// Index into GameDefines.BoneNameDef: 1 is the foot point.
/// </summary>
public enum BoneNameDef
{
    BND_FOOT = 1
}
