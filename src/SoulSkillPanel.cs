/*
 * Shows the skills of the companion whose id is in SoulPanel.SelectedSoulID and lets the player
 * upgrade the selected one. Init looks up and registers the sub-objects by path and wires the
 * click handlers, then sets bInited. After that, every OnEnable runs InitAttribute, which fills
 * the six skill buttons from the owned SoulData or, if the companion is not owned, from the
 * SoulBase default skills, and then selects one through OnClickSkillBtn. OnClickSkillBtn records
 * the 1-based selectedSkillIndex and urlItemId, which OnClickRaiseBtn and OnCostIconClick read
 * later. Red dots come from a per-soul bit mask in SoulManager.SoulRedDots.
 */
using UnityEngine;
using System;
using SHJXCORE;
using selnero.message;


public class SoulSkillPanel : PanelBase
{
	/// <summary>
	/// Paths are relative to the panel; Init registers them with AddSubObject and the other methods
	/// fetch them with FindSubObject, so both must use the same strings.
	/// </summary>
	private const string mTitleName = "TitleObj/Name";
	private const string mSkillObj = "SkillObj";
	
	private const string mDescCur = "DescObj/DescCur";
	private const string mDescNext = "DescObj/DescNext";
	private const string mLevelCur = "DescObj/Label1";
	private const string mLevelNotEnough = "DescObj/LevelNotEnough";
	
	private const string mUnObtainLabel = "UnobtainedLabel";
	private const string mRaiseObj = "RaiseObj";
	private const string mRaiseCan = "RaiseObj/Can";
	private const string mRaiseCannot = "RaiseObj/Cannot";
	private const string mRaiseBtn = "RaiseObj/Can/RaiseBtn";
	private const string mRaiseBtnLabel = "RaiseObj/Can/RaiseBtn/Label";
	private const string mRaiseConsume = "RaiseObj/Can/Consumes";
	private const string mRaiseItemBg = "RaiseObj/Can/0_Bg";
	private const string mRaiseItemIcon = "RaiseObj/Can/1_Icon";

    private const string mRedDot = "RaiseObj/Can/RaiseBtn/RedDot";

	/// <summary>
	/// 1-based slot that InitAttribute selects when nothing is remembered or the remembered slot is
	/// beyond the companion's SkillCount.
	/// </summary>
	private const int DEFAULT_SELECT_SKILL = 1;
	
	/// <summary>
	/// OnEnable skips the refresh until Init has run, because FindSubObject only finds what
	/// AddSubObject registered.
	/// </summary>
	private bool bInited = false;
	/// <summary>
	/// 1-based number of the selected skill button, parsed from its name; 0 means none is selected
	/// yet and makes InitAttribute fall back to DEFAULT_SELECT_SKILL.
	/// </summary>
	private int selectedSkillIndex = 0;
	/// <summary>
	/// Cost item of the skill last shown for an owned companion; only the owned branch of
	/// OnClickSkillBtn updates it, and OnCostIconClick passes it on.
	/// </summary>
	private int urlItemId;
	
	public SoulSkillPanel()
	{
		
	}

    /// <summary>
    /// The raise-button dot needs both bit 16 and the selected slot's bit. The slot bits start at
    /// 32 and double for each slot, so slot 4 is 256. The six per-slot dots check only their own
    /// bit.
    /// </summary>
    public void UpdateRedDot()
    {
        // If the raise-button dot is missing, the method returns without touching the per-slot
        // dots either.
        UISprite redDot = FindSubObject<UISprite>(mRedDot);
        if (redDot != null)
        {
            // The ContainsKey check guards the dictionary indexer. A soul with no entry turns
            // every dot off.
            bool isRedDot = SoulManager.Instance.SoulRedDots.ContainsKey(SoulPanel.SelectedSoulID);
            bool isSoulSkillRedDot = isRedDot && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 16) > 0;
            bool isCurrentSkillRedDot = false;
            // An index of 0 or above 6 matches no branch, so the raise-button dot stays hidden.
            if (selectedSkillIndex == 1)
            {
                isCurrentSkillRedDot = isRedDot && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 32) > 0;
            }
            else if (selectedSkillIndex == 2)
            {
                isCurrentSkillRedDot = isRedDot && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 64) > 0;
            }
            else if (selectedSkillIndex == 3)
            {
                isCurrentSkillRedDot = isRedDot && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 128) > 0;
            }
            else if (selectedSkillIndex == 4)
            {
                isCurrentSkillRedDot = isRedDot && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 256) > 0;
            }
            else if (selectedSkillIndex == 5)
            {
                isCurrentSkillRedDot = isRedDot && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 512) > 0;
            }
            else if (selectedSkillIndex == 6)
            {
                isCurrentSkillRedDot = isRedDot && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 1024) > 0;
            }
            redDot.gameObject.SetActive(isSoulSkillRedDot && isCurrentSkillRedDot);

            // The skill buttons are children named "1" to "6", and each has a "RedDot" child.
            Transform skillObj = FindSubObject<Transform>(mSkillObj);
            if (skillObj != null)
            {
                skillObj.FindChild("1").FindChild("RedDot").gameObject.SetActive(SoulManager.Instance.SoulRedDots.ContainsKey(SoulPanel.SelectedSoulID) && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 32) > 0);
                skillObj.FindChild("2").FindChild("RedDot").gameObject.SetActive(SoulManager.Instance.SoulRedDots.ContainsKey(SoulPanel.SelectedSoulID) && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 64) > 0);
                skillObj.FindChild("3").FindChild("RedDot").gameObject.SetActive(SoulManager.Instance.SoulRedDots.ContainsKey(SoulPanel.SelectedSoulID) && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 128) > 0);
                skillObj.FindChild("4").FindChild("RedDot").gameObject.SetActive(SoulManager.Instance.SoulRedDots.ContainsKey(SoulPanel.SelectedSoulID) && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 256) > 0);
                skillObj.FindChild("5").FindChild("RedDot").gameObject.SetActive(SoulManager.Instance.SoulRedDots.ContainsKey(SoulPanel.SelectedSoulID) && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 512) > 0);
                skillObj.FindChild("6").FindChild("RedDot").gameObject.SetActive(SoulManager.Instance.SoulRedDots.ContainsKey(SoulPanel.SelectedSoulID) && (SoulManager.Instance.SoulRedDots[SoulPanel.SelectedSoulID] & 1024) > 0);
            }
        }
    }

	/// <summary>
	/// Switches the slot-1 toggle on when the component starts, so the first button shows as
	/// selected before the player clicks anything.
	/// </summary>
	void Start()
	{
		var triggerFirst = transform.Find("SkillObj/1");
		if (triggerFirst != null)
		{
			var toggle = triggerFirst.GetComponent<UIToggle>();
			if (toggle != null)
			{
				toggle.value = true;
			}
		}
	}

	/// <summary>
	/// base.Init must run first, and every sub-object later read through FindSubObject has to be
	/// registered here.
	/// </summary>
	public override void Init()
	{
		try
		{
			base.Init();
			AddSubObject<UILabel>(mTitleName);
			Transform mSkillTrans;
			mSkillTrans =  AddSubObject<Transform>(mSkillObj);
			
			AddSubObject<UILabel>(mDescCur);
			AddSubObject<UILabel>(mDescNext);		
			AddSubObject<UILabel>(mLevelCur);	
			AddSubObject<UILabel>(mLevelNotEnough);
			
			UIImageButton mRaiseBtnCom;
			UILabel mRaiseBtnLabelCom;
			UILabel mRaiseConsumeCom;
			UISprite mRaiseItemBgCom;
			UITexture mRaiseItemIconCom;
			UISprite mRedDotCom;

			mRaiseBtnCom = AddSubObject<UIImageButton>(mRaiseBtn);
			mRaiseConsumeCom = AddSubObject<UILabel>(mRaiseConsume);
			mRaiseItemBgCom = AddSubObject<UISprite>(mRaiseItemBg);
			mRaiseItemIconCom = AddSubObject<UITexture>(mRaiseItemIcon);
			// Clicking the cost item's icon opens the item-source panel through OnCostIconClick.
			UIEventListener.Get(mRaiseItemIconCom.gameObject).onClick = OnCostIconClick;
			mRaiseBtnLabelCom = AddSubObject<UILabel>(mRaiseBtnLabel);
            mRedDotCom = AddSubObject<UISprite>(mRedDot);

			
			UIEventListener.Get(mRaiseBtnCom.gameObject).onClick = OnClickRaiseBtn;
			
			AddSubObject<Transform>(mUnObtainLabel);
			AddSubObject<Transform>(mRaiseObj);
			AddSubObject<Transform>(mRaiseCan);
			AddSubObject<Transform>(mRaiseCannot);
			
			// All six buttons share OnClickSkillBtn, which tells them apart only by the GameObject
			// name, so the names must stay "1" to "6".
			for (int i = 1; i <= 6; i++)
			{
				Transform tsfSkillbtn = mSkillTrans.FindChild(i.ToString());
				UIEventListener.Get(tsfSkillbtn.gameObject).onClick = OnClickSkillBtn;
			}
		}
		catch (UnityException e)
		{
			// Only UnityException is caught here; bInited is still set afterwards, so OnEnable
			// refreshes even if a registration failed part way.
			LogManager.Log(e.ToString());
		}
		
		
		// From here on OnEnable calls InitAttribute.
		bInited = true;
	}
	
	/// <summary>
	/// Re-reads SoulPanel.SelectedSoulID every time the panel is enabled after Init, so reopening
	/// the panel shows the current companion.
	/// </summary>
	void OnEnable()
	{
		if (bInited)
		{
			InitAttribute();
		}
	}
	
	void OnDisable()
	{
		
	}

    /// <summary>
    /// A null SoulData means the companion is not owned. That case shows the unobtained label and
    /// fills the buttons from the config defaults instead of the owned skill list.
    /// </summary>
    public void InitAttribute()
    {
        try
        {
            SoulData soul = SoulManager.Instance.GetSoulById(SoulPanel.SelectedSoulID);
            SoulBase soulBase = Config.GetSoulBase(SoulPanel.SelectedSoulID);
            UILabel titleLabel = FindSubObject<UILabel>(mTitleName);
            Transform skillTrans = FindSubObject<Transform>(mSkillObj);
            Transform unObtainLabel = FindSubObject<Transform>(mUnObtainLabel);
            Transform raiseObj = FindSubObject<Transform>(mRaiseObj);

            // The dots are refreshed from selectedSkillIndex before the buttons are rebuilt;
            // OnClickSkillBtn refreshes them again for the owned slot it selects.
            UpdateRedDot();

            if (soul != null)
            {

                // For example, a level-12 companion gets the title "Name ( Lv.12 )", coloured by
                // the companion's quality.
                titleLabel.text = UIUtility.DecorateByQuality(soulBase.quarlity, string.Format("{0} ( Lv.{1} )", soulBase.name, soul.Level));

                // Owned companions show the raise area and hide the unobtained label.
                NGUITools.SetActive(raiseObj.gameObject, true);
                NGUITools.SetActive(unObtainLabel.gameObject, false);

                // Buttons past SkillCount are cleared and made unclickable; the first SkillCount
                // buttons are then written.
                for (int i = soul.SkillCount; i < GameDefines.SOUL_MAX_SKILLNUM; i++)
                {
                    Transform tsfUnusedBtn = skillTrans.FindChild((i + 1).ToString());
                    tsfUnusedBtn.GetComponent<BoxCollider>().enabled = false;
                    tsfUnusedBtn.FindChild("inactive").gameObject.SetActive(false);
                    tsfUnusedBtn.FindChild("SkillName").GetComponent<UILabel>().text = string.Empty;
                    tsfUnusedBtn.FindChild("SkillLevel").GetComponent<UILabel>().text = string.Empty;
                    tsfUnusedBtn.FindChild("Icon").GetComponent<UISprite>().spriteName = string.Empty;
                }
                for (int i = 0; i < soul.SkillCount; i++)
                {
                    // SkillList is indexed by slot minus one, so button "3" shows SkillList[2].
                    int skillId = soul.SkillList[i];

                    Transform tsfSkillbtnCom = skillTrans.FindChild((i + 1).ToString());
                    BoxCollider colSkillbtnCom = tsfSkillbtnCom.GetComponent<BoxCollider>();
                    Transform tsfMaskCom = tsfSkillbtnCom.FindChild("inactive");
                    UILabel skill_name_label = tsfSkillbtnCom.FindChild("SkillName").GetComponent<UILabel>();
                    UILabel skill_level_label = tsfSkillbtnCom.FindChild("SkillLevel").GetComponent<UILabel>();
                    UISprite skillbtnIconCom = tsfSkillbtnCom.FindChild("Icon").GetComponent<UISprite>();

                    // The mask is hidden first and then shown again only when IsSkillActive
                    // returns false.
                    tsfMaskCom.gameObject.SetActive(false);

                    SkillBase skillBaseData = Config.GetSkillBase(skillId);
                    if (skillBaseData != null)
                    {
                        skillbtnIconCom.spriteName = skillBaseData.icon;
                        colSkillbtnCom.enabled = true;


                        skill_name_label.text = skillBaseData.skillName;
                        // A first skillLevel entry of 0 leaves the level label blank; otherwise
                        // the label reads, for example, "Lv.2".
                        if (skillBaseData.skillLevel[0] == 0)
                        {
                            skill_level_label.text = string.Empty;
                        }
                        else
                        {
                            skill_level_label.text = "Lv." + skillBaseData.skillLevel[0];
                        }

                        // Whether the skill is active depends on the companion's level. Inactive
                        // skills get a gray icon and the "inactive" mask.
                        if (HeroSkillManager.Instance.IsSkillActive(skillId, soul.Level))
                        {
                            skillbtnIconCom.color = Color.white;
                            tsfMaskCom.gameObject.SetActive(false);
                        }
                        else
                        {
                            skillbtnIconCom.color = Color.gray;
                            tsfMaskCom.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        // Without skill config the icon is cleared and the button made
                        // unclickable. The name and level labels keep their previous text.
                        skillbtnIconCom.spriteName = string.Empty;
                        colSkillbtnCom.enabled = false;
                    }

                    // Re-selects the remembered skill, or skill 1 when none was chosen or it is
                    // beyond this companion's skills, so the detail area matches the refreshed data.
                    if (((selectedSkillIndex == 0 || selectedSkillIndex > soul.SkillCount) && i + 1 == DEFAULT_SELECT_SKILL) || ((i + 1) == selectedSkillIndex))
                    {
                        OnClickSkillBtn(tsfSkillbtnCom.gameObject);
                    }
                }
            }
            else
            {
                // The not-owned title appends dictionary entry 8007 in parentheses after the
                // companion's name.
                titleLabel.text = UIUtility.DecorateByQuality(soulBase.quarlity, soulBase.name + "( " + Config.GetDictionary(8007)._CN + " )");

                NGUITools.SetActive(raiseObj.gameObject, false);
                NGUITools.SetActive(unObtainLabel.gameObject, true);

                // Each slot shows the first entry of that slot's skill_0N array from SoulBase.
                int[] defaultSkills = new int[6];
                defaultSkills[0] = soulBase.skill_01[0];
                defaultSkills[1] = soulBase.skill_02[0];
                defaultSkills[2] = soulBase.skill_03[0];
                defaultSkills[3] = soulBase.skill_04[0];
                defaultSkills[4] = soulBase.skill_05[0];
                defaultSkills[5] = soulBase.skill_06[0];
                for (int i = 0; i < defaultSkills.Length; i++)
                {
                    int skillId = defaultSkills[i];
                    Transform tsfSkillbtnCom = skillTrans.FindChild((i + 1).ToString());
                    BoxCollider colSkillbtnCom = tsfSkillbtnCom.GetComponent<BoxCollider>();
                    Transform tsfMaskCom = tsfSkillbtnCom.FindChild("inactive");
                    UILabel skill_name_label = tsfSkillbtnCom.FindChild("SkillName").GetComponent<UILabel>();
                    UILabel skill_level_label = tsfSkillbtnCom.FindChild("SkillLevel").GetComponent<UILabel>();
                    UISprite skillbtnIconCom = tsfSkillbtnCom.FindChild("Icon").GetComponent<UISprite>();

                    tsfMaskCom.gameObject.SetActive(false);

                    SkillBase skillBaseData = Config.GetSkillBase(skillId);
                    // When the skill config is missing, this slot is not written at all and keeps
                    // whatever a previous refresh left.
                    if (skillBaseData != null)
                    {
                        skillbtnIconCom.spriteName = skillBaseData.icon;
                        colSkillbtnCom.enabled = true;

                        skill_name_label.text = skillBaseData.skillName;
                        skill_level_label.text = string.Empty;

                        // Every default skill is shown gray because the companion is not owned.
                        skillbtnIconCom.color = Color.gray;
                    }

                    // This path always selects slot 1, which also resets selectedSkillIndex to 1.
                    if (i == 0)
                    {
                        OnClickSkillBtn(tsfSkillbtnCom.gameObject);
                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString());
        }
    }
	
	/// <summary>
	/// Fills the detail area for the clicked slot. For an owned companion this is the current
	/// description, the next-level text and the upgrade cost; otherwise it is only the default
	/// skill's description.
	/// </summary>
	public void OnClickSkillBtn(GameObject btn)
	{

		try
		{
			SoulData soul = SoulManager.Instance.GetSoulById(SoulPanel.SelectedSoulID);
			SoulBase soulBase = Config.GetSoulBase(SoulPanel.SelectedSoulID);

			// The button name must parse as an integer; it becomes the 1-based selectedSkillIndex
			// even when the branches below write nothing.
			selectedSkillIndex = System.Convert.ToInt32(btn.name);
			
			if (soul != null)
			{
				// A slot beyond SkillCount only changes the selection and leaves the detail labels
				// as they were.
				if (selectedSkillIndex <= soul.SkillCount)
				{
                    UpdateRedDot();

					int skillId = soul.SkillList[selectedSkillIndex - 1];
					SkillBase curSkillBase = Config.GetSkillBase(skillId);

					// A first skillLevel entry above 0 chooses the dictionary texts for the raise
					// button and the description; a value of 0 shows a red text instead of the
					// skill description.
					bool hasNormalAttackEffect = curSkillBase.skillLevel[0] > 0;
					
					UILabel raiseBtnLabel = FindSubObject<UILabel>(mRaiseBtnLabel);
					UILabel descCur = FindSubObject<UILabel>(mDescCur);				
					UILabel levelCur = FindSubObject<UILabel>(mLevelCur);				
					if (hasNormalAttackEffect)
					{
						raiseBtnLabel.text = Config.GetDictionary(1177)._CN;

						descCur.text = curSkillBase.description;
						levelCur.text = Config.GetDictionary(523017)._CN;
					}
					else
					{
						raiseBtnLabel.text = Config.GetDictionary(6814)._CN;
						descCur.text = "#Red#" + Config.GetDictionary(301423)._CN;
						levelCur.text = Config.GetDictionary(523017)._CN;
					}

					UILabel levelNotEnough = FindSubObject<UILabel>(mLevelNotEnough);
					if (levelNotEnough != null)
					{
						levelNotEnough.text = string.Empty;
					}
					
					UILabel descNext = FindSubObject<UILabel>(mDescNext);
					// An aftSkill above 0 means a next level exists, so the "Can" part of the
					// raise area is shown; otherwise the "Cannot" part is shown.
					if (curSkillBase.aftSkill > 0)
					{
						SkillBase nextSkillBase = Config.GetSkillBase(curSkillBase.aftSkill);
						// For example, at level 20 with the next level needing 30, the next-level
						// text is formatted with 30 and the next description. A missing next
						// config shows the current description.
						if (nextSkillBase == null || soul.Level < nextSkillBase.level)
						{
							if (nextSkillBase != null)
							{
								if (hasNormalAttackEffect)
								{
									descNext.text = string.Format(Config.GetDictionary(523018)._CN, nextSkillBase.level, nextSkillBase.description);
								}
								else
								{
									descNext.text = string.Format(Config.GetDictionary(523019)._CN, nextSkillBase.level, nextSkillBase.description);
								}
							}
							else
							{
								descNext.text = curSkillBase.description;
							}
						}
						else
						{
							// Once the level requirement is met, the next description is shown
							// only when the first skillLevel entry is above 0; otherwise the
							// current description is repeated.
							if (hasNormalAttackEffect && nextSkillBase != null)
							{
								descNext.text = nextSkillBase.description;
							}
							else
							{
								descNext.text = curSkillBase.description;
							}
						}
						
                        FindSubObject<Transform>(mRaiseCan).gameObject.SetActive(true);
                        FindSubObject<Transform>(mRaiseCannot).gameObject.SetActive(false);
					}
					else
					{ 
						// With no next skill, dictionary entry 301525 is shown and the "Cannot"
						// part replaces the cost area.
						descNext.text = Config.GetDictionary(301525)._CN;
                        FindSubObject<Transform>(mRaiseCan).gameObject.SetActive(false);
                        FindSubObject<Transform>(mRaiseCannot).gameObject.SetActive(true);
						
					}
					
					UILabel raiseConsume = FindSubObject<UILabel>(mRaiseConsume);
					Item item = Config.GetItem(curSkillBase.costItem);
					UISprite raiseItemBg = FindSubObject<UISprite>(mRaiseItemBg);
					UITexture raiseItemIcon = FindSubObject<UITexture>(mRaiseItemIcon);
					// The cost reads "Item have/need", for example "Item 3/5". One dictionary
					// prefix is used when the player has fewer items than needed and another
					// otherwise, and the same suffix closes both.
					int hasCount = ItemHelper.GetItemCount(curSkillBase.costItem);
					raiseConsume.text = string.Format("{0} {1}/{2}", item.name, hasCount, curSkillBase.itemCount);
					if (hasCount < curSkillBase.itemCount)
					{
						raiseConsume.text = Config.GetDictionary(9010)._CN + raiseConsume.text + Config.GetDictionary(9000)._CN;
					}
					else
					{
						raiseConsume.text = Config.GetDictionary(9011)._CN + raiseConsume.text + Config.GetDictionary(9000)._CN;
					}
					
					// The icon background takes the colour of the cost item's quality.
					raiseItemBg.color = UIUtility.GetQualityColor(item.quality);
					raiseItemIcon.mainTexture = ItemHelper.GetIconTexture(item);

                    urlItemId = curSkillBase.costItem;
				}
			}
			else 
			{
				// Not-owned path: slots 1 to 6 map to the first entry of skill_01 to skill_06. Any
				// higher index leaves the texts unchanged.
				if (selectedSkillIndex <= 6)
				{
					int skillId = -1;
					switch(selectedSkillIndex)
					{
					case 1:
						skillId = soulBase.skill_01[0];
						break;
					case 2:
						skillId = soulBase.skill_02[0];
						break;
					case 3:
						skillId = soulBase.skill_03[0];
						break;
					case 4:
						skillId = soulBase.skill_04[0];
						break;
					case 5:
						skillId = soulBase.skill_05[0];
						break;
					case 6:
						skillId = soulBase.skill_06[0];
						break;
					default:
						break;
					}
					
					SkillBase curSkillBase = Config.GetSkillBase(skillId);
					
					UILabel raiseBtnLabel = FindSubObject<UILabel>(mRaiseBtnLabel);
					UILabel descCur = FindSubObject<UILabel>(mDescCur);				
					UILabel levelCur = FindSubObject<UILabel>(mLevelCur);				
					
					raiseBtnLabel.text = Config.GetDictionary(1177)._CN;
					descCur.text = curSkillBase.description;
					// The raise area is hidden for not-owned companions by InitAttribute, so only
					// the labels are filled here.
					levelCur.text = Config.GetDictionary(523020)._CN;
					
					UILabel descNext = FindSubObject<UILabel>(mDescNext);
					descNext.text = Config.GetDictionary(8007)._CN;
				}
			}
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString());
		}
	}
	
	/// <summary>
	/// Repeats the checks behind the displayed state before sending an upgrade request. Each failed
	/// check shows a red floating tip and returns without sending anything.
	/// </summary>
	public void OnClickRaiseBtn(GameObject btn)
	{
		try
		{
			SoulData soul = SoulManager.Instance.GetSoulById(SoulPanel.SelectedSoulID);
			// selectedSkillIndex is 1-based, so slot 3 reads SkillList[2].
			int skillId = soul.SkillList[selectedSkillIndex - 1];
			SkillBase skill = Config.GetSkillBase(skillId);
			if (skill == null)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523021)._CN, Color.red);
				return;
			}
			
			if (skill.aftSkill <= 0)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301525)._CN, Color.red);
				return;
			}
			
			SkillBase nextSkill = Config.GetSkillBase(skill.aftSkill);
			if (nextSkill == null)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523022)._CN, Color.red);
				return;
			}
			
			// The companion's level must reach the level required by the next skill.
			if (soul.Level < nextSkill.level)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301524)._CN, Color.red);
				return;
			}
			
			int hasCount = ItemHelper.GetItemCount(skill.costItem);
			if (hasCount < skill.itemCount)
			{
				// Skills with logicId above 7 get a different shortage message; both cases stop
				// before sending.
				if (skill.logicId > 7)
				{
					TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301588)._CN, Color.red);
				}
				else
				{
					TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301527)._CN, Color.red);
				}
				return;
			}

			// The request identifies the companion by the index from GetSoulIndex and the skill by
			// a zero-based slot, so slot 3 is sent as 2.
			CGSoulUpgradeSkill cmd = new CGSoulUpgradeSkill();
			cmd.SoulIndex = SoulManager.Instance.GetSoulIndex(SoulPanel.SelectedSoulID);
			cmd.SkillIndex = selectedSkillIndex - 1;
			NetManager.Instance.SendToGameServer(cmd);
		}
		catch (UnityException e)
		{
			// A UnityException is logged and also reported to the player with a generic tip.
			LogManager.Log(e.ToString());
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4054)._CN, Color.red);
		}
	}

    /// <summary>
    /// Passes the click position and the current companion and slot along with the stored cost
    /// item, so the item-source panel knows where it was opened from.
    /// </summary>
    private void OnCostIconClick(GameObject button)
    {
        OpenUIFuncUtil.Instance.OpenItemGetPanel(urlItemId, button.transform.position, SoulPanel.SelectedSoulID, selectedSkillIndex);
    }

    /// <summary>
    /// param1 is a soul id and param2 a 1-based slot, and both must be boxed ints because of the
    /// casts. Only slots up to the length of SkillList are reached. OnClickSkillBtn reads
    /// SoulPanel.SelectedSoulID, not param1, for the details it shows.
    /// </summary>
    public void OpenTargetSoulSkill(object param1 = null, object param2 = null)
    {
        Transform mSkillTrans;
        mSkillTrans = FindSubObject<Transform>(mSkillObj);
        SoulData soul = SoulManager.Instance.GetSoulById((int)param1);
        if (soul != null)
        {
            int count = 0;
            foreach (int skillid in soul.SkillList)
            {
                Transform tsfSkillbtn = mSkillTrans.FindChild((++count).ToString());
                if (count == (int)param2)
                {
                    OnClickSkillBtn(tsfSkillbtn.gameObject);
                    // The toggle is set after the details are filled, so the highlighted button
                    // matches the selected slot.
                    UIToggle btn = tsfSkillbtn.gameObject.GetComponent<UIToggle>();
                    btn.value = true;
                }
            }
        }
    }
}
