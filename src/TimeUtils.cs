using System;

/// <summary>
/// Server times arrive as milliseconds since 1970-01-01 UTC; the client shows them in local time.
/// </summary>
public static class TimeUtils
{
    private static readonly DateTime mEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public static DateTime ConvertIntDateTime(double ms)
    {
        return mEpoch.AddMilliseconds(ms).ToLocalTime();
    }

    /// <summary>
    /// Date and time of day, with sep between them: "2016-05-03 21:30".
    /// </summary>
    public static string GetFormatDate(DateTime time, char sep)
    {
        return time.ToString("yyyy-MM-dd") + sep + time.ToString("HH:mm");
    }
}
