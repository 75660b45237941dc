using selnero.message;
using UnityEngine;

/// <summary>
/// The hero's layer over SpritePlayer: money, currencies, hero-only attributes and skills, filled
/// from Msg_PlayerBaseInfo and kept up to date by AttrUtility. PersonControl derives from it.
/// </summary>
public class PlayerControl : SpritePlayer
{
    /// <summary>
    /// Status bits of IsOnStatus. Attack is using a skill, Drag knocked back, ForbidSkill the statue
    /// state that forbids action, Gatherable gathering for a mission, Busy a cached skill; Fake has no
    /// ROLE_STATUS_POS_* bit and takes a free one after the other status names.
    /// </summary>
    public enum UnitStatus
    {
        Attack = GameDefines.ROLE_STATUS_POS_SKILL,
        Busy = GameDefines.ROLE_STATUS_POS_SKILL_CACHE,
        Drag = GameDefines.ROLE_STATUS_POS_DIZZ,
        Fake = 0x8000000,
        ForbidSkill = GameDefines.ROLE_STATUS_POS_STONE,
        Gatherable = GameDefines.ROLE_STATUS_POS_MISSION
    }

    public bool isInit = false;

    #region 货币
    public int gold;
    public int bankMoney;
    public int bindBankMoney;
    public int arenaMoney;
    public int betIntegral;
    public int cardEssence;
    public int equipEssence;
    public int soulEssence;
    public int skillPoint;
    public int xianYuan;
    public int prestige;
    public int achievementPoint;
    #endregion

    #region 成长
    public int exp;
    public int expOffline;
    public int GMExp;
    public int GMLevel;
    public int VipExp;
    public int story;
    public int bagNum;
    public int storeNum;
    public int xunXianBagNum = XunXianCellManager.MaxCellNum;     // no reply carries the treasure bag's size: all its cells
    public int rage;
    public int atkSpeed;
    public int fabaoId;
    public int partnerId;
    public int TargetCampId = -1;
    public Msg_PlayerSkillInfo skillInfoList;
    #endregion

    #region 社交
    public long jieYiTime;
    public int weddingState;
    public long weddingOrderTime;
    #endregion

    #region 属性
    public int strength;
    public int spirit;
    public int con;
    public int agility;
    public int critIncreased;
    public int critReduction;
    public int iceRedu;
    public int fireRedu;
    public int rayRedu;
    public int poisonRedu;
    #endregion

    public override void SetPlayerBaseInfo(Msg_PlayerBaseInfo baseInfo)
    {
        base.SetPlayerBaseInfo(baseInfo);
        gold = baseInfo.Gold;
        bankMoney = baseInfo.BankMoney;
        exp = baseInfo.Exp;
        bagNum = baseInfo.BagNum;
        storeNum = baseInfo.StoreNum;
        skillInfoList = baseInfo.SkillInfoList;
        bindBankMoney = baseInfo.BindBankMoney;
        atkSpeed = baseInfo.AtkSpeed;
        skillPoint = baseInfo.Skillpoint;
        story = baseInfo.Story;
        rage = baseInfo.Rage;
        equipEssence = baseInfo.EquipEssence;
        xianYuan = baseInfo.Xianyuan;
        fabaoId = baseInfo.FabaoId;
        expOffline = baseInfo.OfflineExp;
        arenaMoney = baseInfo.ArenaMoney;
        jieYiTime = baseInfo.JieYiTime;
        prestige = baseInfo.Prestige;
        weddingState = baseInfo.WeddingState;
        weddingOrderTime = baseInfo.WeddingOrderTime;
        betIntegral = baseInfo.BetIntegral;
        soulEssence = baseInfo.SoulEssence;
        cardEssence = baseInfo.CardEssence;
        isInit = true;
    }

    protected override void SetAttrInfo(Msg_HumanBaseInfo attr)
    {
        base.SetAttrInfo(attr);
        con = attr.Con;
        strength = attr.Strength;
        spirit = attr.Spirit;
        agility = attr.Agility;
        critIncreased = attr.CritIncreased;
        critReduction = attr.CritReduction;
        iceRedu = attr.IceRedu;
        fireRedu = attr.FireRedu;
        rayRedu = attr.RayRedu;
        poisonRedu = attr.PoisonRedu;
    }

    /// <summary>
    /// Ingots; with bWithBind the bound ingots (bindBankMoney) count too.
    /// </summary>
    public int GetPlayerGold(bool bWithBind = false)
    {
        return bWithBind ? gold + bindBankMoney : gold;
    }

    public bool IsEvilKiller()
    {
        return killPoint >= (int)Config.PKState.AGGRESSIVENESS_VALUE;
    }

    public bool IsSameGang(SpritePlayer other)
    {
        return null != other && gangId != 0 && gangId == other.gangId;
    }

    /// <summary>
    /// True when target is hostile: its camp (campId, or its fightCamp when -1) differs from the
    /// hero's; NPCs without a camp are hostile to everyone.
    /// </summary>
    public bool judgeCamp(SpritePlayer target, int campId = -1)
    {
        if (null == target || target == this)
            return false;
        if (-1 == campId)
            campId = target.fightCamp;
        if (target.RoleType == (int)Enum_ObjType.OBT_NPC && 0 == campId)
            return true;
        return campId != fightCamp;
    }

    public void BeginDaZuo()
    {
        StopMove();
        OnStatus(GameDefines.ROLE_STATUS_POS_DAZUO);
    }

    public void EndDaZuo()
    {
        EndStatus(GameDefines.ROLE_STATUS_POS_DAZUO);
    }

    public void DeleteWingObj()
    {
        CreateWingObj(wingId, -1);
    }

    public void DestroyFabaoObj()
    {
        if (null != fabaoObj)
        {
            Destroy(fabaoObj);
            fabaoObj = null;
        }
    }
}
