/// <summary>
/// Wedding actions sent to the server, as Enum_WeddingAction numbers them; ZhuFu has no value there
/// and is numbered after its last.
/// </summary>
public enum WeddingGuestActionType
{
    Firework = 2,
    AskForCandy = 8,
    AskForMoney = 9,
    ZhuFu = 18
}
