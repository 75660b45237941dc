/*
 * Pings an address at intervals, shows the round-trip time on screen, and caches the last result
 * statically for GetPingTime. Setting IPAddress, directly or through SetNewIpAddress on the last
 * started instance, arms a ping. Update sends one only when DebugInfo.ShowRTT is on, an address is
 * set and interval seconds have passed. OnGUI re-arms once the ping finishes.
 */
using UnityEngine;

public class ShowRTT : MonoBehaviour
{
    public float interval = 1f;

    private static ShowRTT RTTInstance = null;
    /// <summary>
    /// Returned by GetPingTime until the first ping completes.
    /// </summary>
    private static int PingTime = 500;
    private bool bSendAgain = false;
    private float lastSendTime = 0;
    private string ip;
    private Ping masterPing = null;
    public string IPAddress
    {
        get { return ip; }
        set
        {
            ip = value;
            bSendAgain = true;
        }
    }

    void Start()
    {
        RTTInstance = this;
        // Also arms bSendAgain, so the first ping goes out once an address is set and the interval
        // has passed.
        this.IPAddress = string.Empty;

        lastSendTime = Time.realtimeSinceStartup;
    }

    void OnGUI()
    {
        // Draws on every GUI pass whether or not ShowRTT is enabled.
        if (null != masterPing && masterPing.isDone)
        {
            bSendAgain = true;
            GUI.Label(new Rect(150, Screen.height - 50, 400, 300), "RTT:" + masterPing.time + "ms");
            PingTime = masterPing.time;
        }
        else
        {
            GUI.Label(new Rect(150, Screen.height - 50, 400, 300), "RTT:waiting");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!DebugInfo.ShowRTT || string.IsNullOrEmpty(IPAddress))
            return;

        if (Time.realtimeSinceStartup - lastSendTime > this.interval
            && bSendAgain)
        {
            lastSendTime = Time.realtimeSinceStartup;
            bSendAgain = false;
            masterPing = new Ping(this.IPAddress);
        }
    }

    public static void SetNewIpAddress(string ip)
    {
        if (null != RTTInstance)
            RTTInstance.IPAddress = ip;
    }

    public static int GetPingTime()
    {
        return PingTime;
    }
}
