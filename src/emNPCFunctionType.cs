/// <summary>
/// Shop types of ShopPanel (its tabs) and of the shop table lists. The drug shop is 1: MainPanel
/// opens ShowPanel(1) when the hero runs out of potions. The others have no value implied by the
/// code and follow in the order of ShopPanel's tabs.
/// </summary>
public enum emNPCFunctionType
{
    store = 1,
    storeWuXing,
    honer,
    gem,
    Horse,
    Wing,
    StorePoshi,
    storeWuYinShi
}
