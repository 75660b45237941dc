/*
 * Static flags shared process-wide; each starts true and can be reassigned anywhere.
 */
using UnityEngine;

public class SysConfig
{
    public static bool enableHUDText = true;
    public static bool enablePostEffect = true;
    public static bool enableTrail = true;
    public static bool enablePreload = true;
}
