/*
 * Drives one skill slot. Init finds the icon, name, level, lock and highlight widgets, and
 * InitBeastInfo picks this slot's skill from the beast row. The parent list later reads the stored
 * index back on a click and switches the highlight through SetLight.
 */
using UnityEngine;

public class GangBeastSkillItem : PanelBase
{
    private const string iconPath   = "1_Icon";
    private const string nameLabelPath  =   "2_NameLabel";
    private const string levelLabelPath =   "3_LvLabel";
    private const string lockPath       =   "4_Lock";
    private const string lightPath      =   "5_Light";


    private UISprite icon;
    private UILabel nameLabel;
    private UILabel levelLabel;
    private UISprite lockSprite;
    private UISprite lightSprite;

    private int index;

    public override void Init()
    {
        try
        {
            icon = AddSubObject<UISprite>(iconPath);
            nameLabel = AddSubObject<UILabel>(nameLabelPath);
            levelLabel = AddSubObject<UILabel>(levelLabelPath);
            lockSprite = AddSubObject<UISprite>(lockPath);
            lightSprite = AddSubObject<UISprite>(lightPath);
        }
        catch(UnityException ue)
        {
            LogManager.Log("GangBeastSkillItem, Init " + ue.StackTrace,LogType.Error);
        }
    }
    public void InitBeastInfo(int index, BeastBase beast_tbl, Enum_BeastSkillType skillType)
    {
        try
        {
            this.index = index;
            if (beast_tbl != null)
            {
                int skillId = 0;
                bool bUnLocked = false;
                switch (skillType)
                {
                    case Enum_BeastSkillType.InActive:
                        // Skill arrays hold a pair per slot, the id followed by an unlock flag, so
                        // slot 2 reads entries 4 and 5. A flag above zero means the slot is
                        // unlocked.
                        skillId = beast_tbl.skillRing[index * 2];
                        bUnLocked = beast_tbl.skillRing[index * 2 + 1] > 0;
                        break;
                    case Enum_BeastSkillType.Active:
                        skillId = beast_tbl.skillBeast[index * 2];
                        bUnLocked = beast_tbl.skillBeast[index * 2 + 1] > 0;
                        break;
                    // Any other type leaves skillId at 0 and the slot counted as locked.
                    default:
                        break;
                }
                SkillBase skill_tbl = Config.GetSkillBase(skillId);

                // Without a skill row, the widgets keep whatever they showed before.
                if (skill_tbl != null)
                {
                    icon.spriteName = skill_tbl.icon;
                    nameLabel.text = skill_tbl.skillName;
                    levelLabel.text = "Lv." + skill_tbl.skillLevel[0].ToString();
                    // The lock sprite is visible only while the slot is locked.
                    NGUITools.SetActive(lockSprite.gameObject, !bUnLocked);
                }
            }
        }
        catch(UnityException ue)
        {
            LogManager.Log("GangBeastSkillItem, InitBeastInfo " + ue.StackTrace,LogType.Error);
        }
    }
    public int GetIndex()
    {
        // Slot position from the last InitBeastInfo, used by the parent list to find which slot
        // was clicked.
        return index;
    }
    public void SetLight(bool bShow)
    {        
        NGUITools.SetActive(lightSprite.gameObject, bShow);
    }
}
