namespace Shared
{
    /// <summary>
    /// Camp ids of the player (campId). Default is no camp, 0 as in Enum_Camp.Camp_Middle; the
    /// three camps have no value implied by the code and are numbered from 1 in the order of first
    /// use.
    /// </summary>
    public enum CampId
    {
        Default = 0,
        DaiZong = 1,
        BaiHu,
        ZhuQue
    }
}

namespace Shared.Table
{
}
