namespace AttributeDef
{
    /// <summary>
    /// Attribute types of the server attribute messages and of the attribute columns of the
    /// tables (equipment attributes, skill buffs). The code fixes only that they run from 1 to
    /// CUR_MAX - 1; numbered from 1 in the order of first use (the order of AttrUtility's
    /// attribute switch).
    /// </summary>
    public enum AttrType
    {
        ATTR_STR = 1,
        ATTR_SPI,
        ATTR_CON,
        ATTR_AGI,
        ATTR_MAX_HP,
        ATTR_MAX_MP,
        ATTR_ATTACK_PHY,
        ATTR_ATTACK_MAGIC,
        ATTR_DEFENCE_PHY,
        ATTR_DEFENCE_MAGIC,
        ATTR_HIT,
        ATTR_MISS,
        ATTR_CRITICAL,
        ATTR_CRIT_RESIST,
        ATTR_CRIT_INCREASED,
        ATTR_CRIT_REDUCTION,
        ATTR_THROUGH,
        ATTR_PATTY,
        ATTR_CRITICAL_HIT,
        ATTR_STRENGTH_DEFUSE,
        ATTR_DAMAGE_INCREASED,
        ATTR_DAMAGE_REDUCTION,
        ATTR_ATTACK_ICE,
        ATTR_RESIST_ICE,
        ATTR_REDUCE_RESIST_ICE,
        ATTR_ATTACK_FIRE,
        ATTR_RESIST_FIRE,
        ATTR_REDUCE_RESIST_FIRE,
        ATTR_ATTACK_THUNDER,
        ATTR_RESIST_THUNDER,
        ATTR_REDUCE_RESIST_THUNDER,
        ATTR_ATTACK_POISON,
        ATTR_RESIST_POISON,
        ATTR_REDUCE_RESIST_POISON,
        ATTR_MOVE_SPEED,
        ATTR_ATTACK_SPEED,
        ATTR_RAGE,
        ATTR_EXTRA_HIT,
        ATTR_EXTRA_MISS,
        ATTR_EXTRA_CRITICAL,
        ATTR_EXTRA_CRIT_RESIST,
        ATTR_EXTRA_THROUGH,
        ATTR_EXTRA_PATTY,
        ATTR_ATTACK_ALLELEM,
        ATTR_RESIST_ALLELEM,
        ATTR_REDUCE_RESIST_ALLELEM,
        ATTR_ATTACK_ALL,
        CUR_MAX
    }

    /// <summary>
    /// Current-value attribute ids of the server's current-attribute message (SetCurAttrInfo). No
    /// value implied by the code; numbered from 1 in the order of first use.
    /// </summary>
    public enum AttrCurFlag
    {
        CURHP = 1,
        CURMP,
        CUREXP,
        CURLV,
        CURGOLD,
        CURMONEY,
        CURBINDMONEY,
        CURSKILLPOINT,
        CURSTORY,
        CURBAGNUM,
        CURSTORENUM,
        CUREQUIPESSENCE,
        CURVIPEXP,
        CURGMEXP,
        CURGMELV,
        CURKILLPOINT,
        CURXIANYUAN,
        CURARENAMONEY,
        CURPRESTIGE,
        CURBETINTEGRAL,
        CURSOULESSENCE,
        CURCARDESSENCE
    }
}
