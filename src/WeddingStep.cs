/// <summary>
/// Numbered from 1 in the order of the ceremony, as WeddingCopyPanel runs it (ZhuFu's exit comes
/// before BaiTang's entry; its step sprites zf, bt, dx, df).
/// </summary>
public enum WeddingStep
{
    ZhuFu = 1,
    BaiTang,
    DaXie,
    DongFang
}
