/// <summary>
/// Status bits of IsOnStatus: Eating is the banquet seat (GameDefines.ROLE_STATUS_POS_ZUOYI),
/// Carrying the candy throwing (GameDefines.ROLE_STATUS_POS_SATANG); WeddingManager stops ZuoYi and
/// SaTang for them.
/// </summary>
public enum BeingStateDef
{
    Eating = GameDefines.ROLE_STATUS_POS_ZUOYI,
    Carrying = GameDefines.ROLE_STATUS_POS_SATANG
}
