/// <summary>
/// Item table type and sub type of equipment: ITEMTYPE is ItemDef.ItemType.EQUIP and WEAPON_WEAPON
/// is ItemDef.EquipType.WEAPON.
/// </summary>
public enum ItemEquipType
{
    ITEMTYPE = (int)ItemDef.ItemType.EQUIP,
    WEAPON_WEAPON = (int)ItemDef.EquipType.WEAPON
}
