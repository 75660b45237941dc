/// <summary>
/// WingShow.isShow, a flag column: 1 shows the wing in the list.
/// </summary>
public enum WingDisplayType
{
    eNormal = 1
}
