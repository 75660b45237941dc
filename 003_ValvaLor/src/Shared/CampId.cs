namespace Shared
{
    /// <summary>
    /// The player's faction; Default (0) is none. The others are the server's faction ids.
    /// </summary>
    public enum CampId
    {
        Default = 0,
        DaiZong,
        BaiHu,
        ZhuQue,
    }
}
