using ProtoBuf;

public enum EquipSmelterType
{
    None = 0,
    Strength = 1, //强化
    Refine = 2,   //炼制
    Inherit = 3,  //传承
    Resolve = 4,  //分解
    Wash = 5,     //洗练
    /// <summary>
    /// Values are explicit, so shop at 7 before Gem at 6 does not change either.
    /// </summary>
    shop = 7,	  //商店
    Gem = 6,	  //宝石
}
public enum GuideDirection
{
    /// <summary>
    /// idle is 0 and is the default.
    /// </summary>
    idle,
    Left,
    Right
};
