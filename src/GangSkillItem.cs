/*
 * Shows one union skill as a clickable list entry with icon, name, level text, lock overlay and
 * highlight sprite. Init finds the child widgets and hooks the click, so it must run before
 * SetSkillItemInfo or either Show method, since those write to the widgets. A click passes the
 * item back to the GangBuildingPanel bound in SetSkillItemInfo.
 */
using UnityEngine;

public class GangSkillItem : PanelBase
{
    private const string skillForePath = "0_Bg_Light";
    private const string skillIconPath = "1_SkillSlot/1_Icon";
    private const string skillNameLabelPath = "2_NameLabel";
    private const string skillLevelLabelPath = "4_Level";
    private const string skillLockPath = "1_SkillSlot/2_Lock";

    /// <summary>
    /// Used only as a divisor: ShowSelfSkillItemInfo shows SelfSkillBaseId % 10, so an id of 10203
    /// displays 3.
    /// </summary>
    private const int gangSkillMaxLevel = 10;
    private UISprite skillFore;
    private UISprite skillIcon;
    private UILabel skillNameLabel;
    private UILabel skillLevelLabel;
    private UISprite skillLock;

    private UIButton selfToggle;

    private UnionSkill curGangSkillBase;
    private SkillBase skillBaseInfo;

    public int SelfSkillBaseId = 0;

    private int curItemIndex = 0;

    private GangBuildingPanel parentPanel;

    public UnionSkill getCurGangSkillBase()
    {
        return curGangSkillBase;
    }
    
    public SkillBase getSkillBaseInfo()
    {
        return skillBaseInfo;
    }

    public int getCurItemIndex()
    {
        return curItemIndex;
    }

    public override void Init()
    {
        try
        {
			base.Init();
			
			skillFore = AddSubObject<UISprite>(skillForePath);
			skillIcon = AddSubObject<UISprite>(skillIconPath);
			skillNameLabel = AddSubObject<UILabel>(skillNameLabelPath);
			skillLevelLabel = AddSubObject<UILabel>(skillLevelLabelPath);
			skillLock = AddSubObject<UISprite>(skillLockPath);

			selfToggle = GetComponent<UIButton>();
			EventDelegate.Add(selfToggle.onClick, OnSelfClick);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// The fields are assigned before the table check, so even a skill with no table row replaces
    /// the previous binding.
    /// </summary>
    public void SetSkillItemInfo(UnionSkill skillBase, int index, int buildLevel, GangBuildingPanel buidingPanel, bool bDefaultItem)
    {
        try
        {
            parentPanel = buidingPanel;
            curGangSkillBase = skillBase;
            skillBaseInfo = Config.GetSkillBase(skillBase.skillBaseId);
            curItemIndex = index;

            if (skillBaseInfo == null)
            {
                LogManager.Log("对应的技能表没找到,表ID：" + skillBase.skillBaseId, LogType.DebugLog);

                // Deactivating the item and leaving skillBaseInfo null also makes OnSelfClick
                // ignore any click on it.
                NGUITools.SetActive(this.gameObject, false);

                return;
            }

            skillIcon.spriteName = skillBaseInfo.icon;
            skillNameLabel.text = skillBaseInfo.skillName;
            skillLevelLabel.text = string.Format(Config.GetDictionary(522786)._CN, curGangSkillBase.skillLevel);

            // The lock shows only for an unlearned skill whose required level buildingLevel[1] is
            // above buildLevel: level 0 with buildLevel 3 and requirement 5 is locked, while any
            // skill with a level above 0 is not.
            NGUITools.SetActive(skillLock.gameObject, skillBase.skillLevel == 0 && buildLevel < skillBase.buildingLevel[1]);
        }
        
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public void ShowSelfSkillItemInfo()
    {
        // Fills the same template with a fraction instead of one number: SelfSkillBaseId 10203 and
        // skillLevel 5 give "3/5".
        skillLevelLabel.text = string.Format(Config.GetDictionary(522786)._CN, ( SelfSkillBaseId % gangSkillMaxLevel)+"/"+curGangSkillBase.skillLevel);
    }

    public void ShowGangSkillItemInfo() {
        skillLevelLabel.text = string.Format(Config.GetDictionary(522786)._CN, curGangSkillBase.skillLevel);
    }

    /// <summary>
    /// Only shows or hides the highlight; the caller decides which item counts as selected.
    /// </summary>
    public void SetToggleState(bool bShow)
    {
		NGUITools.SetActive(skillFore.gameObject, bShow);
    }


    private void OnSelfClick()
    {
        if (getSkillBaseInfo() == null)
        {
            return;
        }
        else
        {
            parentPanel.OnGangSkillItemClick(this);
        }
    }

}
