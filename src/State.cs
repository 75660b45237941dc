/// <summary>
/// Card group status (CardGroupItem.Status: 1 active, as GCActiveCardGroupRet's handler sets it; -1
/// to be activated, as CardManager.HaveCardGroupCanActive counts it) and the gang mission state of
/// PersonControl.
/// </summary>
public enum State
{
    Active = 1,
    UnActive = -1,
    CantActive = 0,
    State_Start = 3,
    State_End
}
