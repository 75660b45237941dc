/*
 * Schedules and cancels Android local notifications by calling static methods on a Java class
 * through AndroidJavaClass. When the app pauses, PushMsg checks a config switch and then, for each
 * enabled runtime feature, schedules its push entries as repeating notifications. Each entry's
 * "H:M:S" time is turned into a delay until its next occurrence, with a timeout of 86400 seconds.
 * When the app resumes, every notification is cancelled through CancelAll. Delays are handled in
 * seconds on the C# side and multiplied by 1000 before they cross to Java, and exceptions in the
 * pause path are logged as warnings.
 */
using System;
using SHJXCORE;
using UnityEngine;

public class PushManager : Singleton<PushManager>
{
	public enum NotificationExecuteMode
	{
		Inexact = 0
	}

	/// <summary>
	/// Java class whose static methods receive every call below; mainActivityClassName is passed as
	/// the last argument of both scheduling calls.
	/// </summary>
	static string fullClassName = "com.elnolin.yaomodao.upay.UnityNotificationManager";
	static string mainActivityClassName = "com.unity3d.player.UnityPlayer";

	public void NotificationMessage(string message, int hour, bool isRepeatDay)
	{
	}

	public void NotificationMessage(string message, DateTime newDate, bool isRepeatDay)
	{
	}

	public void SendNotification(int id, TimeSpan delay, string title, string message)
	{
		// The cast truncates the TimeSpan to whole seconds, so 90.7 seconds becomes 90. The call
		// uses a white background with sound, vibration and lights all on.
		SendNotification(id, (long)delay.TotalSeconds, title, message, new Color(1, 1, 1, 1), true, true, true, NotificationExecuteMode.Inexact);
	}

	/// <summary>
	/// delay is in seconds and is sent as milliseconds. The booleans are sent as 1 or 0, and the
	/// colour is packed as r*65536 + g*256 + b, so (255,128,0) becomes 16711680 + 32768 + 0 =
	/// 16744448. The message string fills two argument slots.
	/// </summary>
	public void SendNotification(int id, long delay, string title, string message, Color32 bgColor,bool sound = true, bool vibrate = true, bool lights = true, NotificationExecuteMode executeMode = NotificationExecuteMode.Inexact)
	{
        AndroidJavaClass jc = new AndroidJavaClass(fullClassName);
        if (jc != null)
		{
			jc.CallStatic("SetNotification",
				id,
				(delay * 1000),
				title,
				message,
				message,
				sound?1:0,
				vibrate?1:0,
				lights?1:0,
				"app_icon",
				"app_icon",
				bgColor.r * 65536 + bgColor.g * 256 + bgColor.b,
				(int)executeMode,
				mainActivityClassName);
		}
	}
	
	/// <summary>
	/// Mirrors SendNotification, but it also sends timeout, converted from seconds to milliseconds,
	/// and passes no execute mode.
	/// </summary>
	public void SendRepeatingNotification(int id, long delay, long timeout, string title, string message, Color32 bgColor,bool sound = true, bool vibrate = true, bool lights = true)
	{
		AndroidJavaClass jc = new AndroidJavaClass(fullClassName);
		if (jc != null)
		{
			jc.CallStatic("SetRepeatingNotification",
				id,
				(delay * 1000),
				title,
				message,
				message,
				(timeout * 1000),
				sound?1:0,
				vibrate?1:0,
				lights?1:0,
				"app_icon",
				"app_icon",
				bgColor.r * 65536 + bgColor.g * 256 + bgColor.b,
				mainActivityClassName);
		}
	}
	
	public void CancelNotification(int id)
	{
        AndroidJavaClass jc = new AndroidJavaClass(fullClassName);
        if (jc != null)
        {
            jc.CallStatic("CancelNotification", id);
        }
	}
	
	/// <summary>
	/// Pausing schedules the daily pushes and resuming cancels them all. Any exception is logged
	/// with its stack trace as a warning instead of propagating.
	/// </summary>
	public void OnApplicationPauseHandle(bool paused)
	{
		try
		{
			if (paused)
			{
				PushMsg();
            }
            else
            {
                CleanNotification();
            }

        }
		catch (Exception e)
		{
			LogManager.Log("PushManager Error: " + e.StackTrace, LogType.Warning);
		}
	
	} 

    public void CleanNotification()
    {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass(fullClassName);
            if (jc != null)
            {
                jc.CallStatic("CancelAll");
            }
        }
        catch (Exception e)
        {
            LogManager.Log("PushManager Error: " + e.StackTrace, LogType.Warning);
        }
    }

    void PushMsg()
    {
        try
        {
            // Scheduling is skipped only when the constant exists and its first constant7 value is
            // 0 or less. A missing constant, or any exception while reading it, lets scheduling go
            // ahead.
            Constant constInfo = Config.GetConstant("background_open");
            if (constInfo != null)
            {
                if (constInfo.constant7[0] <= 0)
                {
                    return;
                }
            }
        }
        catch (Exception)
        {
            
        }
		

        // Each runtime flag adds its own push types independently, so several features can be
        // scheduled in one pause.
        if (RuntimeSettings.WorldBoss)
        {
            setRepeatingNotification((int)PushType.WorldBossStart);
            setRepeatingNotification((int)PushType.WorldBossShow);
            setRepeatingNotification((int)PushType.WorldBossEnd);
        }

        if (RuntimeSettings.Rammbock)
        {
            setRepeatingNotification((int)PushType.PolarwarStart);
            setRepeatingNotification((int)PushType.PolarwarEnd);
        }
        
        if (RuntimeSettings.GangDefendBase)
        {
            setRepeatingNotification((int)PushType.OnslaughtMessage);
        }

        if (RuntimeSettings.GangFight)
        {
            setRepeatingNotification((int)PushType.GangFightMessage);
        }

        if (RuntimeSettings.GangManorPk)
        {
            setRepeatingNotification((int)PushType.MansionMessage);
        }
    }

	void setRepeatingNotification(int pushId)
	{
		try
		{
			PushInfo pInfo = Config.GetPushInfo(pushId);
			if (pInfo != null)
			{
                // time must hold at least three colon-separated integers. Fewer parts, or a
                // non-number, throws, and the catch below logs it.
                string[] timeArr = pInfo.time.Split(':');

                long delay = 0;

                // Builds today's date at the configured clock time, so "20:30:00" gives today at
                // 20:30.
                DateTime now = DateTime.Now.Date.AddHours(int.Parse(timeArr[0]))
                                    .AddMinutes(int.Parse(timeArr[1]))
                                    .AddSeconds(int.Parse(timeArr[2]));

                // A time that has already passed today moves to tomorrow, so the delay is never
                // negative. An exact match leaves a delay of 0.
                if (DateTime.Now > now)
                        now = now.AddHours(24);
                   
                // Ticks are 100 ns units, so dividing by 10^7 gives whole seconds, truncated. Now
                // 19:00:00 with a target of 20:30:00 gives 5400.
                delay = (now.Ticks - DateTime.Now.Ticks) / 10000000;
    
                LogManager.Log("PushMsg: " + pInfo.name + " 延迟时间: " + delay + " 当前时间: " + DateTime.Now.ToString() + " 目标时间: " + now.ToString(), LogType.Log);

                // Uses the config id as the notification id, 86400 seconds (one day) as the
                // timeout, and a black background.
                SendRepeatingNotification(pInfo.id, delay, 86400, pInfo.name, pInfo.content, new Color32(0, 0, 0, 255));
			}
		}
		catch (Exception e)
		{
			LogManager.Log("Push Error: " + e.StackTrace, LogType.Warning);
		}
	}

}
