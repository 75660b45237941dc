namespace SkillDef
{
    /// <summary>
    /// Skill button index of the main panel (SkillBtnInMain.btnCtrlArr, HeroSkillManager's slots),
    /// 0-based; SkillMax is one past the last button, INVALID no button.
    /// </summary>
    public enum SkillSlotIndex
    {
        INVALID = -1,
        Attack = 0,
        Skill01 = 1,
        Skill02 = 2,
        Skill03 = 3,
        SOUL = 4,
        SkillMax = 5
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
