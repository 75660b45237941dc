/*
 * Runs countdown timers as coroutines on one scene-persistent object, created when the class is
 * first used. StartTimer records a TimerData and starts WaitTime. WaitTime reports progress
 * through the callback as a DateTime and removes the timer once it reaches zero. StopTimer cancels
 * every timer at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TimerScheduler : MonoBehaviour
{
    public static TimerScheduler instance;

    [SerializeField]
    List<TimerData> timerList = new List<TimerData>();    

    static TimerScheduler()
    {
        // instance
        GameObject gameObject = new GameObject("TimerScheduler");
        DontDestroyOnLoad(gameObject);
        instance = gameObject.AddComponent<TimerScheduler>();
    }

    /// <summary>
    /// 设定倒数计时器
    /// </summary>
    /// <param name="seconds">时间长度</param>
    /// <param name="changeCallback">回调函数</param>
    /// <param name="step">回调间隔</param>
    public void StartTimer(int seconds, Action<bool, DateTime> changeCallback, float step = 1f)
    {
        TimerData timer = new TimerData();
        timer.remainTime = seconds;
        timer.changeAction = changeCallback;
        timer.step = step;

        timerList.Add(timer);
        StartCoroutine(WaitTime(timer));
    }

    /// <summary>
    /// 关闭倒数计时器
    /// </summary>
    public void StopTimer(string runTimer)
    {
        // The argument is not used; all coroutines on this object stop and the list is emptied.
        StopAllCoroutines();
        timerList.Clear();
    }


    IEnumerator WaitTime(TimerData t)
    {
        WaitForSeconds waitSecond = new WaitForSeconds(t.step);
        while (t.remainTime > 0)
        {
            if (null != t.changeAction)
            {
                // With seconds 3 and step 1 the calls are 3, 2, 2, 1, 1, 0, then true with 0. A
                // value reported after a wait is reported again at the top of the next pass.
                t.changeAction(false, GetTime(t.remainTime));
            }
            
            yield return waitSecond;

            t.remainTime -= t.step;

            // 回调
            if(null != t.changeAction)
            {
                if(t.remainTime > 0f)
                {
                    t.changeAction(false, GetTime(t.remainTime));
                }
                else
                {
                    t.changeAction(false, GetTime(0f));
                    t.changeAction(true, GetTime(0f));

                    timerList.Remove(t);
                    break;
                }
            }
        }
    }

    DateTime GetTime(float curTime)
    {
        string dateTime = System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
        // Encodes the remaining time as today's midnight plus that many seconds, so 90.5 gives
        // 00:01:30.5 and callers can read it as a time of day.
        DateTime tempTime = DateTime.Parse(dateTime).AddMilliseconds(curTime * 1000f);
        return tempTime;
    }
}


[Serializable]
public class TimerData
{
    public float remainTime;
    public Action<bool, DateTime> changeAction;
    public float step;
};
