/*
 * Shows one skill list of a beast, either inactive or active, as six slots with current and next
 * descriptions. Init finds the labels and slots and hooks each slot's click. InitBeastInfo caches
 * the beast row and type, fills every slot and selects slot 0. A click reads the slot's index back
 * and reuses the cached row and type to rewrite both descriptions and move the highlight.
 */
using UnityEngine;

public class GangBeastSkillPanel : PanelBase
{
    private const string curLevelLabelPath = "3_Info/1_CurLabel";
    private const string nextLevelLabelPath = "3_Info/3_NextLabel";
    
    private const string skillItemRootPath = "2_Skill/";
    

    private UILabel curLabel;
    private UILabel nextLabel;
    private int beastId;
    private Enum_BeastSkillType skillType;
    private BeastBase beast_tbl;

    /// <summary>
    /// Fixed at six slots. Every loop uses the array's length and skips a slot that is null.
    /// </summary>
    private GangBeastSkillItem[] beastSkillItemArr = new GangBeastSkillItem[6];


    #region Init
    public override void Init()
    {
        try
        {
            curLabel = AddSubObject<UILabel>(curLevelLabelPath);
            nextLabel = AddSubObject<UILabel>(nextLevelLabelPath);

            for (int i = 0; i < beastSkillItemArr.Length; i++)
            {
                // Child paths count from 1, so array slot 0 maps to "2_Skill/1_SkillItem" and slot
                // 5 to "2_Skill/6_SkillItem".
                beastSkillItemArr[i] = AddSubObject<GangBeastSkillItem>(skillItemRootPath + (i + 1)  + "_SkillItem");
                if (null != beastSkillItemArr[i])
                {
                    beastSkillItemArr[i].Init();
                    UIEventListener.Get(beastSkillItemArr[i].gameObject).onClick += OnBeastSkillItemClick;
                }
            }


        }
        catch(UnityException ue)
        {
            LogManager.Log("GangBeastSkillPanel, Init " + ue.StackTrace,LogType.Error);
        }
    }
    public void InitBeastInfo(int beastId, Enum_BeastSkillType skillType)
    {
        try
        {
            this.skillType = skillType;
            this.beastId = beastId;
            // Cached for later clicks. A missing row stores null, which makes ShowSkillItemLabel
            // return at once.
            beast_tbl = Config.GetBeastBase(beastId);
            if (beast_tbl != null)
            {
                for (int i = 0; i < beastSkillItemArr.Length; i++)
                {
                    if (null != beastSkillItemArr[i])
                    {
                        beastSkillItemArr[i].InitBeastInfo(i, beast_tbl, skillType);
                    }
                }
                ShowSkillItemLabel(0, skillType);
            }
        }
        catch(UnityException ue)
        {
            LogManager.Log("GangBeastSkillPanel, InitBeastInfo " + ue.StackTrace,LogType.Error);
        }
    }
    #endregion

    #region BtnFunc


    private void OnBeastSkillItemClick(GameObject button)
    {
        try
        {
            // The click arrives on the slot's GameObject, so the item component is fetched from it
            // to learn the index.
            GangBeastSkillItem skillItem = button.GetComponent<GangBeastSkillItem>();
            if (null == skillItem)
            {
                return;
            }
            int index = skillItem.GetIndex();
            ShowSkillItemLabel(index, skillType);
        }
        catch(UnityException ue)
        {
            LogManager.Log("GangBeastSkillPanel, OnBeastSkillItemClick " + ue.StackTrace,LogType.Error);
        }
    }
    #endregion

    #region Fun
    private void ShowSkillItemLabel(int index, Enum_BeastSkillType skillType)
    {
        if (beast_tbl == null)
        {
            return;
        }
        try
        {
            int skillId = 0;
            switch (skillType)
            {
                case Enum_BeastSkillType.InActive:
                    // Only the even entry, the skill id, is read here, while the unlock flag is
                    // used by the slot itself.
                    skillId = beast_tbl.skillRing[index * 2];
                    break;
                case Enum_BeastSkillType.Active:
                    skillId = beast_tbl.skillBeast[index * 2];
                    break;
                default:
                    break;
            }
            SkillBase skill_tbl = Config.GetSkillBase(skillId);
            if (skill_tbl != null)
            {
                curLabel.text = skill_tbl.description;
                // A follow-up id above zero shows that skill's description as the next step. If
                // that id has no row, nextLabel keeps its old text.
                if (skill_tbl.aftSkill > 0)
                {
                    SkillBase skill_next = Config.GetSkillBase(skill_tbl.aftSkill);
                    if (skill_next != null)
                    {
                        nextLabel.text = skill_next.description;
                    }
                }
                else
                { 
                    // With no follow-up skill, a fixed dictionary text fills the next label.
                    nextLabel.text = Config.GetDictionary(6801)._CN;
                }
            }

            // The highlight moves to the chosen slot and is cleared on the others, even when no
            // skill row was found.
            for (int i = 0; i < beastSkillItemArr.Length; i++)
            {
                if (null != beastSkillItemArr[i])
                {
                    beastSkillItemArr[i].SetLight(i == index);
                }
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log("GangBeastSkillPanel, ShowSkillItemLabel " + ue.StackTrace,LogType.Error);
        }
    }
    #endregion
}
