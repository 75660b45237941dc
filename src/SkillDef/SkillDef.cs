namespace SkillDef
{
    /// <summary>
    /// Skill button index of the main panel (SkillBtnInMain.btnCtrlArr of 7, HeroSkillManager's slots):
    /// SkillBtnInMain gives the skills the cooldown slots 2 to 4, the soul skill slot 5 and the XP
    /// skill slot 6; Attack is taken as the slot before the skills. SkillMax is one past the last
    /// button; INVALID is slot 0, which SetSkillBtnActive takes for the whole bar (SoulManager's
    /// shapeshift shows or hides it so).
    /// </summary>
    public enum SkillSlotIndex
    {
        INVALID = 0,
        Attack = 1,
        Skill01 = 2,
        Skill02 = 3,
        Skill03 = 4,
        SOUL = 5,
        SkillMax = 7
    }

    /// <summary>
    /// Whose skill a slot shows. No value implied by the code; numbered from 0 in the order of
    /// first use.
    /// </summary>
    public enum SkillType
    {
        Player,
        FaBao
    }
}
