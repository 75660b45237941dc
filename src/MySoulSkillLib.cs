/// <summary>
/// Skill library that registers HeroSkillContainer entries by both skill id and slot, and refreshes
/// the main skill buttons from the slot map.
/// </summary>
public class MySoulSkillLib : BaseSkillLib
{
    public MySoulSkillLib()
    {
    }

    public override void RefreshSkillIcon()
    {
        SkillBtnInMain.DisableAllSkillIcon();
        foreach(var i in m_dicSlotSkill)
        {
            // Only slot keys below 4 are shown, each on the icon one position higher, for example
            // slot 0 on icon 1.
            if(i.Key < 4)
            {
                RefreshSkillIcon(i.Key + 1, i.Value);
            }   
        }
    }

    public override void AddSlotSkill(int nSlot, int nSkill)
    {
        // Slot 5 is ignored, so nothing is registered for it.
        if (nSlot == 5)
        {
            return;
        }

        SkillBase skillBase = Config.GetSkillBase(nSkill);
        if (skillBase == null)
        {
            Debugger.AddLog(E_LOG_TYPE.skill, "MyHeroSkillLib.AddSkill() error! cannot get skill id = " + nSkill);
            return;
        }

        HeroSkillContainer skill = GetSkill(nSkill);
        if (skill != null)
        {
            Debugger.AddLog(E_LOG_TYPE.skill, "MyHeroSkillLib.AddSkill() error!  重复添加技能= " + nSkill);
            return;
        }

        skill = GetSkillOfSlot(nSlot);
        if (skill != null)
        {
            Debugger.AddLog(E_LOG_TYPE.skill, "MyHeroSkillLib.AddSkill() error!  同一槽位重复添加技能= " + nSkill);
            return;
        }

        skill = new HeroSkillContainer();
        skill.Setup(skillBase);
        // The same container goes into both maps, keyed by skill id and by slot.
        m_dicIdSkill.Add(nSkill, skill);
        m_dicSlotSkill.Add(nSlot, skill);
    }
}
