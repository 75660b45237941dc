/*
 * Throttles named actions. IntervalOK accepts a name at most once per IntervalTime milliseconds
 * and stores the time of each accepted call in a shared static map. CleanAll forgets all names.
 */
using System;
using System.Collections.Generic;

public static class FrequencyControl
{
    private static Dictionary<string, int> _InnerMap = new Dictionary<string, int>();

    public static bool IntervalOK(string SampleName, int IntervalTime)
    {
        
        int currRawTickCount = Environment.TickCount;
        int lastRawTickCount;
        if (_InnerMap.TryGetValue(SampleName, out lastRawTickCount))
        {
            // Example: last 100, now 150, interval 100 gives false. If TickCount wrapped or is
            // below the stored value, the call passes. A rejected call keeps the old time, so the
            // wait counts from the last accepted call.
            if (currRawTickCount - lastRawTickCount < IntervalTime && currRawTickCount > lastRawTickCount)
            {
                return false;
            }
            _InnerMap[SampleName] = currRawTickCount;
            return true;
        }
        else
        {
            _InnerMap.Add(SampleName, currRawTickCount);
            return true;
        }
    }

    public static void CleanAll()
    {
        _InnerMap.Clear();
    }
}
