/*
 * Rates the player's combat power for each game system against per-level threshold rows, and sends
 * the player to the panel, activity or NPC where that power can be raised. Each per-system
 * Evaluate method follows the same steps. It sums the current power for its system from the
 * relevant manager, then looks up the table row whose level equals the player's level. Next it
 * picks that system's five thresholds and turns the sum into a Level. Last, it writes back the
 * threshold for that level and the top threshold as the bar's ends. Separately, getSolutionType
 * maps a copy type to a SolutionType, and OpenPanel turns that value into the matching UI call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SHJX_CORE;
using selnero.message;

/// <summary> 战力评估工具：评估各系统战力并跳转到变强入口 </summary>
public class ExaminationTool : SHJXCORE.Singleton<ExaminationTool>
{
    /// <summary>
    /// 打完副本通关未成功后是否显示刷战力入口
    /// 规则： 精英|联盟副本 战斗后显示 
    /// </summary>
    public bool showExaminationAfterFailedInCopy = false;
    /// <summary>
    /// 通关副本翻牌面板是否显示刷战力按钮
    /// 规则： 通关副本不是第一次通关显示该按钮
    /// </summary>
    public bool showCardCopyPanel = false;

    /// <summary>
    /// Values 1 to 8 map one-to-one onto the func1 to func8 threshold arrays in
    /// GetExaminationLevelParams. Unknown, or any other value, makes Evaluate return lv0 and leaves
    /// its ref outputs untouched.
    /// </summary>
    public enum Category
    {
        Unknown = 0,
        Equip = 1,
        Gem = 2,        
        Skill = 3,
        Fabao = 4,
        Beast = 5,
        Soul = 6,
        XunXian = 7,
        Wing = 8
    }

    /// <summary>
    /// lv0 to lv4 also act as indexes into the five-element threshold arrays. Count (5) is the
    /// minimum array length GetLfetAndRightValue needs before it reads any threshold.
    /// </summary>
    public enum Level
    {
        lv0 = 0,
        lv1 = 1,
        lv2 = 2,
        lv3 = 3,
        lv4 = 4,
        Count = 5
    }

    public enum SolutionBtnFuncType
    {
        None = 0,
        UI = 1,
        NPC = 2,
    }

    public enum SolutionUIType
    {
        None = 0,
        solution_slider = 1,
        solution_Star = 2
    }

  public enum CateCoryType// 推荐战力方案类型
  {
      beStrong = 1,//变强
      ingot = 2,
      exp = 3,
      gold = 4,
      equip = 5,
      gem = 6,
      material = 7,
      other = 8,
  }

  /// <summary>
  /// 系统守门人转向系统类型
  /// </summary>
  public enum SolutionType
  {
      None            = 0,
      CopyWuChangDian = 1,  //穿装备面板      副本（吾常点）
      EquipStrength   = 2,  //点击“装备强化”                      //强化面板
      CopyShenLouHuanJing = 3,  //装备强化                        副本（神楼宦镜）
      EquipJinglian   = 4, //装备精炼  精炼面板
      CopyWanYaoJie   = 5, //精炼面板  副本（晚幺节）
      CopyQianFoShiKu = 6, //镶嵌宝石 副本（千佛石窟）
      GemXiangQian    = 7, //镶嵌宝石   镶嵌界面
      RoleSkill       = 8, //技能升级   技能面板
      CopyXianXiaBang = 9, //技能升级    活动：仙侠榜
      Fabao           = 10, //技能升级 法宝升级 法宝升级
      DailyMission = 11, //法宝升级  活动：关服大计
      Partner      = 12, //招募伙伴     伙伴界面
      SoulRise     = 13, //军魂升级        军魂属性
      CopyZhenYaoTai = 14, //军魂升级       副本（镇幺台）
      SoulSkill      = 15, //军魂升级   军魂技能
      XunXian  = 16,    //军魂升级  寻仙升级 寻仙升级
      GuanFuDJ = 17,     //关服大计            副本（官府大街）
      YaoQianShu = 18,    //吆钱树       吆钱
      GuiYinShan =19,     //进入天魔堂              活动：鬼隐山
      XuanJingShop = 20, //吆钱树    玄晶商城
      TianMoTang = 21, //神龕库   副本: 天魔堂
      ChaoDuYouHun = 22,//翅膀升级       活动：超度幽魂
      JianDanQinXin = 23,//超度幽魂   活动 戒嗔真降
      WingRise = 24,     //翅膀升级   翅膀
      BiWuDaHui = 25, //比武大会  活动：比武大会
      WildBoss = 26,   //超度幽魂 活动：秘境寻宝
      WorldBoss = 27, //世界BOSS   活动：世界BOSS
      GangFight = 28, //攻城掠地开始 活动：攻城略地
      QunMoLuanWu = 29, //群魔乱舞   活动：群魔乱舞
      KeJuHuiKao = 30, //科举会考 周常-科举会考
      LuoYangJiuHui = 31,//洛阳酒会  周常-洛阳酒会
      WeekCycle = 32,    //煮酒论史  周常：煮酒论史
      GangDailyFight = 33, //攻城掠地开始  活动：行会战
      JieHun = 34, //结婚 结婚
      JieYi = 35, //结义  结义
      Rank = 36, //排行榜 排行榜
      CangJinLing =37, //仓劫令  副本：仓劫令
      ReCharge = 38,  //充值  玉玺商城
      Aunction = 39,  //拍卖 拍卖
      Online = 40,     //竞价 在线有礼
      LiveNess = 41, //活跃度 每日活跃度
      LongHanChuJie = 42,//春节许愿 活动：龙汉初劫
      PaoHuanGang =43, //洛阳宴会  活动：跑环刚
      ChuMoLingShop = 44, //包还刚开门 除魔令商店
      RongYuLingShop = 45, //除魔令商店 荣誉令商店
      GoldEquipShop = 46, //荣誉令商店   金装商店
      IngotShop = 47, //金装商店 元宝商店
      SoulShop = 48, //元宝商店 军魂商店
      EquipResolve = 49,  //军魂商店 装备分解
      GangActPamel = 50, //军魂商店  行会活动界面
      EquipWash = 51,     //装备洗练
      GangHome = 52,//行会界面
  }

    /// <summary>
    /// 副本类型转换为守门人转向系统类型
    /// </summary>
    public int getSolutionType(int eType)
    {
        // Stays None for any copy type without a case below, so an unmapped copy type yields 0.
        SolutionType solution = SolutionType.None;
        try
        {
            // The int is cast straight to CopyItemType, so any number is accepted; numbers that
            // match no case fall through to default.
            switch ((CopyItemType)eType)
            {
                case CopyItemType.SMZT: solution = SolutionType.CopyZhenYaoTai; break;
                case CopyItemType.Exp: solution = SolutionType.CopyQianFoShiKu; break;
                case CopyItemType.Money: solution = SolutionType.GuanFuDJ; break;
                case CopyItemType.Equip: solution = SolutionType.CopyWuChangDian; break;
                case CopyItemType.Stone: solution = SolutionType.CopyShenLouHuanJing; break;
                case CopyItemType.Item: solution = SolutionType.CopyWanYaoJie; break;
                case CopyItemType.DailyMission: solution = SolutionType.DailyMission; break;
                case CopyItemType.Pk: solution = SolutionType.CopyXianXiaBang; break;
                case CopyItemType.WuKui: solution = SolutionType.BiWuDaHui; break;
                case CopyItemType.WildBoss: solution = SolutionType.WildBoss; break;
                case CopyItemType.RandCopy: solution = SolutionType.GuiYinShan; break;
                case CopyItemType.WorldBoss: solution = SolutionType.WorldBoss; break;
                case CopyItemType.GangFight: solution = SolutionType.GangFight; break;
                case CopyItemType.Soul: solution = SolutionType.TianMoTang; break;
                case CopyItemType.PVPActivity: solution = SolutionType.QunMoLuanWu; break;
                case CopyItemType.JDQX: solution = SolutionType.JianDanQinXin; break;
                case CopyItemType.CDYH: solution = SolutionType.ChaoDuYouHun; break;
                case CopyItemType.KJHK: solution = SolutionType.KeJuHuiKao; break;
                case CopyItemType.Drink: solution = SolutionType.LuoYangJiuHui; break;
                case CopyItemType.WeekCycle: solution = SolutionType.WeekCycle; break;
                case CopyItemType.GangDailyFight: solution = SolutionType.GangDailyFight; break;
                default: break;
            }
            // Returned as the int value of SolutionType, which is the form OpenPanel takes as its
            // argument.
            return (int)solution;
        }
        catch (Exception)
        {
        }
        // Reached only if the switch throws; it gives the same 0 as SolutionType.None.
        return 0;
    }

    /// <summary>
    /// 是否开启功能(开服天数暂不开放)
    /// </summary>
    public bool ExaminationOpenStatus()
    {
        // A missing "examination_open_level" constant row means the feature is treated as closed
        // rather than open at any level.
        var openLevelCol = Config.GetConstant("examination_open_level");
        if (openLevelCol == null)
            return false;
        // The threshold is inclusive: with constant2 = 30, a level-30 player gets true and a
        // level-29 player gets false.
        return PersonControl.Instance.level >= openLevelCol.constant2;
    }


    /// <summary>
    /// 寻路
    /// </summary>
    static public void FindNpc(int npcId)
    {
        // Any path already in progress is stopped first, even when the NPC lookup below fails. In
        // that case the call only cancels the current walk.
        MinPathFinding.Instance.BreakFindWay();
        SceneNpcInfo sceneNpc = Config.GetSceneNpcInfo(npcId);
        // The path runs from the current scene to the scene that holds the NPC, targeting the
        // NPC's id as a CNpc destination.
        if (sceneNpc != null)
            MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID,
                sceneNpc.sceneId, PathFindingType.CNpc, 0, sceneNpc.id, new Vector3());
    }
    
    /// <summary>
    /// 活动守门人系统打开面板
    /// </summary>
    /// <param name="type">SolutionType</param>
    static public bool OpenPanel(int type)
    {
        try
        {
            // Starts true, so cases that call an opener with no return value count as success.
            // Cases that assign ret pass on the opener's own result instead.
            bool ret = true;
            switch ((SolutionType)type)
            {
                case SolutionType.CopyWuChangDian:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 106); break;
                case SolutionType.EquipStrength:
                    {
                        // When the strengthen function is locked, a red floating tip from
                        // dictionary entry 6843 is shown and false is returned without opening
                        // anything.
                        if (!EquipDataModle.Instance.functionOpen(EquipSmelterType.Strength))
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6843)._CN, Color.red);
                            return false;
                        }
                        else
                            OpenUIFuncUtil.Instance.OpenEquipOptPanel(EquipSmelterType.Strength);
                        break;
                    }
                case SolutionType.CopyShenLouHuanJing:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 104); break;
                case SolutionType.EquipJinglian:
                    {
                        // Same locked-function check as strengthening, but for refining, with the
                        // tip text from dictionary entry 6844.
                        if (!EquipDataModle.Instance.functionOpen(EquipSmelterType.Refine))
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6844)._CN, Color.red);
                            return false;
                        }
                        else
                            OpenUIFuncUtil.Instance.OpenEquipOptPanel(EquipSmelterType.Refine);
                        break;
                    }
                case SolutionType.CopyWanYaoJie:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 105); break;
                case SolutionType.CopyQianFoShiKu:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 101); break;
                case SolutionType.GemXiangQian:
                    // The second-level UI is initialised before GetPanel is called, so the gem
                    // panel exists by the time Show is called on it.
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.GemPanel);
                    UIControl.Instance.PanelManager.GetPanel(Panels.GemPanel).Show(true);
                    break;
                case SolutionType.RoleSkill:
                    // The static tab selection is set before Init and Show, so the skill panel
                    // opens on the player-skill view.
                    SkillPanel.CurSkillPanelType = SkillPanel.SkillPanelTypeEnum.PlayerSkillPanel;
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.SkillPanel);
                    UIControl.Instance.PanelManager.GetPanel(Panels.SkillPanel).Show(true);
                    break;
                case SolutionType.CopyXianXiaBang://活动：仙侠榜
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.ArenaPkPanel, 8);
                    break;
                case SolutionType.Fabao:
                    // ret takes whatever OpenFabaoPanel reports, so a failure to open is passed
                    // back to the caller.
                    ret = OpenUIFuncUtil.Instance.OpenFabaoPanel(); ; break;
                case SolutionType.DailyMission:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GuanFuXuanShang, 7); break;
                case SolutionType.Partner:
                    OpenUIFuncUtil.Instance.OpenPartnerPanel();
                    break;
                case SolutionType.SoulRise:
                    ret = OpenUIFuncUtil.Instance.OpenSoulPanel(SoulPanel.OpenPanelType.SoulAttr);
                    break;
                case SolutionType.CopyZhenYaoTai:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 1);
                    break;
                case SolutionType.SoulSkill:
                    ret = OpenUIFuncUtil.Instance.OpenSoulPanel(SoulPanel.OpenPanelType.SoulSkill);
                    break;
                case SolutionType.XunXian:
                    OpenUIFuncUtil.Instance.OpenXunXianPanel(XunXianPanel.OpenPanelType.XunXian); 
                    break;
                case SolutionType.GuanFuDJ:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 102);
                    break;
                case SolutionType.YaoQianShu: //吆钱树-》钱树
                    {
                        // Initialised only when the panel has not been created yet; later calls
                        // reuse the existing panel and just show it.
                        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.DSCJPanel))
                            UIControl.Instance.Init(UIControl.SecendLevelUIType.DSCJPanel);
                        UIControl.Instance.PanelManager.GetPanel(Panels.DSCJPanel).Show(true);
                    }
                    break;
                case SolutionType.GuiYinShan://吆钱树-》鬼隐山
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.SpecialTimeAct, 15); break;
                case SolutionType.XuanJingShop://吆钱树-》玄晶商店
                    OpenUIFuncUtil.Instance.OpenShopPanel(ShopDef.ShopType.STONE_SHOP); break;
                case SolutionType.TianMoTang://副本天魔堂
                      OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.DailyCopyPanel, 107); break;
                case SolutionType.ChaoDuYouHun:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.ChaoDuYouHun, 22);
                    break;
                case SolutionType.JianDanQinXin:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.JianDanQinXin, 21);
                    break;
                case SolutionType.WingRise:
                    ret = OpenUIFuncUtil.Instance.OpenWingPanel();//点击“翅膀升级”          翅膀面板
                    break;
                case SolutionType.BiWuDaHui:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.WukuiPanel, 9);
                    break;
                case SolutionType.WildBoss:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.SpecialTimeAct, 10);
                    break;
                case SolutionType.WorldBoss:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.WorldBoss, 16);//活动：世界BOSS
                    break;
                case SolutionType.GangFight:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangFight, 18);//活动：攻城掠地开始
                    break;
                case SolutionType.QunMoLuanWu:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.PVPActivityPanel, 20);
                    break;
                case SolutionType.KeJuHuiKao://科举会考
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.WeekCopyPanel, 23);
                    break;
                case SolutionType.LuoYangJiuHui://洛阳酒会
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.Drink, 24);
                    break;
                case SolutionType.WeekCycle://周常：煮酒论史
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.ZhouPaoHuan, 37);
                    break;
                case SolutionType.GangDailyFight:
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangFight, 38);//行会战
                    break;
                // Unlike the panel cases, this one starts NPC navigation through FriendManager
                // instead of opening a UI.
                case SolutionType.JieHun://结婚 NPC
                    FriendManager.Instance.GoToMarriageNpc();
                    break;
                case SolutionType.JieYi://结义 NPC
                    FriendManager.Instance.GoToJieYiNpc();
                    break;
                case SolutionType.Rank:
                    OpenUIFuncUtil.Instance.OpenRankPanel();
                    break;
                case SolutionType.CangJinLing://副本：仓劫令
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.NormalCopyPanel, 3);
                    break;
                case SolutionType.ReCharge://充值玉玺商城
                    // Recharge goes through the VIP panel with the charge tab, not through
                    // OpenUIFuncUtil.
                    ChargeDataModel.Instance.OpenVipPanel(vipType.charge);
                    break;
                case SolutionType.Aunction://拍卖
                    OpenUIFuncUtil.Instance.OpenAuctionPanel();
                    break;
                case SolutionType.Online://竞拍在线有礼
                    OpenUIFuncUtil.Instance.OpenRewardDailyPanel(RewardType.OnLine);
                    break;
                case SolutionType.LiveNess://活跃度（每日活跃度）
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.Default, 0);
                    break;
                case SolutionType.LongHanChuJie://活动：龙汉初劫
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.Dragon, 40);
                    break;
                case SolutionType.PaoHuanGang://洛阳宴会
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangCycle, 32);
                    break;
                case SolutionType.ChuMoLingShop://除魔令商店
                    ret = OpenUIFuncUtil.Instance.OpenChuMoLingShop();
                    break;
                case SolutionType.RongYuLingShop://荣誉令商店
                    ret = OpenUIFuncUtil.Instance.OpenExchangeShopPanel();
                    break;
                case SolutionType.GoldEquipShop://金装商店
                    ret = OpenUIFuncUtil.Instance.OpenGoldShopPanel();
                    break;
                case SolutionType.IngotShop://元宝商店
                    ret = OpenUIFuncUtil.Instance.OpenIngotShopPanel();
                    break;
                case SolutionType.SoulShop://军魂商店
                    ret = OpenUIFuncUtil.Instance.OpenSoulPanel(SoulPanel.OpenPanelType.SoulShop);
                    break;
                case SolutionType.EquipResolve:
                    OpenUIFuncUtil.Instance.OpenEquipOptPanel(EquipSmelterType.Resolve);
                    break;
                case SolutionType.GangActPamel:
                     ret= GangCtrl.Instance.OpenGangActivityPanel();
                    break;
                case SolutionType.GangHome:
                    ret = GangCtrl.Instance.OpenGangHomePanel();
                    break;
                case SolutionType.EquipWash:
                    OpenUIFuncUtil.Instance.OpenEquipOptPanel(EquipSmelterType.Wash);
                    break;
                // Any type without a case, including None, returns false so the caller knows
                // nothing was opened.
                default: ret = false; break;
            }
            return ret;
        }
        catch (Exception e)
        {
            // Only the stack trace is logged. The method then falls through to return false.
            LogManager.Log(e.StackTrace, LogType.manhuang);
        }
        return false;
    }

    /// <summary>
    /// 计算总的推荐战力值
    /// </summary>
    public int getRecommendPower()
    {
        // Resolves the table row for the player's current level; with no matching row the
        // recommendation is 0.
        ExaminationLevel levelTbl = GetExaminationLevelTbl(PersonControl.Instance.level);
        if (levelTbl != null)
        {
            // Index 3 is the lv3 threshold of the overall combat-power row, used as the single
            // recommended value.
            return levelTbl.recommendCombatPower[3];
        }
        return 0;
    }

    public Level EvaluatePower()
    {
        ExaminationLevel levelTbl = GetExaminationLevelTbl(PersonControl.Instance.level);
        if (levelTbl != null)
        {
            // The player's total combat power is graded against recommendCombatPower with the same
            // bracket rules as the per-system thresholds.
            return GetLevel(PersonControl.Instance.combatPower, levelTbl.recommendCombatPower);
        }
        // With no table row for this level, the rating defaults to lv3 rather than lv0.
        return Level.lv3;
    }

    /// <summary>
    /// Dispatches on catgr to the per-system evaluator. currentValue receives the summed power, and
    /// leftValue and rightValue receive the bar ends for the resulting level.
    /// </summary>
    public Level Evaluate(int catgr, ref int currentValue, ref int leftValue, ref int rightValue)
    {
        Category category = (Category)catgr;
        // Returned as-is for an unknown category, with the ref arguments left as the caller passed
        // them.
        Level level = Level.lv0;
        switch (category)
        {
            case Category.Equip:
                level = EvaluateEquip(ref currentValue, ref leftValue, ref rightValue);
                break;
            case Category.Gem:
                level = EvaluateGem(ref currentValue, ref leftValue, ref rightValue);
                break;
            case Category.Skill:
                level = EvaluateSkill(ref currentValue, ref leftValue, ref rightValue);
                break;
            case Category.Fabao:
                level = EvaluateFabao(ref currentValue, ref leftValue, ref rightValue);
                break;
            case Category.Beast:
                level = EvaluateBeast(ref currentValue, ref leftValue, ref rightValue);
                break;
            case Category.Soul:
                level = EvaluateSoul(ref currentValue, ref leftValue, ref rightValue);
                break;
            case Category.XunXian:
                level = EvaluateXunXian(ref currentValue, ref leftValue, ref rightValue);
                break;
            case Category.Wing:
                level = EvaluateWing(ref currentValue, ref leftValue, ref rightValue);
                break;
            default: break;
        }
        return level;
    }

    Level EvaluateEquip(ref int currentValue, ref int leftValue, ref int rightValue)
    {
        // Reset before summing, so the caller's incoming value never leaks into the total.
        currentValue = 0;
        foreach (KeyValuePair<int, ItemData> kvp in BagManager.Instance.Wear_EquipList)
        {
            // Slots with templateId 0 or less are empty and add nothing. Every worn item above 0
            // adds its career-specific power.
            if (kvp.Value.templateId > 0)
            {
                currentValue += AttrUtility.CalEquipCombatPower(PersonControl.Instance.careerId, kvp.Value);
            }
        }

        // Same tail as every evaluator: the level row, then this category's thresholds, then the
        // bracket, then the bar ends. A null row gives lv0 and leaves leftValue and rightValue
        // unchanged.
        ExaminationLevel levelTbl = GetExaminationLevelTbl(PersonControl.Instance.level);
        int[] levelValues = GetExaminationLevelParams(Category.Equip, levelTbl);
        Level level = GetLevel(currentValue, levelValues);
        GetLfetAndRightValue(level, levelValues, ref leftValue, ref rightValue);
        return level;
    }

    Level EvaluateGem(ref int currentValue, ref int leftValue, ref int rightValue)
    {
        currentValue = 0;
        // Walks a fixed 51 body gem slots by index. Slots that are null or hold itemId 0 are
        // skipped.
        for (int index = 0; index < 51; ++index)
        {
            ItemData gem = GemManager.Instance.BodyGemList[index];
            if (gem != null && gem.itemId > 0)
            {
                currentValue += AttrUtility.CalGemCombatPower(PersonControl.Instance.careerId, gem);
            }
        }

        ExaminationLevel levelTbl = GetExaminationLevelTbl(PersonControl.Instance.level);
        int[] levelValues = GetExaminationLevelParams(Category.Gem, levelTbl);
        Level level = GetLevel(currentValue, levelValues);
        GetLfetAndRightValue(level, levelValues, ref leftValue, ref rightValue);
        return level;
    }

    Level EvaluateSkill(ref int currentValue, ref int leftValue, ref int rightValue)
    {
        currentValue = 0;
        // Iterates SkillCount entries of PlayerSkillList. Ids of 0 or less are empty slots.
        for (int i = 0; i < HeroSkillManager.Instance.SkillCount; i++)
        {
            int skillId = HeroSkillManager.Instance.PlayerSkillList[i];
            if (skillId > 0)
            {
               SkillBase skill = Config.GetSkillBase(skillId);
               // The skill is counted only when its config row exists, but the power itself comes
               // from the skill id. The result is truncated to int.
               if (skill != null)
               {
                   currentValue += (int)AttrUtility.GetSkillAttrCombatEffectiveness(skillId);
               }
            }
        }

        ExaminationLevel levelTbl = GetExaminationLevelTbl(PersonControl.Instance.level);
        int[] levelValues = GetExaminationLevelParams(Category.Skill, levelTbl);
        Level level = GetLevel(currentValue, levelValues);
        GetLfetAndRightValue(level, levelValues, ref leftValue, ref rightValue);
        return level;
    }

    Level EvaluateFabao(ref int currentValue, ref int leftValue, ref int rightValue)
    {
        currentValue = 0;
        // With no magic-treasure info, or no config row for its ShowId, the value stays 0 and
        // grades against thresholds from zero.
        if (PersonControl.Instance.FabaoInfo != null)
        {
            FabaoBase fabaoCol = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.ShowId);
            if (fabaoCol != null)
            {
                // Power comes from the config row plus the player's treasure skill id array, as a
                // single value rather than a sum.
                currentValue = AttrUtility.CalFaBaoCombatPower(PersonControl.Instance.careerId, fabaoCol, PersonControl.Instance.fabaoSkillIDArray);
            }
        }

        ExaminationLevel levelTbl = GetExaminationLevelTbl(PersonControl.Instance.level);
        int[] levelValues = GetExaminationLevelParams(Category.Fabao, levelTbl);
        Level level = GetLevel(currentValue, levelValues);
        GetLfetAndRightValue(level, levelValues, ref leftValue, ref rightValue);
        return level;
    }

    Level EvaluateBeast(ref int currentValue, ref int leftValue, ref int rightValue)
    {
        currentValue = 0;
        // All obtained mounts are summed, not only the one currently ridden.
        IList<Msg_RideInfo> obtaindBeasts = PersonControl.Instance.BeastsObtained;
        for (int i = 0; i < obtaindBeasts.Count; ++i)
        {
            Msg_RideInfo info = obtaindBeasts[i];
            RideBase beastCol = Config.GetRideBase(info.TempleteId);
            if (beastCol != null)
            {
                // Each mount's fractional power is rounded up before it is added. For example,
                // 10.2 and 5.1 add up to 11 + 6 = 17, not 15.
                currentValue += Mathf.CeilToInt(AttrUtility.CalRideCombatPower(PersonControl.Instance.careerId, beastCol));
            }
        }

        ExaminationLevel levelTbl = GetExaminationLevelTbl(PersonControl.Instance.level);
        int[] levelValues = GetExaminationLevelParams(Category.Beast, levelTbl);
        Level level = GetLevel(currentValue, levelValues);
        GetLfetAndRightValue(level, levelValues, ref leftValue, ref rightValue);
        return level;
    }

    Level EvaluateSoul(ref int currentValue, ref int leftValue, ref int rightValue)
    {
        currentValue = 0;
        //防
        currentValue += AttrUtility.GetSoulsDefenceCombatEffectiveness();
        //攻
        int idx = SoulManager.Instance.GetSoulIndex(SoulManager.Instance.FightSoulId);
        // A negative index means the fighting soul id was not found, so only the defence part
        // counted above remains in the total.
        if (idx >= 0)
        {
            SoulData soul = SoulManager.Instance.SoulsInfo[idx];
            if (soul != null)
            {
                // The attack part is taken only from the soul currently set to fight and is
                // truncated to int.
                currentValue += (int)AttrUtility.GetSoulAttrCombatEffectiveness(soul, PersonControl.Instance.careerId, true);
            }
        }
      
        ExaminationLevel levelTbl = GetExaminationLevelTbl(PersonControl.Instance.level);
        int[] levelValues = GetExaminationLevelParams(Category.Soul, levelTbl);
        Level level = GetLevel(currentValue, levelValues);
        GetLfetAndRightValue(level, levelValues, ref leftValue, ref rightValue);
        return level;
    }

    Level EvaluateXunXian(ref int currentValue, ref int leftValue, ref int rightValue)
    {
        currentValue = 0;
        // The zeroing above is overwritten here. The value is whatever the manager reports for the
        // equipped pieces.
        currentValue = XunXianManager.Instance.GetEquipCombatPower();

        ExaminationLevel levelTbl = GetExaminationLevelTbl(PersonControl.Instance.level);
        int[] levelValues = GetExaminationLevelParams(Category.XunXian, levelTbl);
        Level level = GetLevel(currentValue, levelValues);
        GetLfetAndRightValue(level, levelValues, ref leftValue, ref rightValue);
        return level;
    }

    Level EvaluateWing(ref int currentValue, ref int leftValue, ref int rightValue)
    {
        currentValue = 0;
        WingBase wingCol = Config.GetWingBase(WingManager.Instance.WingLevel);
        if (wingCol != null)
        {
            // Uses the config row for the current wing level together with a list built from the
            // keys of WingList. A missing row leaves the value at 0.
            currentValue = AttrUtility.CalWingCombatPower(PersonControl.Instance.careerId, wingCol, new List<int>(WingManager.Instance.WingList.Keys));
        }

        ExaminationLevel levelTbl = GetExaminationLevelTbl(PersonControl.Instance.level);
        int[] levelValues = GetExaminationLevelParams(Category.Wing, levelTbl);
        Level level = GetLevel(currentValue, levelValues);
        GetLfetAndRightValue(level, levelValues, ref leftValue, ref rightValue);
        return level;
    }

    /// <summary>
    /// Scans every loaded row and returns the first one whose level equals
    /// PersonControl.Instance.level. It returns null when no row matches.
    /// </summary>
    ExaminationLevel GetExaminationLevelTbl(int roleLevel)
    {
        foreach (KeyValuePair<int, ExaminationLevel> kvp in ExaminationLevel.m_dicValues)
        {
            ExaminationLevel col = kvp.Value;
            // Null rows in the dictionary are skipped rather than throwing.
            if (col!=null && col.level == PersonControl.Instance.level)
            {
                return col;
            }
        }
        return null;
    }

    /// <summary>
    /// Picks the threshold array for one category from a level row. Both a null row and an unmapped
    /// category give null, which GetLevel treats as lv0.
    /// </summary>
    int[] GetExaminationLevelParams(Category category, ExaminationLevel levelTbl)
    {
        if (levelTbl == null) return null;
        switch (category)
        {
            case Category.Equip: return levelTbl.func1;
            case Category.Gem: return levelTbl.func2;
            case Category.Skill: return levelTbl.func3;
            case Category.Fabao: return levelTbl.func4;
            case Category.Beast: return levelTbl.func5;
            case Category.Soul: return levelTbl.func6;
            case Category.XunXian: return levelTbl.func7;
            case Category.Wing: return levelTbl.func8;
            default: break;
        }
        return null;
    }

    /// <summary>
    /// Finds the bracket that holds value. values[i] is the lower bound of level i, and the last
    /// bound is open-ended.
    /// </summary>
    Level GetLevel(int value, int[] values)
    {
        Level level = Level.lv0;
        if (values != null)
        {
            // Brackets are half-open. With values {100,200,300,400,500}: 250 matches [200,300) and
            // gives lv2, 500 gives lv4, and 50 matches none and stays lv0.
            if (value >= values[(int)Level.lv0] && value < values[(int)Level.lv1])
            {
                level = Level.lv0;
            }
            else if (value >= values[(int)Level.lv1] && value < values[(int)Level.lv2])
            {
                level = Level.lv1;
            }
            else if (value >= values[(int)Level.lv2] && value < values[(int)Level.lv3])
            {
                level = Level.lv2;
            }
            else if (value >= values[(int)Level.lv3] && value < values[(int)Level.lv4])
            {
                level = Level.lv3;
            }
            else if (value >= values[(int)Level.lv4])
            {
                level = Level.lv4;
            }
        }
        // A null array, or a value below values[0], both return the default lv0.
        return level;
    }

    /// <summary>
    /// Writes the bar's start as the threshold of the reached level and its end as the top (lv4)
    /// threshold. For lv2 with {100,200,300,400,500}, that gives left 300 and right 500.
    /// </summary>
    void GetLfetAndRightValue(Level level, int[] values, ref int leftValue, ref int rightValue)
    {
        // A null array, or one with fewer than five entries, returns early and leaves both ref
        // values as they were.
        if (values == null || values.Length < (int)Level.Count) return;
        leftValue = values[(int)level];
        rightValue = values[(int)Level.lv4];
    }
}
