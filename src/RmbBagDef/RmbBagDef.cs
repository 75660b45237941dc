namespace RmbBagDef
{
    /// <summary>
    /// Bag kinds of the RmbBag table (RmbBag.bagType). No value implied by the code; numbered from
    /// 1 in the order of first use.
    /// </summary>
    public enum RmbBagType
    {
        RIDE = 1,
        WING,
        RIDE_ADV,
        EXP,
        MAGIC,
        WING_ADV
    }
}
