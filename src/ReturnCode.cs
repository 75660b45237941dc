/// <summary>
/// Server result code. No value implied by the code; numbered from 0.
/// </summary>
public enum ReturnCode
{
    GS_PICKUPITEM_SUCCEED
}
