/*
 * Holds the player's VIP data as a lazily created singleton. Init turns the VIP config table into
 * a map from level plus privilege mark to a value, which GetVipRefixPrivilegeValue reads for a
 * player's current level. Reward statuses arrive through OnVipRewardStatusHandle as a list indexed
 * by level minus one, where 1 marks a waiting reward; haveVipReward and the VIP buttons read that
 * list, and Reset empties it. Two send methods ask the game server for the statuses or to claim
 * one level's reward, and per-career reward ids and counts are parsed from comma-separated config
 * strings.
 */
using System.Collections.Generic;
using selnero.message;
using SHJXCORE;
using UnityEngine;
using System;

/// <summary>
/// 管理角色vip信息
/// </summary>
public class VipManager
{
    public static int MAX_VIP_LEVEL = 0;
    /// <summary>
    /// Holds one entry per VIP level, starting at level 1, and a value of 1 means a reward is
    /// waiting, as both haveVipReward and VipButtonItem read it. OnVipRewardStatusHandle replaces
    /// the whole list.
    /// </summary>
    public List<int> RewardStutasList = new List<int>();
    /// <summary>
    /// These strings are passed as privilegeKey to GetVipRefixPrivilegeValue, and they must match
    /// privilegeMark text in the privilege config for a lookup to hit.
    /// </summary>
    public static string VIP_PRIVILEGE_MONEYMAKER_FREE = "VIP_PRIVILEGE_MONEYMAKER_FREE";
    public static string VIP_PRIVILEGE_MONEYMAKER_MAX = "VIP_PRIVILEGE_MONEYMAKER_MAX";
    public static string VIP_PRIVILEGE_MONEYMAKER_GOLD = "VIP_PRIVILEGE_MONEYMAKER_GOLD";
    public static string VIP_PRIVILECE_SIGNIN_ADD = "VIP_PRIVILECE_SIGNIN_ADD";
    public static string VIP_PRIVILECE_ARENA_PRIZR_ADD = "VIP_PRIVILECE_ARENA_PRIZR_ADD";
    public static string VIP_PRIVILECE_WORLD_MAP_CD = "VIP_PRIVILECE_WORLD_MAP_CD";
    public static string VIP_PRIVILEGE_COPY_BUY_TIMES_PRE = "VIP_PRIVILEGE_COPY_BUY_TIMES_";
    public static string VIP_PRIVILEGE_SOUL_POWER_MAX = "VIP_PRIVILEGE_SOUL_POWER_MAX";
    public static string VIP_PRIVILEGE_FIRST_LOAD_DAILY = "VIP_PRIVILEGE_FIRST_LOAD_DAILY";

    /// <summary>
    /// The key is the VIP level's digits followed by the privilege mark; for example, level 3 with
    /// VIP_PRIVILEGE_SOUL_POWER_MAX gives "3VIP_PRIVILEGE_SOUL_POWER_MAX". The value is the
    /// privilege pair's second number.
    /// </summary>
    private Dictionary<string, int> privilegeValueMap = new Dictionary<string, int>();

    private static VipManager instance = null;

    /// <summary>
    /// Created on first read and reused afterwards, so all callers share one set of statuses and
    /// privilege values.
    /// </summary>
    public static VipManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new VipManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Read from the strength_10_vip_level constant's constant2 in Init. If that constant is
    /// missing the previous value stays, which is 0 before any Init.
    /// </summary>
    public int STRENGTH_10_VIP_LIMIT { get; set; }

    /// <summary>
    /// 重置
    /// </summary>
    public void Reset()
    {
        // Only the statuses are cleared; privilege values and limits stay until the next Init.
        this.RewardStutasList.Clear();
    }

    //配置表初始化时，计算字符串Map
    public void Init()
    {
        Constant con = Config.GetConstant("strength_10_vip_level");
        if (null != con)
        {
            this.STRENGTH_10_VIP_LIMIT = con.constant2;
        }

        // Clearing first means a repeated Init rebuilds the map instead of keeping old keys.
        privilegeValueMap.Clear();
        MAX_VIP_LEVEL = 0;
        foreach (var item in VipConfig.m_dicValues)
        {
            MAX_VIP_LEVEL++;
            VipConfig vipConfig = item.Value;
            int[] privilege = new int[2];
            VipPrivilegeConfig vipPrivilege = null;
            string mark = string.Empty;
            // Scans privilege slots 1 to 30. A slot is used only when it holds exactly two numbers
            // and a positive privilege id whose config exists, so a slot of {5, 120} stores 120
            // under the level plus privilege 5's mark.
            for (int i = 1; i <= 30; i++)
            {
                privilege = GetPrivilegeArray(vipConfig, i);
                if (privilege.Length == 2 && privilege[0] > 0)
                {
                    vipPrivilege = Config.GetVipPrivilegeConfig(privilege[0]);
                    if (null == vipPrivilege)
                    {
                        continue;
                    }
                    mark = vipConfig.vipLevel.ToString() + vipPrivilege.privilegeMark;
                    // When two slots produce the same key, the first one stored wins.
                    if (!privilegeValueMap.ContainsKey(mark))
                    {
                        privilegeValueMap.Add(mark, privilege[1]);
                    }
                }
            }
        }
        // Whatever the loop counted, MAX_VIP_LEVEL leaves Init as 20.
        MAX_VIP_LEVEL = 20; //策划默认20级以上都是待开发的
    }

    public int[] GetPrivilegeArray(VipConfig vip, int index)
    {
        int[] privilege = null;

        // Indices 1 to 30 map to fields privilege1 to privilege30; any other index returns null.
        switch (index)
        {
            case 1:
                privilege = vip.privilege1;
                break;
            case 2:
                privilege = vip.privilege2;
                break;
            case 3:
                privilege = vip.privilege3;
                break;
            case 4:
                privilege = vip.privilege4;
                break;
            case 5:
                privilege = vip.privilege5;
                break;
            case 6:
                privilege = vip.privilege6;
                break;
            case 7:
                privilege = vip.privilege7;
                break;
            case 8:
                privilege = vip.privilege8;
                break;
            case 9:
                privilege = vip.privilege9;
                break;
            case 10:
                privilege = vip.privilege10;
                break;
            case 11:
                privilege = vip.privilege11;
                break;
            case 12:
                privilege = vip.privilege12;
                break;
            case 13:
                privilege = vip.privilege13;
                break;
            case 14:
                privilege = vip.privilege14;
                break;
            case 15:
                privilege = vip.privilege15;
                break;
            case 16:
                privilege = vip.privilege16;
                break;
            case 17:
                privilege = vip.privilege17;
                break;
            case 18:
                privilege = vip.privilege18;
                break;
            case 19:
                privilege = vip.privilege19;
                break;
            case 20:
                privilege = vip.privilege20;
                break;
            case 21:
                privilege = vip.privilege21;
                break;
            case 22:
                privilege = vip.privilege22;
                break;
            case 23:
                privilege = vip.privilege23;
                break;
            case 24:
                privilege = vip.privilege24;
                break;
            case 25:
                privilege = vip.privilege25;
                break;
            case 26:
                privilege = vip.privilege26;
                break;
            case 27:
                privilege = vip.privilege27;
                break;
            case 28:
                privilege = vip.privilege28;
                break;
            case 29:
                privilege = vip.privilege29;
                break;
            case 30:
                privilege = vip.privilege30;
                break;
            default:
                break;
        }
        return privilege;
    }

    public int GetVipRefixPrivilegeValue(SpritePlayer bc, string privilegeKey)
    {
        int vipRefixPrivilegeValue = 0;
        // A missing key yields 0, so a level without this privilege reads as 0 rather than
        // throwing.
        int vipLevel = bc.VipLevel;
        string key = vipLevel + privilegeKey;
        if (privilegeValueMap.ContainsKey(key))
        {
            vipRefixPrivilegeValue = privilegeValueMap[key];
        }
        return vipRefixPrivilegeValue;
    }

    //获取vip配置中不同职业的物品id列表
    public int[] GetVipRewardItemIDArray(VipConfig config, int career)
    {
        int[] idArray = null;
        // Careers 1 to 4 select their own reward string, and any other career returns null. The
        // string is split on commas and each part parsed, so "101,205" gives {101, 205}; an empty
        // or non-numeric part makes int.Parse throw.
        switch (career)
        {
            case 1:
                idArray = Array.ConvertAll<string, int>(config.profession1Reward.Split(','), s => int.Parse(s));
                break;
            case 2:
                idArray = Array.ConvertAll<string, int>(config.profession2Reward.Split(','), s => int.Parse(s));
                break;
            case 3:
                idArray = Array.ConvertAll<string, int>(config.profession3Reward.Split(','), s => int.Parse(s));
                break;
            case 4:
                idArray = Array.ConvertAll<string, int>(config.profession4Reward.Split(','), s => int.Parse(s));
                break;
            default:
                break;
        }
        return idArray;
    }

    //获取vip配置中不同职业的物品数量
    public int[] GetVipRewardNumArray(VipConfig config, int career)
    {
        int[] numArray = null;
        // Uses the same career selection, splitting and parsing as GetVipRewardItemIDArray,
        // applied to the reward count strings.
        switch (career)
        {
            case 1:
                numArray = Array.ConvertAll<string, int>(config.reward1Num.Split(','), s => int.Parse(s));
                break;
            case 2:
                numArray = Array.ConvertAll<string, int>(config.reward2Num.Split(','), s => int.Parse(s));
                break;
            case 3:
                numArray = Array.ConvertAll<string, int>(config.reward3Num.Split(','), s => int.Parse(s));
                break;
            case 4:
                numArray = Array.ConvertAll<string, int>(config.reward4Num.Split(','), s => int.Parse(s));
                break;
            default:
                break;
        }
        return numArray;
    }

    public void GetVipRewardInfo()
    {
        // The request carries no fields; it only asks the server for reward info.
        CGGetVipRewardInfo cgGetVipRewardInfo = new CGGetVipRewardInfo();
        SingletonObject<NetManager>.Instance.SendToGameServer(cgGetVipRewardInfo);
    }

    public void GetVipRewardByLevel(int vipLevel)
    {
        CGVipLevelReward cgVipLevelReward = new CGVipLevelReward();
        // Sends only the level. Nothing here changes RewardStutasList, which changes only when
        // OnVipRewardStatusHandle runs.
        cgVipLevelReward.VipLevel = vipLevel;
        SingletonObject<NetManager>.Instance.SendToGameServer(cgVipLevelReward);
    }

    public void OnVipRewardStatusHandle(IList<int> statusList)
    {
        // Copies the incoming list so that later changes to the caller's list don't reach the
        // statuses. The open VIP panel, if any, then redraws from the new list.
        this.RewardStutasList = new List<int>(statusList);
        VipPanel vipPanel = UIControl.GetPanel(Panels.VipPanel) as VipPanel;
        if (vipPanel != null)
        {
            vipPanel.RefreshCurrentVipInfos();
        }
    }

    public bool haveVipReward()
    {
        bool hasReward = false;
        // Stops at the first 1, and an empty list, as after Reset, returns false.
        for (int i = 0; i < RewardStutasList.Count; i++)
        {
            if (RewardStutasList[i] == 1)
            {
                hasReward = true;
                break;
            }
        }

        return hasReward;
    }

}
