using UnityEngine;

/// <summary>
/// Reads a Show row in world units: times are stored in ms, positions, scales, speeds and lengths
/// in hundredths, rotations in degrees.
/// </summary>
public static class ShowExt_ee
{
    public static float LifeTime(Show tab)
    {
        return tab.lifetime * 0.001f;
    }

    public static Vector3 Positon(Show tab)
    {
        return new Vector3(tab.xPostion, tab.yPostion, tab.zPostion) * 0.01f;
    }

    public static Vector3 Scale(Show tab)
    {
        return new Vector3(tab.xScale, tab.yScale, tab.zScale) * 0.01f;
    }

    public static Vector3 Rotation(Show tab)
    {
        return new Vector3(tab.xRotate, tab.yRotate, tab.zRotate);
    }

    public static GameUtility.enBone BonePositon(Show tab)
    {
        return (GameUtility.enBone)tab.hungPoint;
    }

    public static float Speed(Show tab)
    {
        return tab.speed * 0.01f;
    }

    public static float Length(Show tab)
    {
        return tab.length * 0.01f;
    }
}
