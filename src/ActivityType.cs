/// <summary>
/// CommonActivityReference ids, as CommonActivityManager.GetOpenTimeString pairs them: the manor
/// contest (43), the gang league (18) and the qualifier (41).
/// </summary>
public enum ActivityType
{
    DFZDZ = 43,
    BaoHeZhan = 18,
    BaoHeYuXueShan = 41
}
