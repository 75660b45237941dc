/// <summary>
/// Ingot kinds of the rotate table (RandIngotType, OpenIngotType), as ItemDef.VirtualType numbers
/// them: Gold is paid from bankMoney (INGOT), Bind_Gold from the bound balance too (BINDINGOT).
/// </summary>
public enum ResourceManagerType
{
    Bind_Gold = (int)ItemDef.VirtualType.BINDINGOT,
    Gold = (int)ItemDef.VirtualType.INGOT
}
