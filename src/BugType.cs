/// <summary>
/// The kind of a bug report, sent as an int. No value implied by the code; numbered from 0 in the
/// order of first use.
/// </summary>
public enum BugType
{
    Task,
    Skill,
    Player,
    Scene,
    Bag,
    Words,
    NPC,
    Other
}
