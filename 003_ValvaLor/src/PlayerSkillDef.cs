/// <summary>
/// Skill table ids. No value implied by the code; numbered from 1.
/// </summary>
public enum PlayerSkillDef
{
    NormalAttack = 1
}
