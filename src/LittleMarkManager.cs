/*
 * Recomputes the little-mark indicators on the main, function and feature panels once per tick
 * from the state of the game's managers. OnTick calls one handler per feature. Each handler gets a
 * boolean, either from a flag another manager keeps or by scanning config and item counts itself.
 * It then pushes that boolean to each panel that UIControl returns, and panels that aren't loaded
 * are skipped. Some handlers also write their results back into shared manager fields (skill, ride
 * and XunXian flags), and OnHeadBtnHandle combines those fields, so it has to run after the
 * handlers that set them.
 */
using System.Diagnostics;
using UnityEngine;
using SHJXCORE;
using selnero;


public class LittleMarkManager : SHJXCORE.Singleton<LittleMarkManager>
{
    #region 生命周期
    /// <summary>
    /// Entry point, meant to be invoked each tick. The order matters: OnPlayerSkillHandle,
    /// OnRideHandle and OnXunXianHandle rewrite flags that OnHeadBtnHandle reads. Calling
    /// OnHeadBtnHandle after them makes the head button show this tick's values rather than the
    /// previous tick's.
    /// </summary>
    public void OnTick()
    {
        OnPlayerSkillHandle();
        OnMailHandle();
        OnRideHandle();
        OnXunXianHandle();
        OnPkHandle();
        OnActivityHandle();
        OnCopyHandle();
        OnWonderfulActivityHandle();
        OnRewardHandle();
        OnMissionHandle();
        OnChargeActivityHandle();
        OnFirstChargeHandle();
        OnWingHandle();
        OnSevenDayActHandle();
        OnGangHandle();
        OnResourceFindHandle();
        OnHeadBtnHandle();
        OnVipBtnHandle();
    }
    #endregion
    /// <summary>
    /// Lights the head button when any sub-feature needs attention: new mail, a player or fabao
    /// skill ready to level up, a gang or fabao-attribute mark, a ride that can evolve, a XunXian
    /// tip not yet shown today, or at least one soul red dot. Evaluation stops at the first true
    /// term.
    /// </summary>
    private void OnHeadBtnHandle()
    {
        bool result = false;
        if (MailManager.Instance.bHasNewMail
            || HeroSkillManager.Instance.bHasLevelUpPlayerSkill
            || GangManager.Instance.ShowLittleMark()
            || FabaoAttrPanel.iSShowRedMark()
            || HeroSkillManager.Instance.bHasLevelUpFabaoSkill
            || RideManager.bShowTips
            || (XunXianManager.Instance.bShowTips && !XunXianManager.Instance.bAlreadyShowTips)
            || SoulManager.Instance.SoulRedDots.Count > 0)
        {
            result = true;
        }

        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel)
        {
            mainPanel.SetLittleMarkStatus(Enum_LittleMarkType.HeadBtn, result);
        }
    }

    #region 人物技能
    /// <summary>
    /// Recomputes the level-up flags from scratch each tick. The overall flag and each visited
    /// entry of PlayerSkillCanLevelUpList are cleared first, so a skill that stops qualifying loses
    /// its mark on the next tick. PlayerSkillCanLevelUpList is indexed in step with
    /// PlayerSkillList, so it needs at least as many entries.
    /// </summary>
    private void OnPlayerSkillHandle()
    {
        HeroSkillManager.Instance.bHasLevelUpPlayerSkill = false;
        for (int i = 0; i < HeroSkillManager.Instance.PlayerSkillList.Length; i++)//人物技能
        {
            HeroSkillManager.Instance.PlayerSkillCanLevelUpList[i] = false;
            int skillId = HeroSkillManager.Instance.PlayerSkillList[i];
            SkillBase data = Config.GetSkillBase(skillId);
            if (data == null)
            { continue; }

            // A negative configured level marks a locked skill. Locked skills and skills whose
            // required level is above the player's are skipped.
            if (data.level < 0)//未解锁
            { continue; }

            if (PersonControl.Instance.level < data.level)
            {
                continue;
            }
            // The next-level skill (aftSkill) must exist in config, and its level must not exceed
            // the player's. Example: at player level 30, a level-20 skill whose next step needs
            // level 35 gets no mark.
            SkillBase aftSkillData = Config.GetSkillBase(data.aftSkill);
            if (aftSkillData == null) { continue; }
            if (PersonControl.Instance.level < aftSkillData.level) { continue; }

            // Each of the three costs is checked only when its item id is nonzero, so a zero id
            // means that cost is absent. Otherwise the owned count (GetItemCount called with true)
            // must reach the configured amount.
            if (data.costMoney != 0 && ItemHelper.GetItemCount(data.costMoney, true) < data.moneyCount) { continue; }

            if (data.costSpirit != 0 && ItemHelper.GetItemCount(data.costSpirit, true) < data.spiritCount) { continue; }

            if (data.costItem != 0 && ItemHelper.GetItemCount(data.costItem, true) < data.itemCount) { continue; }

            // Reaching here means every check passed. Once set, the overall flag stays true for
            // the rest of the loop.
            HeroSkillManager.Instance.PlayerSkillCanLevelUpList[i] = true;

            HeroSkillManager.Instance.bHasLevelUpPlayerSkill = true;
        }

        //法宝技能
        HeroSkillManager.Instance.bHasLevelUpFabaoSkill = HeroSkillManager.Instance.CheckAllFabaoSkillLevelUpStatus();

        // The function panel gets only the player-skill mark. The skill panel below also gets the
        // fabao mark and, when its sub-panels are loaded, tells them to refresh their own marks
        // from the flags computed above.
        MainFuncPanel mainFuncPanel = UIControl.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
        if (null != mainFuncPanel)
        {
            mainFuncPanel.SetLittleMarkStatus(Enum_LittleMarkType.PlayerSkill, HeroSkillManager.Instance.bHasLevelUpPlayerSkill);
        }


        SkillPanel skillPanel = UIControl.GetPanel(Panels.SkillPanel) as SkillPanel;
        if (null != skillPanel)
        {
            skillPanel.SetLittleMarkStatus(Enum_LittleMarkType.PlayerSkill, HeroSkillManager.Instance.bHasLevelUpPlayerSkill);
            skillPanel.SetLittleMarkStatus(Enum_LittleMarkType.FaBaoSkill, HeroSkillManager.Instance.bHasLevelUpFabaoSkill);
            if (null != skillPanel.GetPlayerSkillPanel())
            {
                skillPanel.GetPlayerSkillPanel().SetLittleMarkStatus();
            }
            if (null != skillPanel.GetFabaoSkillPanel())
            {
                skillPanel.GetFabaoSkillPanel().SetLittleMarkStatus();
            }
        }
    }

    private void OnFaBaoSkillHandle()
    {

    }

    #endregion

    #region 邮件
    /// <summary>
    /// Mail needs no computation: MailManager's flag is copied to the function panel and the social
    /// panel.
    /// </summary>
    private void OnMailHandle()
    {
        MainFuncPanel mainFuncPanel = UIControl.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
        if (null != mainFuncPanel)
        {
            mainFuncPanel.SetLittleMarkStatus(Enum_LittleMarkType.Mail, MailManager.Instance.bHasNewMail);
        }
        SocialPanel socialPanel = UIControl.GetPanel(Panels.SocialPanel) as SocialPanel;
        if (null != socialPanel)
        {
            socialPanel.SetLittleMarkStatus(Enum_LittleMarkType.Mail, MailManager.Instance.bHasNewMail);
        }
    }
    #endregion

    #region  特色活动 每日活动 活动中心 世界BOSS
    /// <summary>
    /// Sets the activity mark when at least one sub-activity under any category in
    /// GameDefines.activity_category_ids is open at the player's level, inside its open time and
    /// not finished. Categories or sub-activities missing from config, and categories without a
    /// sub-activity list, are skipped.
    /// </summary>
    private void OnActivityHandle()
    {
        bool flag = false;
        for (int i = 0; i < GameDefines.activity_category_ids.Length; i++)
        {
            CommonActivityReference activityReference = Config.GetCommonActivityReference(GameDefines.activity_category_ids[i]);

            if (activityReference == null) { continue; }

            int[] subActivityList = activityReference.subActivityList;
            if (subActivityList == null) { continue; }

            for (int j = 0; j < subActivityList.Length; j++)
            {
                CommonActivityReference subActivityReference = Config.GetCommonActivityReference(subActivityList[j]);
                if (subActivityReference == null) { continue; }

                // All three conditions must hold. The loop keeps scanning after a match, so every
                // entry is evaluated, but the result stays true.
                if (CommonActivityManager.IsOpenLevel(subActivityReference) && CommonActivityManager.IsInOpenTime(subActivityReference) && !CommonActivityManager.IsFinished(subActivityReference))
                {
                    flag = true;
                }
            }
        }

        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel)
        {
            mainPanel.SetLittleMarkStatus(Enum_LittleMarkType.Activity, flag);
        }
    }
    #endregion

    #region 挑战副本
    /// <summary>
    /// Same scan as OnActivityHandle, run over the copy category ids and written to the Copy mark.
    /// </summary>
    private void OnCopyHandle()
    {
        bool flag = false;
        for (int i = 0; i < GameDefines.copy_category_ids.Length; i++)
        {
            CommonActivityReference activityReference = Config.GetCommonActivityReference(GameDefines.copy_category_ids[i]);

            if (activityReference == null) { continue; }

            int[] subActivityList = activityReference.subActivityList;
            if (subActivityList == null) { continue; }

            for (int j = 0; j < subActivityList.Length; j++)
            {
                CommonActivityReference subActivityReference = Config.GetCommonActivityReference(subActivityList[j]);
                if (subActivityReference == null) { continue; }
                if (CommonActivityManager.IsOpenLevel(subActivityReference) && CommonActivityManager.IsInOpenTime(subActivityReference) && !CommonActivityManager.IsFinished(subActivityReference))
                {
                    flag = true;
                }
            }
        }

        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel)
        {
            mainPanel.SetLittleMarkStatus(Enum_LittleMarkType.Copy, flag);
        }
    }
    #endregion

    #region 竞技
    private void OnPkHandle()
    {
        if (null != PKDataModel.Instance.ArenaPanel)
        {
        }
    }
    #endregion

    #region 精彩活动
    /// <summary>
    /// The reward mark follows HaveReward &gt; 0. Separately, the wonderful-activity entry on the
    /// main panel is opened or closed according to haveActivity. Both steps are skipped when the
    /// main panel isn't loaded.
    /// </summary>
    void OnWonderfulActivityHandle()
    {
        //精彩活动 
        MainPanel mainpanel = UIControl.GetPanel("MainPanel") as MainPanel;
        ActivityDataModle model = ActivityDataModle.Instance;
        bool isCanReward = false;
        if (model.HaveReward > 0)
        {
            isCanReward = true;
        }
        if (isCanReward)
        {
            if (null != mainpanel)
            {
                mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.WonderfulActivity, true);
            }
        }
        else
        {
            if (null != mainpanel)
            {
                mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.WonderfulActivity, false);
            }
        }

        if (model.haveActivity)
        {
            if (null != mainpanel)
            {
                mainpanel.OpenWonderfulActivity(true);
            }
        }
        else
        {
            if (null != mainpanel)
            {
                mainpanel.OpenWonderfulActivity(false);
            }
        }
    }
    #endregion

    #region 金币摇钱树
    private void OnDSCJHandle()
    {
        MainPanel mainpanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (mainpanel != null)
        {
            if (RewardDataManager.Instance.HaveFreeDJTime > 0)
            {
                mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.moneyMaker, true);
            }
            else
            {
                mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.moneyMaker, false);
            }
        }
    }
    #endregion

    #region 坐骑  幻兽
    /// <summary>
    /// Rebuilds the ride evolution tips. showTipsList and bShowTips are reset first, so entries
    /// from an earlier tick never linger. Each obtained beast is then checked for whether the
    /// player holds enough of its evolution item.
    /// </summary>
    private void OnRideHandle()
    {
        RideManager.showTipsList.Clear();
        RideManager.bShowTips = false;

        //坐骑
        var list = PersonControl.Instance.BeastsObtained;
        int count = list.Count;
        for (int i = 0; i < count; i++)
        {
            selnero.message.Msg_RideInfo info = list[i];
            RideBase rideBase = Config.GetRideBase(info.TempleteId);
            // Beasts with a positive activeTime, and those with a negative netxRideId, are not
            // considered for evolution.
            if (rideBase.activeTime > 0) { continue; }

            if (rideBase.netxRideId < 0) { continue; }

            RideEvolution rideEvolution = Config.GetRideEvolution(rideBase.rideLevel);
            int[] cost = null;
            // The cost row comes from the RideEvolution entry for this ride level and is picked by
            // quality 1 to 5. Any other quality leaves cost null, and the beast is skipped.
            switch (rideBase.rideQuality)
            {
                case 1://白
                    cost = rideEvolution.upgradeWhite;
                    break;
                case 2://蓝
                    cost = rideEvolution.upgradeBlue;
                    break;
                case 3://紫
                    cost = rideEvolution.upgradePurple;
                    break;
                case 4://金
                    cost = rideEvolution.upgradeGolden;
                    break;
                case 5://橙
                    cost = rideEvolution.upgradeOrange;
                    break;
                default:
                    break;
            }

            if (cost == null) { continue; }

            // A cost row is read as item id at index 0 and required count at index 2. Example: if
            // the row asks for 10 of an item, owning 12 passes and owning 9 does not.
            int itemID = cost[0];
            int itemQuality = cost[1];
            int itemCount = cost[2];


            Item item = Config.GetItem(itemID);
            int iHaveCount = ItemHelper.GetItemCount(itemID);
            if (iHaveCount >= itemCount)
            {
                // The tip is keyed by the beast's index i in BeastsObtained. Because the list was
                // cleared above, each index is added at most once per tick.
                RideManager.showTipsList.Add(i, true);
                RideManager.bShowTips = true;
            }
        }

        MainFuncPanel mainFuncPanel = UIControl.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
        if (null != mainFuncPanel)
        {
            mainFuncPanel.SetLittleMarkStatus(Enum_LittleMarkType.Ride, RideManager.bShowTips);
        }


        // The beast panel is refreshed only while the partner panel is shown.
        PartnerPanel partnerPanel = UIControl.GetPanel<PartnerPanel>(Panels.PartnerPanel); ;
        if (null != partnerPanel && partnerPanel.IsShown)
        {
            BeastPanel beastPanel = partnerPanel.GetBeastPanel();
            if (null != beastPanel)
            {
                beastPanel.RefreshTipsPanel();
            }
        }
    }
    #endregion

    #region 寻仙
    /// <summary>
    /// Decides the XunXian tip, starting with bShowTips cleared. If this isn't the first entry and
    /// the date stored under guid + EnterGameFlag is today, bAlreadyShowTips is set. The method
    /// then returns before any panel is updated.
    /// </summary>
    private void OnXunXianHandle()
    {
        XunXianManager.Instance.bShowTips = false;

        if (!PersonControl.Instance.bFirstEnterGame
            && DataStorage.GetInstance.IsHaveKey(PersonControl.Instance.guid + GameDefines.EnterGameFlag))
        {
            int dateTime = 0;
            DataStorage.GetInstance.GetPlayerInfo(PersonControl.Instance.guid + GameDefines.EnterGameFlag, ref dateTime);
            if (TimeStamp.IsSameDay(dateTime))
            {
                XunXianManager.Instance.bAlreadyShowTips = true;
                return;
            }
        }

        // The "xing_yun" constant's constant7[0] is the minimum level, and below it the method
        // returns with bShowTips false. If the constant is missing, there is no level gate.
        Constant constant = Config.GetConstant("xing_yun");
        if (constant != null && PersonControl.Instance.level < constant.constant7[0])
        {
            return;
        }



        XunXian data = Config.GetXunXian(XunXianManager.Instance.currentXunXianPosition);

        if (data != null)
        {
            // The tip needs a positive item id in cost[0], a positive amount in cost[1], and at
            // least that many of the item in the bag.
            if (data.cost[0] > 0 && data.cost[1] > 0)
            {
                if (ItemHelper.GetItemCount(data.cost[0], true) >= data.cost[1])
                {
                    XunXianManager.Instance.bShowTips = true;
                }
            }
        }


        MainFuncPanel mainFuncPanel = UIControl.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
        if (null != mainFuncPanel)
        {
            // The displayed mark is bShowTips masked by bAlreadyShowTips, the same expression
            // OnHeadBtnHandle uses.
            mainFuncPanel.SetLittleMarkStatus(Enum_LittleMarkType.XunXian, XunXianManager.Instance.bShowTips && !XunXianManager.Instance.bAlreadyShowTips);
        }

        XunXianPanel xunXianPanel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
        ;
        if (null != xunXianPanel)
        {
            xunXianPanel.SetLittleMarkStatus();
        }
    }
    #endregion

    #region 新手奖励
    /// <summary>
    /// UpdateReward runs before the check on each tick. While haveNewPlayerReward is positive, the
    /// mark is set and a new-player-reward event is created and pushed to EventSystem on every
    /// tick, not only when the count changes.
    /// </summary>
    private void OnRewardHandle()
    {
        //新手奖励  
        MainPanel mainpanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (mainpanel != null)
        {
            mainpanel.UpdateReward();
            if (RewardDataManager.Instance.haveNewPlayerReward > 0)
            {
                mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.newPlayerReward, true);
                IEvent evt = SHJXCORE.Singleton<EventFactory>.Instance.CreateEventNewPlayerReward();
                SHJXCORE.Singleton<EventSystem>.Instance.PushEvent(evt);
            }
            else
            {
                mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.newPlayerReward, false);
            }
        }
    }
    #endregion

    #region 日常任务
    /// <summary>
    /// The main panel's mission mark is written only while that panel is shown. The mission list
    /// panel gets the mark whenever it is loaded.
    /// </summary>
    private void OnMissionHandle()
    {
        MainPanel mainpanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainpanel && mainpanel.IsShown)
        {
            mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.Mission, QuestManager.Instance.bHasCanAcceptMission);
        }

        MissionListPanel missionListPanel = UIControl.GetPanel(Panels.MissionListPanel) as MissionListPanel;
        if (null != missionListPanel)
        {
            missionListPanel.SetLittleMarkStatus(QuestManager.Instance.bHasCanAcceptMission);
        }
    }
    #endregion

    #region 在线  累充  限购  消费
    /// <summary>
    /// The charge mark mirrors haveReward &gt; 0 and is written only while the main panel is shown.
    /// </summary>
    void OnChargeActivityHandle()
    {
        MainPanel mainpanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainpanel && mainpanel.IsShown)
        {
            mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.ChargeActivity, ChargeDataModel.Instance.haveReward > 0);
        }
    }
    #endregion

    #region 首充
    void OnFirstChargeHandle()
    {
        // A positive firstChargeInfo returns early and leaves the mark as it was. Otherwise the
        // mark is set to firstChargeInfo == 0, so a negative value clears it.
        if (ChargeDataModel.Instance.firstChargeInfo > 0)
        {
            return;
        }

        MainPanel mainpanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainpanel && mainpanel.IsShown)
        {
            mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.FirstCharge, ChargeDataModel.Instance.firstChargeInfo == 0);
        }
    }
    #endregion

    #region 翅膀
    /// <summary>
    /// WingManager's result is computed once and passed to both the function panel and the wing
    /// panel, so both show the same state within a tick.
    /// </summary>
    private void OnWingHandle()
    {
        bool showTips = WingManager.IsShowRedMark();

        MainFuncPanel mainFuncPanel = UIControl.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
        if (null != mainFuncPanel)
        {
            mainFuncPanel.SetLittleMarkStatus(Enum_LittleMarkType.Wing, showTips);
        }

        WingPanel wingPanel = UIControl.GetPanel<WingPanel>(Panels.WingPanel);
        if (null != wingPanel)
        {
            wingPanel.SetLittleMarkStatus(showTips);
        }
    }
    #endregion

    #region 七日活动
    private void OnSevenDayActHandle()
    {
        MainPanel mainpanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainpanel && mainpanel.IsShown)
        {
            // HaveSevenDayActReward must equal exactly 1; any other value falls back to
            // CheckShowSevenDayTips.
            mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.SevenDayAct, ActivityDataModle.Instance.HaveSevenDayActReward == 1 || ActivityDataModle.Instance.CheckShowSevenDayTips());
        }
    }
    #endregion

    #region 帮派
    /// <summary>
    /// Same pattern as OnWingHandle, using GangManager.ShowLittleMark for the function panel and
    /// the gang panel.
    /// </summary>
    private void OnGangHandle()
    {
        bool showTips = GangManager.Instance.ShowLittleMark();
        MainFuncPanel mainFuncPanel = UIControl.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
        if (null != mainFuncPanel)
        {
            mainFuncPanel.SetLittleMarkStatus(Enum_LittleMarkType.Gang,showTips);
        }

        GangPanel gangPanel= UIControl.GetPanel<GangPanel>(Panels.GangPanel);
        if (null != gangPanel)
        {
            gangPanel.SetLittleMarkStatus(showTips);
        }
    }
    #endregion

    #region 玩法大厅
    /// <summary>
    /// Marks the resource-find entry when any entry in infosList has RemainNum above zero. A null
    /// resouces object gives false.
    /// </summary>
    private void OnResourceFindHandle()
    {
        bool flag = false;
        if (ResourceFindManager.Instance.resouces != null)
        {
            for (int i = 0; i < ResourceFindManager.Instance.resouces.infosList.Count; i++)
            {
                // Checking the flag at the top of each iteration ends the loop one step after the
                // first match.
                if (flag) { break; }
                if (ResourceFindManager.Instance.resouces.infosList[i].RemainNum > 0)
                {
                    flag = true;
                }
            }
        }

        MainPanel mainpanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (mainpanel != null)
        {
            mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.ResourceFind, flag);
        }
    }
    #endregion

    #region Vip
    /// <summary>
    /// The VIP mark comes from haveVipReward and is written whenever the main panel is loaded.
    /// </summary>
    private void OnVipBtnHandle()
    {
        MainPanel mainpanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (mainpanel != null)
        {
            mainpanel.SetLittleMarkStatus(Enum_LittleMarkType.Vip, VipManager.Instance.haveVipReward());
        }
    }
    #endregion
}
