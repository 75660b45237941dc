/// <summary>
/// The dummy's skill state (DummyPlayer.Skill): -1 is none, and the code counts Skill &gt;= 0 as
/// attacking but Skill &gt; 0 as a skill in use, so 0 is taken as the normal attack.
/// </summary>
public enum PlayerSkillDef
{
    NormalAttack = 0
}
