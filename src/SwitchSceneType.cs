/// <summary>
/// Transfer point types (TransferPoint.transferType). No value implied by the code; numbered from 1
/// in the order of first use.
/// </summary>
public enum SwitchSceneType
{
    GangDefense = 1,
    GangAttack
}
