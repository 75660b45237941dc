/// <summary>
/// Values fixed by ItemGetPanel's comment: 1 ingot shop, 2 to 5 the activities, 6 the shop.
/// </summary>
public enum ItemGetType
{
    IngotShop = 1,
    ActivityNumberOne = 2,
    ActivityNumberTwo = 3,
    ActivityNumberThree = 4,
    ActivityNumberFour = 5,
    Shop = 6
}
