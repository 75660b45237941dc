/// <summary>
/// No value implied by the code; numbered from 1 in the order of first use.
/// </summary>
public enum FlowerIdMark
{
    CHICHI_FLOWER = 1,
    MAOMAO_FLOWER
}
