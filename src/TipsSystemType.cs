/// <summary>
/// 提示类型
/// The first argument of TipsManager.SetTips, which picks the tip handler by it. The server's
/// prompt types other than 0 are cast to it (0 takes the server-message table instead), so the
/// values start at 1; no other number is implied by the code.
/// </summary>
public enum TipsSystemType
{
    FloatWordTips = 1,
    ConfirmTips,
    NoticeTips,
    BigFloatWordTips,
    BigWord,
    FloatWordExTips,
    ChatTips,
}
