/*
 * Shows the player's souls as a button list together with the details of the selected soul.
 * ShowInfor stores the soul list and rebuilds the buttons when a list is given, then always calls
 * ShowAttr. ShowAttr fills the title, experience bar, soul stats, the bonus given to the role and
 * up to six skill slots for soulList[currentSoul]. currentSoul is shared by InitSoulList, which
 * may move it to the main soul, by OnClickSoulBtn, which changes it, and by ShowAttr, which reads
 * it. playerProfessId must be set before ShowAttr, because it picks the attack label and goes into
 * the fight value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;
using SHJXCORE;

//Defines a class that describes the player's soul
public class PlayerSoulPanel : PanelBase
{
    /// <summary>
    /// Widget paths relative to the panel root; Init registers each one and ShowAttr fetches them
    /// again by the same constant.
    /// </summary>
    private const string mTitleName = "SoulFightPanel/TitleObj/Name";
    private const string mTitleFight = "SoulFightPanel/ElemObj/FightScore";
    private const string mElemQuality = "SoulFightPanel/ElemObj/Quality";
    private const string mProgress = "SoulFightPanel/ElemObj/Progress";
    private const string mAddExpBtnSprite = "SoulFightPanel/ElemObj/AddExpBtn/icon";
    private const string mElemPower = "SoulFightPanel/ElemObj/Power";
    private const string mElemSprite = "SoulFightPanel/ElemObj/ElemSprite";
    private const string mElemLabel = "SoulFightPanel/ElemObj/ElemLabel";
    private const string mAttrAttackSoulLabel = "SoulFightPanel/AttrObj/AttrAttackSoul/Label";//对应的魂的属性。 物理魂还是魔法魂
    private const string mAttrAttackSoulValue = "SoulFightPanel/AttrObj/AttrAttackSoul/Value";//魂的属性值
    private const string mAttrHPSoulValue = "SoulFightPanel/AttrObj/AttrHPSoul/Value";
    private const string mAttrMPSoulValue = "SoulFightPanel/AttrObj/AttrMPSoul/Value";
    private const string mAttrPhyDefSoulValue = "SoulFightPanel/AttrObj/AttrPhyDefSoul/Value";
    private const string mAttrMagDefSoulValue = "SoulFightPanel/AttrObj/AttrMagDefSoul/Value";
    private const string mAttrAttackRole = "SoulFightPanel/AttrObj/AttrAttackRole/Value";//角色的属性
    private const string mAttrAttackRoleLabel = "SoulFightPanel/AttrObj/AttrAttackRole/Label";
    private const string mAttrHPRole = "SoulFightPanel/AttrObj/AttrHPRole/Value";
    private const string mAttrMPRole = "SoulFightPanel/AttrObj/AttrMPRole/Value";
    private const string mAttrPhyDefRole = "SoulFightPanel/AttrObj/AttrPhyDefRole/Value";
    private const string mAttrMagDefRole = "SoulFightPanel/AttrObj/AttrMagDefRole/Value";
    private const string mSoulList = "SoulsList/Grid";
    private const string mTalentTrans = "SoulFightPanel/TalentObj";
    private const string mSkillTrans = "SoulFightPanel/SkillObj";
    private const string mFightSprite = "SoulFightPanel/AttrObj/FightSprite";
    private const string mDefenceSprite = "SoulFightPanel/AttrObj/DefenceSprite";

    /// <summary>
    /// Kept from Init; InitSoulList clears and refills it.
    /// </summary>
    private UIGrid soulGrid;	
	/// <summary>
	/// The last non-null list passed to ShowInfor; ShowAttr indexes it with currentSoul.
	/// </summary>
	public IList<Msg_SoulInfo> soulList = null;
    /// <summary>
    /// Index into soulList of the soul being shown; button names carry the same index.
    /// </summary>
    private int currentSoul = 0;
    public int playerProfessId;

	/// <summary>
	/// Registers every widget path. The locals are discarded; only soulGrid is kept.
	/// </summary>
	public override void Init(){
		
		base.Init();
        UILabel titleName = AddSubObject<UILabel>(mTitleName);
        UILabel titleFight = AddSubObject<UILabel>(mTitleFight);
        UILabel elemQuality = AddSubObject<UILabel>(mElemQuality);
        UILabel elemPower = AddSubObject<UILabel>(mElemPower);
        UISprite elemSprite = AddSubObject<UISprite>(mElemSprite);
        UILabel elemLabel = AddSubObject<UILabel>(mElemLabel);
        UILabel attrAttackSoulValue = AddSubObject<UILabel>(mAttrAttackSoulValue);
        UILabel attrHPSoulValue = AddSubObject<UILabel>(mAttrHPSoulValue);
        UILabel attrMPSoulValue = AddSubObject<UILabel>(mAttrMPSoulValue);
        UILabel attrPhyDefSoulValue = AddSubObject<UILabel>(mAttrPhyDefSoulValue);
        UILabel attrMagDefSoulValue = AddSubObject<UILabel>(mAttrMagDefSoulValue);
        UILabel attrAttackRoleLabel = AddSubObject<UILabel>(mAttrAttackRoleLabel);
        UILabel attrAttackRole = AddSubObject<UILabel>(mAttrAttackRole);
        UILabel attrAttackSoulLabel = AddSubObject<UILabel>(mAttrAttackSoulLabel);
        UILabel attrHPRole = AddSubObject<UILabel>(mAttrHPRole);
        UILabel attrMPRole = AddSubObject<UILabel>(mAttrMPRole);
        UILabel attrPhyDefRole = AddSubObject<UILabel>(mAttrPhyDefRole);
        UILabel attrMagDefRole = AddSubObject<UILabel>(mAttrMagDefRole);
        soulGrid = AddSubObject<UIGrid>(mSoulList);
        Transform talentTrans = AddSubObject<Transform>(mTalentTrans);
        Transform skillTrans = AddSubObject<Transform>(mSkillTrans);
        UISprite fightSprite = AddSubObject<UISprite>(mFightSprite);
        UISprite defenceSprite = AddSubObject<UISprite>(mDefenceSprite);
        UISlider progress = AddSubObject<UISlider>(mProgress);
	} 

	/// <summary>
	/// A null list keeps the stored list and the existing buttons, yet ShowAttr still refreshes
	/// from the stored list.
	/// </summary>
	public void ShowInfor(IList<Msg_SoulInfo> soulList)
	{
        if (null != soulList)
        {
            this.soulList = soulList;
            InitSoulList();
        }

		ShowAttr();
	}

    public void ShowAttr()
    {
        try
        {
            Msg_SoulInfo soul = soulList[currentSoul];
            SoulBase soulBase = Config.GetSoulBase(soul.SoulId);
            Exp soulExp = Config.GetExp(soul.Level);
            UILabel titleName = FindSubObject<UILabel>(mTitleName);
            UILabel titleFight = FindSubObject<UILabel>(mTitleFight);
            UILabel elemQuality = FindSubObject<UILabel>(mElemQuality);
            UILabel elemPower = FindSubObject<UILabel>(mElemPower);
            UISprite elemSprite = FindSubObject<UISprite>(mElemSprite);
            UILabel elemLabel = FindSubObject<UILabel>(mElemLabel);
            UILabel attrAttackSoulValue = FindSubObject<UILabel>(mAttrAttackSoulValue);
            UILabel attrHPSoulValue = FindSubObject<UILabel>(mAttrHPSoulValue);
            UILabel attrMPSoulValue = FindSubObject<UILabel>(mAttrMPSoulValue);
            UILabel attrPhyDefSoulValue = FindSubObject<UILabel>(mAttrPhyDefSoulValue);
            UILabel attrMagDefSoulValue = FindSubObject<UILabel>(mAttrMagDefSoulValue);
            UISprite fightSprite = FindSubObject<UISprite>(mFightSprite);
            UISprite defenceSprite = FindSubObject<UISprite>(mDefenceSprite);
            UILabel attrAttackSoulLabel = FindSubObject<UILabel>(mAttrAttackSoulLabel);
            UILabel attrAttackRoleLabel = FindSubObject<UILabel>(mAttrAttackRoleLabel);
            UILabel attrAttackRole = FindSubObject<UILabel>(mAttrAttackRole);
            UILabel attrHPRole = FindSubObject<UILabel>(mAttrHPRole);
            UILabel attrMPRole = FindSubObject<UILabel>(mAttrMPRole);
            UILabel attrPhyDefRole = FindSubObject<UILabel>(mAttrPhyDefRole);
            UILabel attrMagDefRole = FindSubObject<UILabel>(mAttrMagDefRole);
            Transform talentTrans = FindSubObject<Transform>(mTalentTrans);
            Transform skillTrans = FindSubObject<Transform>(mSkillTrans);
            UISlider progress = FindSubObject<UISlider>(mProgress);

            // The fill is the experience divided by the requirement for the soul's level, e.g. 300
            // of 1200 gives 0.25 and the label "300 / 1200".
            progress.value = (float)soul.Exp / (float)soulExp.soulExp;
            UILabel progressLabel = progress.transform.FindChild("Value").GetComponent<UILabel>();
            progressLabel.text = string.Format("{0} / {1}", soul.Exp, soulExp.soulExp);

            // Dictionary entry 9207 for physical careers and 9208 otherwise; the soul's attack
            // label copies the role's.
            if (AttrUtility.IsPhysicalProfession(playerProfessId))
            {
                attrAttackRoleLabel.text = Config.GetDictionary(9207)._CN;
            }
            else
            {
                attrAttackRoleLabel.text = Config.GetDictionary(9208)._CN;
            }
            attrAttackSoulLabel.text = attrAttackRoleLabel.text;
            // The title reads "name ( Lv.N )" and is then decorated by the soul's quality.
            titleName.text = soulBase.name + " ( Lv." + soul.Level +" )";
            titleName.text = UIUtility.DecorateByQuality(soulBase.quarlity, titleName.text);

            SoulData data = new SoulData(soul);
            float fightValue = AttrUtility.GetSoulAttrCombatEffectiveness(data, playerProfessId, false);
            titleFight.text = Mathf.CeilToInt(fightValue * 1f).ToString();
            elemQuality.text = UIUtility.GetQualityStr(soulBase.quarlity);
            elemPower.text = soulBase.energyMax + Singleton<SoulManager>.Instance.GetVipAddSoulPowerTipStr();
            attrAttackSoulValue.text = soul.Attack.ToString();
            attrHPSoulValue.text = soul.Hp.ToString();
            attrMPSoulValue.text = soul.Mp.ToString();
            attrPhyDefSoulValue.text = soul.PhyDef.ToString();
            attrMagDefSoulValue.text = soul.MagDef.ToString();

            // Pos 100 (main) and any other positive Pos (attached) give the role the soul's full
            // stats, with the matching sprite in white. An uncarried soul has multiplier 0 and
            // both sprites black, so every role row reads "+0". Example: a carried soul with
            // Attack 57 shows "+57".
            float addRoleAttrValue = 0f;
            bool lockSoul = false;
            if (soul.Pos == 100)
            {//主灵
                addRoleAttrValue = 1f;
                fightSprite.color = Color.white;
                defenceSprite.color = Color.black;
            }
            else if (soul.Pos > 0)
            {//附灵
                addRoleAttrValue = 1f;
                fightSprite.color = Color.black;
                defenceSprite.color = Color.white;
            }
            else
            {//未携带
                lockSoul = true;
                fightSprite.color = Color.black;
                defenceSprite.color = Color.black;
            }

            attrAttackRole.text = "+" + Mathf.FloorToInt(soul.Attack * addRoleAttrValue);
            attrHPRole.text = "+" + Mathf.FloorToInt(soul.Hp * addRoleAttrValue);
            attrMPRole.text = "+" + Mathf.FloorToInt(soul.Mp * addRoleAttrValue);
            attrPhyDefRole.text = "+" + Mathf.FloorToInt(soul.PhyDef * addRoleAttrValue);
            attrMagDefRole.text = "+" + Mathf.FloorToInt(soul.MagDef * addRoleAttrValue);

            //talents
            //懒得改了，被动技能目前最多支持6个。策划要求加的更多再改
            for (int i = 0; i < 6; i++)
            {
                // Slots are the children named "1" to "6"; the inactive marker is hidden first and
                // shown again only for a skill whose skillLevel[0] is not positive.
                Transform skillItem = skillTrans.FindChild((i + 1).ToString());
                Transform skillIcon = skillItem.FindChild("Icon");
                UISprite iconSprite = skillIcon.GetComponent<UISprite>();
                Transform inactive = skillItem.FindChild("inactive");
                UILabel skillLbae = skillItem.FindChild("SkillName").GetComponent<UILabel>();
                inactive.gameObject.SetActive(false);
                // A slot with neither an icon sprite nor a name label is skipped.
                if (iconSprite == null && skillLbae == null)
                    continue;
                // Only the first skillListCount slots can show a skill; the other slots are
                // emptied.
                if (i < soul.skillListCount)
                {
                    int skillId = soul.skillListList[i];
                    if (skillId > 0)
                    {
                        SkillBase skillBase = Config.GetSkillBase(skillId);
                        iconSprite.spriteName = skillBase.icon;
                        skillLbae.text = skillBase.skillName;
                        // Passes the id to the slot's tips button when it has one, so tapping the
                        // icon can show that skill.
                        SoulSkillTipsBtn skillTipsBtn = skillIcon.GetComponent<SoulSkillTipsBtn>();
                        if (skillTipsBtn != null)
                        {
                            skillTipsBtn.SetSkillId(skillId);
                        }
                        if (skillBase.skillLevel[0] > 0)
                        {
                            iconSprite.color = Color.white;
                            inactive.gameObject.SetActive(false);
                        }
                        else
                        {
                            iconSprite.color = Color.gray;
                            inactive.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        // An id of zero or less leaves the slot blank.
                        iconSprite.spriteName = string.Empty; 
                        skillLbae.text = string.Empty;
                        continue;
                    }
                }
                else
                {
                    //Locked
                    iconSprite.spriteName = string.Empty;
                    skillLbae.text = string.Empty;
                    continue;
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }
    /// <summary>
    /// Clears the grid immediately, then adds one button per soul in list order. A currentSoul past
    /// the end of the new list falls back to 0 before the loop.
    /// </summary>
    private void InitSoulList()
    {
        try
        {
            Utility.DeleteObjsChildrenImmediate(soulGrid.transform);
            GameObject prefab = Resources.Load("UI/Main/Soul/SoulBtn") as GameObject;
            int index = 0;
            if (currentSoul >= soulList.Count)
                currentSoul = 0;
            foreach (Msg_SoulInfo soul in soulList)
            {
                SoulBase tbl = Config.GetSoulBase(soul.SoulId);
                GameObject go = NGUITools.AddChild(soulGrid.gameObject, prefab);
                UISprite fight = go.transform.FindChild("Fight").GetComponent<UISprite>();
                UISprite defend = go.transform.FindChild("Defence").GetComponent<UISprite>();
                UISprite icon = go.transform.FindChild("Icon").GetComponent<UISprite>();
                UILabel name = go.transform.FindChild("Name").GetComponent<UILabel>();
                UILabel label = go.transform.FindChild("Level/label").GetComponent<UILabel>();
                UILabel attr = go.transform.FindChild("Attr").GetComponent<UILabel>();
                if (soul.Pos == 100)
                {//主灵
                    fight.enabled = true;
                    defend.enabled = false;
                    // The main spirit becomes the selection, so a list rebuild always selects it;
                    // with no main spirit the previous currentSoul stays unless it exceeds the
                    // new list, in which case the first spirit is selected.
                    currentSoul = index;
                    attr.color = Color.red;
                    attr.text = Config.GetDictionary(3120)._CN;
                }
                else if (soul.Pos > 0)
                {//附灵
                    fight.enabled = false;
                    defend.enabled = true;
                    attr.color = new Color(0, 255, 255);
                    attr.text = Config.GetDictionary(3121)._CN;
                }
                else
                {//未携带
                    fight.enabled = false;
                    defend.enabled = false;
                }
                icon.spriteName =tbl.portrait;
                name.text = tbl.name;
                label.text = soul.Level.ToString();
                // The name is the list index, which OnClickSoulBtn parses back, e.g. the third
                // soul is named "2".
                go.name = index.ToString();
                UIEventListener.Get(go).onClick += OnClickSoulBtn;
                index++;
            }
            // Asks the grid to lay out the new buttons.
            soulGrid.repositionNow = true;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Reads the index from the button name and redraws only when it differs from currentSoul.
    /// </summary>
    private void OnClickSoulBtn(GameObject button)
    {
        try
        {
            int index = Convert.ToInt32(button.name);
            if (index != currentSoul)
            {
                currentSoul = index;
                ShowAttr();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }
}
