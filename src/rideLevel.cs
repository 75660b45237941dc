/// <summary>
/// No value implied by the code; numbered from 0 in the order of first use.
/// </summary>
public enum rideLevel
{
    Rl_Basic,
    Rl_Intermediate,
    Rl_Advanced
}
