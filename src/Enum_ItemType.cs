/// <summary>
/// Item table types (Item.type), as ItemDef.ItemType numbers them (ItemCellTipsPanel names them: 4
/// compose materials, 6 consumables, 7 others, 9 task items). PACK and BARRIER_ITEM have no value
/// implied by the code and are numbered after GameDefines.ItemType.IT_EXP in the order of first
/// use.
/// </summary>
public enum Enum_ItemType
{
    EQUIP = (int)ItemDef.ItemType.EQUIP,
    GEM = (int)ItemDef.ItemType.GEM,
    MATERIAL = (int)ItemDef.ItemType.COMPOSE,
    CONSUMABLE = (int)ItemDef.ItemType.USEABLE,
    OTHER = (int)ItemDef.ItemType.NOMAL,
    TASK = (int)ItemDef.ItemType.MISSION,
    PACK = 12,
    BARRIER_ITEM
}
