/// <summary>
/// No value implied by the code; numbered from 0 in the order of first use.
/// </summary>
public enum XunXianType
{
    Fairyland,
    Cloud,
    Netherworld,
    Immortal
}
