/*
 * Shows the hero's skill screen: three equipped-skill slots, a scrolling list of all player
 * skills, and a detail area for the selected skill with its level-up costs. Init registers each
 * widget under its hierarchy path, and the draw methods later fetch them through FindSubObject
 * with the same constants. Start fills the equipped slots at once and builds the list a short
 * delay later, selecting its first entry. Selecting a skill, or a change to the main player's data
 * while the panel is enabled, redraws the detail area. The level-up button checks level and costs
 * locally and sends a request, and OnSkillLevelUpHandle applies the new skill id when the reply
 * arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class PlayerSkillPanel : PanelBase
{
	private const string mScrollView = "4_ScrollView/ScrollView";
	private const string mScrollGrid = "4_ScrollView/ScrollView/ScrollGrid";

	private string[] mEquipSkillSlotArray = new string[]
	{
		"5_EquipedSkill/2_SkillSlot",
		"5_EquipedSkill/3_SkillSlot",
		"5_EquipedSkill/4_SkillSlot",
	};
	/// <summary>
	/// Filled in Init from the three paths above in the same order, so index i is the equipped
	/// position i used by RefeshSkillPanel.
	/// </summary>
	public SkillSlot[] EquipSkillSlotArray = new SkillSlot[3]; //主角已经装备的技能


	private const string mSkillIcon = "6_SkillInfo/1_SkillSlot/1_Icon";
	private const string mSkillName = "6_SkillInfo/1_SkillSlot/2_NameLabel";
	private const string mSkillLevel = "6_SkillInfo/1_SkillSlot/3_LevelLabel";
	private const string mSkillCD = "6_SkillInfo/2_CDLabel";
	private const string mSkillSpiritCost = "6_SkillInfo/3_SpiritLabel";
	private const string mSkillDiscribe = "6_SkillInfo/4_DiscribeLabel";
	private const string mSkillCurImpact = "6_SkillInfo/6_CurImpactLabel";
	private const string mSkillNextImpact = "6_SkillInfo/7_NextImpactLabel";
	private const string mSkillLevelUpTrans = "7_SkillLevelUp/2_LevelUp";
	private const string mSkillLevelFullTrans = "7_SkillLevelUp/3_LevelFull";
	private const string mSkillLevelUpBtn = "7_SkillLevelUp/2_LevelUp/2_BtnSkillLevelUp";
	private const string mSkillLevelUpBtnLabel = "7_SkillLevelUp/2_LevelUp/2_BtnSkillLevelUp/2_Label";
	private const string mCostLevel = "7_SkillLevelUp/2_LevelUp/3_LevelLabel";
	private const string mCurrentLevel = "7_SkillLevelUp/2_LevelUp/3_CurrentLevel";
	private const string mCurrentLevelLabel = "7_SkillLevelUp/2_LevelUp/3_CurrentLevelLabel";
	private const string mCost1 = "7_SkillLevelUp/2_LevelUp/4_Cost";
	private const string mCost1Label = "7_SkillLevelUp/2_LevelUp/4_CostLabel";
	private const string mCurrent1 = "7_SkillLevelUp/2_LevelUp/4_Current";
	private const string mCurrent1Label = "7_SkillLevelUp/2_LevelUp/4_CurrentLabel";
	private const string mCost2 = "7_SkillLevelUp/2_LevelUp/5_Cost";
	private const string mCost2Label = "7_SkillLevelUp/2_LevelUp/5_CostLabel";
	private const string mCurrent2 = "7_SkillLevelUp/2_LevelUp/5_Current";
	private const string mCurrent2Label = "7_SkillLevelUp/2_LevelUp/5_CurrentLabel";

	private const string mDragRoot = "8_DragRoot";

	public Transform TransDragRoot;

	private bool bInLevelUp;
	private SkillSlotPanel curSelectSlotItem;		// 当前选择的技能说明
	private SkillSlotPanel levelUpSkillSlotItem;	// 当前学习的技能说明
	private SkillSlotPanel[] skillSlotList;			// 装载技能
	/// <summary>
	/// Design colour of the cost-level label, captured in Init and used to undo red highlighting on
	/// level and cost labels.
	/// </summary>
	Color oriColor;

	/// <summary>
	/// A widget path that the draw methods look up must be registered here first. A UnityException
	/// stops registration at the failing call and is only logged.
	/// </summary>
	public override void Init()
	{
		try
		{
			base.Init();

			AddSubObject<UIGrid>(mScrollGrid);

			for(int i = 0; i < 3; i ++)
			{
				EquipSkillSlotArray[i] = AddSubObject<SkillSlot>(mEquipSkillSlotArray[i]);
				EquipSkillSlotArray[i].Init();
			}
                    
			AddSubObject<UISprite>(mSkillIcon);
			AddSubObject<UILabel>(mSkillName);
			AddSubObject<UILabel>(mSkillLevel);
			AddSubObject<UILabel>(mSkillCD);
			AddSubObject<UILabel>(mSkillSpiritCost);
			AddSubObject<UILabel>(mSkillDiscribe);
			AddSubObject<UILabel>(mSkillCurImpact);
			AddSubObject<UILabel>(mSkillNextImpact);
			AddSubObject<Transform>(mSkillLevelUpTrans);
			AddSubObject<Transform>(mSkillLevelFullTrans);
			
			UIImageButton LevelUpBtn = AddSubObject<UIImageButton>(mSkillLevelUpBtn);
			UIEventListener.Get(LevelUpBtn.gameObject).onClick += OnSkillLevelUpBtnClick;
			UILabel costLevelLabel = AddSubObject<UILabel> (mCostLevel);
			oriColor = costLevelLabel.color;
			AddSubObject<UILabel> (mCurrentLevel);
			AddSubObject<UILabel>(mCurrentLevelLabel);
			
			AddSubObject<UILabel>(mCost1);
			AddSubObject<UILabel> (mCost1Label);
			AddSubObject<UILabel> (mCurrent1);
			AddSubObject<UILabel> (mCurrent1Label);

			AddSubObject<UILabel> (mCost2);
			AddSubObject<UILabel> (mCost2Label);
			AddSubObject<UILabel> (mCurrent2);
			AddSubObject<UILabel> (mCurrent2Label);
			AddSubObject<UILabel> (mSkillLevelUpBtnLabel);
			
			TransDragRoot = AddSubObject<Transform>(mDragRoot);
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
		
	}

	void OnEnable()
	{
		// The parameterless overload is hooked so player data changes redraw the current
		// selection; OnDisable removes it, so each enabled period holds one subscription.
		AttrUtility.OnMainPlayerDataChanged += OnSlotBtnClickHandle;
	}

	void OnDisable()
	{
		AttrUtility.OnMainPlayerDataChanged -= OnSlotBtnClickHandle;
	}
    
	void Start()
	{
		// The equipped slots are filled right away, but the list waits 0.1 s in the coroutine;
		// until then skillSlotList and curSelectSlotItem stay null.
		StartCoroutine(AddSkillSlotPanel());
		RefeshSkillPanel();
	}
    
	public void RefeshSkillPanel()
	{
		for(int i = 0; i < 3; i ++)
		{
			// Slot i shows the skill id HeroSkillManager reports for equipped position i, and i is
			// also passed as its equip index.
			EquipSkillSlotArray[i].RefeshSlotInfo(SkillDef.SkillType.Player, HeroSkillManager.Instance.GetHerokillID(i), i);
		}
	}

	IEnumerator AddSkillSlotPanel()
	{
		yield return new WaitForSeconds(0.1f);

		UIGrid grid = FindSubObject<UIGrid>(mScrollGrid);
		GameObject obj = Resources.Load("UI/Main/Skill/SkillSlotPanel") as GameObject;
		// The loop reads sortSkillList and PlayerSkillList at the same index, so both must hold at
		// least SkillCount entries.
		skillSlotList = new SkillSlotPanel[HeroSkillManager.Instance.SkillCount];

		for(int i = 0; i < HeroSkillManager.Instance.SkillCount; i ++)
		{
			GameObject skillSlotPanel = NGUITools.AddChild(grid.gameObject, obj);
            
			skillSlotPanel.name = HeroSkillManager.Instance.sortSkillList [i] + "";
			SkillSlotPanel panel = skillSlotPanel.GetComponent<SkillSlotPanel>();
			panel.SetClickHandle(OnSlotBtnClickHandle);
			panel.RefeshSlotInfo(SkillDef.SkillType.Player,HeroSkillManager.Instance.PlayerSkillList[i], i);
			skillSlotList[i] = panel;

			// Selecting the first entry fills the detail area as soon as the list exists.
			if(i == 0)
			{
				OnSlotBtnClickHandle(panel);
			}
		}

		// Reposition runs once, after all children are added.
		grid.Reposition();
	}

	/// <summary>
	/// Redraws the detail area for the current selection; does nothing before the first selection.
	/// </summary>
	public void OnSlotBtnClickHandle()
	{
		if(null != curSelectSlotItem)
		{
			OnSlotBtnClickHandle(curSelectSlotItem);
		}
	}

	/// <summary>
	/// Fills the detail area from the slot's SkillBase and its next-level skill aftSkill. A skill
	/// with no predecessor whose required level is above the player's counts as not learned: it
	/// shows Lv 0, a red notice, its own description as the next effect, and bActive false makes
	/// its costs show 0. Otherwise the current and next effects are shown, and the level labels
	/// turn red when the player is below the next level's requirement. An unknown skill id changes
	/// only the stored selection.
	/// </summary>
	public void OnSlotBtnClickHandle(SkillSlotPanel slotItem)
	{
		try
		{
			curSelectSlotItem = slotItem;
			SkillBase skillBase = Config.GetSkillBase(curSelectSlotItem.skillBaseId);
			if(null != skillBase)
			{
				bool bActive = true;
				
				SkillBase aftSkillBase = Config.GetSkillBase(skillBase.aftSkill);
				
				// Exactly one of the level-up and level-full groups is visible; the full group
				// shows only when no next-level skill exists.
				NGUITools.SetActive(FindSubObject<Transform>(mSkillLevelUpTrans).gameObject, null != aftSkillBase);
				NGUITools.SetActive(FindSubObject<Transform>(mSkillLevelFullTrans).gameObject, null == aftSkillBase);

				FindSubObject<UISprite>(mSkillIcon).spriteName = skillBase.icon;
				FindSubObject<UILabel>(mSkillName).text = skillBase.skillName;
				
				if(skillBase.preSkill == 0 && PersonControl.Instance.level < skillBase.level)
				{
					FindSubObject<UILabel>(mSkillLevel).text = string.Format("Lv {0}/{1}", 0, skillBase.skillLevel[1]);
					FindSubObject<UILabel>(mSkillCurImpact).text = "#Red#" + Config.GetDictionary(3044)._CN;
					FindSubObject<UILabel>(mSkillNextImpact).text = skillBase.description;
					FindSubObject<UILabel>(mCostLevel).text = string.Format(Config.GetDictionary(3082)._CN, skillBase.level);
					FindSubObject<UILabel>(mCurrentLevel).color = Color.red;
					FindSubObject<UILabel>(mCurrentLevelLabel).color = Color.red;
					FindSubObject<UILabel>(mSkillLevelUpBtnLabel).text = Config.GetDictionary(3133)._CN;
					bActive = false;
				}
				else
				{
					FindSubObject<UILabel>(mSkillLevel).text = string.Format("Lv {0}/{1}", skillBase.skillLevel[0], skillBase.skillLevel[1]);
					FindSubObject<UILabel>(mSkillCurImpact).text = skillBase.description;
					FindSubObject<UILabel>(mSkillNextImpact).text = null == aftSkillBase ? Config.GetDictionary(9601)._CN : aftSkillBase.description;
					// With no next-level skill, 0 is used as the required level here and in the
					// colour checks below, so the labels keep oriColor for any non-negative player
					// level.
					FindSubObject<UILabel>(mCostLevel).text = string.Format(Config.GetDictionary(3082)._CN, null == aftSkillBase ? 0 : aftSkillBase.level);
					FindSubObject<UILabel>(mCurrentLevel).color = PersonControl.Instance.level < (null == aftSkillBase ? 0 : aftSkillBase.level)? Color.red : oriColor;
					FindSubObject<UILabel>(mCurrentLevelLabel).color = PersonControl.Instance.level < (null == aftSkillBase ? 0 : aftSkillBase.level) ? Color.red : oriColor;
					FindSubObject<UILabel>(mSkillLevelUpBtnLabel).text = Config.GetDictionary(1177)._CN;
				}
				
				// CD is divided by 1000 before display: a CD of 2500 shows as 2.5 followed by the
				// dictionary suffix.
				FindSubObject<UILabel>(mSkillCD).text = (skillBase.CD / 1000f).ToString() + Config.GetDictionary(3036)._CN;
				FindSubObject<UILabel>(mSkillSpiritCost).text = string.Format("{0}", skillBase.MPcost);
				FindSubObject<UILabel>(mSkillDiscribe).text = skillBase.detailInfo;
				FindSubObject<UILabel>(mCurrentLevelLabel).text = string.Format(Config.GetDictionary(3082)._CN, PersonControl.Instance.level);

				// Up to three cost kinds can be set but there are only two cost rows, filled in
				// the order money, spirit, item; a third cost never appears. The second row is
				// cleared first, so a skill with one cost kind leaves it blank.
				string nameA = string.Empty;
				string nameB = string.Empty;
				bool bFirstSet = false;
				FindSubObject<UILabel>(mCost2).text = string.Empty;
				FindSubObject<UILabel>(mCost2Label).text = string.Empty;
				FindSubObject<UILabel>(mCurrent2).text = string.Empty;
				FindSubObject<UILabel>(mCurrent2Label).text = string.Empty;
				
				if(skillBase.costMoney != 0)
				{
					Item item = Config.GetItem(skillBase.costMoney);
					if(null != item)
					{
						nameA = string.Format(Config.GetDictionary(9606)._CN, item.name) + "：";
						nameB = string.Format(Config.GetDictionary(9607)._CN, item.name) + "：";
					}
					// A negative costMoney id makes the required amount -1, which the row shows as
					// N/A; the spirit and item branches below decide by the sign of their count
					// instead.
					SetCost1Label(nameA, skillBase.costMoney > 0 ? skillBase.moneyCount : -1, nameB, ItemHelper.GetItemCount(skillBase.costMoney), bActive);
					bFirstSet = true;
				}
				
				if(skillBase.costSpirit != 0)
				{
					Item item = Config.GetItem(skillBase.costSpirit);
					if(null != item)
					{
						nameA = string.Format(Config.GetDictionary(9606)._CN, item.name) + "：";
						nameB = string.Format(Config.GetDictionary(9607)._CN, item.name) + "：";
					}
					
					// The first cost kind found takes row 1 and the next one takes row 2.
					if(!bFirstSet)
					{
						SetCost1Label(nameA, skillBase.spiritCount > 0 ? skillBase.spiritCount : -1, nameB, ItemHelper.GetItemCount(skillBase.costSpirit), bActive);
						bFirstSet = true;
					}
					else
					{
						SetCost2Label(nameA, skillBase.spiritCount > 0 ? skillBase.spiritCount : -1, nameB, ItemHelper.GetItemCount(skillBase.costSpirit), bActive);
					}
				}
				
				if(skillBase.costItem != 0)
				{
					Item item = Config.GetItem(skillBase.costItem);
					if(null != item)
					{
						nameA = string.Format(Config.GetDictionary(9606)._CN, item.name) + "：";
						nameB = string.Format(Config.GetDictionary(9607)._CN, item.name) + "：";
					}
					
					if(!bFirstSet)
					{
						SetCost1Label(nameA, skillBase.itemCount > 0 ? skillBase.itemCount : -1, nameB, ItemHelper.GetItemCount(skillBase.costItem), bActive);
						bFirstSet = true;
					}
					else
					{
						SetCost2Label(nameA, skillBase.itemCount > 0 ? skillBase.itemCount : -1, nameB, ItemHelper.GetItemCount(skillBase.costItem), bActive);
					}
				}
			}
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString());
		}
	}

	/// <summary>
	/// Writes cost row 1. When bActive is false the required amount is forced to 0, so it shows 0
	/// instead of N/A and does not turn red. The owned labels turn red when required exceeds owned,
	/// e.g. 50 required and 30 owned; -1 (N/A) is below any non-negative owned count, so it stays
	/// oriColor.
	/// </summary>
	void SetCost1Label(string cost, int costLabel, string current, int currentLabel, bool bActive)
	{
		if(!bActive)
		{
			costLabel = 0;
		}
		
		FindSubObject<UILabel>(mCost1).text = cost;
		FindSubObject<UILabel>(mCost1Label).text = costLabel >= 0 ? costLabel.ToString() : "N/A";
		FindSubObject<UILabel>(mCurrent1).text = current;
		FindSubObject<UILabel>(mCurrent1Label).text = GameUtility.GetNumberString(currentLabel);
		FindSubObject<UILabel>(mCurrent1).color = costLabel > currentLabel ? Color.red : oriColor;
		FindSubObject<UILabel>(mCurrent1Label).color = costLabel > currentLabel ? Color.red : oriColor;
	}
	
	/// <summary>
	/// Same rules as SetCost1Label for cost row 2, but the owned count is written with plain
	/// ToString.
	/// </summary>
	void SetCost2Label(string cost, int costLabel, string current, int currentLabel, bool bActive)
	{
		if(!bActive)
		{
			costLabel = 0;
		}	
		
		FindSubObject<UILabel>(mCost2).text = cost;
		FindSubObject<UILabel>(mCost2Label).text = costLabel >= 0 ? costLabel.ToString() : "N/A";
		FindSubObject<UILabel>(mCurrent2).text = current;
		FindSubObject<UILabel>(mCurrent2Label).text = currentLabel.ToString();
		FindSubObject<UILabel>(mCurrent2).color = costLabel > currentLabel ? Color.red : oriColor;
		FindSubObject<UILabel>(mCurrent2Label).color = costLabel > currentLabel ? Color.red : oriColor;
	}

	/// <summary>
	/// Applies a level-up reply. The old SkillBase is read before the slot is refreshed with the
	/// new id, so AddLabelEffect reports the costs just spent. It needs levelUpSkillSlotItem set by
	/// OnSkillLevelUpBtnClick, refreshes that slot with equip index 0 and redraws the detail area
	/// with it selected.
	/// </summary>
	public void OnSkillLevelUpHandle(int skillBaseId)
	{
		SkillBase lastskillBase = Config.GetSkillBase(levelUpSkillSlotItem.skillBaseId);
		levelUpSkillSlotItem.RefeshSlotInfo(SkillDef.SkillType.Player,skillBaseId, 0);
		OnSlotBtnClickHandle(levelUpSkillSlotItem);

		AddLabelEffect(lastskillBase);
		AddUIEffect();
		levelUpSkillSlotItem = null;
	}

	// 技能升级按钮执行事件
	private void OnSkillLevelUpBtnClick(GameObject button)
	{
		// 检查升级条件
		if(IsAbleToLevelUp())
		{
			// The requesting slot is stored apart from curSelectSlotItem because another skill may
			// be selected before the reply reaches OnSkillLevelUpHandle.
			levelUpSkillSlotItem = curSelectSlotItem;
			HeroSkillManager.Instance.SendSkillLevelUpMsg(levelUpSkillSlotItem.skillBaseId);
			Debug.LogError(levelUpSkillSlotItem.skillBaseId);
		}
	}

	// 检查能否升级
	private bool IsAbleToLevelUp()
	{
		// Checks run in order and the first failure shows a red floating tip and returns false:
		// the same not-learned test as the detail view, then a next-level skill must exist and the
		// player must reach its level, then each cost kind with a non-zero id must be covered.
		// With moneyCount 100 and 80 owned, the money check fails. curSelectSlotItem must be set.
		SkillBase curSkillBase = Config.GetSkillBase(curSelectSlotItem.skillBaseId);
		if(null == curSkillBase)
		{
			return false;
		}
		
		// 检查玩家等级和固有技能等级
		if(PersonControl.Instance.level < curSkillBase.level && curSkillBase.preSkill == 0)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, curSkillBase.level + Config.GetDictionary(3059)._CN, Color.red, 0);
			return false;
		}
		
		SkillBase aftSkillBase = Config.GetSkillBase(curSkillBase.aftSkill);
		if(null == aftSkillBase)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9601)._CN, Color.red, 0);
			return false;
		}
		
		if(PersonControl.Instance.level < aftSkillBase.level)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9602)._CN, aftSkillBase.level), Color.red, 0);
			return false;
		}
		
		// 检查技能升级相关色钱是否足够
		if(curSkillBase.costMoney != 0 && ItemHelper.GetItemCount(curSkillBase.costMoney) < curSkillBase.moneyCount)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9603)._CN), Color.red, 0);
			return false;
		}
		
		if(curSkillBase.costSpirit != 0 && ItemHelper.GetItemCount(curSkillBase.costSpirit) < curSkillBase.spiritCount)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9604)._CN), Color.red, 0);
			return false;
		}
		
		if(curSkillBase.costItem != 0 && ItemHelper.GetItemCount(curSkillBase.costItem) < curSkillBase.itemCount)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9605)._CN, curSkillBase.itemCount), Color.red, 0);
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Floats one green tip per cost kind whose id and count are both positive, in the order money,
	/// spirit, item, shown as name×count; kinds whose item is not found are skipped.
	/// </summary>
	private void AddLabelEffect(SkillBase skillBase)
	{
		if(skillBase.costMoney > 0 && skillBase.moneyCount > 0)
		{
			Item item = Config.GetItem(skillBase.costMoney);
			if(null != item)
			{
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9608)._CN, item.name) + "×" + skillBase.moneyCount, Color.green, 0f);
			}
		}
		
		if(skillBase.costSpirit > 0 && skillBase.spiritCount > 0)
		{
			Item item = Config.GetItem(skillBase.costSpirit);
			if(null != item)
			{
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9608)._CN, item.name) + "×" + skillBase.spiritCount, Color.green, 0f);
			}
		}
		
		if(skillBase.costItem > 0 && skillBase.itemCount > 0)
		{
			Item item = Config.GetItem(skillBase.costItem);
			if(null != item)
			{
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9608)._CN, item.name) + "×" + skillBase.itemCount, Color.green, 0f);
			}
		}
	}
	
	private GameObject effectObj;

	private void AddUIEffect()
	{
		// effectObj stays non-null until Destroy removes it 0.9 s after spawning, after which
		// Unity's null comparison treats it as null, so a new effect starts only once the previous
		// one is gone.
		if(effectObj != null)
		{
			return;
		}

		ResourceManager.Instance.CreateGameObjectAsync(1209,(tblId, obj, param) =>
		    {
			    if (null != obj)
			    {
				    effectObj = obj as GameObject;
				    effectObj.transform.parent = transform;
				    // Placed at minus half the screen width and turned 180 degrees about Y, then
				    // moved by iTween to (0.5, 0, 0) over 0.6 s, before the 0.9 s destroy.
				    effectObj.transform.localPosition = new Vector3(-Screen.width / 2f, 0, 0);
				    effectObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
				    NGUITools.SetLayer(effectObj, LayerMask.NameToLayer(GameDefines.LayerEffect));
				    iTween.MoveTo(effectObj, new Vector3(0.5f, 0, 0), 0.6f);
				    Destroy(effectObj, 0.9f);
			    }
		    }, null, gameObject.transform);
	}

	private void DestorySkillSlot()
	{
		UIGrid grid = FindSubObject<UIGrid>(mScrollGrid);
		if(null != grid)
		{
			// Destroy is deferred to the end of the frame, so childCount and GetChild indices stay
			// valid while the loop runs.
			int count = grid.transform.childCount;
			for(int i = 0;i < count;i ++)
			{
				GameObject.Destroy(grid.transform.GetChild(i).gameObject);
			}
		}
	}
    
    /// <summary>
    /// Matches list panels to skills by skillBaseId, not by position, and gives each match the flag
    /// at the same index of PlayerSkillCanLevelUpList, which runs parallel to PlayerSkillList.
    /// Returns early while the list is not built.
    /// </summary>
    public void SetLittleMarkStatus()
    {
        if (skillSlotList == null)
        {
            return;
        }

        for(int i=0;i< HeroSkillManager.Instance.PlayerSkillList.Length;i++)
        {
            for (int j = 0; j < skillSlotList.Length; j++)
            {
                if (null != skillSlotList[j] && skillSlotList[j].skillBaseId == HeroSkillManager.Instance.PlayerSkillList[i])
                {
                    skillSlotList[j].SetLittleMarkStatus(Enum_LittleMarkType.PlayerSkill, HeroSkillManager.Instance.PlayerSkillCanLevelUpList[i]);
                }
            }
        }
    }
}
