/*
 * Applies attribute updates from the server to the shared PersonControl singleton, and computes
 * combat-power scores for equipment, gems, magic treasures, wings, mounts, souls and skills.
 * RefreshMainPlayerData sends each update to SetCurAttrInfo or SetBaseInfo. When a batch raises
 * the level, it then runs a level-up chain across UI panels, game managers and SDK role reporting
 * before notifying listeners. Every scoring method passes single attributes through CalAttrValue,
 * which multiplies a value by a per-class weight that GetFightRate reads from the constant table.
 * GetBaseInfo reads back the fields SetBaseInfo writes, so percentage skill bonuses scale with the
 * player's current stats. All mutable state lives in PersonControl and other singletons; this
 * class holds only constants and two static callbacks.
 */
using com.talneria;
using Shared;
using LANVAFEN_CORE;
using SHJXCORE;
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

/// <summary>
/// All members are static and work on the PersonControl and manager singletons rather than on
/// instance state, so calls from anywhere see and change the same player data.
/// </summary>
public class AttrUtility
{
    public const int ATTR_NAME_START_INDEX = 9200;

    /// <summary>
    /// Number of fixed property slots per equipment config. It bounds the loops in the equipment
    /// power methods and is also the last case label in getEquipAttrConfig, so changing it needs
    /// matching switch cases there.
    /// </summary>
    private const int EquipAttrCount = 8;   //装备属性8个
    /// <summary>
    /// Refine property slots read per EquipPlay config; getEquipPlayAttrConfig returns null past
    /// this index, and CalEquipCombatPower loops exactly this many times.
    /// </summary>
    private const int EquipPlayAttrCount = 4;   //第二属性4个
    /// <summary>
    /// Highest index getAttrIncRate accepts. CalEquipCombatPower asks only for indexes 1 through
    /// EquipPlayAttrCount, so larger indexes are reached only by other callers.
    /// </summary>
    private const int EquipStarAttrCount = 6;   //游侠6条

    /// <summary>
    /// Gem configs carry this many [type, value] pairs, matching the two cases in getGemAttrConfig.
    /// </summary>
    private const int GemAttrCount = 2;     //宝石属性两个

    /// <summary>
    /// Treasure configs carry this many [type, flag, value] arrays, matching the four cases in
    /// getTreasureAttrConfig.
    /// </summary>
    private const int TreasureAttrCount = 4; //宝物属性4个
     
    public delegate void VoidDelegate();
    /// <summary>
    /// Static multicast callback raised with no arguments at the end of each RefreshMainPlayerData
    /// that does not throw. It is null while nobody has subscribed, which is why the caller checks
    /// it before invoking.
    /// </summary>
    public static VoidDelegate OnMainPlayerDataChanged;

    public delegate void CombatPowerDeletgate();
    /// <summary>
    /// Static callback raised by OnCombatPowerHandle after the stored power is set, whether the
    /// value went up, went down or stayed the same.
    /// </summary>
    public static CombatPowerDeletgate OnCombatPowerChanged;

    /// <summary>
    /// 刷新用户数据
    /// </summary>
    /// <param name="attrList">属性列表</param>
    /// <param name="bCurRTAttr">是否为即时属性</param>
    public static void RefreshMainPlayerData(IList<Msg_AttrInfo> attrList, bool bCurRTAttr)
    {
        // Only UnityException is caught here. Any other exception type escapes to the caller and
        // also skips the main panel refresh and the OnMainPlayerDataChanged notification at the
        // end.
        try
        {
            // Set when any entry in the batch raises the level. Only the real-time path can set
            // it, so a base-attribute batch never starts the level-up chain.
            bool isGradeUp = false;
            if (bCurRTAttr)
            {
                for (int i = 0; i < attrList.Count; ++i )
                {
                    // The setter runs before the OR, so every entry is applied even after a
                    // level-up has been seen. Writing isGradeUp || SetCurAttrInfo(...) would
                    // short-circuit and drop the remaining updates of the batch.
                    bool bGradeUp = SetCurAttrInfo(attrList[i].AttrId, attrList[i].Value);
                    isGradeUp = isGradeUp || bGradeUp;
                }
            }
            else
            {
                for (int i = 0; i < attrList.Count; ++i)
                {
                    // Base attributes carry no level and SetBaseInfo returns nothing, so this path
                    // leaves isGradeUp false.
                    SetBaseInfo(attrList[i].AttrId, attrList[i].Value);
                }
            }
            
            // The level-up chain runs once per batch, after all entries are stored. Everything
            // below therefore reads the new level, currencies and gang data, even when several
            // levels were gained in one message.
            if (isGradeUp)
            {
                // Shows the level-up panel and the model effect first; AddLevelUpEffect catches
                // its own UnityExceptions.
                AddLevelUpEffect();
                // The panel lookup can return null when the main panel has not been created, in
                // which case its three refreshes are skipped but the rest of the chain still runs.
                MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;
                if(null != mainPanel)
                {
                    mainPanel.UpdateFuncBtn();
                    mainPanel.RefreshLevelLabel();
                    mainPanel.ShowGangRemind();
                }

                //告诉场景管理器，天下第一已开启（应该放在天下第一模块中监听，但是用户升级控制国家机密活动开启是不允许系统保存分页类型）
                if (CopySceneManager.Instance.GetActivityOpenStatus(9))
                {
                    // Checked on every level-up, so the final is initialised again on each later
                    // level-up while that activity reports open.
                    WukuiPKManage.Instance.InitWukuiFinal();
                }
                // 战魂的等级解封(需要工作引导触发,所以放到玩家的升级事件处理里,而不是自己触发自己,而且供引导工作使用外部接口,避免其持有实例,而且也不起作用)
                SoulManager.Instance.OnPlayerLevelUp(PersonControl.Instance.level);

                // 包裹升级了方便快捷使用进来，还差iphone包
                BagManager.Instance.AddIntoQuickEquipWhenLevelUp();

                // 刷新功能解锁(外部不持有实例)
                PreFunctionManager.Instance.OnLevelUp();

                //任务相关！npc头顶
                QuestManager.Instance.CheckHasCanAcceptMission();

                QuestManager.Instance.RefreshNpcHeadFlag();

                CopySceneManager.Instance.CheckNeedAskCopyList();

                //全球全频道发言功能开放
                if (PersonControl.Instance.level == IChatManager.Instance.GlobalChatOpenLevel)
                {
                    // The equality test means the record button is shown only by the level-up that
                    // lands exactly on GlobalChatOpenLevel; a batch that jumps past that level
                    // does not show it from here.
                    MainPanel mp = UIControl.GetPanel("MainPanel") as MainPanel;
                    if (null != mp)
                    {
                        mp.ShowRecordBtn();
                    }
                }
                // Runs on every level-up, whether or not the global chat level was reached.
                IChatManager.Instance.RefreshGlobalChatTimes();

                // 判断是否SDK情况下
                string roleLevelMTime = "";

                Debug.LogError("[datasdk]角色升级时调用");
                // An empty gang name is replaced by a fixed placeholder so the SDKs receive a
                // non-empty party name. Only string.Empty is compared, so a null name is passed on
                // unchanged.
                String partyName = PersonControl.Instance.gangName;
                if (partyName == string.Empty)
                {
                    partyName = "无帮派";
                }
                // The current server id is mapped to an index into DataManager's server list to
                // look up its display name for the role reports.
                int serverListId = LoginManager.Instance.GetServerListId(LoginManager.Instance.serverId);
                String serverName = DataManager.Instance.Serverlist[serverListId].name;
                // Both role-reporting SDKs receive the same argument list, built from
                // PersonControl after this batch's new values were written.
                DataSdk.instance.USetGameRoleInfo(LoginManager.Instance.serverId.ToString(), serverName,PersonControl.Instance.charName, PersonControl.Instance.level.ToString(), PersonControl.Instance.guid.ToString(), PersonControl.Instance.VipLevel.ToString(), PersonControl.Instance.bankMoney.ToString(), partyName, roleLevelMTime, false, true, PersonControl.Instance.careerId);

                //pelvotroSDK
                pelvotroSdk.instance.USetGameRoleInfo(LoginManager.Instance.serverId.ToString(), serverName, PersonControl.Instance.charName, PersonControl.Instance.level.ToString(), PersonControl.Instance.guid.ToString(), PersonControl.Instance.VipLevel.ToString(), PersonControl.Instance.bankMoney.ToString(), partyName, roleLevelMTime, false, true, PersonControl.Instance.careerId);

                //qucik
                quickSDKUpdateRoleInfo();
            }

            // 刷新主界面
            MainPanelLogic.UpdateMainPanelUI();

            // Listeners are notified after the main panel refresh on both paths, whether or not
            // the level changed.
            if (null != OnMainPlayerDataChanged)
            {
                OnMainPlayerDataChanged();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    //quickSDK更新角色信息
    private static void quickSDKUpdateRoleInfo() {

        // Builds a new role record on each call and identifies the role by playerId, while the SDK
        // calls in RefreshMainPlayerData pass guid. Balance, VIP level, power and party fields are
        // sent as fixed "0" or empty strings rather than being read from PersonControl.
        quicksdk.GameRoleInfo info=new quicksdk.GameRoleInfo();
        info.gameRoleBalance="0";
        info.gameRoleID= PersonControl.Instance.playerId.ToString();
        info.gameRoleLevel = PersonControl.Instance.level.ToString();
        info.gameRoleName = PersonControl.Instance.charName;
        info.partyName=String.Empty;
        info.serverID= LoginManager.Instance.serverId.ToString();
        info.serverName = LoginManager.Instance.GetServerName();
        info.vipLevel = "0";
        // The creation time is fetched from LoginManager for the same playerId that is sent as the
        // role ID.
        info.roleCreateTime = LoginManager.Instance.GetRoleCreateTime( PersonControl.Instance.playerId);
        info.gameRoleGender =String.Empty;
        info.gameRolePower = "0";
        info.partyId = "0";
        info.professionId = "0"; //暂时不知道意义不给值
        info.profession = String.Empty;
        info.partyRoleId = "0";
        info.partyRoleName = String.Empty;
        info.friendlist = "";
       
        // Sent through the QuickSDK singleton; in this class it is called only from the level-up
        // branch of RefreshMainPlayerData.
        quicksdk.QuickSDK.getInstance().updateRole(info);
    }

    /// <summary>
    /// Stores one real-time value on PersonControl and returns true only for a level increase. For
    /// gain-type currencies it first shows a green floating tip with the difference, which must be
    /// computed before the field is overwritten: gold 100 followed by 150 shows a tip for 50.
    /// Decreases are written silently.
    /// </summary>
    private static bool SetCurAttrInfo(Int32 attrType, Int32 attrValue)
    {
        bool bGradeUp = false;
        try
        {
            // Casting an int to an enum never throws in C#; an id with no matching case falls to
            // default and is ignored.
            AttributeDef.AttrCurFlag attrFlag = (AttributeDef.AttrCurFlag)attrType;
            switch (attrFlag)
            {
                case AttributeDef.AttrCurFlag.CURHP:
                    PersonControl.Instance.curHp = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURMP:
                    PersonControl.Instance.curMp = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CUREXP:
                    // The exp field and the exp bar refresh change only when the value differs, so
                    // resending the same exp costs no UI update.
                    if (attrValue != PersonControl.Instance.exp)
                    {
                        PersonControl.Instance.exp = attrValue;
                        MainPanelLogic.UpdateMainPanelExp(false);
                    }
                    break;
                case AttributeDef.AttrCurFlag.CURLV:
                    // Strictly greater only: an equal or lower level is still written but does not
                    // count as a level-up.
                    if (PersonControl.Instance.level < attrValue)
                    {
                        bGradeUp = true;//该函数执行之前已经判断
                    }
                    PersonControl.Instance.level = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURGOLD:
                    if (PersonControl.Instance.gold < attrValue)
                    {
                        // getStr turns the template id and the gain into the tip text; the gain is
                        // positive because of the check above.
                        TipsManager.SetTips(TipsSystemType.FloatWordExTips, getStr(100001, attrValue - PersonControl.Instance.gold), Color.green, 0);
                    }
                    PersonControl.Instance.gold = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURMONEY:
                    //铜钱有更新，则记一笔金额变动,比较该值和原值的差值就能获得变化情况
                    if (PersonControl.Instance.bankMoney < attrValue)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordExTips, getStr(100002, attrValue - PersonControl.Instance.bankMoney), Color.green, 0);
                    }
                    // Unlike the tip, the money-change record takes the signed difference: 500
                    // followed by 450 passes -50, while only a gain shows a tip.
                    if (PersonControl.Instance.bankMoney != attrValue)
                    {
                        int count = attrValue - PersonControl.Instance.bankMoney;
                        // The record text is the signed count followed by the dictionary 1142
                        // text, and the current level is passed along.
                        GS.Instance.OnMoneyChange(count,string.Empty + count + Config.GetDictionary(1142)._CN, PersonControl.Instance.level);
                    }
                    PersonControl.Instance.bankMoney = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURBINDMONEY:
                    if (PersonControl.Instance.bindBankMoney < attrValue)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordExTips, getStr(100002, attrValue - PersonControl.Instance.bindBankMoney), Color.green, 0);
                    }
                    PersonControl.Instance.bindBankMoney = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURSKILLPOINT:
                    if (PersonControl.Instance.skillPoint < attrValue)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordExTips, getStr(100006, attrValue - PersonControl.Instance.skillPoint), Color.green, 0);
                    }
                    PersonControl.Instance.skillPoint = attrValue;
                    break;
                // Story, bag, store, VIP, GM and kill counters below are overwritten with no tip
                // or other side effect.
                case AttributeDef.AttrCurFlag.CURSTORY:
                    PersonControl.Instance.story = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURBAGNUM:
                    PersonControl.Instance.bagNum = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURSTORENUM:
                    PersonControl.Instance.storeNum = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CUREQUIPESSENCE:
                    if (PersonControl.Instance.equipEssence < attrValue)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordExTips, getStr(100008, attrValue - PersonControl.Instance.equipEssence), Color.green, 0);
                    }
                    PersonControl.Instance.equipEssence = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURVIPEXP:
                    PersonControl.Instance.VipExp = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURGMEXP:
                    PersonControl.Instance.GMExp = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURGMELV:
                    PersonControl.Instance.GMLevel = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURKILLPOINT:
                    PersonControl.Instance.killPoint = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURXIANYUAN:
                    // Here the test is >= instead of <, so an unchanged value also shows a tip,
                    // with a difference of 0.
                    if (attrValue >= PersonControl.Instance.xianYuan)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordExTips, getStr(100011, attrValue - PersonControl.Instance.xianYuan), Color.green, 0);
                    }
                    PersonControl.Instance.xianYuan = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURARENAMONEY:
                    if (PersonControl.Instance.arenaMoney < attrValue)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordExTips, getStr(100013, attrValue - PersonControl.Instance.arenaMoney), Color.green, 0);
                    }
                    PersonControl.Instance.arenaMoney = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURPRESTIGE:
                    PersonControl.Instance.prestige = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURBETINTEGRAL:
                    PersonControl.Instance.betIntegral = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURSOULESSENCE:
                    if (PersonControl.Instance.soulEssence < attrValue)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordExTips, getStr(100016, attrValue - PersonControl.Instance.soulEssence), Color.green, 0);
                    }
                    PersonControl.Instance.soulEssence = attrValue;
                    break;
                case AttributeDef.AttrCurFlag.CURCARDESSENCE:
                    if (PersonControl.Instance.cardEssence < attrValue)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordExTips, getStr(100017, attrValue - PersonControl.Instance.cardEssence), Color.green, 0);
                    }
                    PersonControl.Instance.cardEssence = attrValue;
                    break;
                default:
                    break;
            }
        }
        catch (Exception e)
        {
            // Any exception is logged with the raw id and reported as no level-up.
            LogManager.Log("AttrUtility::SetCurAttrInfo Exception! maybe the attrType is not valid! attrType:=" + attrType.ToString() + e.Message, LogType.Exception);
            return false;
        }
        return bGradeUp;
    }

    /// <summary>
    /// Builds the floating-tip text from an Item template. Ids below 200000 use dictionary 9011 as
    /// a prefix and then the item name and the signed count. Other ids join dictionary 9001,
    /// dictionary 3027 and the entry at 9000 plus the item quality, then the name, "+" and the
    /// count.
    /// </summary>
    public static string getStr(Int32 templateId, Int32 count)
    {
        string result = string.Empty;
        Item item = Config.GetItem(templateId);
        if (templateId < 200000)
        {
            // A negative count needs no sign added, because its own minus sign prints: 20 gives
            // "+20" and -5 gives "-5".
            if (count >= 0)
            {
                result += Config.GetDictionary(9011)._CN + item.name + "+" + count;
            }
            else
            {
                result += Config.GetDictionary(9011)._CN + item.name + count;
            }
        }
        else
        {
            result += Config.GetDictionary(9001)._CN + Config.GetDictionary(3027)._CN + Config.GetDictionary(9000 + item.quality)._CN + item.name + "+" + count;
        }
        return result;
    }

    /// <summary>
    /// Stores one base combat attribute on PersonControl. GetBaseInfo reads the same fields back
    /// under the same ids, so a type added here needs a matching case there before percentage skill
    /// bonuses can scale it.
    /// </summary>
    private static void SetBaseInfo(Int32 attrType, Int32 attrValue)
    {
        try
        {
            AttributeDef.AttrType attr = (AttributeDef.AttrType)attrType;
            switch (attr)
            {
                case AttributeDef.AttrType.ATTR_STR:
                    PersonControl.Instance.strength = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_SPI:
                    PersonControl.Instance.spirit = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_CON:
                    PersonControl.Instance.con = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_AGI:
                    PersonControl.Instance.agility = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_MAX_HP:
                    PersonControl.Instance.maxhp = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_MAX_MP:
                    PersonControl.Instance.maxmp = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_PHY:
                    PersonControl.Instance.pAtk = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_MAGIC:
                    PersonControl.Instance.mAtk = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_DEFENCE_PHY:
                    PersonControl.Instance.pDef = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_DEFENCE_MAGIC:
                    PersonControl.Instance.mDef = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_HIT:
                    PersonControl.Instance.hit = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_MISS:
                    PersonControl.Instance.miss = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_CRITICAL:
                    PersonControl.Instance.crit = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_CRIT_RESIST:
                    PersonControl.Instance.critResist = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_CRIT_INCREASED:
                    PersonControl.Instance.critIncreased = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_CRIT_REDUCTION:
                    PersonControl.Instance.critReduction = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_THROUGH:
                    PersonControl.Instance.through = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_PATTY:
                    PersonControl.Instance.patty = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_CRITICAL_HIT:
                    PersonControl.Instance.criticalHit = attrValue;
                    break;   
                case AttributeDef.AttrType.ATTR_STRENGTH_DEFUSE:
                    PersonControl.Instance.strDefuse = attrValue;
                    break; 
                case AttributeDef.AttrType.ATTR_DAMAGE_INCREASED:
                    PersonControl.Instance.damageInc = attrValue;
                    break; 
                case AttributeDef.AttrType.ATTR_DAMAGE_REDUCTION:
                    PersonControl.Instance.damageRedu = attrValue;
                    break; 
                case AttributeDef.AttrType.ATTR_ATTACK_ICE:
                    PersonControl.Instance.iceAtk = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_RESIST_ICE:
                    PersonControl.Instance.iceResist = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_ICE:
                    PersonControl.Instance.iceRedu = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_FIRE:
                    PersonControl.Instance.fireAtk = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_RESIST_FIRE:
                    PersonControl.Instance.fireResist = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_FIRE:
                    PersonControl.Instance.fireRedu = attrValue;
                    break;                
                case AttributeDef.AttrType.ATTR_ATTACK_THUNDER:
                    PersonControl.Instance.rayAtk = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_RESIST_THUNDER:
                    PersonControl.Instance.rayResist = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_THUNDER:
                    PersonControl.Instance.rayRedu = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_POISON:
                    PersonControl.Instance.poisonAtk = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_RESIST_POISON:
                    PersonControl.Instance.poisonResist = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_POISON:
                    PersonControl.Instance.poisonRedu = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_MOVE_SPEED:
                    // Speed arrives as an integer a hundred times the stored value: 350 becomes
                    // 3.5f. GetBaseInfo returns this divided form.
                    PersonControl.Instance.speed = Convert.ToSingle(attrValue) / 100;
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_SPEED:
                    PersonControl.Instance.atkSpeed = attrValue;
                    break;
                case AttributeDef.AttrType.ATTR_RAGE:
                    PersonControl.Instance.rage = attrValue;
                    break;
                default:
                    break;
            }
        }
        catch (Exception e)
        {
            // Ids without a case fall to default and are ignored; the catch logs, with the raw id,
            // anything thrown by the setters.
            LogManager.Log("AttrUtility::SetBaseInfo Exception! maybe the attrType is not valid! attrType:=" + attrType.ToString() + e.Message, LogType.Exception);
        }
    }

    /// <summary>
    /// 战力变化更新
    /// </summary>
   public static void OnCombatPowerHandle(int combatPower)
    {
        // When PersonControl.Instance is null nothing happens at all, not even the
        // OnCombatPowerChanged callback.
        if (null != PersonControl.Instance)
        {
            // The old value is captured before the overwrite so the tip can show the step from old
            // to new power.
            int oldPower = PersonControl.Instance.combatPower;
            {
                PersonControl.Instance.combatPower = combatPower;
                MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel<MainPanel>("MainPanel");
                if (null != mainPanel)
                {
                    mainPanel.RefreshCombatPower(combatPower);
                }
                // The tip appears only on a rise; a drop or an equal value updates just the main
                // panel label.
                if (combatPower > oldPower)
                {
                    FCUpTipInMain tip=UIControl.GetPanel(Panels.CombatPowerPanel) as FCUpTipInMain;
                    if (null != tip)
                    {
                        // An already visible tip has its labels refreshed in place instead of
                        // being shown again, so rapid increases update one tip.
                        if (tip.IsShown)
                        {
                            tip.RefeshCombatPowerLabel(oldPower, combatPower);
                        }
                        else
                        {
                            tip.SetCombatPowerLabel(oldPower,combatPower);
                            tip.Show(true);
                        }
                    }
                }
            }
            // Fires on every call that passed the null check above, including calls that leave the
            // power unchanged.
            if (null != OnCombatPowerChanged)
            {
                OnCombatPowerChanged();
            }
        }
    }

    /// <summary>
    /// 计算装备基础战力
    /// </summary>
    /// <param name="professId"></param>
    /// <param name="equip"></param>
    /// <returns></returns>
    public static Int32 CalEquipBaseCombatPower(Int32 professId, ItemData data, Equip equip_tbl)
    {
        // Sums the config's fixed properties and the item's random properties, without
        // strengthening or star bonuses. equip_tbl may be null, in which case only random
        // properties count; data is read in every case and must not be null.
        float combatPower = 0;
        if (null != equip_tbl)
        {
            for (Int32 i = 0; i < EquipAttrCount; ++i)
            {
                // Each property array is read as [type, flag, value]. A type of 0 or less, or a
                // flag of 0, skips the slot; otherwise the value is weighted by CalAttrValue for
                // professId.
                int[] _attr = getEquipAttrConfig(i + 1, equip_tbl);
                if (null == _attr) continue;
                if (_attr[0] <= 0) continue;
                if (_attr[1] == 0) continue;
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)_attr[0], _attr[2]);
            }
        }
        
        // Random properties are parallel arrays indexed up to randAttrCount: type, a value that
        // must be nonzero for the entry to count, and the amount.
        for (int i = 0; i < data.randAttrCount; i++)
        {
            if (data.randAttrType[i] <= 0) continue;
            if (data.randAttrCal[i] == 0) continue;
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)data.randAttrType[i], data.randAttrValue[i]);
        }
        // Rounds up once on the float sum: a weighted total of 12.2 gives 13.
        return Mathf.CeilToInt(combatPower);
    }
    /// <summary>
    /// 计算装备战力
    /// </summary>
    /// <param name="professId"></param>
    /// <param name="equip"></param>
    /// <returns></returns>
    public static Int32 CalEquipCombatPower(Int32 professId, ItemData data)
    {
        // Full equipment score: fixed properties with their strengthening bonus, random
        // properties, then star refine properties, all weighted for professId and rounded up once
        // at the end.
        float combatPower = 0;

        Equip equip_tbl = Config.GetEquip(data.templateId);
        if (null != equip_tbl)
        {
            for (Int32 i = 0; i < EquipAttrCount; ++i)
            {
                int[] _attr = getEquipAttrConfig(i + 1, equip_tbl);
                if (null == _attr) continue;
                if (_attr[0] <= 0) continue;
                if (_attr[1] == 0) continue;
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)_attr[0], _attr[2]);

                //强化
                StrengthenLevel strenthen = Config.GetStrengthenLevel(data.strengthLevel + 1);
                if (null != strenthen)
                {
                    if (data.strengthLevel > 0)
                    {
                        combatPower += CalAttrValue(professId, (AttributeDef.AttrType)_attr[0], Mathf.FloorToInt(strenthen.attrIncRate / 1000.0f * _attr[2]));
                    }
                }
            }
        }
 
        // Same random-property rules as CalEquipBaseCombatPower; these amounts get no
        // strengthening bonus.
        for (int i = 0; i < data.randAttrCount; i++)
        {
            if (data.randAttrType[i] <= 0) continue;
            if (data.randAttrCal[i] == 0) continue;
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)data.randAttrType[i], data.randAttrValue[i]);
        }

        //游侠
        EquipPlay equipPlayCfg = Config.GetEquipPlay(data.templateId);
        // Refine arrays are read as [required star level, type, flag, value]. A slot counts only
        // once starLevel has reached its required level and its flag is nonzero.
        if (null != equipPlayCfg)
        {
            for (Int32 i = 0; i < EquipPlayAttrCount; ++i)
            {
                int[] _attr = getEquipPlayAttrConfig(i + 1, equipPlayCfg);
                if (null == _attr) continue;
                if (data.starLevel < _attr[0]) continue;
                if (_attr[0] <= 0) continue;
                if (_attr[2] == 0) continue;

                // The star row at starLevel + 1 supplies a per-slot rate in thousandths: value 100
                // with rate 250 gives floor(100 * 1.25) = 125. Without that row the slot adds
                // nothing, not even its unscaled value.
                EquipStar starCfg = Config.GetEquipStar(data.starLevel + 1);
                if (null != starCfg)
                {
                    int rate = getAttrIncRate(i + 1, starCfg);
                    combatPower += CalAttrValue(professId, (AttributeDef.AttrType)_attr[1], Mathf.FloorToInt(_attr[3] * (1.0f + rate/1000.0f)));
                }
            }
        }

        return Mathf.CeilToInt(combatPower);
    }

    /// <summary>
    /// 计算装备的随机属性战力
    /// </summary>
    /// <param name="professId"></param>
    /// <param name="equip"></param>
    /// <returns></returns>
    public static Int32 CalEquipRandAttrCombatPower(Int32 professId, ItemData data)
    {
        // Only the random-property part of CalEquipCombatPower, with the same skip rules and the
        // same final round up.
        float combatPower = 0;//战力

        for (int i = 0; i < data.randAttrCount; i++)
        {
            if (data.randAttrType[i] <= 0) continue;
            if (data.randAttrCal[i] == 0) continue;
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)data.randAttrType[i], data.randAttrValue[i]);
        }
        return Mathf.CeilToInt(combatPower);
    }

    /// <summary>
    /// Maps slots 1 to 8 onto the config's property fields and converts each through
    /// DConfig.GetIntArray. An out-of-range slot or a null config gives null, which callers skip.
    /// </summary>
    static int[] getEquipAttrConfig(int nIdx, Equip equipCfg)
    {
        if (nIdx <= 0 || nIdx > EquipAttrCount || equipCfg == null) return null;
        switch(nIdx)
        {
            case 1:
                return DConfig.GetIntArray(equipCfg.property1);
            case 2:
                return DConfig.GetIntArray(equipCfg.property2);
            case 3:
                return DConfig.GetIntArray(equipCfg.property3);
            case 4:
                return DConfig.GetIntArray(equipCfg.property4);
            case 5:
                return DConfig.GetIntArray(equipCfg.property5);
            case 6:
                return DConfig.GetIntArray(equipCfg.property6);
            case 7:
                return DConfig.GetIntArray(equipCfg.property7);
            // The case label is the constant, so raising EquipAttrCount without adding a case
            // would move property8 to the new last slot and leave slot 8 on default.
            case EquipAttrCount:
                return DConfig.GetIntArray(equipCfg.property8);
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns the refine array field itself for slots 1 to 4 and null for anything else or a null
    /// config.
    /// </summary>
    static int[] getEquipPlayAttrConfig(int index, EquipPlay equip)
    {
        if (index <= 0 || index > EquipPlayAttrCount || equip == null) return null;
        switch(index)
        {
            case 1:
                return equip.refineProperty1;
            case 2:
                return equip.refineProperty2;
            case 3:
                return equip.refineProperty3;
            case EquipPlayAttrCount:
                return equip.refineProperty4;
            default:
                return null;
        }
    }

    /// <summary>
    /// Rate for slots 1 to 6 of a star row. An out-of-range index or a null row gives 0, which in
    /// CalEquipCombatPower's formula leaves the value unscaled.
    /// </summary>
    static int getAttrIncRate(int index, EquipStar star)
    {
        if (index <= 0 || index > EquipStarAttrCount || star == null) return 0;
        switch(index)
        {
            case 1:
                return star.attrIncRate1;
            case 2:
                return star.attrIncRate2;
            case 3:
                return star.attrIncRate3;
            case 4:
                return star.attrIncRate4;
            case 5:
                return star.attrIncRate5;
            case EquipStarAttrCount:
                return star.attrIncRate6;
            default:
                return 0;
        }
    }

    /// <summary>
    /// 计算宝石战力值
    /// </summary>
    /// <param name="professId"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    public static Int32 CalGemCombatPower(Int32 professId, ItemData data)
    {
        // Gem arrays are [type, value] with no flag element, unlike equipment; slots with a type
        // of 0 or less are skipped. A template id without a Gem row scores 0.
        float combatPower = 0;
        Gem _cfg = Config.GetGem(data.templateId);
        if (null != _cfg)
        {
            for (Int32 i = 0; i < GemAttrCount; ++i)
            {
                int[] _attr = getGemAttrConfig(i + 1, _cfg);
                if (null == _attr) continue;
                if (_attr[0] <= 0) continue;
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)_attr[0], _attr[1]);
            }
        }
        return Mathf.CeilToInt(combatPower);
    }

    private static int[] getGemAttrConfig(int nIdx, Gem gemCfg)
    {
        if (nIdx <= 0 || nIdx > GemAttrCount || gemCfg == null) return null;
        switch (nIdx)
        {
            case 1:
                return gemCfg.gemPara1;
            case GemAttrCount:
                return gemCfg.gemPara2;
            default:
                return null;
        }
    }

    /// <summary>
    /// 计算法宝战力
    /// </summary>
    /// <param name="professId"></param>
    /// <param name="FabaoBase"></param>
    /// <returns></returns>
    public static Int32 CalFaBaoCombatPower(Int32 professId, FabaoBase FabaoBase,int[] fabaoSkillIDList)
    {
        // Adds eight base attribute pairs, choosing the second one by whether professId is 1 or 4,
        // then the passive score of each activated skill slot. Pairs are [type, value] and are not
        // filtered; a type CalAttrValue has no case for adds 0.
        float combatPower = 0;//战力
        if (null != FabaoBase)
        {
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)FabaoBase.attr1[0], FabaoBase.attr1[1]);
            if(professId == 1 || professId == 4)
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)FabaoBase.attr2_1[0], FabaoBase.attr2_1[1]);
            else
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)FabaoBase.attr2_0[0], FabaoBase.attr2_0[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)FabaoBase.attr3[0], FabaoBase.attr3[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)FabaoBase.attr4[0], FabaoBase.attr4[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)FabaoBase.attr5[0], FabaoBase.attr5[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)FabaoBase.attr6[0], FabaoBase.attr6[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)FabaoBase.attr7[0], FabaoBase.attr7[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)FabaoBase.attr8[0], FabaoBase.attr8[1]);
            // fabaoSkillIDList is read only when FabaoBase is not null; positive ids mark
            // activated slots. Their scores come from GetSkillAttrCombatEffectiveness, which
            // weights by the current player's careerId rather than by professId.
            for (int i = 0;i<fabaoSkillIDList.Length;i++ )
            {
                if (fabaoSkillIDList[i] > 0)
                { //法宝已激活的位置
                    FabaoSkill FabaoSkill = Config.GetFabaoSkill(fabaoSkillIDList[i]);
                    if (null != FabaoSkill)
                    {
                        combatPower += GetSkillAttrCombatEffectiveness(FabaoSkill.skillBaseID);
                    }
                }
            }
        }
        return Mathf.CeilToInt(combatPower);
    }

    /// <summary>
    /// 计算翅膀战力
    /// </summary>
    /// <param name="professId"></param>
    /// <param name="FabaoBase"></param>
    /// <returns></returns>
    public static Int32 CalWingCombatPower(Int32 professId, WingBase wingBase_tbl, List<Int32> activeWings)
    {
        // Class 1 or 4 takes magAttr1 and any other class phyAttr1, then attr2 to attr4 are added
        // for all classes.
        float combatPower = 0;//战力
        if (null != wingBase_tbl)
        {
            if(professId == 1 || professId == 4)
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)wingBase_tbl.magAttr1[0], wingBase_tbl.magAttr1[1]);
            else
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)wingBase_tbl.phyAttr1[0], wingBase_tbl.phyAttr1[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)wingBase_tbl.attr2[0], wingBase_tbl.attr2[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)wingBase_tbl.attr3[0], wingBase_tbl.attr3[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)wingBase_tbl.attr4[0], wingBase_tbl.attr4[1]);
            // activeWings is read only when the base row exists. Each id with a WingShow row adds
            // two more attribute pairs, and ids without a row are skipped.
            for (int i = 0; i < activeWings.Count; i++)
            {
                WingShow wingInfo = Config.GetWingShow(activeWings[i]);
                if (null != wingInfo)
                {
                    combatPower += CalAttrValue(professId, (AttributeDef.AttrType)wingInfo.attr1[0], wingInfo.attr1[1]);
                    combatPower += CalAttrValue(professId, (AttributeDef.AttrType)wingInfo.attr2[0], wingInfo.attr2[1]);
                }
            }
        }
        return Mathf.CeilToInt(combatPower);
    }

    /// <summary>
    /// 计算坐骑战力
    /// </summary>
    /// <param name="professId"></param>
    /// <returns></returns>
    public static float CalRideCombatPower(Int32 professId, RideBase RideBase)
    {
        // Returns the plain float sum, without the CeilToInt that the equipment, gem, treasure,
        // magic treasure and wing scores apply.
        float combatPower = 0;//战力
        if (null != RideBase)
        { 
            // Class 1 or 4 takes the two special magic attributes and other classes the two
            // physical ones; the four common attributes apply to all.
            if(professId == 1 || professId == 4)
            {
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)RideBase.specialMagicAttr1[0], RideBase.specialMagicAttr1[1]);
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)RideBase.specialMagicAttr2[0], RideBase.specialMagicAttr2[1]);
            }
            else
            {
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)RideBase.specialPhyAttr1[0], RideBase.specialPhyAttr1[1]);
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)RideBase.specialPhyAttr2[0], RideBase.specialPhyAttr2[1]);
            }
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)RideBase.commonAttr1[0], RideBase.commonAttr1[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)RideBase.commonAttr2[0], RideBase.commonAttr2[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)RideBase.commonAttr3[0], RideBase.commonAttr3[1]);
            combatPower += CalAttrValue(professId, (AttributeDef.AttrType)RideBase.commonAttr4[0], RideBase.commonAttr4[1]);
        }
        return combatPower;
    }
    /// <summary>
    /// 获取角色基础信息
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="attrType"></param>
    /// <returns></returns>
    private static T GetBaseInfo<T>(Int32 attrType) where T : new()
    {
        // Reads back the PersonControl field that SetBaseInfo writes for the same id and converts
        // it to T with Convert.ChangeType. Ids with no case, and any exception such as a failed
        // conversion, fall through to default(T), which is 0 for numeric T.
        try
        {
            AttributeDef.AttrType attr = (AttributeDef.AttrType)attrType;
            switch (attr)
            {
                case AttributeDef.AttrType.ATTR_STR:
                    return (T)Convert.ChangeType(PersonControl.Instance.strength, typeof(T));
                case AttributeDef.AttrType.ATTR_SPI:
                    return (T)Convert.ChangeType(PersonControl.Instance.spirit, typeof(T));
                case AttributeDef.AttrType.ATTR_CON:
                    return (T)Convert.ChangeType(PersonControl.Instance.con, typeof(T));
                case AttributeDef.AttrType.ATTR_AGI:
                    return (T)Convert.ChangeType(PersonControl.Instance.agility, typeof(T));
                case AttributeDef.AttrType.ATTR_MAX_HP:
                    return (T)Convert.ChangeType(PersonControl.Instance.maxhp, typeof(T));
                case AttributeDef.AttrType.ATTR_MAX_MP:
                    return (T)Convert.ChangeType(PersonControl.Instance.maxmp, typeof(T));
                case AttributeDef.AttrType.ATTR_ATTACK_PHY:
                    return (T)Convert.ChangeType(PersonControl.Instance.pAtk, typeof(T));
                case AttributeDef.AttrType.ATTR_ATTACK_MAGIC:
                    return (T)Convert.ChangeType(PersonControl.Instance.mAtk, typeof(T));
                case AttributeDef.AttrType.ATTR_DEFENCE_PHY:
                    return (T)Convert.ChangeType(PersonControl.Instance.pDef, typeof(T));
                case AttributeDef.AttrType.ATTR_DEFENCE_MAGIC:
                    return (T)Convert.ChangeType(PersonControl.Instance.mDef, typeof(T));
                case AttributeDef.AttrType.ATTR_HIT:
                    return (T)Convert.ChangeType(PersonControl.Instance.hit, typeof(T));
                case AttributeDef.AttrType.ATTR_MISS:
                    return (T)Convert.ChangeType(PersonControl.Instance.miss, typeof(T));
                case AttributeDef.AttrType.ATTR_CRITICAL:
                    return (T)Convert.ChangeType(PersonControl.Instance.crit, typeof(T));
                case AttributeDef.AttrType.ATTR_CRIT_RESIST:
                    return (T)Convert.ChangeType(PersonControl.Instance.critResist, typeof(T));
                case AttributeDef.AttrType.ATTR_CRIT_INCREASED:
                    return (T)Convert.ChangeType(PersonControl.Instance.critIncreased, typeof(T));
                case AttributeDef.AttrType.ATTR_CRIT_REDUCTION:
                    return (T)Convert.ChangeType(PersonControl.Instance.critReduction, typeof(T));
                case AttributeDef.AttrType.ATTR_THROUGH:
                    return (T)Convert.ChangeType(PersonControl.Instance.through, typeof(T));
                case AttributeDef.AttrType.ATTR_PATTY:
                    return (T)Convert.ChangeType(PersonControl.Instance.patty, typeof(T)); 
				case AttributeDef.AttrType.ATTR_CRITICAL_HIT:
                    return (T)Convert.ChangeType(PersonControl.Instance.criticalHit, typeof(T)); 
				case AttributeDef.AttrType.ATTR_STRENGTH_DEFUSE:
                    return (T)Convert.ChangeType(PersonControl.Instance.strDefuse, typeof(T));
                case AttributeDef.AttrType.ATTR_DAMAGE_INCREASED:
                    return (T)Convert.ChangeType(PersonControl.Instance.damageInc, typeof(T));
                case AttributeDef.AttrType.ATTR_DAMAGE_REDUCTION:
                    return (T)Convert.ChangeType(PersonControl.Instance.damageRedu, typeof(T));
                case AttributeDef.AttrType.ATTR_ATTACK_ICE:
                    return (T)Convert.ChangeType(PersonControl.Instance.iceAtk, typeof(T));
                case AttributeDef.AttrType.ATTR_RESIST_ICE:
                    return (T)Convert.ChangeType(PersonControl.Instance.iceResist, typeof(T));
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_ICE:
                    return (T)Convert.ChangeType(PersonControl.Instance.iceRedu, typeof(T));
                case AttributeDef.AttrType.ATTR_ATTACK_FIRE:
                    return (T)Convert.ChangeType(PersonControl.Instance.fireAtk, typeof(T));
                case AttributeDef.AttrType.ATTR_RESIST_FIRE:
                    return (T)Convert.ChangeType(PersonControl.Instance.fireResist, typeof(T));
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_FIRE:
                    return (T)Convert.ChangeType(PersonControl.Instance.fireRedu, typeof(T));                
                case AttributeDef.AttrType.ATTR_ATTACK_THUNDER:
                    return (T)Convert.ChangeType(PersonControl.Instance.rayAtk, typeof(T));
                case AttributeDef.AttrType.ATTR_RESIST_THUNDER:
                    return (T)Convert.ChangeType(PersonControl.Instance.rayResist, typeof(T));
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_THUNDER:
                    return (T)Convert.ChangeType(PersonControl.Instance.rayRedu, typeof(T));
                case AttributeDef.AttrType.ATTR_ATTACK_POISON:
                    return (T)Convert.ChangeType(PersonControl.Instance.poisonAtk, typeof(T));
                case AttributeDef.AttrType.ATTR_RESIST_POISON:
                    return (T)Convert.ChangeType(PersonControl.Instance.poisonResist, typeof(T));
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_POISON:
                    return (T)Convert.ChangeType(PersonControl.Instance.poisonRedu, typeof(T));
                case AttributeDef.AttrType.ATTR_MOVE_SPEED:
                    // Returns the already divided speed, so a percentage bonus scales 3.5 rather
                    // than 350.
                    return (T)Convert.ChangeType(PersonControl.Instance.speed, typeof(T));
                case AttributeDef.AttrType.ATTR_ATTACK_SPEED:
                    return (T)Convert.ChangeType(PersonControl.Instance.atkSpeed, typeof(T));
                case AttributeDef.AttrType.ATTR_RAGE:
                    return (T)Convert.ChangeType(PersonControl.Instance.rage, typeof(T));
                default:
                    break;
            }   
        }
        catch (Exception e)
        {
            LogManager.Log(e.Message, LogType.Exception);
        }
        return (T)Convert.ChangeType(default(T), typeof(T));
    }
       /// <summary>
    /// 计算技能属性战斗力
    /// </summary>
    /// <param name="skillId">技能编号</param>
    /// <returns>战力</returns>
    public static float GetSkillAttrCombatEffectiveness(int skillId)
    {

        // Weights always use the current player's career, not a class passed in by the caller.
        int professId = PersonControl.Instance.careerId;
        SkillBase skillBase = Config.GetSkillBase(skillId);
        if (null != skillBase)
        {
            // Only classify 0 skills expand their buff lists into attributes; any other skill
            // contributes just its configured combatPower.
            if (skillBase.skillClassify == 0)//只算被动技能
            {
                float combatPower = 0;//战力
                // buff1, buff2 and buff3 are parallel arrays of attribute type, value kind and
                // amount. The shortest one sets how many entries are read, so extra elements in a
                // longer array are ignored.
                int level = Mathf.Min(new int[] { skillBase.buff1.Length, skillBase.buff2.Length, skillBase.buff3.Length });
                for (int i = 0; i < level; i++)
                {
                    int AttrType = skillBase.buff1[i];
                    int AttrValueType = skillBase.buff2[i];
                    int AttrValue = skillBase.buff3[i];
                    // Types outside 1 to CUR_MAX - 1 are skipped before the enum cast.
                    if(AttrType >= (int)AttributeDef.AttrType.CUR_MAX || AttrType <= 0)
                    {
                        continue;
                    }
                    if (AttrValueType == (int)GameDefines.RefixType.VT_PERCENT)
                    {
                        // Percent entries scale the player's current stat: physical attack 800
                        // with amount 15 gives 800 * 15 / 100 = 120, truncated to int before
                        // weighting. A value kind that is neither percent nor flat adds nothing.
                        float value0 = GetBaseInfo<float>(AttrType) * AttrValue / 100.0f;                      
                        combatPower += CalAttrValue(professId, (AttributeDef.AttrType)AttrType, (int)value0);
                    }
                    else if (AttrValueType == (int)GameDefines.RefixType.VT_VALUE)
                    {
                        combatPower += CalAttrValue(professId, (AttributeDef.AttrType)AttrType, AttrValue);
                    }
                }
                combatPower += skillBase.combatPower;//技能的特效给的战斗力也要算
                return combatPower;
            }
            else
            {
                return skillBase.combatPower;
            }
        }
        return 0;
    }

    /// <summary>
    /// 计算元神战斗力
    /// </summary>
    /// <param name="soulId">元神唯一id</param>
    /// <returns>元神战斗力</returns>
    public static float GetSoulAttrCombatEffectiveness(int soulId, bool includeSkill = true)
    {
        // Looks the soul up by unique id and forwards with the current player's career; an unknown
        // id scores 0.
        int professId = PersonControl.Instance.careerId;
        float strForce = 0.0f;

        SoulData soulInfo = SoulManager.Instance.GetSoulById(soulId);
        if(soulInfo == null)
        {
            return strForce;
        }

       
        strForce = GetSoulAttrCombatEffectiveness(soulInfo , professId , includeSkill );

        return strForce;
    }

    /// <summary>
    /// 计算元神战斗力
    /// </summary>
    /// <param name="professId">职业</param>
    /// <param name="soulInfo">元神数据</param>
    /// <returns>元神战斗力</returns>
    public static float GetSoulAttrCombatEffectiveness(SoulData soulInfo, int professId, bool includeSkill = true)
    {
       
        // Attack is weighted as physical or magic attack by the current player's career through
        // IsPhysicalProfession, while the weights come from professId. The two can differ when a
        // caller passes another class.
        float strForce = 0.0f;

        if (soulInfo == null)
        {
            return strForce;
        }

        if(IsPhysicalProfession(PersonControl.Instance.careerId))
        {
            strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_ATTACK_PHY, soulInfo.Attack);
        }
        else
        {
            strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_ATTACK_MAGIC, soulInfo.Attack);
        }
        strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_MAX_HP, soulInfo.Hp);
        strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_MAX_MP, soulInfo.Mp);
        strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_DEFENCE_PHY, soulInfo.PhyDef);
        strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_DEFENCE_MAGIC, soulInfo.MagDef);

        // With includeSkill, only classify 0 skills are added, each through
        // GetSkillAttrCombatEffectiveness, so this counts passive buffs plus their configured
        // power and no other skill type.
        if (includeSkill)
        {
            for (Int32 i = 0; i < soulInfo.SkillList.Length; ++i)
            {
                int skillId = soulInfo.SkillList[i];
                if (skillId > 0)
                {
                    SkillBase skillBase = Config.GetSkillBase(skillId);
                    if (null != skillBase)
                    {
                        if (skillBase.skillClassify == 0)
                        {
                            strForce += GetSkillAttrCombatEffectiveness(skillId);
                        }
                    }
                }
            }
        }

        return strForce;
    }


    /// <summary>
    /// 获得战魂的基础战力
    /// </summary>
    /// <param name="configId"></param>
    /// <param name="professId"></param>
    /// <returns></returns>
    public static float GetSoulAttrCombatBase(int configId, int professId)
    {
        // Scores a soul from config alone: SoulBase gives the attribute row id, and the first
        // element of each SoulAttr stat array is used. If either lookup misses, the score is 0.
        float strForce = 0.0f;
        SoulBase soulConfigBase = Config.GetSoulBase(configId);
        if (null == soulConfigBase)
        {
            return strForce;
        }

        SoulAttr soulConfig = Config.GetSoulAttr(soulConfigBase.attrId);
        if (null == soulConfig)
        {
            return strForce;
        }

        if(IsPhysicalProfession(PersonControl.Instance.careerId))
        {
            strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_ATTACK_PHY, soulConfig.phyAttack[0]);
        }
        else
        {
            strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_ATTACK_MAGIC, soulConfig.magAttack[0]);
        }
        strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_MAX_HP, soulConfig.hp[0]);
        strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_MAX_MP, soulConfig.mp[0]);
        strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_DEFENCE_PHY, soulConfig.phyDef[0]);
        strForce += CalAttrValue(professId, AttributeDef.AttrType.ATTR_DEFENCE_MAGIC, soulConfig.magDef[0]);
        return strForce;
    }

    /// <summary>
    /// 获得战魂所装备技能的战力
    /// </summary>
    /// <param name="soulIdx"></param>
    /// <returns></returns>
    public static float GetSoulSkillCombatEffectiveness(int soulIdx)
    {
        // Looks the soul up by position in SoulsInfo rather than by unique id, unlike
        // GetSoulAttrCombatEffectiveness.
        float strForce = 0.0f;
        SoulData soulInfo = SoulManager.Instance.SoulsInfo[soulIdx];
        if (soulInfo == null)
        {
            return strForce;
        }
        strForce = GetSoulSkillCombatEffectiveness(soulInfo);
        return strForce;
    }

    /// <summary>
    /// 获得战魂所装备技能的战力
    /// </summary>
    /// <param name="soulInfo"></param>
    /// <returns></returns>
    public static float GetSoulSkillCombatEffectiveness(SoulData soulInfo)
    {
        
        // Adds the configured combatPower of every equipped skill whatever its classify, where
        // GetSoulAttrCombatEffectiveness counts only classify 0. soulInfo must not be null on this
        // overload.
        float strForce = 0.0f;
       
        for (Int32 i = 0; i < soulInfo.SkillList.Length; ++i)
        {
            int skillId = soulInfo.SkillList[i];
            if (skillId > 0)
            {
                SkillBase skillBase = Config.GetSkillBase(skillId);
                if (null != skillBase)
                {//算上全部技能
                    strForce += skillBase.combatPower;
                }
            }
        }

        return strForce;
    }


     /// <summary>
    /// 获得元神所装备宝物的战力
    /// </summary>
    /// <param name="soulIdx"></param>
    /// <returns></returns>
    public static float GetSoulTalentCombatEffectiveness(int soulIdx)
    {
        float strForce = 0.0f;
        return strForce;
    }

    
    /// <summary>
    /// 计算防守的战魂的战力
    /// </summary>
    /// <returns></returns>
    public static int GetSoulsDefenceCombatEffectiveness()
    {
        // Sums the stat scores of souls in defence positions 1 to 32. A position counts only when
        // its level, read from the zero-based DefencePosLevel at defPos - 1, is above 0 and it
        // holds a soul. Skills are not included.
        int professId = PersonControl.Instance.careerId;
        float shuxingzhanli = 0.0f;
        for (int defPos = 1; defPos <= 32; defPos++)
        {
            if (SoulManager.Instance.DefencePosLevel[defPos - 1] > 0)
            {
                float defenceSoulProperty = 0.0f;
                SoulData soulData = SoulManager.Instance.GetDefenceSoul(defPos);
                if (null != soulData)
                {
                    SoulBase soulBase = Config.GetSoulBase(soulData.SoulId);

                    // With rate 1.0, each product below equals the plain weighted value.
                    float rate = 1.0f;//战魂槽位的权重机制已取消
                    if (IsPhysicalProfession(PersonControl.Instance.careerId))
                    {
                        defenceSoulProperty += CalAttrValue(professId, AttributeDef.AttrType.ATTR_ATTACK_PHY, soulData.Attack) * rate;
                    
                    }
                    else
                    {
                        defenceSoulProperty += CalAttrValue(professId, AttributeDef.AttrType.ATTR_ATTACK_MAGIC, soulData.Attack) * rate;
                       
                    }
                    defenceSoulProperty += CalAttrValue(professId, AttributeDef.AttrType.ATTR_MAX_HP, soulData.Hp) * rate;
                    defenceSoulProperty += CalAttrValue(professId, AttributeDef.AttrType.ATTR_MAX_MP, soulData.Mp) * rate;
                    defenceSoulProperty += CalAttrValue(professId, AttributeDef.AttrType.ATTR_DEFENCE_PHY, soulData.PhyDef) * rate;
                    defenceSoulProperty += CalAttrValue(professId, AttributeDef.AttrType.ATTR_DEFENCE_MAGIC, soulData.MagDef) * rate;
                    shuxingzhanli += defenceSoulProperty;
                }
            }
        }
        // Truncates instead of rounding up: 123.9 becomes 123.
        return (int)shuxingzhanli;
    }

     /// <summary>
    /// 计算战魂战力
    /// </summary>
    /// <param name="professId"></param>
    /// <returns></returns>
    public static Int32 CalSoulCombatPower(Int32 professId, SoulData soulData)
    {
        // Stats plus the configured power of up to six skills, limited by SkillCount, then halved
        // and rounded up.
        float combatPower = 0;//战力

        if (null != soulData)
        {
            // Classes 1 and 4 count Attack as magic attack, the same split as
            // IsPhysicalProfession, which the soul methods above use.
            if(professId == 1 || professId == 4)
                combatPower += CalAttrValue(professId, AttributeDef.AttrType.ATTR_ATTACK_MAGIC, soulData.Attack);
            else
                combatPower += CalAttrValue(professId, AttributeDef.AttrType.ATTR_ATTACK_PHY, soulData.Attack);
            combatPower += CalAttrValue(professId, AttributeDef.AttrType.ATTR_MAX_HP, soulData.Hp);
            combatPower += CalAttrValue(professId, AttributeDef.AttrType.ATTR_MAX_MP, soulData.Mp);
            combatPower += CalAttrValue(professId, AttributeDef.AttrType.ATTR_DEFENCE_PHY, soulData.PhyDef);
            combatPower += CalAttrValue(professId, AttributeDef.AttrType.ATTR_DEFENCE_MAGIC, soulData.MagDef);
        }

        // The loop always runs six times; a null soul or an index at or past SkillCount adds
        // nothing.
        for (int i = 0; i < 6; i++)
        {
            if(null != soulData && i < soulData.SkillCount)
            {
                int skillId = soulData.SkillList[i];
                if (skillId > 0)
                {
                    SkillBase skillBase = Config.GetSkillBase(skillId);
                    if (null != skillBase)
                    {
                        combatPower += skillBase.combatPower;
                    }
                }
            }
        }

        // Halving is applied to the float sum: 301 becomes ceil(150.5) = 151.
        return Mathf.CeilToInt(combatPower/2.0f);//战力不再读取以前的科目可能的值
    }

    /// <summary>
    /// Slots 1 to 4 map to the treasure property arrays; anything else or a null config gives null.
    /// </summary>
    private static int[] getTreasureAttrConfig(int nIdx, Treasure cfg)
    {
        if (nIdx <= 0 || nIdx > TreasureAttrCount || cfg == null) return null;
        switch (nIdx)
        {
            case 1:
                return cfg.treasureProperty1;
            case 2:
                return cfg.treasureProperty2;
            case 3:
                return cfg.treasureProperty3;
            case TreasureAttrCount:
                return cfg.treasureProperty4;
            default:
                return null;
        }
    }



    /// <summary>
    /// 计算宝物战斗战斗力
    /// </summary>
    /// <param name="professId"></param>
    /// <param name="equip"></param>
    /// <returns></returns>
    public static Int32 CalTreasureCombatPower(Int32 professId, TreasureData data)
    {
        // Treasure arrays use the same [type, flag, value] layout and skip rules as equipment
        // properties. data must not be null, since its templateId is read first.
        float combatPower = 0;//战力

        Treasure data_tbl = Config.GetTreasure(data.templateId);
        if (null != data_tbl)
        {
            for (Int32 i = 0; i < TreasureAttrCount; ++i)
            {
                int[] _attr = getTreasureAttrConfig(i + 1, data_tbl);
                if (null == _attr) continue;
                if (_attr[0] <= 0) continue;
                if (_attr[1] == 0) continue;
                combatPower += CalAttrValue(professId, (AttributeDef.AttrType)_attr[0], _attr[2]);
            }
        }
        return Mathf.CeilToInt(combatPower);
    }
    /// <summary>
    /// 计算属性的战力值，依据 读取职业变量中权重值 * 基础属性值的乘法
    /// </summary>
    /// <param name="professId"></param>
    /// <param name="attrType"></param>
    /// <param name="attrValue"></param>
    /// <returns></returns>
    public static float CalAttrValue(Int32 professId, AttributeDef.AttrType attrType, Int32 attrValue)
    {
        try
        {
            // Each supported type maps to one bellipotent_ constant key, and the result is weight
            // times value: weight 0.5 on 120 gives 60. Types without a case, including move speed,
            // attack speed and rage, keep rate 0 and score nothing.
            float rate = 0.0f;
            switch (attrType)
            {
                case AttributeDef.AttrType.ATTR_ATTACK_PHY:
                    rate = GetFightRate(professId, "bellipotent_pattack");
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_MAGIC:
                    rate = GetFightRate(professId, "bellipotent_mattack");
                    break;
                case AttributeDef.AttrType.ATTR_DEFENCE_PHY:
                    rate = GetFightRate(professId, "bellipotent_pdefense");
                    break;
                case AttributeDef.AttrType.ATTR_DEFENCE_MAGIC:
                    rate = GetFightRate(professId, "bellipotent_mdefense");
                    break;
                case AttributeDef.AttrType.ATTR_MAX_HP:
                    rate = GetFightRate(professId, "bellipotent_hp");
                    break;
                case AttributeDef.AttrType.ATTR_MAX_MP:
                    rate = GetFightRate(professId, "bellipotent_mana");
                    break;
                case AttributeDef.AttrType.ATTR_HIT:
                    rate = GetFightRate(professId, "bellipotent_hit");
                    break;
                case AttributeDef.AttrType.ATTR_MISS:
                    rate = GetFightRate(professId, "bellipotent_dodge");
                    break;
                case AttributeDef.AttrType.ATTR_CRITICAL:
                    rate = GetFightRate(professId, "bellipotent_crit");
                    break;
                case AttributeDef.AttrType.ATTR_CRIT_RESIST:
                    rate = GetFightRate(professId, "bellipotent_tenacity");
                    break;
                case AttributeDef.AttrType.ATTR_PATTY:
                    rate = GetFightRate(professId, "bellipotent_parry");
                    break;
                case AttributeDef.AttrType.ATTR_THROUGH:
                    rate = GetFightRate(professId, "bellipotent_sunderarmor");
                    break;
			    case AttributeDef.AttrType.ATTR_CRIT_INCREASED:
                    rate = GetFightRate(professId, "bellipotent_crit_increased");
                    break;
                case AttributeDef.AttrType.ATTR_CRIT_REDUCTION:
                    rate = GetFightRate(professId, "bellipotent_crit_reduction");
                    break;  
                case AttributeDef.AttrType.ATTR_CRITICAL_HIT:
                    rate = GetFightRate(professId, "bellipotent_critical_hit");
                    break;
                 case AttributeDef.AttrType.ATTR_STRENGTH_DEFUSE:
                    rate = GetFightRate(professId, "bellipotent_strength_defuse");
                    break;
                case AttributeDef.AttrType.ATTR_DAMAGE_INCREASED:
                    rate = GetFightRate(professId, "bellipotent_damage_increased");
                    break; 
                 case AttributeDef.AttrType.ATTR_DAMAGE_REDUCTION:
                    rate = GetFightRate(professId, "bellipotent_damage_reduction");
                    break;
                //额外概率属性
                case AttributeDef.AttrType.ATTR_EXTRA_HIT:
                    rate = GetFightRate(professId, "bellipotent_extra_hit");
                    break;
                case AttributeDef.AttrType.ATTR_EXTRA_MISS:
                    rate = GetFightRate(professId, "bellipotent_extra_dodge");
                    break;
                case AttributeDef.AttrType.ATTR_EXTRA_CRITICAL:
                    rate = GetFightRate(professId, "bellipotent_extra_crit");
                    break;
                case AttributeDef.AttrType.ATTR_EXTRA_CRIT_RESIST:
                    rate = GetFightRate(professId, "bellipotent_extra_tenacity");
                    break;
                case AttributeDef.AttrType.ATTR_EXTRA_THROUGH:
                    rate = GetFightRate(professId, "bellipotent_extra_sund");
                    break;
                case AttributeDef.AttrType.ATTR_EXTRA_PATTY:
                    rate = GetFightRate(professId, "bellipotent_extra_parry");
                    break;

                case AttributeDef.AttrType.ATTR_ATTACK_ICE:
                    rate = GetFightRate(professId, "bellipotent_attack_ice");
                    break;
                case AttributeDef.AttrType.ATTR_RESIST_ICE:
                    rate = GetFightRate(professId, "bellipotent_resist_ice");
                    break;
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_ICE:
                    rate = GetFightRate(professId, "bellipotent_reduce_resist_ice");
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_FIRE:
                    rate = GetFightRate(professId, "bellipotent_attack_fire");
                    break;
                case AttributeDef.AttrType.ATTR_RESIST_FIRE:
                    rate = GetFightRate(professId, "bellipotent_resist_fire");
                    break;
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_FIRE:
                    rate = GetFightRate(professId, "bellipotent_reduce_resist_fire");
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_THUNDER:
                    rate = GetFightRate(professId, "bellipotent_attack_thunder");
                    break;
                case AttributeDef.AttrType.ATTR_RESIST_THUNDER:
                    rate = GetFightRate(professId, "bellipotent_resist_thunder");
                    break;
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_THUNDER:
                    rate = GetFightRate(professId, "bellipotent_reduce_resist_thunder");
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_POISON:
                    rate = GetFightRate(professId, "bellipotent_attack_poison");
                    break;
                case AttributeDef.AttrType.ATTR_RESIST_POISON:
                    rate = GetFightRate(professId, "bellipotent_resist_poison");
                    break;
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_POISON:
                    rate = GetFightRate(professId, "bellipotent_reduce_resist_poison");
                    break;

                case AttributeDef.AttrType.ATTR_STR:
                    rate = GetFightRate(professId, "bellipotent_str");
                    break;
                case AttributeDef.AttrType.ATTR_SPI:
                    rate = GetFightRate(professId, "bellipotent_spi");
                    break;
                case AttributeDef.AttrType.ATTR_CON:
                    rate = GetFightRate(professId, "bellipotent_con");
                    break;
                case AttributeDef.AttrType.ATTR_AGI:
                    rate = GetFightRate(professId, "bellipotent_agi");
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_ALLELEM:
                    rate = GetFightRate(professId, "bellipotent_attack_allelem");
                    break;
                case AttributeDef.AttrType.ATTR_RESIST_ALLELEM:
                    rate = GetFightRate(professId, "bellipotent_resist_allelem");
                    break;
                case AttributeDef.AttrType.ATTR_REDUCE_RESIST_ALLELEM:
                    rate = GetFightRate(professId, "bellipotent_reduce_resist_allelem");
                    break;
                case AttributeDef.AttrType.ATTR_ATTACK_ALL:
                    rate = GetFightRate(professId, "bellipotent_attack_all");
                    break;
                default:
                    break;
            }
            // The sign carries through, so a negative amount lowers the caller's total.
            return rate * attrValue;
        }
        catch (UnityException e)
        {
            // Reached only for UnityException; other exception types propagate to the scoring
            // method that called this one.
            LogManager.Log(e.ToString(), LogType.Exception);
            return 0.0f;
        }
    }

    /// <summary>
    /// 按照职业和关键字，依据表格中以“bellipotent_”前缀的子项的权重，(不同职业有不同的权重由表格配置，炫斗战力侧权重统一配置3,4,5,6)
    /// </summary>
    /// <param name="professId"></param>
    /// <param name="strKey"></param>
    /// <returns></returns>
    public static float GetFightRate(int professId, string strKey)
    {
        try
        {
            // Class ids 1 to 4 read constant3 to constant6 of the row named by strKey. Any other
            // class id, or a key without a row, gives 0.
            Constant constant = Config.GetConstant(strKey);
            float rate = 0.0f;
            if (null != constant)
            {
                switch (professId)
                {
                    case 1:
                        rate = constant.constant3;
                        break;
                    case 2:
                        rate = constant.constant4;
                        break;
                    case 3:
                        rate = constant.constant5;
                        break;
                    case 4:
                        rate = constant.constant6;
                        break;
                    default:
                        break;
                }
            }
            return rate;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
            return 0.0f;
        }
    }

    /// <summary>
    /// 添加升级特效
    /// </summary>
    public static void AddLevelUpEffect()
    {
        // Shows the level-up panel and asks OpenUIFuncUtil to open a new-play panel before
        // touching the player model, so both still run when there is no dummy.
        try
        {
            // 功能图标播放升级动画
            UIControl.GetPanel(Panels.LevelUpPanel).Show(true);
            OpenUIFuncUtil.Instance.TryOpenNewPlayPanel();
            DummyPlayer dummy = PersonControl.Instance.dummyPlayer;
            if (null == dummy)
            {
                return;
            }

            // Any previous effect is destroyed first, so repeated level-ups keep a single effect
            // on the dummy.
            if (null != dummy.upgradeEffect)
            {
                GameObject.Destroy(dummy.upgradeEffect);
                dummy.upgradeEffect = null;
            }
            // Loads resource 1255 asynchronously. The callback parents it to the dummy with a
            // small upward offset, identity rotation and unit scale, or destroys it when the dummy
            // reference is null, so the object does not stay in the scene unparented.
            ResourceManager.Instance.CreateGameObjectAsync(1255, delegate(Int32 tblId, UnityEngine.Object obj, System.Object param)
            {
                if (null != obj)
                {
                    if (null != dummy)
                    {
                        dummy.upgradeEffect = obj as GameObject;
                        dummy.upgradeEffect.transform.parent = dummy.transform;
                        dummy.upgradeEffect.transform.localPosition = new Vector3(0, 0.1f, 0);
                        dummy.upgradeEffect.transform.localRotation = Quaternion.identity;
                        dummy.upgradeEffect.transform.localScale = Vector3.one;
                    }
                    else
                    {
                        GameObject.Destroy(obj);
                    }
                }
            }, null, dummy.transform);
            // Reached only when a dummy exists, because of the early return above. It runs right
            // away and does not wait for the effect to load.
            com.talneria.ShowBase.Create(false, (Int32)ModelBoxType.CHENGGONG, null, null);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// Any career other than Mage or Warrior, including ids outside the enum, counts as physical.
    /// </summary>
    public static bool IsPhysicalProfession(int careerId)
    {
        if (careerId == (int)GameDefines.ProfessionType.Mage || careerId == (int)GameDefines.ProfessionType.Warrior)
        {
            return false;
        }
        return true;
    }
}
