/*
 * Draws one skill icon cell and handles dragging a skill onto an equip slot. RefeshSlotInfo sets
 * the icon, lock markers and whether the cell may be dragged. OnDragStartHandle accepts a drag
 * only when that flag is set and strips the cell down to its icon. OnDragReleaseHandle asks
 * HeroSkillManager which equip slot lies under the release point, builds the slot changes and
 * sends them, and destroys the cell's game object on every path.
 */
using UnityEngine;

public class SkillSlot : PanelBase 
{
	/// <summary>
	/// UnEquipedSlot is -1 and the equip slots are 0 to 2, so Count is 3.
	/// </summary>
	private enum SlotType
	{
		UnEquipedSlot = -1,
		EquipSlot1,
		EquipSlot2,
		EquipSlot3,
		Count
	}

	private const string mBg = "0_Bg";
	private const string mIcon = "1_Icon";
	private const string mLock = "2_Lock";
	private const string mFore = "3_Fore";
	private const string mLockEx = "4_Lock";

	/// <summary>
	/// If false, the fore sprite is always hidden.
	/// </summary>
	public bool bShowFore = true;

	private UISprite _Bg;
	private UISprite _Icon;
	private UISprite _Lock;
	private UISprite _Fore;
	private UISprite _LockEx;

	public int skillBaseId;

	/// <summary>
	/// 用于标识这个技能格是否可以拖拽
	/// </summary>
	public bool isAbleDrag;

	/// <summary>
	/// 装备在第几个槽里
	/// </summary>
	public int equipIndex;

	public override void Init()
	{
		try 
		{
			base.Init();

			_Bg = AddSubObject<UISprite>(mBg);
			_Icon = AddSubObject<UISprite>(mIcon);
			_Lock = AddSubObject<UISprite>(mLock);
			_Fore = AddSubObject<UISprite>(mFore);
			_LockEx = AddSubObject<UISprite>(mLockEx);
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
	}

	/// <summary>
	/// 根据技能id刷新界面
	/// </summary>
	/// <param name="skillBaseId">Base skill identifier.</param>
	public void RefeshSlotInfo(SkillDef.SkillType skillType, int skillBaseId, int equipIndex, bool bActive = true)
	{
		// The grey icon and lock show when the player is below the skill level or bActive is
		// false. For player skills, a level of -1 or an equip index above 4 shows the extra lock,
		// hides the fore sprite and returns before the bShowFore check.
		this.skillBaseId = skillBaseId;
		this.equipIndex = equipIndex;
		isAbleDrag = false;

		SkillBase skillBase = Config.GetSkillBase(skillBaseId);
		
		if(null == skillBase)
		{
			OnEmptyState();
			LogManager.Log("(SkillSLot)RefeshSlotInfo: SkillBase_tbl is NULL!");
			return;
		}
        
		// isAbleDrag is reset at the start of each refresh and set true here only for a draggable
		// skill; the lock checks below can still clear it.
		if(1 == skillBase.isDragAble)
		{
			isAbleDrag = true;
		}

		_Icon.spriteName = skillBase.icon;
		
		if(PersonControl.Instance.level < skillBase.level  || !bActive)
		{
			isAbleDrag = false;
			_Icon.color = Color.gray;
			NGUITools.SetActive(_Lock.gameObject, true);
		}
		else
		{
			_Icon.color = Color.white;
			NGUITools.SetActive(_Lock.gameObject, false);
		}

		if(skillType == SkillDef.SkillType.Player)
		{
			if(skillBase.level == -1 || equipIndex > 4)
			{
				isAbleDrag = false;
				_Icon.color = Color.gray;
				NGUITools.SetActive(_Fore.gameObject, false);				
				if(null != _LockEx)
				{
					NGUITools.SetActive(_LockEx.gameObject, true);
				}
				return;
			}
		}

        NGUITools.SetActive(_Fore.gameObject, true);

		if(null != _LockEx)
		{
			NGUITools.SetActive(_LockEx.gameObject, false);
		}

		if(!bShowFore)
		{
			NGUITools.SetActive(_Fore.gameObject, false);
		}
	}
    
	private void OnEmptyState ()
	{
		// The placeholder icon is read at equipIndex + 2, so equip index 0 reads entry 2.
		_Icon.spriteName = HeroSkillManager.Instance.GetSkillIcon(equipIndex + 2);
		_Icon.color = Color.grey;
		NGUITools.SetActive(_Lock.gameObject, true);
		NGUITools.SetActive(_Fore.gameObject, false);
	}

	private void OnLockState ()
	{
		
	}

	/// <summary>
	/// 开始拖拽
	/// </summary>
	/// <param name="skillBaseId">Skill base identifier.</param>
	/// <param name="equipIndex">Equip index.</param>
	public bool OnDragStartHandle(int skillBaseId, int equipIndex)
	{
		if(!isAbleDrag)
		{
			return false;
		}

		this.skillBaseId = skillBaseId;
		this.equipIndex = equipIndex;
		// Hiding background, lock and fore and raising the icon depth to 10 leaves only the icon
		// visible while dragging.
		NGUITools.SetActive(_Bg.gameObject, false);
		NGUITools.SetActive(_Lock.gameObject, false);
		NGUITools.SetActive(_Fore.gameObject, false);
		_Icon.depth = 10;
		return true;
	}

	public void OnDragReleaseHandle(Vector3 releasePos)
	{
		int dragIndex = -1;
		int dragSkillBaseId = 0;
        if (HeroSkillManager.Instance.CheckDragReleaseRegion(releasePos, out dragIndex, out dragSkillBaseId))
		{
			// A negative index means no equip slot was hit, so nothing is sent.
			if(dragIndex < 0)
			{
				DestroyImmediate(gameObject);
				return;
			}

			Constant preSkillConstant = Config.GetConstant("skill_open_level");
			if (null != preSkillConstant)
			{
				// The player's level must reach constant7[dragIndex] to drop into that slot;
				// otherwise a tip is shown and nothing is sent.
				if (PersonControl.Instance.level < preSkillConstant.constant7[dragIndex])
				{
					TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9611)._CN, preSkillConstant.constant7[dragIndex]), Color.red, 0f);
					DestroyImmediate(gameObject);
					return;
				}
			}

			// 装备技能
			HeroSkillManager.Instance.PlayerEquipSkillDicToServer.Clear();
			switch(equipIndex)
			{
			// From the list, the target slot gets this skill, and if the skill already sits in
			// another slot, that slot gets dragSkillBaseId. Dragging skill 7 onto slot 0 while
			// slot 2 holds 7 and the region check reports 5 sends {0:7, 2:5}. The check above
			// ensures slot dragIndex does not hold this skill, so the keys never collide.
			case (int)SlotType.UnEquipedSlot:
				{
					// Just return if it is already equiped in this slot.
					if (HeroSkillManager.Instance.GetHerokillID(dragIndex) == skillBaseId)
					{
						DestroyImmediate(gameObject);
						return;
					}

					HeroSkillManager.Instance.PlayerEquipSkillDicToServer.Add(dragIndex, skillBaseId);
					for(int i = 0; i < (int)SlotType.Count; i ++)
					{
						if(HeroSkillManager.Instance.GetHerokillID(i) == skillBaseId)
						{
							HeroSkillManager.Instance.PlayerEquipSkillDicToServer.Add(i, dragSkillBaseId);
							break;
						}
					}
				}
				break;
			case (int)SlotType.EquipSlot1:
			case (int)SlotType.EquipSlot2:
			case (int)SlotType.EquipSlot3:
				{
					// Between equip slots, the target gets this skill and the source gets
					// dragSkillBaseId; dropping on its own slot sends one entry.
					HeroSkillManager.Instance.PlayerEquipSkillDicToServer.Add(dragIndex, skillBaseId);
					if(dragIndex != equipIndex)
					{
						HeroSkillManager.Instance.PlayerEquipSkillDicToServer.Add(equipIndex, dragSkillBaseId);
					}
				}
				break;
			}

			HeroSkillManager.Instance.SendChangeSkillMsg();
		}

		DestroyImmediate(gameObject);
	}
}
