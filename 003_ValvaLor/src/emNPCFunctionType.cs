/// <summary>
/// NPC function ids, which ShopPanel and ShopManager also use as shop types. store and
/// storeWuYinShi are the NPCFunctionType values STORE and storeWuYinShi; the others have no value
/// implied by the code and are numbered from 101 in the order of first use.
/// </summary>
public enum emNPCFunctionType
{
    store = (int)NPCFunctionType.STORE,
    storeWuXing = 101,
    honer,
    gem,
    Horse,
    Wing,
    StorePoshi,
    storeWuYinShi = (int)NPCFunctionType.storeWuYinShi
}
