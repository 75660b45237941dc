/// <summary>
/// Item table type of gems (ItemDef.ItemType.GEM).
/// </summary>
public enum Type_Item
{
    EType_Item_Gem = (int)ItemDef.ItemType.GEM
}
