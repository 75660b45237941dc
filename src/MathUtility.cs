using System;
using UnityEngine;

/// <summary>
/// Distances on the ground plane (x, z) for the world, on the screen plane (x, y) for UI objects.
/// </summary>
public static class MathUtility
{
    public static System.Random GlobalRander = new System.Random();

    public static float CalcDistance2D(Vector3 a, Vector3 b)
    {
        return Mathf.Sqrt(CalcSqrDistance2D(a, b));
    }

    public static float CalcSqrDistance2D(Vector3 a, Vector3 b)
    {
        float dx = a.x - b.x;
        float dz = a.z - b.z;
        return dx * dx + dz * dz;
    }

    public static float CalcSqrDistance3D(Vector3 a, Vector3 b)
    {
        return (a - b).sqrMagnitude;
    }

    public static float CalcUIScreenDistance2D(Vector3 a, Vector3 b)
    {
        float dx = a.x - b.x;
        float dy = a.y - b.y;
        return Mathf.Sqrt(dx * dx + dy * dy);
    }

    /// <summary>
    /// True when point lies within radius of center on the ground plane.
    /// </summary>
    public static bool PointInCircle(Vector3 center, float radius, Vector3 point)
    {
        return CalcSqrDistance2D(center, point) <= radius * radius;
    }

    /// <summary>
    /// The decimal digit of value at place bit (0 = units): item states pack small codes, such as
    /// 0 to 2 for where an item lies, one per digit.
    /// </summary>
    public static int GetIntegerBit(int value, int bit)
    {
        for (int i = 0; i < bit; i++)
        {
            value /= 10;
        }
        return value % 10;
    }

    public static bool ArrayContains(int value, int[] array)
    {
        return Array.IndexOf(array, value) >= 0;
    }
}
