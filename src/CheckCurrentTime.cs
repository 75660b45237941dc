/*
 * Keeps the attached label showing the local time as hours and minutes, refreshed every five
 * seconds by InvokeRepeating from Start; if the object has no UILabel, nothing is scheduled.
 */
using System;
using UnityEngine;

public class CheckCurrentTime : MonoBehaviour
{
    UILabel timeLabel;
    
    //每次检测查询的间隔时间，单位秒
    private float CheckCurrentTimeInternal = 5.0f;

    // Use this for initialization
    void Start()
    {
        timeLabel = GetComponent<UILabel>();
        if (null != timeLabel)
        {
            InvokeRepeating("GetCurrentTime", 0.0f, CheckCurrentTimeInternal);
        }
    }


    /// <summary>
    /// InvokeRepeating call back function
    /// </summary>
    void GetCurrentTime()
    {
        DateTime dt = System.DateTime.Parse(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        timeLabel.text = dt.ToString("HH:mm");
    }
}
