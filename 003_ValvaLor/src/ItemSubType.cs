/// <summary>
/// Item table sub types of drugs, as ItemDef.DrugsType numbers them.
/// </summary>
public enum ItemSubType
{
    ITEM_SUB_RED_DRUG = 1,
    ITEM_SUB_BLUE_DRUG = 2
}
