/*
 * Gathers the entry points that open second-level UI panels as methods on one singleton. Most
 * follow one pattern: look the panel up in UIControl and call UIControl.Instance.Init with the
 * matching SecendLevelUIType if it is missing (some methods call Init unconditionally). The method
 * then fetches the panel again and sets any static fields on its class that carry the requested
 * tab or target. Finally it calls Show(true). Some openers check player state first and return
 * false, sometimes with a red floating tip. The mission methods also route NPC clicks to a commit
 * dialog, a mission detail panel or the NPC title panel. Detail requests that cannot be shown yet
 * are parked in static fields on MissionDetailPanel.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;
/// <summary>
/// 这里是保存打开UI界面的方法
/// 添加新的功能时尽量在这里扩展，而不是写在一些其他的脚本里
/// </summary>
public class OpenUIFuncUtil : Singleton<OpenUIFuncUtil>
{
    /// <summary>
    /// 功能开启的类型
    /// </summary>
    public enum Enum_UIFuncType
    {
        Invaild = 0,//无效状态
        Fabao = 1,//法宝
        EquipStrengthen = 2,//装备强化
        EquipRefine = 3,//装备精炼
        Ride = 4,//坐骑
        Wing = 5,//翅膀
        SoulAttr = 6,//五禽属性
        SoulSkill = 7,//五禽技能
        SoulElement = 8,//五行属性
        EquipWash = 9,//洗练
    }

    //打开初末灵商店
    public bool OpenChuMoLingShop()
    {
        // Init runs only when the panel does not exist yet, so repeated calls reuse the same
        // instance; the result is true once shown, and false if the lookup after Init finds
        // nothing or a panel of another type.
        if (null == UIControl.GetPanel(Panels.WuYinShiAndEquipShopPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.WuYinShiAndEquipShopPanel);
        }

        WuYinShiAndEquipShop WuYinShiAndEquipShop = UIControl.GetPanel(Panels.WuYinShiAndEquipShopPanel) as WuYinShiAndEquipShop;
        if (null != WuYinShiAndEquipShop)
        {
            WuYinShiAndEquipShop.Show(true);
            return true;
        }
        return false;
    }
    public bool OpenExchangeShopPanel()
    {
        // Same create-if-missing pattern as the other shop openers; because the cast uses as, a
        // panel of an unexpected type counts as failure.
        if (null == UIControl.GetPanel(Panels.ExchangeShopPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ExchangeShop);
        }

        ExchangeShopPanel shop = UIControl.GetPanel(Panels.ExchangeShopPanel) as ExchangeShopPanel;
        if (null != shop)
        {
            shop.Show(true);
            return true;
        }
        return false;
    }
    //打开黑市
    public bool OpenGoldShopPanel()
    {
        // The return value tells the caller whether the panel was found and shown.
        if (null == UIControl.GetPanel(Panels.GoldEquipShopPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.GoldEquipShopPanel);
        }

        GoldEquipShop GoldEquipShop = UIControl.GetPanel(Panels.GoldEquipShopPanel) as GoldEquipShop;
        if (null != GoldEquipShop)
        {
            GoldEquipShop.Show(true);
            return true;
        }
        return false;
    }
    //打开元宝
    public bool OpenIngotShopPanel()
    {
        // The return value tells the caller whether the panel was found and shown.
        if (null == UIControl.GetPanel(Panels.IngotShopPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.IngotShopPanel);
        }

        IngotShopPanel IngotShopPanel = UIControl.GetPanel(Panels.IngotShopPanel) as IngotShopPanel;
        if (null != IngotShopPanel)
        {
            IngotShopPanel.Show(true);
            return true;
        }
        return false;
    }
    #region 神兽面板
    /// <summary>
    /// 异种五禽
    /// </summary>
    public bool OpenSoulPanel(SoulPanel.OpenPanelType openType = SoulPanel.OpenPanelType.SoulAttr)
    {
        // With no soul entries the panel is refused: a red floating tip with text from the
        // dictionary config is shown and false is returned.
        if (Singleton<SoulManager>.Instance.SoulsInfo.Count == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301597)._CN, Color.red);
            return false;
        }
        // The requested tab is stored statically before Init so it is in place when the panel is
        // built and shown; Init runs on every call here.
        SoulPanel.CurOpenPanelType = openType;
        UIControl.Instance.Init(UIControl.SecendLevelUIType.SoulPanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.SoulPanel).Show(true);

        return true;
    }
    #endregion
    /// <summary>
    /// 打开法宝界面
    /// </summary>
    public bool OpenFabaoPanel()
    {
        // A null FabaoInfo blocks opening with a red floating tip and a false result.
        if (PersonControl.Instance.FabaoInfo == null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301402)._CN, Color.red);
            return false;
        }
        UIControl.Instance.Init(UIControl.SecendLevelUIType.FabaoPanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.FabaoPanel).Show(true);
        return true;
    }

    /// <summary>
    /// 打开翅膀界面
    /// </summary>
    public bool OpenWingPanel()
    {
        // Opens only when WingLevel is above zero; at zero or below it returns false without
        // showing a tip.
        if (Singleton<WingManager>.Instance.WingLevel > 0)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.WingPanel);
            UIControl.Instance.PanelManager.GetPanel(Panels.WingPanel).Show(true);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 打开祝福伙伴界面
    /// </summary>
    public void OpenPartnerPanel()
    {
        // Opens with no precondition; Init runs on every call.
        UIControl.Instance.Init(UIControl.SecendLevelUIType.PartnerPanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.PartnerPanel).Show(true);
    }

    /// <summary>
    /// 打开人物
    /// </summary>
    public void OpenRolePanel(RolePanel.RolePanelType panelType)
    {
        // Init runs only when the panel is missing; the panel is shown first and InitPanel then
        // receives the requested tab.
        if (null == UIControl.GetPanel(Panels.RolePanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.RolePanel);
        }
        RolePanel rolePanel = UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel) as RolePanel;
        rolePanel.Show(true);
        rolePanel.InitPanel(panelType);
    }
    /// <summary>
    /// 打开人物
    /// </summary>
    public void OpenRolePanel()
    {
        // Behaves like the overload above with the BAG tab fixed.
        RolePanel.RolePanelType panelType = RolePanel.RolePanelType.BAG;

        if (null == UIControl.GetPanel(Panels.RolePanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.RolePanel);
        }
        RolePanel rolePanel = UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel) as RolePanel;
        rolePanel.Show(true);
        rolePanel.InitPanel(panelType);
    }
    /// <summary>
    /// 打开装备界面
    /// </summary>
    public void OpenEquipOptPanel(EquipSmelterType targetType = EquipSmelterType.Strength)
    {
        // The requested smelter tab goes into a static field on EquipPanel before Init and Show.
        EquipPanel.TargetOpenType = targetType;
        UIControl.Instance.Init(UIControl.SecendLevelUIType.EquipPanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel).Show(true);
    }

    /// <summary>
    /// 打开副本界面
    /// </summary>
    public void OpenCopyScenePanel(CopyScenePanel.OpenPanelType openType = CopyScenePanel.OpenPanelType.Default, int targetCopyId = 0)
    {
        // The open type and target copy id are written only when the panel is created; if it
        // already exists, Show(true) reuses it with whatever values it already holds.
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel))
        {
            CopyScenePanel.TargetOpenPanelType = openType;
            CopyScenePanel.TargetDailyCopyId = targetCopyId;
            UIControl.Instance.Init(UIControl.SecendLevelUIType.CopyScenePanel);
        }
        UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel).Show(true);
    }
    /// <summary>
    /// 打开活动界面
    /// </summary>
    public void OpenActivityPanelNew(ActivityPanelNew.OpenPanelType openType = ActivityPanelNew.OpenPanelType.Default, int targetActivityId = 0)
    {
        // Other second-level panels are hidden first. As with the copy-scene panel, the open type
        // and activity id are stored only when the panel is created.
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.ActivityPanelNew); 

        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanelNew))
        {
            ActivityPanelNew.TargetOpenPanelType = openType;
            ActivityPanelNew.TargetDailyCopyId = targetActivityId;
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ActivityPanelNew);
        }
        UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanelNew).Show(true);
    }
    /// <summary>
    /// 打开帮会界面
    /// </summary>
    public void OpenGangPanel(GangPanel.GangPanelType openType = GangPanel.GangPanelType.Default)
    {
        // The requested tab is stored in GangPanel.CurGangPanelType before Init, so each open can
        // select a different tab.
        GangPanel.CurGangPanelType = openType;
        UIControl.Instance.Init(UIControl.SecendLevelUIType.GangPanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.GangPanel).Show(true);
    }

    /// <summary>
    /// 打开快速升级界面
    /// </summary>
    public void OpenQuickLevelUpPanel()
    {
        // Init runs on every call before the panel is fetched, cast and shown.
        UIControl.Instance.Init(UIControl.SecendLevelUIType.QuickLevelUpPanel);
        QuickLevelUpPanel openQuickLevelUpPanel = UIControl.GetPanel(Panels.QuickLevelUpPanel) as QuickLevelUpPanel;
        openQuickLevelUpPanel.Show(true);
    }

    /// <summary>
    /// 打开巡仙界面
    /// </summary>
    /// <param name="openType"></param>
    public void OpenXunXianPanel(XunXianPanel.OpenPanelType openType = XunXianPanel.OpenPanelType.Default)
    {
        // Init runs first; the static show type is then set before Show(true), so the requested
        // view is in place when the panel shows.
        UIControl.Instance.Init(UIControl.SecendLevelUIType.XunXianPanel);

        XunXianPanel xunxian = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
       
        XunXianPanel.currentShowType = openType;
        xunxian.Show(true);
    }

    /// <summary>
    /// 统一打开背包界面的方法
    /// </summary>
    public void OpenBagPanel()
    {
        // Bag access goes through the RolePanel opener with the BAG tab, so it is created and
        // shown the same way as the role panel.
        Singleton<OpenUIFuncUtil>.Instance.OpenRolePanel(RolePanel.RolePanelType.BAG);
    }

    public void OpenItemGetPanel(int itemId, Vector3 pos, object param1 = null, object param2 = null)
    {
        // The panel is initialised with the item and both optional parameters, moved to the given
        // world position and raised 160 local units: a local position of (10, 0, 0) ends at (10,
        // 160, 0). Show is not called here.
        if (null == UIControl.GetPanel(Panels.ItemGetPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ItemGetPanel);
        }
        ItemGetPanel ItemGetPanel = UIControl.Instance.PanelManager.GetPanel(Panels.ItemGetPanel) as ItemGetPanel;
        if (null != ItemGetPanel)
        {
            ItemGetPanel.InitPanel(itemId, param1, param2);
            ItemGetPanel.transform.position = pos;
            ItemGetPanel.transform.localPosition += new Vector3(0, 160, 0);
        }
    }
    /// <summary>
    /// 打开世界地图
    /// </summary>
    /// <param name="openType"></param>
    public void OpenWorldMapPanel(WorldMapPanel.OpenPanelType openType = WorldMapPanel.OpenPanelType.Current)
    {
        // Init runs first, then the static show type is set before Show(true).
        UIControl.Instance.Init(UIControl.SecendLevelUIType.WorldMapPanel);
        WorldMapPanel xunxian = UIControl.GetPanel(Panels.WorldMapPanel) as WorldMapPanel;
        WorldMapPanel.currentShowType = openType;
        xunxian.Show(true);
    }
    /// <summary>
    /// 打开购买界面
    /// </summary>
    public void OpenAuctionPanel()
    {
        // Init runs on every call; after Show the panel switches to its Buy page.
        UIControl.Instance.Init(UIControl.SecendLevelUIType.AuctionPanel);
        AuctionPanel AuctionPanel = UIControl.Instance.PanelManager.GetPanel(Panels.AuctionPanel) as AuctionPanel;
        if (null != AuctionPanel)
        {
            AuctionPanel.Show(true);
            AuctionPanel.ShowPanel(AuctionPanel.AuctionPanelType.Buy);
        }
    }
    /// <summary>
    ///  打开商店
    /// </summary>
    /// <param name="type"></param>
    public void OpenShopPanel(ShopDef.ShopType type = ShopDef.ShopType.DRUG_SHOP)
    {
        // The shop type is passed as an int to ShowPanel after Show(true); the default opens the
        // drug shop.
        UIControl.Instance.Init(UIControl.SecendLevelUIType.ShopPanel);
        ShopPanel shopPanel = UIControl.GetPanel(Panels.ShopPanel) as ShopPanel;
        if (null != shopPanel)
        {
            shopPanel.Show(true);
            shopPanel.ShowPanel((int)type);
        }
    }

    /// <summary>
    /// 打开任务列表界面
    /// </summary>
    /// <param name="openType"></param>
    public void OpenMissionPanel(MissionListPanel.OpenType openType)
    {
        // The open type is stored statically before Init so the list starts in that mode.
        MissionListPanel.currentOpenType = openType;
        UIControl.Instance.Init(UIControl.SecendLevelUIType.MissionListPanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.MissionListPanel).Show(true);
    }

    /// <summary>
    /// 打开任务详细内容界面
    /// </summary>
    public bool TryOpenMissionDetailPanel(int missionId, int missionState)
    {
        // Details open only while the main panel is shown. Otherwise the mission id and state are
        // parked in static fields with IsWaitingToShow set, and false is returned.
        PanelBase panel = UIControl.GetPanel(Panels.MainPanel);
        if (panel.IsShown)
        {
            if (null == UIControl.GetPanel(Panels.MissionDetailPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.MissionDetailPanel);
            }
            MissionDetailPanel MissionDetailPanel = UIControl.GetPanel(Panels.MissionDetailPanel) as MissionDetailPanel;
            if (null != MissionDetailPanel)
            {
                // An unknown mission id returns false before the waiting flag is touched.
                MissionBase mission = Config.GetMissionBase(missionId);
                if (null == mission)
                {
                    return false;
                }
                // Missions with taskType 27 also receive the collect ratio from QuestManager as a
                // third argument.
                if (mission.taskType == 27)
                {
                    float CollectBetterMissionRatio = Singleton<QuestManager>.Instance.GetCollectBetterMissionRatio();
                    MissionDetailPanel.InitMissionDetailInfo(missionId, missionState, CollectBetterMissionRatio);
                }
                else
                {
                    MissionDetailPanel.InitMissionDetailInfo(missionId, missionState);
                }
            }
            // Reaching this point clears any pending request, so TryOpenDelayedPanel replays a
            // parked mission only once after the main panel is visible.
            MissionDetailPanel.IsWaitingToShow = false;
            return true;
        }
        else
        {
            // A later call overwrites an earlier pending mission, so only the most recent request
            // is kept.
            MissionDetailPanel.IsWaitingToShow = true;
            MissionDetailPanel.MissionId = missionId;
            MissionDetailPanel.MissionState = missionState;

            return false;
        }
    }

    /// <summary>
    /// Replays a parked mission detail request; if the main panel is still hidden,
    /// TryOpenMissionDetailPanel parks it again.
    /// </summary>
    public void TryOpenDelayedPanel()
    {
        if (MissionDetailPanel.IsWaitingToShow)
        {
            Singleton<OpenUIFuncUtil>.Instance.TryOpenMissionDetailPanel(MissionDetailPanel.MissionId, MissionDetailPanel.MissionState);
        }
    }

    /// <summary>
    /// 点击npc头像实现跑到npc去
    /// </summary>
    /// <param name="npcId"></param>
    public void OpenPanelOnRunIntoNpc(int npcId)
    {
        // Any exception from the lookups or panels is caught and logged with its stack trace, so
        // this method does not throw to its caller.
        try
        {
            //如果没有接取active任务，则先显示其可接任务界面
            if (!PersonControl.Instance.isEnemy(npcId))//如果是敌人则不弹出任务窗口
            {
                // The first ten slots of AcceptMissionList are scanned, skipping invalid slots and
                // missions with no config. A completed mission whose completeNpc is this NPC ends
                // the method if it has a commit dialog or a matching quest class; otherwise
                // scanning continues.
                for (int i = 0; i < 10; i++)
                {
                    QuestContainer container = Singleton<QuestManager>.Instance.AcceptMissionList[i];
                    if (!container.m_bVaild) continue;
                    MissionBase mission = Config.GetMissionBase(container.m_pInfo.TaskId);
                    if (null == mission)
                    {
                        continue;
                    }
                    if (mission.completeNpc == npcId && container.m_pInfo.TaskState == (int)Enum_taskState.MS_COMPLETE)//尝试受到活跃的任务
                    {
                        int[] dialogArr = mission.dialogTime;
                        //检查是否具有Commit完成以后对话
                        if (dialogArr[1] > 0)
                        {
                            // Index 1 selects the commit stage in both dialogTime and dialogId and
                            // is passed on as dialogTimesIndex.
                            Singleton<OpenUIFuncUtil>.Instance.OpenDialogPanel(mission.dialogId[1], container.m_pInfo.TaskId, container.m_pInfo.TaskState, 1);
                            return;
                        }
                        // Trunk, activity, branch, gang-circle and dragon quests open the detail
                        // panel directly; chain quests do so only when afterTaskID is zero or
                        // below.
                        if (mission.taskClassify == (int)E_QUEST_CLASS.Trunk
                            || mission.taskClassify == (int)E_QUEST_CLASS.Activity
                            || mission.taskClassify == (int)E_QUEST_CLASS.Branch
                            || mission.taskClassify == (int)E_QUEST_CLASS.GangCircle
                            || mission.taskClassify == (int)E_QUEST_CLASS.Dragon)
                        {
                            Singleton<OpenUIFuncUtil>.Instance.TryOpenMissionDetailPanel(container.m_pInfo.TaskId, container.m_pInfo.TaskState);
                            return;
                        }
                        else if (mission.taskClassify == (int)E_QUEST_CLASS.Chain && mission.afterTaskID <= 0)
                        {
                            Singleton<OpenUIFuncUtil>.Instance.TryOpenMissionDetailPanel(container.m_pInfo.TaskId, container.m_pInfo.TaskState);
                            return;
                        }
                    }
                }
            }
            //找不到 或者满足条件的任务让我们打开其他几个基本界面
            NpcBase npc = Config.GetNpcBase(npcId);
            // Reached for enemies or when no accepted mission matched: the title panel is created
            // if missing, but it is initialised and shown only for a non-zero npcId.
            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.MissionTitlePanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.MissionTitlePanel);
            }
            if (npcId != 0)
            {

                MissionTitlePanel MissionTitlePanel = UIControl.GetPanel(Panels.MissionTitlePanel) as MissionTitlePanel;
                if (null != MissionTitlePanel)
                {
                    MissionTitlePanel.InitMissionTitlePanel(npcId);
                    MissionTitlePanel.Show(true);
                }
            }
            
            // Separately from the panel, a talk request carrying the NPC's m_nOid is sent to the
            // game server when SpriteManager has that NPC.
            CNpc cnpc = Singleton<SpriteManager>.Instance.GetNpc(npcId);
            if (null != cnpc)
            {
                CGAskNpcDoTalk packT = new CGAskNpcDoTalk();
                packT.NpcId = cnpc.m_nOid;
                SingletonObject<NetManager>.Instance.SendToGameServer(packT);
            }
        }
        catch (System.Exception exp)
        {
            LogManager.Log("MissionTitlePanel:CreateMissionTitlePanel, Error: " + exp.StackTrace, LogType.Error);
        }
    }
    /// <summary>
    /// 打开任务列表(点击某物体实现)，这里的npc是物体
    /// </summary>
    /// <param name="npcId">npcId</param>
    /// <param name="name">物体名字</param>
    public void OpenPanelOnRunIntoNpc(int npcId, string name)
    {
        //是npc走npc方法
        NpcBase npc = Config.GetNpcBase(npcId);
        // This overload skips the mission scan and sends no server request; a non-empty name is
        // passed to the title panel, otherwise only the npcId is used.
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.MissionTitlePanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.MissionTitlePanel);
        }
        MissionTitlePanel MissionTitlePanel = UIControl.GetPanel(Panels.MissionTitlePanel) as MissionTitlePanel;
        if (null != MissionTitlePanel)
        {
            if (name != null && name != string.Empty)
            {
                MissionTitlePanel.InitMissionTitlePanel(npcId, name);
                MissionTitlePanel.Show(true);
            }
            else
            {
                MissionTitlePanel.InitMissionTitlePanel(npcId);
                MissionTitlePanel.Show(true);
            }
        }
    }

    /// <summary>
    /// show dialog
    /// </summary>
    /// <param name="dialog"></param>
    /// <param name="missionId"></param>
    /// <param name="state"></param>
    /// <param name="dialogTimesIndex"></param> 对应任务接任务和提交任务两个阶段
    public void OpenDialogPanel(int dialog, int missionId, int state, int dialogTimesIndex, bool bSendMsg = false)
    {
        // Create-if-missing, then every argument is forwarded to ShowDialog; bSendMsg defaults to
        // false.
        if (null == UIControl.GetPanel(Panels.MissionDialogPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.MissionDialogPanel);
        }

        MissionDialogPanel MissionDialogPanel = UIControl.GetPanel(Panels.MissionDialogPanel) as MissionDialogPanel;
        MissionDialogPanel.ShowDialog(dialog, missionId, state, dialogTimesIndex, bSendMsg);
    }

    
    /// <summary>
    /// 打开考试界面
    /// </summary>
    public void OpenExaminationPanel(ExaminationTool.CateCoryType type = ExaminationTool.CateCoryType.beStrong)
    {
        // Returns silently when ExaminationTool reports the feature as not open. The category type
        // is stored before Init so a newly created panel uses it.
        if (!Singleton<ExaminationTool>.Instance.ExaminationOpenStatus())
        { return; }

        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.ExaminationPanel);
        ExaminationPanel.openType = type;
        if (null == UIControl.GetPanel(Panels.ExaminationPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ExaminationPanel);
        }
        UIControl.Instance.PanelManager.GetPanel(Panels.ExaminationPanel).Show(true);
    }

    /// <summary>
    /// 打开婚礼界面
    /// </summary>
    public void OpenWeddingOrderPanel()
    {
        // The wedding openers look the panel up once; only if it is missing do they call Init and
        // look it up again. They show it if either lookup succeeded.
        WeddingOrderPanel WeddingOrderPanel = UIControl.GetPanel(Panels.WeddingOrderPanel) as WeddingOrderPanel;
        if (WeddingOrderPanel == null)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.WeddingOrderPanel);
            WeddingOrderPanel = UIControl.GetPanel(Panels.WeddingOrderPanel) as WeddingOrderPanel;
        }
        if (null != WeddingOrderPanel)
        {
            WeddingOrderPanel.Show(true);
        }
    }
    /// <summary>
    ///  打开结婚邀请界面
    /// </summary>
    public void OpenWeddingInvitePanel()
    {
        // Same look-up, create-if-missing and show sequence as the wedding order panel.
        WeddingInvitePanel WeddingInvitePanel = UIControl.GetPanel(Panels.WeddingInvitePanel) as WeddingInvitePanel;
        if (WeddingInvitePanel == null)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.WeddingInvitePanel);
            WeddingInvitePanel = UIControl.GetPanel(Panels.WeddingInvitePanel) as WeddingInvitePanel;
        }
        if (null != WeddingInvitePanel)
        {
            WeddingInvitePanel.Show(true);
        }
    }
    /// <summary>
    /// 宾客入口
    /// </summary>
    public void OpenWeddingGuestEntrancePanel()
    {
        // Same look-up, create-if-missing and show sequence as the wedding order panel.
        WeddingGuestEntrancePanel WeddingGuestEntrancePanel = UIControl.GetPanel(Panels.WeddingGuestEntrancePanel) as WeddingGuestEntrancePanel;
        if (WeddingGuestEntrancePanel == null)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.WeddingGuestEntrancePanel);
            WeddingGuestEntrancePanel = UIControl.GetPanel(Panels.WeddingGuestEntrancePanel) as WeddingGuestEntrancePanel;
        }
        if (null != WeddingGuestEntrancePanel)
        {
            WeddingGuestEntrancePanel.Show(true);
        }
    }
    /// <summary>
    /// 发红包界面
    /// </summary>
    public void OpenWeddingFaHongBaoPanel()
    {
        // Same look-up, create-if-missing and show sequence as the wedding order panel.
        WeddingFaHongBaoPanel WeddingFaHongBaoPanel = UIControl.GetPanel(Panels.WeddingFaHongBaoPanel) as WeddingFaHongBaoPanel;
        if (WeddingFaHongBaoPanel == null)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.WeddingFaHongBaoPanel);
            WeddingFaHongBaoPanel = UIControl.GetPanel(Panels.WeddingFaHongBaoPanel) as WeddingFaHongBaoPanel;
        }
        if (null != WeddingFaHongBaoPanel)
        {
            WeddingFaHongBaoPanel.Show(true);
        }
    }

    /// <summary>
    /// 婚礼提示面板
    /// </summary>
    public void OpenWeddingTipsPanel(string title, string content, ConfirmTipsType type, string okName = null, string cancelName = null, System.Action sureHandle = null, System.Action cancelHandle = null)
    {
        // The panel is shown first and then filled with title, content, type, button names and
        // callbacks; null names and handlers are forwarded unchanged.
        WeddingTipsPanel WeddingTipsPanel = UIControl.GetPanel(Panels.WeddingTipsPanel) as WeddingTipsPanel;
        if (WeddingTipsPanel == null)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.WeddingTipsPanel);
            WeddingTipsPanel = UIControl.GetPanel(Panels.WeddingTipsPanel) as WeddingTipsPanel;
        }
        if (null != WeddingTipsPanel)
        {
            WeddingTipsPanel.Show(true);
            WeddingTipsPanel.SetTipsUI(title, content, type, okName, cancelName, sureHandle, cancelHandle);
        }
    }
    #region buff
    public void OpenGangBeastPanel()
    {
        // The generic GetPanel overload is used only for the existence check; the panel is then
        // shown through the untyped PanelManager lookup.
        var panel = UIControl.GetPanel<GangBeastPanel>(Panels.GangBeastPanel);

        if (null == panel)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.GangBeastPanel);
        }

        UIControl.Instance.PanelManager.GetPanel(Panels.GangBeastPanel).Show(true);
    }
    #endregion

    /// <summary>
    /// 试炼失败时打开界面
    /// </summary>
    public void OpenSMZTFailedPanel(Enum_ResultPanelType panelType, int money)
    {
        // Other second-level panels are hidden and Init runs every call; the fail panel receives
        // its result type and money amount before Show.
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty );
        UIControl.Instance.Init(UIControl.SecendLevelUIType.SMZTFaillPanel);

        SMZTFailPanel failPanel = (UIControl.Instance.PanelManager.GetPanel(Panels.SMZTFailPanel)) as SMZTFailPanel;
        failPanel.SetPanelType(panelType, money);

        failPanel.Show(true);
    }

    /// <summary>
    /// 尝试打开新手界面
    /// </summary>
    public void TryOpenNewPlayPanel()
    {
        // Nothing happens unless NewPlayPanel.HaveNewPlay returns true.
        if (!NewPlayPanel.HaveNewPlay())
        {
            return;
        }

        var panel = UIControl.GetPanel<NewPlayPanel>(Panels.NewPlayPanel);
        if (null == panel)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.NewPlayPanel);
        }

        UIControl.GetPanel(Panels.NewPlayPanel).Show(true);
    }
    /// <summary>
    /// 打开排行界面
    /// </summary>
    public void OpenRankPanel()
    {
        // Create-if-missing, then show through PanelManager.
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.RankListPanel);
        }
        UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel).Show(true);
    }

    /// <summary>
    /// 打开礼包界面
    /// </summary>
    public void OpenRewardDailyPanel(RewardType openType = RewardType.OnLine)
    {
        // setLoginFirst(false) is called before Show, and the requested reward tab is selected
        // after the panel is visible.
        if (null == UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.RewardPanel);
        }

        RewardPanel rewardPanel = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
        if (rewardPanel != null)
        {
            rewardPanel.setLoginFirst(false);
            rewardPanel.Show(true);
            rewardPanel.SetOpenType(openType);
        }
        
    }
	/// <summary>
	/// 打开卡牌界面
	/// </summary>
	public void OpenCardPanel(cardOpenType openType = cardOpenType.info)
	{
		if (null == UIControl.Instance.PanelManager.GetPanel(Panels.CardPanel))
		{
			UIControl.Instance.Init(UIControl.SecendLevelUIType.CardPanel);
		}
        // Each open resets CardManager's target group to type 1 and id 0 before the static
        // openType is set and the panel is shown.
        CardManager.Instance.curTargetGroupType = 1;
        CardManager.Instance.curTargetGroupId = 0;
        CardPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.CardPanel) as CardPanel;
        if (panel != null)
        {
            CardPanel.openType = openType;
            panel.Show(true);
        }
	}

    public void OpenFashionPanel()
    {
        // After the panel is shown, UIUtility.SwitchUI(false) is called.
        if (null == UIControl.GetPanel(Panels.FashionPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.FashionPanel);
        }
        
        FashionPanel panel = UIControl.GetPanel(Panels.FashionPanel) as FashionPanel;
        panel.Show(true);
        UIUtility.SwitchUI(false);
    }

    /// <summary>
    /// 打开嘉年活动面板
    /// </summary>
    /// <param name="defaultType"></param>
    public void OpenCarnivalActivityPanel( CarnivalActivityType defaultType = CarnivalActivityType.LimitGoods)
    {
        // Other second-level panels are hidden; defaultType is written after the panel exists but
        // before Show, so each open selects the requested activity.
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true,string.Empty);
        if (null == UIControl.GetPanel(Panels.CarnivalActivityPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.CarnivalActivityPanel);
        }
        CarnivalActivityPanel panel = UIControl.GetPanel(Panels.CarnivalActivityPanel) as CarnivalActivityPanel;
        CarnivalActivityPanel.defaultType = defaultType;
        panel.Show(true);
    
    }

}
