/*
 * Keeps the local hero's skill state for a Unity client: HeroSkillManager builds skill tables from
 * the player's server-sent skill list and config. It holds a hero-form library and a soul-form
 * library and switches between them, checks and casts skills, picks targets, and chooses on-hook
 * and auto-attack skills. BaseSkillLib maps both skill IDs and equip slots to shared
 * HeroSkillContainer objects, each holding one skill's config and an absolute cooldown end time
 * read from TimeTool. InitSkillList must run first, because RefreshSkillIcon and GetSkillIcon
 * dereference the current library, which stays null until SetSkillLib runs. Casting runs
 * TryUseSkill, then CanUseSkill, then UseSkill, which reports to the server and starts the
 * cooldown in the current library.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SHJXCORE;
using selnero.message;
/// <summary>
/// Used as one shared instance through Singleton&lt;HeroSkillManager&gt;.Instance; its methods read
/// player state from the PersonControl and SoulManager singletons rather than keeping their own
/// copy.
/// </summary>
public class HeroSkillManager : Singleton<HeroSkillManager>
{
    public const float CommonSkillCd = 1.0f; //技能公共cd时间
    public const int MaxSkillCount = 32;			//玩家技能目前最大数量
	public const int MaxEquipSkillCount = 3;        //可装备技能数量
	public const int MaxSoulSkillCount = 6;        //可装备魂技能数
	/// <summary>
	/// Key of the Constant row whose constant7 array gives, per fabao skill index, the skill used
	/// when the player has not learned one at that index.
	/// </summary>
	private const string skillInitConstantStr = "init_fabao_skills";
    private const int maxOnhookSkillCount = 8; //挂机使用技能表的技能数
	private const int sortSkillCount = 8;//排序技能表的技能数
	private const int gangSkillCount = 15;//帮会技能表的技能数
	/// <summary>
	/// Subtracted from a guild skill's ID to get its UnionSkill config key, so skill
	/// gangSkillStartIndex + 3 looks up union skill 3.
	/// </summary>
	public const int gangSkillStartIndex = 6110000;//帮会技能开始编号

	/// <summary>
	/// Stays null until InitFabaoOriSkill finds its constant row; while it is null,
	/// CheckFabaoSkillLevelUpStatus reports false for every index.
	/// </summary>
	public static int[] FabaoSkillInitArray
	{
		get;
		set;
	}
    /// <summary>
    /// InitPlayerSkillList fills the first SkillCount entries with the IDs of type-1 skills, in the
    /// order the server sent them.
    /// </summary>
    public int[] PlayerSkillList = new int[MaxSkillCount];
    public bool[] PlayerSkillCanLevelUpList = new bool[MaxSkillCount];
	public int[] SoulSkillList = new int[MaxSoulSkillCount];
	/// <summary>
	/// Holds skill idx values in on-hook priority order; InitOnhookSkillList replaces the whole
	/// array with the career's config array, and GetCanUsedOnhookSkill reads its first
	/// maxOnhookSkillCount entries.
	/// </summary>
	private int[] onhookSkillList = new int[maxOnhookSkillCount];
	public int[] sortSkillList = new int[sortSkillCount];
	/// <summary>
	/// Indexed by UnionSkill.skillType, and each entry holds the player's skill ID for that guild
	/// skill type.
	/// </summary>
	public int[] GangSkillList = new int[gangSkillCount];
    public int SkillCount;
    public bool bHasLevelUpPlayerSkill;
    public bool bHasLevelUpFabaoSkill;

    private MyHeroSkillLib m_pHeroSkillLib = new MyHeroSkillLib();
	private MySoulSkillLib m_pSoulSkillLib = new MySoulSkillLib();
    /// <summary>
    /// Points at m_pHeroSkillLib or m_pSoulSkillLib once SetSkillLib has run; cooldown lookups,
    /// cooldown starts and icon refreshes all go through it.
    /// </summary>
    private BaseSkillLib m_pCurrentSkillLib = null;
    public AutoUseSkillControler m_pAutoUseSkillControler = new AutoUseSkillControler();
	/// <summary>
	/// Largest screen-space distance, in the units of MathUtility.CalcUIScreenDistance2D, at which
	/// a drop still lands on an equip slot in CheckDragReleaseRegion.
	/// </summary>
	public float deviationValue = 40;
	/// <summary>
	/// Maps equip slot index to skill ID; SendChangeSkillMsg sends one Msg_ChangeSkillInfo per
	/// entry.
	/// </summary>
	public Dictionary<int, int> PlayerEquipSkillDicToServer = new Dictionary<int, int>();
    /// <summary>
    /// ID of the first learned skill whose name is 天地无极; GetSkillIdByBtn returns it for the last
    /// main-screen button.
    /// </summary>
    private int SkillXpID;

    public int CurSkillBaseId;

    /// <summary>
    /// Picks the library for the current soul state, which also pushes max cooldowns to the
    /// buttons. It then redraws the icons and the XP button, and refreshes the skill panel if it is
    /// open. Only UnityException is caught and logged.
    /// </summary>
    public void RefeshEquipSkillList()
    {
        try
        {
            RefeshPlayerSkillDic();
            RefreshSkillIcon();
            SkillBtnInMain.SetSkillXpBtnInfo();
            SkillPanel skillPanel = UIControl.GetPanel(Panels.SkillPanel) as SkillPanel;
            if (null != skillPanel)
            {
                skillPanel.GetPlayerSkillPanel().RefeshSkillPanel();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }


    }

    public void InitSkillList()
    {
        // The order matters: the hero library must hold every learned skill before
        // InitPlayerEquipedSkillDic puts skills in slots, because AddSlotSkill ignores IDs it does
        // not already know.
        InitFabaoOriSkill();
        HeroSkillManager.Instance.InitPlayerSkillList();
        HeroSkillManager.Instance.InitPlayerEquipedSkillDic();
        HeroSkillManager.Instance.InitPlayerEquipSkillList();
        HeroSkillManager.Instance.RefeshEquipSkillList();
        SkillBtnInMain.SetSkillXpBtnInfo();
    }

    public void InitFabaoOriSkill()
    {
        Constant fabaoConstant = Config.GetConstant(skillInitConstantStr);
        if (fabaoConstant == null)
        {
            LogManager.Log("法宝第一级的初始技能没有在Constant表里填写", LogType.Fatal);
            return;
        }
        // Keeps a reference to the config array itself.
        FabaoSkillInitArray = fabaoConstant.constant7;
    }

    /// <summary>
    /// 设置当前技能库，魂状态 或者 非魂状态 分别是不同的技能库
    /// </summary>
    public void SetSkillLib(bool bSoul)
    {
        if (bSoul)
        {
            m_pCurrentSkillLib = m_pSoulSkillLib;
        }
        else
        {
            m_pCurrentSkillLib = m_pHeroSkillLib;
        }
        // ResetAllCD only sends each slotted skill's full cooldown length to its button; remaining
        // cooldown times are left as they are.
        m_pCurrentSkillLib.ResetAllCD();
        HeroManager.gHeroSprite.EquipSkillContainer(bSoul);
    }

    /// <summary>
    /// 玩家技能列表;
    /// </summary>
    public void InitPlayerSkillList()
    {
        // Forces hero form, so the hero library is the current one while it is rebuilt.
        SetSkillLib(false);
        // Clears only the first SkillCount entries, which is the part filled by the previous run,
        // and then restarts the count.
        Array.Clear(PlayerSkillList, 0, SkillCount);
        SkillCount = 0;

        // m_pHeroSkillLib is not cleared first, so AddSkill reuses the existing container for any
        // ID it already holds.
        for (int i = 0; i < PersonControl.Instance.skillInfoList.skillListList.Count; i++)
        {

            SkillBase pSkillConfig = Config.GetSkillBase(PersonControl.Instance.skillInfoList.skillListList[i]);
            if (pSkillConfig == null)
            {
                LogManager.Log("InitSkillList: pSkillConfig is Null! SkillBaseId is " + PersonControl.Instance.skillInfoList.skillListList[i], LogType.Normal);
                continue;
            }
            m_pHeroSkillLib.AddSkill(pSkillConfig);

            if (pSkillConfig.skillType == 1)
            {
                PlayerSkillList[SkillCount] = PersonControl.Instance.skillInfoList.skillListList[i];
                SkillCount++;
            }

			// Guild skills are also kept in GangSkillList; a skill with no matching UnionSkill row
			// is still added to the library but left out of that list.
			if (pSkillConfig.skillType == (int)GameDefines.SkillType.GangSkillType)
			{
				UnionSkill unionSkillInfo = Config.GetUnionSkill(pSkillConfig.id - gangSkillStartIndex);
				if (unionSkillInfo != null)
				{
					GangSkillList[unionSkillInfo.skillType] = pSkillConfig.id;
				}
			}

        }//end for
        // Both tables depend only on careerId, so they are reloaded after every skill list
        // rebuild.
        InitOnhookSkillList();
		InitSortSkillList();
    }

	public void ClearSoulSkill()
	{
		m_pSoulSkillLib.Clear();
	}

	/// <summary>
	/// Soul-form slots go into the soul library, and the hero-form slots set by EquipSkill are left
	/// unchanged.
	/// </summary>
	public void SetupSoulSkill(int nSlot, int nSkill)
	{
		m_pSoulSkillLib.AddSlotSkill(nSlot, nSkill);
	}

	public void EquipSkill(int nSlot, int nSkill)
	{
		// Does nothing beyond a log entry if nSkill has not been added to the hero library through
		// AddSkill.
		m_pHeroSkillLib.AddSlotSkill(nSlot, nSkill);
	}

    /// <summary>
    /// 已装备的技能字典
    /// </summary>
    public void InitPlayerEquipedSkillDic()
    {
        // Slots SkillAndXp2 to SkillAndXp4 inclusive read equipSkillListList from index 0, so slot
        // SkillAndXp2 + 1 gets entry 1. The list must hold at least SkillAndXp4 - SkillAndXp2 + 1
        // entries.
        for (int i = (int)GameDefines.EquipSkillType.SkillAndXp2; i <= (int)GameDefines.EquipSkillType.SkillAndXp4; i++)
        {
			EquipSkill(i, PersonControl.Instance.skillInfoList.equipSkillListList[i-((int)GameDefines.EquipSkillType.SkillAndXp2)]);
        }

        // Stops at the first skill whose name matches. If no skill matches, SkillXpID keeps its
        // previous value.
        for (int i = 0; i < PersonControl.Instance.skillInfoList.skillListCount; i++)
        {
            SkillBase base_skill = Config.GetSkillBase(PersonControl.Instance.skillInfoList.skillListList[i]);
            if (null != base_skill && base_skill.GetSkillName() == "天地无极")
            {
                SkillXpID = PersonControl.Instance.skillInfoList.skillListList[i];
                break;
            }
        }
    }

    /// <summary>
    /// 已装备的技能图标
    /// </summary>
    public  void InitPlayerEquipSkillList()
    {
        RefreshSkillIcon();
    }

    public void OnTick()
    {
    }

    private void RefeshPlayerSkillDic()
    {
        // Follows SoulManager's soul state each time, so calling it after entering or leaving soul
        // form switches libraries.
        SetSkillLib(SoulManager.Instance.IsInSouling);
    }

    /// <summary>
    /// 向服务器发送技能改变消息,方便下次登陆读取
    /// </summary>
    public void SendChangeSkillMsg()
    {
        CGChangeSkill pChangeSkillMsg = new CGChangeSkill();

        // Sends the whole dictionary, not only the entries that changed since the last send.
        foreach (KeyValuePair<int, int> value in PlayerEquipSkillDicToServer)
        {
            Msg_ChangeSkillInfo pskillinfo = new Msg_ChangeSkillInfo();
            pskillinfo.Index = value.Key;
            pskillinfo.SkillId = value.Value;
            pChangeSkillMsg.AddSkillInfo(pskillinfo);
        }

        NetManager.Instance.SendToGameServer(pChangeSkillMsg);

    }

    public void SendSkillLevelUpMsg(int nSkillID)
	{
		// Records the container being upgraded before the request goes out, so that
		// OnSkillLevelUpHandle can move it to the new skill ID the server answers with.
		m_pHeroSkillLib.UpdateSkill(nSkillID);

		CGUpdateSkill pMsg = new CGUpdateSkill();
		pMsg.SkillID = nSkillID;
		NetManager.Instance.SendToGameServer(pMsg);
	}

	public void OnSkillLevelUpHandle(int nSkillID)
	{
		// Rekeys the recorded container under nSkillID, then redraws the main-screen icons and the
		// skill panel if it is open.
		m_pHeroSkillLib.OnSkillLevelUpHandle(nSkillID);

        RefreshSkillIcon();

        SkillPanel skillPanel = UIControl.GetPanel(Panels.SkillPanel) as SkillPanel;
        if (null != skillPanel)
        {
            PlayerSkillPanel playerskill = skillPanel.GetPlayerSkillPanel();
            playerskill.OnSkillLevelUpHandle(nSkillID);
            playerskill.RefeshSkillPanel();
        }
	}
    
	public bool CheckDragReleaseRegion(Vector3 pos, out int dropIndex,out int dropSkillBaseId)
	{
		// With the panel closed or no slot close enough, the outputs stay -1 and 0 and the method
		// returns false.
		dropIndex = -1;
        dropSkillBaseId = 0;
        SkillPanel skillPanel = UIControl.GetPanel(Panels.SkillPanel) as SkillPanel;
        if (null == skillPanel)
        {
            return false;
        }
        PlayerSkillPanel playerskill = skillPanel.GetPlayerSkillPanel();

		for (int i = 0; i < MaxEquipSkillCount; i++)
		{
            if (null == playerskill.EquipSkillSlotArray[i])
			{
				continue;
			}
			// Slot positions are turned into screen coordinates with the UI camera, so pos must
			// already be in screen coordinates. The first slot in index order within
			// deviationValue wins.
			Vector3 p = UICamera.mainCamera.WorldToScreenPoint(playerskill.EquipSkillSlotArray[i].transform.position);
			if (MathUtility.CalcUIScreenDistance2D(pos, p) < deviationValue)
			{
				dropIndex = i;
				dropSkillBaseId = playerskill.EquipSkillSlotArray[i].skillBaseId;
				return true;
			}
		}
		return false;
	}

	public float GetSkillCD(int skillId)
	{
        if (m_pCurrentSkillLib == null)
        {
            return 0;
        }
		// Gives the remaining seconds, which go negative once the cooldown has ended, so callers
		// test for values above 0. It returns 0 when no library is selected or the ID is unknown.
		return m_pCurrentSkillLib.GetCurrentCDTime(skillId);
	}

    public void ClearSkillCD(bool both = false)
    {
        // With both set, cooldowns are cleared in both libraries; otherwise only in the library
        // for the current soul state, chosen from SoulManager rather than from m_pCurrentSkillLib.
        if(both)
        {
            m_pHeroSkillLib.ClearAllCD();
            m_pSoulSkillLib.ClearAllCD();
        }
        else
        {
            if (SoulManager.Instance.IsInSouling)
            {
                m_pSoulSkillLib.ClearAllCD();
            }
            else
            {
                m_pHeroSkillLib.ClearAllCD();
            }
        }
    }

    public void ResetSkillCd(int skillId,float cdTime)
    {
        try
        {
            // RunCD takes the cooldown length from the skill's own config.
            m_pCurrentSkillLib.RunCD(skillId);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

	BaseSkillLib GetCurrentSkillLib()
	{
		// Decides from SoulManager directly, so it can name a different library than
		// m_pCurrentSkillLib until RefeshEquipSkillList runs again.
		if (SoulManager.Instance.IsInSouling)
		{
			return m_pSoulSkillLib;
		}
		return m_pHeroSkillLib;
	}
    public int GetSkillIdByBtn(int btnIndex)
    {
        try
        {
            // The last main-screen button always maps to the XP skill, whatever library is
            // current.
            if (btnIndex == (int)GameDefines.EquipSkillType.MaxSkillIconCount - 1)
            {
                return SkillXpID;
            }
            BaseSkillLib crtSkillLib = GetCurrentSkillLib();
            if (SoulManager.Instance.IsInSouling)
            {
                // In soul form the buttons are shifted down by one slot, so button 3 reads soul
                // slot 2. An empty slot gives 0, and -1 comes only from a caught exception.
                btnIndex--;
            }

            int skillId = crtSkillLib.GetSkillIDOfSlot(btnIndex);
            return skillId;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
        return -1;
    }

    //无法得到 PersonController 只能手动刷新
    public void RefreshSkillIcon()
    {
        // Throws if no library has been selected yet, so it must not run before
        // InitPlayerSkillList.
        m_pCurrentSkillLib.RefreshSkillIcon();
    }

    private void InitOnhookSkillList()
    {
        try
        {
            Constant OnhookSkillConstant = null;
            // Careers 1 to 4 each have their own constant row; for any other career, or a missing
            // row, the previous array stays.
            switch (PersonControl.Instance.careerId)
            {
                case 1://剑客
                    OnhookSkillConstant = Config.GetConstant("Jianke_OnhookSkillIndex");
                    break;
                case 3://青楼
                    OnhookSkillConstant = Config.GetConstant("Qingke_OnhookSkillIndex");
                    break;
                case 4://法师
                    OnhookSkillConstant = Config.GetConstant("Fashi_OnhookSkillIndex");
                    break;
                case 2://弓手
                    OnhookSkillConstant = Config.GetConstant("Gongshou_OnhookSkillIndex");
                    break;
                default:
                    break;
            }
            if (OnhookSkillConstant != null)
            {
                onhookSkillList = OnhookSkillConstant.constant7;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

	private void InitSortSkillList()
	{
		try
		{
			Constant SortSkillConstant = null;
			// Same career-to-row mapping as InitOnhookSkillList, filling sortSkillList instead.
			switch (PersonControl.Instance.careerId)
			{
				case 1://剑客
					SortSkillConstant = Config.GetConstant("Jianke_SortSkillIndex");
					break;
				case 3://青楼
					SortSkillConstant = Config.GetConstant("Qingke_SortSkillIndex");
					break;
				case 4://法师
					SortSkillConstant = Config.GetConstant("Fashi_SortSkillIndex");
					break;
				case 2://弓手
					SortSkillConstant = Config.GetConstant("Gongshou_SortSkillIndex");
					break;
				default:
					break;
			}
			if (SortSkillConstant != null)
			{
				sortSkillList = SortSkillConstant.constant7;
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log(ex.ToString(), LogType.Error);
		}
	}

	/// <summary>
	/// 判断是否能使用XP技能
	/// </summary>
	public bool CanUseXPSkill(int skillId, bool bShowtips = false)
	{
		try
		{
			// Shares the common checks with CanUseSkill but then tests rage instead of MP, and
			// skips the active, library and ForbidSkill checks.
			if (UseSkillCommonCondition(skillId, bShowtips))
			{
				SkillBase pSkillConfig = Config.GetSkillBase(skillId);
				if (pSkillConfig == null)
				{
					return false;
				}
                // Only skills with a positive configured CD are blocked by a running cooldown.
                if (pSkillConfig.CD > 0 && GetSkillCD(skillId) > 0.0f)
				{
					return false;
				}
				if (PersonControl.Instance.rage < pSkillConfig.rageCost)
				{
					// The low-rage tip is shown whatever bShowtips says.
					TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8200)._CN, Color.red);
					return false;
				}
                if (PersonControl.Instance.IsOnStatus((int) PersonControl.UnitStatus.Gatherable))
                {
                    // A player who is gathering is stood up and stopped as a side effect of
                    // passing the check.
                    PersonControl.Instance.Stand();
                    PersonControl.Instance.StopNavMove();
                }
                return true;
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log(ex.ToString(), LogType.Error);
		}
		return false;
	}

    public bool XpSkill(int skillId)
    {
        // The skill ID is stored on PersonControl before the check, so it stays set even when the
        // XP skill is refused.
        PersonControl.Instance.skillId = skillId;
        if (SHJXCORE.Singleton<HeroSkillManager>.Instance.CanUseXPSkill(skillId))
        {
            UseSkill(skillId);
            // The effect panel is built and shown only when the setting is on and it is not
            // already open.
            if (RuntimeSettings.ShowXpPanel && UIControl.GetPanel(Panels.FxPanel) == null)
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.FxPanel);
                var fxPanel = UIControl.GetPanel<FxPanel>(Panels.FxPanel);
                fxPanel.SetPlayerIcon(PersonControl.Instance.careerId, PersonControl.Instance.sexId);
                fxPanel.Show(true);
            }
            return true;
        }
        return false;
    }
	public void UseSkill(int nSkillID)
	{
        // Nothing below runs unless the local dummy player accepts the skill for the current
        // target.
        if (PersonControl.Instance.dummyPlayer.UseSkill(nSkillID, PersonControl.Instance.TargetObject))
		{
            if (PersonControl.Instance.TargetObject)
            {
                int oid = PersonControl.Instance.TargetObject.m_nOid;
                HeroManager.gHeroSprite.UseSkill(nSkillID, oid);
            }
            else
            {
                Debug.LogError("TargetObject is null! skillid is "+nSkillID);
            }
			// The server message is sent even when there is no target and the sprite was not told
			// to cast.
			PlayerNetFunction.SendSkillMsgToServer(nSkillID);

			AutoPathFindManager.Instance.ShowAutoFindPanel(false);
			MinPathFinding.Instance.BreakFindWay();
            SkillBase skill = Config.GetSkillBase(nSkillID);
            // Config CD is in milliseconds, so a CD of 1500 gives 1.5 seconds.
            Instance.ResetSkillCd(nSkillID, skill.CD * 0.001f);

            // Auto-attack starts only outside AI control, for idx 1 to 4 hero-form skills, against
            // a target that can be hit.
            if (!AIControlMain.IsWorking && IsAutoUseCommonSkill(nSkillID) 
                && null != PersonControl.Instance.TargetObject && AIControl.CanBeHit(PersonControl.Instance.TargetObject))
			{
				Instance.BeginAutoAttack();
			}
		}
	}

	public void StopTrySkill()
	{
        // -1 clears the pending skill; TryUseSkill treats any value at or below 0 as nothing to
        // cast.
        PersonControl.Instance.skillId = -1;
	}

    public void TryUseSkill(int nSkillId, GameDefines.SkillFromIdentifier fromId=GameDefines.SkillFromIdentifier.Unknowe)
    {
        PersonControl.Instance.skillId = nSkillId;
		if (PersonControl.Instance.skillId <= 0)
		{
			return;
		}
        // While an attack is playing or the auto-use controller is waiting, the skill is cached
        // for later instead of cast now.
        if (PersonControl.Instance.IsOnStatus((int)PersonControl.UnitStatus.Attack) || m_pAutoUseSkillControler.IsWaitUsingSkill())
		{
			m_pAutoUseSkillControler.CacheSkill(nSkillId);
			return;
		}
        if (Instance.CanUseSkill(nSkillId) )
        {
            SkillBase skill = Config.GetSkillBase(nSkillId);
            // Skills whose target type is Unit are cast at once, without picking a target.
            if (skill.target == (int)GameDefines.SkillTargetType.Unit)
            {
                // 无目标
                UseSkill(nSkillId);
            }
            else
            {
                // 自动选择目标
                if(null!=PersonControl.Instance.TargetObject
                    && !AIControl.CanBeHit(PersonControl.Instance.TargetObject)
                    && PersonControl.Instance.TargetObject.RoleType!=(int)GameDefines.RoleType.Partner)
                {
                    // A target that can no longer be hit is dropped, except a partner, which is
                    // kept.
                    PersonControl.Instance.TargetObject = null;
                }
                //从原地施法才开始判断
                if(fromId!=GameDefines.SkillFromIdentifier.Touch)
                {
                    if(null!=PersonControl.Instance.TargetObject)
                    {
                        // Uses only the horizontal offset. dist is castDistance/100 with a floor
                        // of 6, so 300 gives 6 and 1000 gives 10. The target is dropped only when
                        // it is both beyond dist and outside ResetTargetAngle of the hero's
                        // facing. Casts that come from Touch skip this test.
                        Vector3 vRelative = PersonControl.Instance.TargetObject.transform.position - PersonControl.Instance.mTransform.position;
                        vRelative.y = 0;
                        float dist = Mathf.Max((float)skill.castDistance * 0.01f, 6);
                        if (vRelative.sqrMagnitude > dist * dist && Vector3.Angle(vRelative, PersonControl.Instance.mTransform.forward) > PersonControl.Instance.ResetTargetAngle)
                        {
                            PersonControl.Instance.TargetObject = null;
                        }
                    }
                }
                if (null == PersonControl.Instance.TargetObject)
                {
                    PersonControl.Instance.TargetObject = PersonControl.Instance.aiControl.FindEnemyTarget();
                    
                }
				
				// With no target found at all, the skill is still cast in place.
				if (skill.target == (int)GameDefines.SkillTargetType.Unit || null == PersonControl.Instance.TargetObject)
                {
                    Instance.UseSkill(nSkillId);
                }
                else if (MathUtility.CalcSqrDistance2D(PersonControl.Instance.GetPosition(), PersonControl.Instance.TargetObject.GetPosition()) < skill.castDistance * skill.castDistance * 0.0001f)
                {
                    // castDistance * castDistance * 0.0001 equals (castDistance / 100) squared, so
                    // a castDistance of 500 allows a 2D distance under 5 to cast at once.
                    Instance.UseSkill(nSkillId);
                }
                else
                {
                	// Out of range, the hero walks toward the target, which is left to the move
                	// manager for this skill.
                	HeroManager.Inst.m_pMoveManager.MoveToSkillTarget(nSkillId);
                }
            }
        }
    }

	public bool UseSkillCommonCondition(int skillId, bool bShowtips = true)
	{
		try
		{
			// 队员跟随状态下不能使用
            if (TeamModel.Instance.IsTeamMemberFollowState())
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7808)._CN, Color.red);
				// 如果处于跟随状态下不使用选取目标
				PersonControl.Instance.TargetObject = null;
				return false;
			}

            // Busy, Drag and Fake each block casting without a tip.
            if (PersonControl.Instance.IsOnStatus((int) PersonControl.UnitStatus.Busy)
                || PersonControl.Instance.IsOnStatus((int)PersonControl.UnitStatus.Drag) 
                || PersonControl.Instance.IsOnStatus((int)PersonControl.UnitStatus.Fake))
            {
                return false;
            }

			SkillBase pSkillConfig = Config.GetSkillBase(skillId);
			if (pSkillConfig == null)
			{
				return false;
			}

            //当前技能正在使用中
            if (PersonControl.Instance.IsOnStatus((int) PersonControl.UnitStatus.Attack))
            {
                return false;
            }
		}
		catch (UnityException ex)
		{
			LogManager.Log(ex.ToString(), LogType.Error);
		}
		// Also reached after a caught UnityException, so such an exception lets the check pass.
		return true;
	}

	/// <summary>
	/// 检测技能是否激活，及是否开启
	/// </summary>
	/// <param name="id">技能ID</param>
	/// <param name="level">用于判断的等级，小于0时取当前等级</param>
	/// <returns></returns>
	public bool IsSkillActive(int id, int level = -1)
	{
		// While the new-player guide instance exists, every skill counts as active.
		if (NewPlayerGuideControl.Instance != null)
		{
			return true;
		}
		bool bResult = false;
        SkillBase skillBase = Config.GetSkillBase(id);
		if (skillBase != null)
		{
			// A negative level means the level is taken from the current form: the player level
			// when shapeshifted or in hero form, and the fighting soul's level in soul form. If
			// the soul cannot be found, level keeps the negative value passed in.
			if (level < 0)
			{
                if (SoulManager.Instance.IsShapeshift)
                {
                    if (SoulManager.Instance.IsInSouling && SoulManager.Instance.ShapeshiftSoulId >= 0)
                    {
                        level = PersonControl.Instance.level;
                    }
                    else
                    {
                        level = PersonControl.Instance.level;
                    }
                }
                else if (SoulManager.Instance.IsInSouling)
				{
					int idx = SoulManager.Instance.GetSoulIndex(SoulManager.Instance.FightSoulId);
					if (idx >= 0)
					{
                        SoulData soulData = SoulManager.Instance.SoulsInfo[idx];
						if (soulData != null)
						{
							level = soulData.Level;
						}
						else
						{

						}
					}
				}
				else
				{
					level = PersonControl.Instance.level;
				}
			}
            // Active when the level reaches the skill's required level and the first skillLevel
            // entry is positive; for example level 30 against a required 25 passes.
            bResult = (level >= skillBase.level) && (skillBase.skillLevel[0] > 0);
		}
		return bResult;
	}

    public bool CanUseSkill(int skillId,bool bShowtips=true)
    {
        try
        {
			// The checks run in order and return at the first failure; the tips shown depend on
			// which check fails.
			if (!UseSkillCommonCondition(skillId, bShowtips))
			{
				return false;
			}

            SkillBase pSkillConfig = Config.GetSkillBase(skillId);

            // 被下毒禁止使用技能
            if (PersonControl.Instance.IsOnStatus((int)PersonControl.UnitStatus.ForbidSkill))
            {
                return false;
            }

            // 使用魂技能时,如果没有装备魂
            if (!SoulManager.Instance.IsInSouling && SoulManager.Instance.IsShapeshift && SoulManager.Instance.ShapeshiftSoulId < 0)
            {
                return false;
            }

            // 魂绝技优先
            if (pSkillConfig.skillClassify == 0 && SoulManager.Instance.IsInSouling && !SoulManager.Instance.IsShapeshift)
            {
                // Only shows tip 4051 and goes on checking; this does not reject the skill.
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4051)._CN, Color.red);
            }

            if (!IsSkillActive(skillId))
			{
				return false;
			}

			// The skill must exist in the library of the form SoulManager reports now.
			if (GetCurrentSkillLib().GetSkill(skillId) == null)
            {
                Debugger.AddLog(E_LOG_TYPE.skill, "没有此技能:" + skillId);
                return false;
            }

            if (pSkillConfig.CD > 0 && GetSkillCD(skillId) > 0.0f)
            {
                return false;
            }
            if (PersonControl.Instance.curMp < pSkillConfig.MPcost)
            {
				// Unlike the rage check in CanUseXPSkill, the low-MP tip appears only when
				// bShowtips is true.
				if (bShowtips) TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8200)._CN, Color.red);
                return false;
            }
            if(PersonControl.Instance.IsOnStatus((int) PersonControl.UnitStatus.Gatherable))
            {
                PersonControl.Instance.Stand();
                PersonControl.Instance.StopNavMove();
            }
            return true;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
        return false;
    }

    public bool IsAutoUseCommonSkill(int skillId)
	{
		// Soul-form skills never start auto-attack; in hero form, only skills with idx 1 to 4 do.
		if (SoulManager.Instance.IsInSouling)
		{
			return false;
		}
		SkillBase skill = Config.GetSkillBase(skillId);
		if (skill.idx >= 1 && skill.idx <= 4)
		{
			return true;
		}
		return false;
	}

	public void BeginAutoAttack()
	{
		m_pAutoUseSkillControler.BeginAutoAttack();
	}

	public void EndAutoAttack()
	{
		m_pAutoUseSkillControler.EndAutoAttack();
	}

    public bool CanBreakSkill(int skillId = 0)
    {
        try
        {
            if (null == PersonControl.Instance.dummyPlayer)
            {
                return false;
            }

            //技能是打断攻击时
            if (PersonControl.Instance.dummyPlayer.Skill == (int)GameDefines.BasicState.UseSkill && PersonControl.Instance.dummyPlayer.CanBreak)
            {
                SkillBase skill = Config.GetSkillBase(skillId);
                //并且当前的技能也是打断其他技能时
                if (null != skill && skill.aniID == 10)
                {
                    return false;
                }
                return true;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }

        return false;
    }

    public int GetCanUsedOnhookSkill()
    {
        // The outer loop walks on-hook idx values in priority order and the inner loop walks all
        // MaxSkillCount skill entries, so the first usable skill of the highest-priority idx wins.
        // It returns -1 when nothing fits.
        for (int i = 0; i < maxOnhookSkillCount; i++)
        {
            int onhookSkillIndex = onhookSkillList[i];

            for (int skillIndex=0;skillIndex<MaxSkillCount;skillIndex++)
            {
                int nSkillId = PlayerSkillList[skillIndex];

				// 处于魂状态时 在魂技能表中去找
				if (SoulManager.Instance.IsInSouling)
				{
					// In soul form only the first MaxSoulSkillCount entries come from
					// SoulSkillList; the later indexes still read PlayerSkillList.
					if (skillIndex< SoulSkillList.Length)
					{
						nSkillId = SoulSkillList[skillIndex];
					}
				}

                SkillBase skillbase = Config.GetSkillBase(nSkillId);
                
                if (null!=skillbase && skillbase.idx == onhookSkillIndex)
                {
                    // CanUseSkill runs without tips here, but it can still stand a gathering
                    // player up.
                    if (CanUseSkill(nSkillId, false))
                    {
						if (SoulManager.Instance.IsInSouling)
						{
							return nSkillId;
						}

						// 玩家自己设置的自动使用技能表中是否启用
						if (RuntimeSettings.CheckAutoSkillSetting(skillbase.idx))
						{
							return nSkillId;
						}
                    }
                }                
            }
        }
        return -1;
    }

    public string GetSkillIcon(int index)
    {
        // Returns an empty string for an empty slot or an unknown skill.
        int skillBaseId = m_pCurrentSkillLib.GetSkillIDOfSlot(index);
        SkillBase skill = Config.GetSkillBase(skillBaseId);
        if (null != skill)
        {
            return skill.icon;
        }
        return string.Empty;
    }

	/// <summary>
	/// nSlot is an equip slot of the skill panel, 0 to 2; the skill library keeps them from
	/// SkillAndXp2 on.
	/// </summary>
	public int GetHerokillID(int nSlot)
    {
        return m_pHeroSkillLib.GetSkillIDOfSlot(nSlot + (int)GameDefines.EquipSkillType.SkillAndXp2);
    }

	/// <summary>
	/// 检测是否有可以升级的法宝技能
	/// </summary>
	/// <returns></returns>
	public bool CheckAllFabaoSkillLevelUpStatus()
	{
		bool ret = false;
		if (PersonControl.Instance.FabaoInfo != null)
		{
			FabaoBase fabaoBaseInfo = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);
			// Stops at the first upgradable skill; a null fabaoBaseInfo makes every index report
			// false.
			for (int i = 0; i < PersonControl.Instance.FabaoInfo.skillListCount; i++)
			{
				ret |= CheckFabaoSkillLevelUpStatus(fabaoBaseInfo, i);
				
				if (ret)
				{
					break;
				}
			}
		}
		return ret;
	}

	public bool CheckFabaoSkillLevelUpStatus(FabaoBase fabaoBaseInfo, int index)
	{
		bool ret = true;
		if (fabaoBaseInfo == null || FabaoSkillInitArray == null)
		{
			ret = false;
		}
		else
		{

            int fabaoSkillBaseId = PersonControl.Instance.fabaoSkillIDArray[index];
            // 0 means nothing learned at this index. The initial skill from FabaoSkillInitArray
            // then counts as both the current and the next skill, so learning it is tested against
            // the same requirements as an upgrade.
            int currentSkillID = fabaoSkillBaseId == 0 ? FabaoSkillInitArray[index] : fabaoSkillBaseId;
            FabaoSkill currFabaoSkillInfo = Config.GetFabaoSkill(currentSkillID);
            int nextSkillID = fabaoSkillBaseId == 0 ? currentSkillID : currFabaoSkillInfo.next;

            // A next ID of -1 marks a skill at its highest level.
            if (nextSkillID == -1)
            {
                ret = false;
            }
            else
            {
                FabaoSkill fabaoSkillInfoNext = Config.GetFabaoSkill(nextSkillID);
                // Upgrading needs three things: fabao level at least the skill's open level,
                // enough gold, and at least needItemNum[1] of item needItemNum[0] in the bag.
                if (fabaoBaseInfo.fabaoLevel < fabaoSkillInfoNext.skillOpenLevel)
                {
                    //法宝等级不足
                    ret = false;
                }
                else if (fabaoSkillInfoNext.needMoneyNum > PersonControl.Instance.gold)
                {
                    //金钱不足
                    ret = false;
                }
                else if (fabaoSkillInfoNext.needItemNum[1] > ItemHelper.GetItemCount(fabaoSkillInfoNext.needItemNum[0], true))
                {
                    //道具不足
                    ret = false;
                }
                else
                {
                }
            }
		}
		return ret;
	}
}//end class HeroSkill
/// <summary>
/// The two dictionaries share container objects, so a container upgraded in place is seen through
/// both its ID key and its slot key.
/// </summary>
public class BaseSkillLib
{
    protected Dictionary<int, HeroSkillContainer> m_dicIdSkill = new Dictionary<int, HeroSkillContainer>();//以技能ID索引
    protected Dictionary<int, HeroSkillContainer> m_dicSlotSkill = new Dictionary<int, HeroSkillContainer>();//以身上位置索引
    /// <summary>
    /// ID of the last non-draggable, non-fixed-slot skill added; such skills are also placed in
    /// slot 1.
    /// </summary>
    private int m_nBaseSkillID;
    private HeroSkillContainer m_pUpdateSkill = null;  //更新的绝技  

    public BaseSkillLib()
    {
    }

    public int GetBaseSkillID()
    {
        return m_nBaseSkillID;
    }

    public void AddSkill(SkillBase pSkillConfig)
    {
        if (pSkillConfig == null)
        {
            Debugger.AddLog(E_LOG_TYPE.skill, "SkillLib.AddSkill() error! null skill");
            return;
        }
        HeroSkillContainer pSkillSlot = GetSkill(pSkillConfig.id);
        // For a duplicate ID the existing container is kept, and Setup is not run again.
        if (pSkillSlot == null)
        {
            pSkillSlot = new HeroSkillContainer();
            m_dicIdSkill.Add(pSkillConfig.id, pSkillSlot);
            pSkillSlot.Setup(pSkillConfig);
        }

        // 默认的技能
        if (pSkillConfig.isDragAble == 0
            && pSkillConfig.fix_slot == 0)
        {
            AddSlotSkill(1, pSkillConfig.id);
            m_nBaseSkillID = pSkillConfig.id;
        }
    }

    /// <summary>
    /// Gets the skill.
    /// </summary>
    /// <returns>
    /// The skill.
    /// </returns>
    /// <param name='nID'>
    /// N ID.
    /// </param>
    public HeroSkillContainer GetSkill(int nID)
    {
        HeroSkillContainer pSkill;
        m_dicIdSkill.TryGetValue(nID, out pSkill);
        return pSkill;
    }

    public HeroSkillContainer GetSkillOfSlot(int nSlot)
    {
        HeroSkillContainer pSkill;
        m_dicSlotSkill.TryGetValue(nSlot, out pSkill);
        return pSkill;
    }

    public int GetSkillIDOfSlot(int nSlot)
    {
        HeroSkillContainer pSkill;
        m_dicSlotSkill.TryGetValue(nSlot, out pSkill);
        if (pSkill != null)
        {
            // Returns 0 for an empty slot, and callers treat 0 as no skill.
            return pSkill.GetSkillID();
        }
        return 0;
    }

    public virtual void AddSlotSkill(int nSlot, int nSkill)
    {
        HeroSkillContainer pSlotSkill = GetSkill(nSkill);
        if (pSlotSkill == null)
        {
            Debugger.AddLog(E_LOG_TYPE.skill, "MyHeroSkillLib.AddSlotSkill() error!  该技能不存在= " + nSkill);
            return;
        }
        // If the skill already sat in another slot, that old slot key still points to the same
        // container, and the container keeps only the newest slot number.
        pSlotSkill.SetupSlot(nSlot);

        if (m_dicSlotSkill.ContainsKey(nSlot))
        {
            m_dicSlotSkill[nSlot] = pSlotSkill;
        }
        else
        {
            m_dicSlotSkill.Add(nSlot, pSlotSkill);
        }
    }

    public void Clear()
    {
        // Removes both indexes, so skills must be added again before they can be put in slots.
        m_dicSlotSkill.Clear();
        m_dicIdSkill.Clear();
    }

    public void RunCD(int nSkillID)
    {
        HeroSkillContainer pSkillContainer = GetSkill(nSkillID);
        if (pSkillContainer == null)
        {
            Debugger.AddLog(E_LOG_TYPE.skill, "MyHeroSkillLib.BeginCD() error!  该技能不存在= " + nSkillID);
            return;
        }
        pSkillContainer.RunCD();
    }

    public void SetupMaxCD(HeroSkillContainer pContainer)
    {
        // Uses the container's last slot number as the main-screen button index and sends it the
        // full cooldown in seconds.
        SkillBtnInMain.SetSkillMaxCd(pContainer.m_nSkillSlot, pContainer.GetMaxCD());
    }

    public float GetCurrentCDTime(int nSkillID)
    {
        HeroSkillContainer pSkillContainer = GetSkill(nSkillID);
        if (pSkillContainer == null)
        {
            Debugger.AddLog(E_LOG_TYPE.skill, "MyHeroSkillLib.BeginCD() error!  该技能不存在= " + nSkillID);
            return 0.0f;
        }

        return pSkillContainer.GetCD();
    }

    public virtual void RefreshSkillIcon()
    {
        SkillBtnInMain.DisableAllSkillIcon();
        // All icons are disabled first so that empty slots stay blank; slot 0 is skipped.
        foreach (var skillSlot in m_dicSlotSkill)
        {
            if (skillSlot.Key != 0)
            {
                RefreshSkillIcon(skillSlot.Key, skillSlot.Value);
            }
        }
    }

    public void RefreshSkillIcon(int index, HeroSkillContainer pSkill)
    {
        try
        {
            SkillBtnInMain.RefeshSkillIcon(index, pSkill.GetSkillID());
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public void ResetAllCD()
    {
        foreach (KeyValuePair<int, HeroSkillContainer> it in m_dicSlotSkill)
        {
            int skillSlot = it.Key;
            HeroSkillContainer pSlot = it.Value;
            SetupMaxCD(pSlot);
        }
    }
    public void ClearAllCD()
    {
        // Only skills that sit in a slot are reset; skills that are in the library but in no slot
        // keep their cooldowns.
        foreach (KeyValuePair<int, HeroSkillContainer> it in m_dicSlotSkill)
        {
            int skillSlot = it.Key;
            HeroSkillContainer pSlot = it.Value;
            pSlot.ClearCD();
        }
    }

	public void UpdateSkill(int nSkillID)
	{
		// Stores null if the ID is unknown, and OnSkillLevelUpHandle then only logs.
		m_pUpdateSkill = GetSkill(nSkillID);
	}

	public void OnSkillLevelUpHandle(int nSkillID)
	{
		if (m_pUpdateSkill != null)
		{
            // The container is added under the new ID before the old key is removed and then
            // reconfigured. Dictionary.Add throws if nSkillID is already a key, so the new ID must
            // differ from every held ID. Slot entries need no change because they point to the
            // same container.
            m_dicIdSkill.Add(nSkillID,m_pUpdateSkill);
			m_dicIdSkill.Remove(m_pUpdateSkill.GetSkillID());
			m_pUpdateSkill.Setup(Config.GetSkillBase(nSkillID));
        }
		else
		{
			Debugger.AddLog(E_LOG_TYPE.skill, "OnSkillLevelUpHandle 找不到升级技能。" + nSkillID);
		}
	}
}//end

/// <summary>
/// Holds one skill's config, its slot number and its cooldown as an absolute end time on TimeTool's
/// clock.
/// </summary>
public class HeroSkillContainer
{
    public int m_nSkillSlot;//技能插槽的索引

    private int m_nSkillID;         //当前技能ID
    private SkillBase m_pSkillConfig;
    /// <summary>
    /// An end time of 0 means ready; GetCD is then negative, so it never counts as cooling down.
    /// </summary>
    private float m_fCdEndTime = 0.0f;

    public HeroSkillContainer()
    {
        m_pSkillConfig = null;
    }

    public int GetSkillID()
    {
        return m_nSkillID;
    }

    public float GetCD()
    {
        // Remaining seconds, which go negative after expiry; for example an end time of 105 read
        // at 103 gives 2.
        return m_fCdEndTime - TimeTool.Inst.GetTime();
    }

    public void Setup(SkillBase pSkillConfig)
    {
        m_pSkillConfig = pSkillConfig;
        m_nSkillID = pSkillConfig.id;
    }

    public void SetupSlot(int nSlotID)
    {
        m_nSkillSlot = nSlotID;
    }

    public float GetMaxCD()
    {
        // Converts the config cooldown from milliseconds to seconds, so 2000 gives 2.
        return m_pSkillConfig.GetCD() * 0.001f;
    }

    public void RunCD()
    {
        // Setup must have run first, since the length comes from the stored config.
        m_fCdEndTime = TimeTool.Inst.GetTime() + m_pSkillConfig.GetCD() * 0.001f;
    }

    public void ClearCD()
    {
        m_fCdEndTime = 0.0f;
    }
}

/// <summary>
/// Adds nothing to BaseSkillLib and is used as the hero-form library.
/// </summary>
public class MyHeroSkillLib : BaseSkillLib
{
    public MyHeroSkillLib()
    {
    }
}//end
