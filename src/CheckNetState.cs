/*
 * Polls Unity's reported internet reachability every five seconds and sets the attached sprite to
 * a mobile-data or wireless icon name. The static IsWifiNetwork runs the same local-area check on
 * demand. Polling starts only if the object has a UISprite.
 */
using UnityEngine;

public class CheckNetState : MonoBehaviour
{
    private UISprite netStateSprite;
    //每次检测查询的间隔时间，单位秒
    private float CheckNetStateInternal = 5.0f;

    private const string dataNet = "dataNet";
    private const string wifi1 = "wifi1";

    // Use this for initialization
    void Start()
    {
        netStateSprite = GetComponent<UISprite>();
        if (null != netStateSprite)
        {
            InvokeRepeating("GetNetState", 0.0f, CheckNetStateInternal);
        }
    }

    /// <summary>
    /// InvokeRepeating call back function
    /// </summary>
    void GetNetState()
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.NotReachable:
                // With no connection, the sprite name is cleared rather than set to either icon.
                netStateSprite.spriteName = string.Empty;
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                netStateSprite.spriteName = dataNet;
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                netStateSprite.spriteName = wifi1;
                break;
            // Any reachability value not listed above falls back to the mobile-data icon.
            default:
                netStateSprite.spriteName = dataNet;
                break;
        }
    }

    public static bool IsWifiNetwork()
    {
        return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
    }
}
