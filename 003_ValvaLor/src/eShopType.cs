/// <summary>
/// Arena shop types. No value implied by the code; numbered from 1 in the order of first use.
/// </summary>
public enum eShopType
{
    Arena_1 = 1,
    Arena_5,
    Arena_Common
}
