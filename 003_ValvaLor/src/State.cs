/// <summary>
/// Card group status (CardGroupItem.Status) and the gang mission state of PersonControl. No value
/// implied by the code; numbered from 0 in the order of first use.
/// </summary>
public enum State
{
    Active,
    UnActive,
    CantActive,
    State_Start,
    State_End
}
