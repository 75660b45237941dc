/// <summary>
/// Item table type of money, ItemDef.ItemType.VIRTUAL.
/// </summary>
public enum ItemType
{
    Type_Money = (int)ItemDef.ItemType.VIRTUAL
}
