/*
 * Handles clicks on one NPC dialog button. SetLabel gives the button its title and function type,
 * setNpcId gives it the NPC base id, and a click switches on the stored type to open a shop or
 * activity panel, send a game-server request, show a tip or confirmation box, or rewrite the
 * dialog in place. Awake caches the label and resets the type to INVAILD, and Start subscribes the
 * click handler, so a button clicked before SetLabel only closes the dialog. After the switch, the
 * MissionTitlePanel dialog is unloaded unless a case cleared the flag or returned early.
 * RunToGangTaskNpc walks the player to the nearest gang task NPC.
 */
using SHJXCORE;
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

/// <summary>
/// Button in the NPC dialog. A click runs the action bound to its NPCFunctionType for the NPC set
/// with setNpcId.
/// </summary>
public class FunctionBtn : MonoBehaviour
{

    /// <summary>
    /// Name of the child transform that Awake searches for the UILabel.
    /// </summary>
    private const string mLabel = "Label";

    /// <summary>
    /// Cached once in Awake; SetLabel writes the title through it.
    /// </summary>
    private UILabel label;
    /// <summary>
    /// Base id from setNpcId, 0 until set. It is sent by copyRandEntrance, passed to
    /// ReCreateFunctionButton by DragonExchangeItem, and used by DIALOGMENU to look up the spawned
    /// NPC.
    /// </summary>
    private int npcBaseId;
    /// <summary>
    /// Selects the switch case in OnSelfClick; SetLabel replaces it.
    /// </summary>
    private NPCFunctionType npcFunctionType;

    private void Awake()
    {
        // Needs a child object named "Label" carrying a UILabel; without it, Find or GetComponent
        // returns null and SetLabel fails.
        label = transform.Find(mLabel).GetComponent<UILabel>();
        // With INVAILD, a click that comes before SetLabel takes the empty case and only closes
        // the dialog.
        npcFunctionType = NPCFunctionType.INVAILD;
    }

    private void Start()
    {
        // Subscribing in Start means SetLabel can run any time after Awake, but clicks are handled
        // only once Start has run.
        UIEventListener.Get(this.gameObject).onClick += OnSelfClick;
    }

    /// <summary>
    /// Title and type are always set together, so the text shown matches the action run. Shop cases
    /// also pass this type on to their panel's ShowPanel.
    /// </summary>
    public void SetLabel(string title, NPCFunctionType type)
    {
        label.text = title;
        npcFunctionType = type;
    }

    /// <summary>
    /// Only stores the id; nothing is looked up until a click.
    /// </summary>
    public void setNpcId(int npcId)
    {
        npcBaseId = npcId;
    }

    /// <summary>
    /// The clicked object is passed in, and only the DIALOGMENU case reads it, through its name.
    /// </summary>
    private void OnSelfClick(GameObject button)
    {
        // After the switch the dialog is closed by default. Cases that open their own panel set
        // this to false and unload the dialog themselves, or keep it open on purpose. Cases that
        // return early skip the final unload.
        bool hideMissionTitlePanel = true;
        switch (npcFunctionType)
        {
            // Both cases leave only the final unload, so the dialog closes and nothing else
            // happens.
            case NPCFunctionType.INVAILD:
            case NPCFunctionType.LEAVE:
                break;

            case NPCFunctionType.STORE:
                hideMissionTitlePanel = false;
                // The flag is false in this case, so the dialog has to be unloaded here before the
                // store opens.
                if (null != UIControl.GetPanel(Panels.MissionTitlePanel))
                {
                    UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);
                }
                // Init runs on every click, without first checking whether the store panel exists,
                // and the panel is then shown.
                UIControl.Instance.Init(UIControl.SecendLevelUIType.StorePanel);
                UIControl.Instance.PanelManager.GetPanel(Panels.StorePanel).Show(true);
                break;
            case NPCFunctionType.copyRandEntrance:
                // Sends the NPC base id. The flag stays true, so the dialog closes afterwards.
                ActivityManager.Instance.AskGotoRandCopy(npcBaseId);
                break;
            case NPCFunctionType.JianDanQinXinAccept:
                Constant constant = Config.GetConstant("jian_dan_qin_xin");
                // A missing config constant returns early, which leaves the dialog open.
                if (constant == null)
                {
                    return;
                }
                // The fixed InvateType 3 and the mission id at index 2 of constant7 are sent, and
                // then the dialog closes.
                CGJDQXInvate invate = new CGJDQXInvate();
                invate.InvateType = 3;
                invate.MissionId = constant.constant7[2];
                NetManager.Instance.SendToGameServer(invate);
                break;
            case NPCFunctionType.JianDanQinXinDetail:
                hideMissionTitlePanel = false;
                // The open level is compared with the player's level. When the player is too low,
                // it fills the dictionary 308053 text, and the dialog stays open because the flag
                // is false.
                int level = MultiPlayerMissionManager.Instance.JDQXGetOpenLevel();
                if (PersonControl.Instance.level >= level)
                {
                    if (null != UIControl.GetPanel(Panels.MissionTitlePanel))
                    {
                        UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);
                    }
                    OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.ArenaPkPanel, 21);
                }
                else
                {
                    // This local label hides the label field, so the button's UILabel is not
                    // changed.
                    string label = string.Format(Config.GetDictionary(308053)._CN, level);
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, label, Color.red);
                }
                break;
            case NPCFunctionType.storeWuYinShi:
            case NPCFunctionType.CMLShop:
                if (null != UIControl.GetPanel(Panels.MissionTitlePanel))
                {
                    UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);
                }
                // Init runs only when the shop panel is missing, so an existing one is reused.
                if (null == UIControl.GetPanel(Panels.WuYinShiAndEquipShopPanel))
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.WuYinShiAndEquipShopPanel);
                }
                // If the as-cast yields null, no shop is shown. The flag is still true, but the
                // dialog was already unloaded above, so the final check finds nothing.
                WuYinShiAndEquipShop wv = UIControl.GetPanel(Panels.WuYinShiAndEquipShopPanel) as WuYinShiAndEquipShop;
                if (null != wv)
                {
                    wv.ShowPanel(npcFunctionType);
                }
                break;

            case NPCFunctionType.Drug:
                {
                    // Missing amounts. A value can be negative if current exceeds max, and the
                    // clamp below then lifts the price to 1.
                    int hpDis = PersonControl.Instance.maxhp - PersonControl.Instance.curHp;
                    int mpDis = PersonControl.Instance.maxmp - PersonControl.Instance.curMp;

                    // Full HP and MP returns before the final unload, so the dialog stays open
                    // with the tip.
                    if (hpDis == 0 && mpDis == 0)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9725)._CN, Color.red);
                        return;
                    }

                    // Price is 0.2 per missing HP plus 0.5 per missing MP, rounded up and clamped
                    // to 1..100000. Example: 100 HP and 50 MP missing gives 20 + 25 = 45.
                    int costCoin = (int)Mathf.Ceil(hpDis * 0.2f + mpDis * 0.5f);
                    // Lower clamp example: 1 HP missing gives ceil(0.2) = 1. With 3 HP over max
                    // and no MP missing, the sum is -0.6, ceil gives 0, and the price becomes 1.
                    if (costCoin < 1) costCoin = 1;
                    // Upper clamp example: 600000 HP missing gives 120000, which is capped at
                    // 100000.
                    if (costCoin > 100000) costCoin = 100000;

                    // The recovery request is sent only when the player confirms; cancelling sends
                    // nothing.
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(9724)._CN, costCoin), ConfirmTipsType.Cancel_Ok_Button,
                        () =>
                        {
                            CGRecoverRedAndBlue pro = new CGRecoverRedAndBlue();
                            NetManager.Instance.SendToGameServer(pro);
                        }, null);
                }
                break;
            case NPCFunctionType.GangFightBuff:
                hideMissionTitlePanel = false;
                // A player already holding the collection buff commits it and the dialog stays
                // open. Otherwise the buff is requested and the dialog is closed.
                if (GangManager.Instance.IsHasCollectionItemBuff())
                {
                    // The same commit request is used by GangFightClearBuff and GangFightGiveUp,
                    // with different flag pairs.
                    GangModel.instance.ReqCommitCollectionItem(false, true);
                }
                else
                {
                    GangModel.instance.ReqAskAddCollectionBuff();
                    if (null != UIControl.GetPanel(Panels.MissionTitlePanel))
                    {
                        UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);
                    }
                }
                break;
            case NPCFunctionType.GangFightClearBuff:
                // Clear and GiveUp have the same shape: with the buff they commit and show tip
                // 7057 in green, without it they show tip 7056 in red. The dialog closes in both
                // branches.
                if (GangManager.Instance.IsHasCollectionItemBuff())
                {
                    GangModel.instance.ReqCommitCollectionItem(true, true);
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7057)._CN, Color.green);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7056)._CN, Color.red);
                }
                break;
            case NPCFunctionType.GangFightBack:
                // The run starts, and the flag stays true, so the dialog closes as the player
                // moves.
                RunToGangTaskNpc();
                break;
            case NPCFunctionType.GangFightGiveUp:
                if (GangManager.Instance.IsHasCollectionItemBuff())
                {
                    GangModel.instance.ReqCommitCollectionItem(true, false);
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7057)._CN, Color.green);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7056)._CN, Color.red);
                }
                break;

            case NPCFunctionType.YiJieJinLan:
                FriendManager.Instance.SendAskYiJieJinLan();
                break;

            case NPCFunctionType.Propose:
                FriendManager.Instance.SendPropose();
                break;

            case NPCFunctionType.Divorce:
                hideMissionTitlePanel = false;
                // When divorce is not allowed, the tip shows and the dialog stays open, because
                // the flag is false and nothing unloads it.
                if (FriendManager.Instance.CanDivorce())
                {
                    if (null != UIControl.GetPanel(Panels.MissionTitlePanel))
                        UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);

                    // The divorce panel is shown only when it is created here; if it already
                    // exists nothing is shown again.
                    if (UIControl.GetPanel(Panels.DivorceTypePanel) == null)
                    {
                        UIControl.Instance.Init(UIControl.SecendLevelUIType.DivorceTypePanel);
                        UIControl.GetPanel(Panels.DivorceTypePanel).Show();
                    }
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500326)._CN, Color.red);
                }
                break;

            case NPCFunctionType.OrderWedding:
                WeddingManager.Instance.AskWeddingOrder(true);
                break;

            case NPCFunctionType.WeddingGuestEntrance:
                hideMissionTitlePanel = false;
                if (null != UIControl.GetPanel(Panels.MissionTitlePanel))
                    UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);
                OpenUIFuncUtil.Instance.OpenWeddingGuestEntrancePanel();
                break;

            case NPCFunctionType.MarriageRules:
                hideMissionTitlePanel = false;
                if (null != UIControl.GetPanel(Panels.MissionTitlePanel))
                    UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);

                // The dialog text id is element 6 of the marriage constant's constant7; the three
                // -1 arguments are passed unchanged.
                Constant constLibSett = Config.GetConstant("marriage");
                OpenUIFuncUtil.Instance.OpenDialogPanel(constLibSett.constant7[6], -1, -1, -1);
                break;

            case NPCFunctionType.GePaoDuanYi:
                FriendManager.Instance.QuitJieYi();
                break;
            case NPCFunctionType.GetPersonalJieYiTitle:
                FriendManager.Instance.SendGetJieYiJinLanPersonalName();
                break;

            case NPCFunctionType.ChaoDuEnterCopy:
                ChaoDuYouHunManager.Instance.SendAskEnterCopy();
                break;

            case NPCFunctionType.ChaoDuNotEnterCopy:
                break;

            case NPCFunctionType.JoinInShuShan:
                // Each camp case sends its message only if the matching check passes. ShuShan
                // cases use 1 and KunLun cases use 2, and the dialog closes either way.
                if (CampManager.Instance.CheckCanJoinInCamp(1))
                    CampManager.Instance.SendJoinInCampMsg(1);
                break;

            case NPCFunctionType.JoinInKunLun:
                if (CampManager.Instance.CheckCanJoinInCamp(2))
                    CampManager.Instance.SendJoinInCampMsg(2);
                break;

            case NPCFunctionType.LeaveShuShan:
                if (CampManager.Instance.CheckCanLeaveCamp(1))
                    CampManager.Instance.SendLeaveCampMsg(1);
                break;

            case NPCFunctionType.LeaveKunLun:
                if (CampManager.Instance.CheckCanLeaveCamp(2))
                    CampManager.Instance.SendLeaveCampMsg(2);
                break;

            case NPCFunctionType.JoinExam:
                // setCurExamInfo runs before curExamType is read for the join request.
                ExamManager.Instance.setCurExamInfo();
                ExamManager.Instance.AskJoinExam((int)ExamManager.Instance.curExamType);
                break;

            case NPCFunctionType.ExamRefer:
                // hideMissionTitlePanel is still true here, so the dialog always closes before the
                // exam check. The final unload then finds no panel.
                if (hideMissionTitlePanel && null != UIControl.GetPanel(Panels.MissionTitlePanel))
                    UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);

                Constant exam = Config.GetConstant("answerA_time");
                if (exam != null)
                {
                    // The player needs constant2 as a minimum level. Below it, tip 300602 is
                    // shown; a missing constant shows nothing.
                    if (PersonControl.Instance != null && PersonControl.Instance.level >= exam.constant2)
                        OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.Exam, ExamManager.Instance.ExamTbl);
                    else
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300602)._CN, Color.red);
                }
                break;

            case NPCFunctionType.LookExamRank:
                // This uses the same constant and level gate as ExamRefer, but a failed exam-level
                // check shows tip 6884. The flag stays true, so the dialog closes on every path.
                Constant examRank = Config.GetConstant("answerA_time");
                if (examRank != null)
                {
                    if (PersonControl.Instance != null && PersonControl.Instance.level >= examRank.constant2)
                    {
                        // Ranking access needs both the exam level and the open level of ranking
                        // table entry 10.
                        if (PersonControl.Instance.level < RandListDataModle.Instance.RandTblList[10].openlevel)
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300602)._CN, Color.red);
                        else
                        {
                            if (UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel) == null)
                            {
                                // openType is set only when the ranking panel is created here; an
                                // already loaded panel is shown with whatever openType it had.
                                RandListPanel.openType = 11;
                                UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.RankListPanel);
                                UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel).Show();
                            }
                            else
                                UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel).Show();
                        }
                    }
                    else
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6884)._CN, Color.red);
                }
                break;

            case NPCFunctionType.GangCircle:
                // Request only; the dialog closes afterwards.
                QuestManager.Instance.SendAskGangMissionCircle();
                break;

            case NPCFunctionType.GangCircleInfo:
                // The gang activity panel opens only for players whose gangId is positive.
                if (PersonControl.Instance.gangId > 0)
                {
                    GangCtrl.Instance.OpenGangActivityPanel();
                }
                break;

            case NPCFunctionType.GangDaZuo:
                GangModel.instance.ReqGangDaZuo();
                break;

            case NPCFunctionType.GangTruck:
                GangModel.instance.ReqCGGangTruck();
                break;

            case NPCFunctionType.GangTree:
                GangModel.instance.ReqCGAskGangTree();
                break;

            case NPCFunctionType.GangDefence:
                GangModel.instance.ReqCGGangDefenceOpen();
                break;

            case NPCFunctionType.GangPreFight:
                // 提示确认参加竞选，并进入竞选场景
                TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(522707)._CN, ConfirmTipsType.Cancel_Ok_Button,
                    () =>
                    {
                        // The request runs only on OK. Cancel passes no action, so nothing is
                        // sent.
                        GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.preFight);
                    });
                break;

            case NPCFunctionType.ZhanHunShop:
            case NPCFunctionType.RYLShop:
                hideMissionTitlePanel = false;
                if (null != UIControl.GetPanel(Panels.MissionTitlePanel))
                {
                    UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);
                }
                if (null == UIControl.GetPanel(Panels.ExchangeShopPanel))
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.ExchangeShop);
                }
                ExchangeShopPanel ep = UIControl.GetPanel(Panels.ExchangeShopPanel) as ExchangeShopPanel;
                if (null != ep)
                {
                    // The function type tells the shared exchange panel which shop to show,
                    // ZhanHunShop or RYLShop.
                    ep.ShowPanel(npcFunctionType);
                }
                break;
            case NPCFunctionType.Drink:
                BonfirePartyManager.Instance.AskEnterZone();
                break;

            case NPCFunctionType.GangBeastFeed:
                // The beast info request is sent only while HasGangBeastAcive is true. Otherwise
                // the dialog just closes.
                if (GangManager.Instance.HasGangBeastAcive)
                {
                    GangModel.instance.ReqCGGangBeastInfo();
                }
                break;
            case NPCFunctionType.GangBeastFight:
                {
                    GangModel.instance.ReqCGGangBeastClearDevil();
                }
                break;
            case NPCFunctionType.worldBoss:
                // worldBoss passes 1 and gangBoss passes 2 to the same EnterBossScene call.
                WorldBossDataModel.Instance.EnterBossScene(1);
                break;
            case NPCFunctionType.GangFightWin:
                GangModel.instance.ReqCGAskGangFightWinInfo();
                break;
            case NPCFunctionType.GoldEquipShop:
                hideMissionTitlePanel = false;
                if (null != UIControl.GetPanel(Panels.MissionTitlePanel))
                {
                    UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);
                }
                // Init runs only when the panel is missing; Show(true) runs on every click.
                if (null == UIControl.GetPanel(Panels.GoldEquipShopPanel))
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.GoldEquipShopPanel);
                }
                UIControl.GetPanel(Panels.GoldEquipShopPanel).Show(true);
                break;
            case NPCFunctionType.DragonMission:
                QuestManager.Instance.SendAskDragonMission();
                break;
            case NPCFunctionType.DragonExchangeItem:
                // Reference 40 supplies the open level. If it is missing, the case breaks and the
                // dialog closes with no tip.
                CommonActivityReference referTmpl = Config.GetCommonActivityReference(40);
                if (referTmpl == null)
                {
                    break;
                }
                // A player below openLevel sees the level in tip 302702. The flag is still true,
                // so the dialog closes.
                if (referTmpl.openLevel > PersonControl.Instance.level)
                {
                    string srcStr = Config.GetDictionary(302702)._CN;
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(srcStr, referTmpl.openLevel), Color.red);
                }
                else
                {
                    // The dialog is reused: its text and buttons are replaced and it stays open,
                    // so the final unload is skipped only on this success path.
                    MissionTitlePanel panel = UIControl.GetPanel<MissionTitlePanel>(Panels.MissionTitlePanel);
                    // Without a dialog there is nothing to rewrite. The flag stays true, but the
                    // final check also finds no panel.
                    if (null == panel)
                    {
                        break;
                    }
                    panel.ChangeMissionDescribe(Config.GetDictionary(302711)._CN);
                    DragonTiger tmpl = null;
                    // Picks the first tier whose inclusive levelLow..levelHigh range contains the
                    // player level, in dictionary enumeration order. Overlapping tiers therefore
                    // depend on that order.
                    foreach (KeyValuePair<int, DragonTiger> pair in DragonTiger.m_dicValues)
                    {
                        DragonTiger one = pair.Value;
                        if (PersonControl.Instance.level >= one.levelLow && PersonControl.Instance.level <= one.levelHigh)
                        {
                            tmpl = one;
                            break;
                        }
                    }
                    // If no tier matches, the description has already been replaced, yet the flag
                    // is still true, so the dialog closes.
                    if (tmpl == null)
                    {
                        break;
                    }
                    // pos has one slot per exchangeItemId entry. Example: with entries {5, 0, 7}
                    // and DragonExchangeItem as D, pos becomes {D+1, 0, D+3}.
                    int[] pos = new int[tmpl.exchangeItemId.Length];
                    for (int i = 0; i < tmpl.exchangeItemId.Length; i++)
                    {
                        if (tmpl.exchangeItemId[i] > 0)
                        {
                            // Each button value is the DragonExchangeItem enum value plus i + 1.
                            // This relies on the ExchangeItem_lv entries following
                            // DragonExchangeItem in enum order. A 0 entry means no button is made
                            // for that slot.
                            pos[i] = (int)(npcFunctionType + i + 1);
                        }
                        else
                        {
                            pos[i] = 0;
                        }
                    }
                    // The dialog is rebuilt with ExchangeItem button types. Each later click on
                    // those buttons reaches the ExchangeItem cases below.
                    panel.ReCreateFunctionButton(npcBaseId, pos);
                    hideMissionTitlePanel = false;
                }
                break;
            case NPCFunctionType.ExchangeItem_lv1:
            case NPCFunctionType.ExchangeItem_lv2:
            case NPCFunctionType.ExchangeItem_lv3:
            case NPCFunctionType.ExchangeItem_lv4:
            case NPCFunctionType.ExchangeItem_lv5:
                // The enum value minus 43 gives the index the server expects. Renumbering
                // NPCFunctionType changes what is requested.
                QuestManager.Instance.SendAskExchangeItem((int)npcFunctionType - 43);
                break;
            case NPCFunctionType.ScoreShop:
                hideMissionTitlePanel = false;
                if (null != UIControl.GetPanel(Panels.MissionTitlePanel))
                {
                    UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);
                }
                // Init runs on every click, unlike the other shops, and then the panel is shown
                // with the fixed arguments 16 and true.
                UIControl.Instance.Init(UIControl.SecendLevelUIType.ScoreShopPanel);
                ScoreShopPanel tempShopPanel = UIControl.GetPanel(Panels.ScoreShopPanel) as ScoreShopPanel;
                if (null != tempShopPanel)
                {
                    tempShopPanel.ShowPanel(16, true);
                }
                break;
            case NPCFunctionType.GangFightDescribe:
                {
                    // The dialog stays open with its buttons cleared and the describe text from
                    // dictionary 7094. If the dialog is missing, the case breaks.
                    MissionTitlePanel panel = UIControl.GetPanel<MissionTitlePanel>(Panels.MissionTitlePanel);
                    if (null == panel)
                    {
                        break;
                    }
                    panel.ClearFunctionButton();
                    panel.ChangeMissionDescribe(Config.GetDictionary(7094)._CN);
                    hideMissionTitlePanel = false;
                }
                break;
            case NPCFunctionType.gangBoss:
                WorldBossDataModel.Instance.EnterBossScene(2);
                break;
            case NPCFunctionType.gangKillWard:
                // Each of the four gang activity cases passes the Enum_GangMenuType member of the
                // same name.
                GangModel.instance.ReqCGActivityTask(Enum_GangMenuType.gangKillWard);
                break;
            case NPCFunctionType.gangDestoryTree:
                GangModel.instance.ReqCGActivityTask(Enum_GangMenuType.gangDestoryTree);
                break;
            case NPCFunctionType.gangSearch:
                GangModel.instance.ReqCGActivityTask(Enum_GangMenuType.gangSearch);
                break;
            case NPCFunctionType.gangKillPlayer:
                GangModel.instance.ReqCGActivityTask(Enum_GangMenuType.gangKillPlayer);
                break;
            case NPCFunctionType.gangMatch:
                // Stop any running route first, so the old route does not keep steering the
                // player.
                MinPathFinding.Instance.BreakFindWay();
                GangModel.instance.ReqCGGangMatch();
                break;
            case NPCFunctionType.gangReturn:
                // The route is stopped even when no manor request is sent afterwards.
                MinPathFinding.Instance.BreakFindWay();
                // A manor entry is requested only when the scene's ExtParam differs from the
                // player's gangId.
                if (PersonControl.Instance.gangId != SceneManager.Instance.ExtParam)
                {
                    GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.manor);
                }
                break;
                #region NPC菜单
            case NPCFunctionType.DIALOGMENU:
                // The button name must be "menuId_menuInt" with both parts numeric; int.Parse
                // throws on anything else.
                string[] menuInfo = button.name.Split('_');
                // Parts after the second are ignored, so "3_4_x" sends menu 3 and value 4. A name
                // with no underscore sends nothing.
                if (menuInfo != null && menuInfo.Length >= 2)
                {
                    // The menu request carries the live NPC object id m_nOid, not npcBaseId.
                    // Nothing is sent if that NPC is not spawned.
                    CNpc cnpc = SpriteManager.Instance.GetNpc(npcBaseId);
                    if (null != cnpc)
                    {
                        CGAskNpcMenu cmd = new CGAskNpcMenu();
                        cmd.NpcId = cnpc.m_nOid;
                        cmd.MenuId = int.Parse(menuInfo[0]);
                        cmd.MenuInt = int.Parse(menuInfo[1]);
                        NetManager.Instance.SendToGameServer(cmd);
                    }
                }
                break;
            #endregion
            default:
                break;
        }

        // This is the default close. A case skips it by clearing the flag or returning early.
        if (hideMissionTitlePanel && null != UIControl.GetPanel(Panels.MissionTitlePanel))
        {
            UIControl.GetPanel(Panels.MissionTitlePanel).UnLoad(Panels.MissionTitlePanel);
        }
    }

    /// <summary>
    /// 奔向帮派sceNpc 
    /// </summary>
    private void RunToGangTaskNpc()
    {
        // Holds the position of the nearest match found so far.
        Vector3 targetPos = Vector3.zero;
        // Squared distances are enough for picking the nearest NPC and avoid square roots. If no
        // gang task NPC exists, targetPos stays Vector3.zero and the player is sent there.
        float distance = float.MaxValue;

        // Iterates all NPCs held by SpriteManager. Only those whose m_nItemID IsGangTaskNpc
        // accepts are measured.
        Dictionary<int, CNpc>.Enumerator enumerator = SpriteManager.Instance.GetCNpcEnumerator();
        float myDistance;
        while (enumerator.MoveNext())
        {
            if (!GangManager.Instance.IsGangTaskNpc(enumerator.Current.Value.m_nItemID))
                continue;

            // The player's position is read again for each candidate NPC.
            myDistance = (PersonControl.Instance.GetPosition() - enumerator.Current.Value.GetPosition()).sqrMagnitude;
            // The comparison is strict, so on equal distances the NPC found first is kept.
            if (myDistance < distance)
            {
                distance = myDistance;
                targetPos = enumerator.Current.Value.GetPosition();
            }
        }

        //优先使用A星  达到目的地不会触发事件 停在目的地近距离处
        PersonControl.Instance.MoveTo(targetPos, GameDefines.RunType.NavAgent);
    }
}
