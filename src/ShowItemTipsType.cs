/// <summary>
/// The itemShowType of the item tips (EquipCellTipsPanel.OnEquipSingleTipsShow), which shares its
/// ints with ItemDef.EquipCellClickShowType: the bag passes 0 and the shop, auction and reward
/// cells pass 1. Player (another player's equipment) has no value implied by the code and is
/// numbered after EquipCellClickShowType's last.
/// </summary>
public enum ShowItemTipsType
{
    Bag = 0,
    Shop = 1,
    Player = 24
}
