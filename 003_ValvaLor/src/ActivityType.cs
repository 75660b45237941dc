/// <summary>
/// Activity table ids. No value implied by the code; numbered from 1 in the order of first use.
/// </summary>
public enum ActivityType
{
    DFZDZ = 1,
    BaoHeZhan,
    BaoHeYuXueShan
}
