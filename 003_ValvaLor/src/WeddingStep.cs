/// <summary>
/// No value implied by the code; numbered from 1 in the order of the ceremony.
/// </summary>
public enum WeddingStep
{
    BaiTang = 1,
    ZhuFu,
    DaXie,
    DongFang
}
