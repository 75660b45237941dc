/*
 * At Start, logs the time between a fixed start date and the current local time as nanoseconds,
 * ticks, seconds, minutes, and days with hours, minutes and seconds.
 */
using System;
using UnityEngine;

public class testTime : MonoBehaviour
{
	void Start ()
	{
	    DateTime startOfCentury = new DateTime(2001, 1, 1);
	    DateTime dateTimeNow = DateTime.Now;
	    long timeSpan = dateTimeNow.Ticks - startOfCentury.Ticks;
	    TimeSpan tsStrange = new TimeSpan(timeSpan);
	
	    LogManager.Log(String.Format("Elapsed from the beginning of the century to {0:f}:", dateTimeNow), LogType.kDefault);
        // A tick is 100 nanoseconds, so multiplying ticks by 100 gives nanoseconds; 5 ticks is 500
        // ns.
        LogManager.Log(String.Format("   {0:N0} nanoseconds", timeSpan * 100), LogType.kDefault);
        LogManager.Log(String.Format("\n   {0:N0} ticks", timeSpan), LogType.kDefault);
        LogManager.Log(String.Format("\n   {0:N2} seconds", tsStrange.TotalSeconds), LogType.kDefault);
        LogManager.Log(String.Format("\n   {0:N2} minutes", tsStrange.TotalMinutes), LogType.kDefault);
        LogManager.Log(String.Format("\n   {0:N0} days, {1} hours, {2} minutes, {3} seconds",
	         tsStrange.Days, tsStrange.Hours,
	         tsStrange.Minutes, tsStrange.Seconds), LogType.kDefault);
	}
}
