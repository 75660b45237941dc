/// <summary>
/// Wedding actions sent to the server, as Enum_WeddingAction numbers them; ColdFood (坐宴) and Vote
/// have no value there and are numbered after its last.
/// </summary>
public enum WeddingCoupleActionType
{
    Firework = 2,
    BaiTang = 3,
    Candy = 5,
    SendHongbao = 6,
    VoteGift = 11,
    ColdFood = 16,
    Vote = 17
}
