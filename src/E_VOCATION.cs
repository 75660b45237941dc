/// <summary>
/// Professions as GameDefines.ProfessionType numbers them.
/// </summary>
public enum E_VOCATION
{
    Warr = 1,
    Arch = 2,
    Assa = 3,
    Wizard = 4
}
