/*
 * Filter enums for bag and compose panels; both start at BAG_INVALID = 0.
 */
using UnityEngine;

public enum Enum_ShowBagInfo
{
    BAG_INVALID = 0,
    BAG_ALL,
    BAG_EQUIP,
    BAG_USE,
    COUNT
};

public enum Enum_showCompouseInfo
{
    BAG_INVALID = 0,
    BAG_ALL,
    DRAGS,
    GEM ,
    OTHER
};
