public enum IActivityStatusType 
{
	/// <summary>
	/// Values are implicit, 0 to 4.
	/// </summary>
	STATUS_INVALID,//无效
    STATUS_PREPARE_START,//准备
    STATUS_DOING,//开始
    STATUS_PREPARE_END,//准备结束
    STATUS_END
}
/// <summary>
/// 获取引导的立绘
/// </summary>
public enum GuideForceType:int
{
    /// <summary>
    /// Starts at 1, so 0 matches no mode.
    /// </summary>
    Mode1 = 1,
    Mode2 = 2,
    Mode3 = 3,
    Mode4 = 4,
    Mode5 = 5
}
