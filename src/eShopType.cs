/// <summary>
/// Arena shop types, in the shop type numbering of ShopManager (emNPCFunctionType,
/// ShopDef.ShopType). Arena_1 to Arena_5 are the five arena sub-shops, a run of five values. No
/// value implied by the code; numbered after the equipment shop's 10, with Arena_Common after the
/// run.
/// </summary>
public enum eShopType
{
    Arena_1 = 11,
    Arena_5 = 15,
    Arena_Common = 16
}
