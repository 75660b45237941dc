using UnityEngine;

/// <summary>
/// Turns message fields into engine values. Server positions are in centimetres.
/// </summary>
public static class MsgTool
{
    public static Vector3 CreateVector3(int x, int y, int z)
    {
        return new Vector3(x * 0.01f, y * 0.01f, z * 0.01f);
    }

    public static Color CreateColor(byte r, byte g, byte b, byte a)
    {
        return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
    }
}
