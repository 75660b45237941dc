/// <summary>
/// Item table types (Item.type). EQUIP and GEM are ItemDef.ItemType EQUIP and GEM; the others have
/// no value implied by the code and are numbered after ItemDef.ItemType in the order of first use.
/// </summary>
public enum Enum_ItemType
{
    EQUIP = (int)ItemDef.ItemType.EQUIP,
    GEM = (int)ItemDef.ItemType.GEM,
    OTHER = 11,
    PACK,
    TASK,
    BARRIER_ITEM,
    MATERIAL,
    CONSUMABLE
}
