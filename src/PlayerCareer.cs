/// <summary>
/// Professions as GameDefines.ProfessionType numbers them.
/// </summary>
public enum PlayerCareer
{
    EPC_Warrior = 1,
    EPC_Archer = 2,
    EPC_Gunner = 3,
    EPC_Mage = 4
}
