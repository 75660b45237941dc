/*
 * Routes server replies about copy scenes, arenas, PK duels, sweeps and a ranked PVP activity into
 * the client singletons and open panels that hold that state. Init registers one method per
 * message ID through the base class's RegisterHandle. Each handler casts packet.mObject to its
 * protobuf message type, then writes fields into managers such as CopySceneManager, SceneManager,
 * PKDataModel and QuestManager, or refreshes a panel if GetPanel finds it. Several handlers read
 * state stored elsewhere, such as CopySceneManager.mCopySceneCache and mInstanceId.
 * PKDataModel.OfflinePkPanelData is stored by BackOutlineAreaHandle and later changed by the count
 * and award replies.
 */
using System.Collections.Generic;
using ProtoBuf;
using selnero.message;
using SHJXCORE;
using UnityEngine;
//副本相关的协议处理handle
public class CopyModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Single shared handler object; its Init call is what wires the message IDs below to the
    /// methods of this class.
    /// </summary>
    public static CopyModelHandle instance = new CopyModelHandle();

    /// <summary>
    /// Each message ID is paired with exactly one handler here, so a reply type missing from this
    /// list is never processed by this class.
    /// </summary>
    public override void Init()
    {
        RegisterHandle(MessageID.GCGetCopyListRet, BackCopyListHandle);
        RegisterHandle(MessageID.GCSyncCopyBaseData, OnSyncCopyBaseDataHandle);
        RegisterHandle(MessageID.GCCreateCopySceneRet, BackCreateCopySceneHandle);
        RegisterHandle(MessageID.GCCreatePKCopySceneRet, BackCreatePkCopyHandle);
        RegisterHandle(MessageID.GCClearCoolTimeRet, BackClearCoolTimeHandle);
        RegisterHandle(MessageID.GCCopyBattleInfoRet, BackCopyBattleInfoHandle);
        RegisterHandle(MessageID.GCFinishCopyScene, BackFinishCopyHandle);
        RegisterHandle(MessageID.GCOutLineArenaRet, BackOutlineAreaHandle);
        RegisterHandle(MessageID.GCCleanUpArenaCDRet, GCCleanUpArenaCDRetHandle);
        RegisterHandle(MessageID.GCArenaSignUpRet, GCArenaSignUpRetHandle);
        RegisterHandle(MessageID.GCBuyPKCountRet, GCBuyPKCountRetHandle);
        RegisterHandle(MessageID.GCRetArenaAward, GCArenaAwardRetHandle);
        RegisterHandle(MessageID.GCGetSMZTCleanOutRewardtRet, GetSMZTCleanOutRetHandle);
        RegisterHandle(MessageID.CGCopyExitRet, CGCopyExitRetHandle);
        RegisterHandle(MessageID.GCArenaReport, GCPlayerArenaReportHandle);
        RegisterHandle(MessageID.GCCopyFlop, GCCopyFlopHandle);
        RegisterHandle(MessageID.GCGetWildBossPosRet, GCGetWildPosHandle);
        RegisterHandle(MessageID.GCOneTriggerActive, GCOneTriggerActiveHandle);
        RegisterHandle(MessageID.GCBeforeEnterRandCopyRet, GCBeforeEnterRandCopyRetHandle);
        RegisterHandle(MessageID.GCVipBuySingleTimesRet, GCVipBuySingleTimesRetHandle);
        RegisterHandle(MessageID.GCAskEnterPVPSceneRet, GCAskEnterPVPSceneRetHandle);
        RegisterHandle(MessageID.GCNoticeQmlwStart, GCNoticeQmlwStartHandle);
        RegisterHandle(MessageID.GCRefreshQmlwRankData, GCRefreshQmlwRankDataHandle);
        RegisterHandle(MessageID.GCAskSelfQmlwNumRet, GCAskSelfQmlwNumRetHandle);
        RegisterHandle(MessageID.GCAskSweepCopyRet, GCAskSweepCopyRetHandle);
    }

    public void BackCopyListHandle(Packet packet)
    {
        GCGetCopyListRet copyListRet = packet.mObject as GCGetCopyListRet;
        // The map is rebuilt from scratch on every list reply. Clearing first drops activity types
        // absent from the new reply, and avoids Dictionary.Add throwing on keys left from an
        // earlier list.
        DataManager.Instance.CopyInfoDic.Clear();

        for (int i = 0; i < copyListRet.copyListList.Count;i++ )
        {
            // Keys are CopyActivityType, so a reply listing one type twice makes Add throw here.
            // That stops the loop and skips the two notifications after it.
            DataManager.Instance.CopyInfoDic.Add(copyListRet.GetCopyList(i).CopyActivityType, copyListRet.GetCopyList(i));

            //如果发现当前id是聚灵阵副本，在副本列表处理的时候就调一次
            if (copyListRet.GetCopyList(i).CopyActivityType == 15)
            {
                // The entry's LeftEnterTimes goes into RandCopyLeftSec, the same field
                // GCAskEnterPVPSceneRetHandle later sets from AliveTime / 1000 when the cached
                // base id is 15.
                CopySceneManager.Instance.RandCopyLeftSec = copyListRet.GetCopyList(i).LeftEnterTimes;
            }
            //同上 派对活动
            else if (copyListRet.GetCopyList(i).CopyActivityType == 24)
            {
                // Any positive remaining count gives true; zero or a negative count gives false.
                BonfirePartyManager.Instance.bHasDrinkTimes = copyListRet.GetCopyList(i).LeftEnterTimes > 0;
            }
            else if (copyListRet.GetCopyList(i).CopyActivityType == 40)
            {
                //是否领取过通天塔剧情任务的标记
                QuestManager.Instance.IsAlreadyFinishDragonMission = copyListRet.GetCopyList(i).LeftEnterTimes > 0;
                // The check runs after the flag is assigned, so it sees the value from this reply
                // rather than the previous one.
                QuestManager.Instance.CheckHasDragonMission();
            }
        }
        // Both notifications run once, after the loop, so they see the fully rebuilt dictionary
        // rather than a partial one.
        CopySceneManager.Instance.BackCopySceneData();
        PreFunctionManager.Instance.OnBackCopySceneData();
    }

    public void GCBeforeEnterRandCopyRetHandle(Packet packet)
    {
        GCBeforeEnterRandCopyRet enterRet = packet.mObject as GCBeforeEnterRandCopyRet;
        // A null cast result is ignored. Otherwise the copy id is saved as a team-type copy, with
        // -1 for both remaining arguments.
        if (enterRet != null)
            CopySceneManager.Instance.SaveCopySceneInfo(enterRet.CopyId, CopySceneType.Team_Type, -1, -1);
    }

    public void BackCreateCopySceneHandle(Packet packet)
    {
        GCCreateCopySceneRet copySceneRet = packet.mObject as GCCreateCopySceneRet;
        // RetCode 0 is success. Any other code is logged as an error and shown as a red floating
        // tip with text from NetModuleError.
        if (copySceneRet.RetCode == 0)
        {
            // Empties BagManager's pick count dictionary before the new copy starts, so counts
            // from an earlier copy are not carried over.
            BagManager.Instance.pickItemCountDic.Clear();
            // Starts the ready countdown from the server's ReadyTime.
            CopySceneManager.Instance.BeginCopySceneReadyTime(copySceneRet.ReadyTime);

            SceneManager.Instance.CurCreateSceneType = CreateSceneType.CopySceneInstance;
            // Resets the flag that the single-currency finish branch sets to true, so a win in the
            // previous copy does not carry into this one.
            CopySceneManager.Instance.mStartLeaveAfterWin = false;

            //若还未完全读取完副本场景，则玩家不可离开
            SceneManager.Instance.bInstanceCanOut = false;
        }
        else
        {
			LogManager.Log("GCCreateCopyScene Message Error!!! Error Code = " + copySceneRet.RetCode, LogType.ERROR);
			TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(copySceneRet.RetCode, NetModuleError.ErrorType.GameError), Color.red);
        }
    }

    public void OnSyncCopyBaseDataHandle(Packet packet)
    {
        GCSyncCopyBaseData syncCopyBaseData = packet.mObject as GCSyncCopyBaseData;

        // Applies the same scene type and no-exit state as a successful create reply, then saves
        // the copy as team type. The server's DifficultType goes in as the last argument.
        SceneManager.Instance.CurCreateSceneType = CreateSceneType.CopySceneInstance;

        SceneManager.Instance.bInstanceCanOut = false;
        CopySceneManager.Instance.SaveCopySceneInfo(syncCopyBaseData.CopyBaseId, CopySceneType.Team_Type, -1, syncCopyBaseData.DifficultType);
    }

    public void BackClearCoolTimeHandle(Packet packet)
    {
        GCClearCoolTimeRet clearCoolTimeRet = packet.mObject as GCClearCoolTimeRet;
        // The whole reply is forwarded, so CopySceneManager decides how to apply it on success and
        // on failure.
        CopySceneManager.Instance.BackClearCoolTime(clearCoolTimeRet);

    }
    public void BackCopyBattleInfoHandle(Packet packet)
    {
        GCCopyBattleInfoRet copyBatttleInfoRet = packet.mObject as GCCopyBattleInfoRet;
        // The previous battle info is replaced by this message object, then MainSubCtrl refreshes
        // the copy scene tip.
        CopySceneManager.Instance.mCopyBattleInfo = copyBatttleInfoRet;
        MainSubCtrl.Instance.RefreshCopySceneTip();
    } 


    public void BackCreatePkCopyHandle(Packet packet)
    {
		Logger.Log("收到数据 GCCreatePKCopySceneRet");
        GCCreatePKCopySceneRet pkCopySceneRet = packet.mObject as GCCreatePKCopySceneRet;
        // Success marks the scene as a PK instance and blocks leaving. It sets the WukuiFinalPKCD
        // value to 10 on each successful create, then starts the camera's PK ready time.
        if (pkCopySceneRet.RetCode == 0)
        {
            SceneManager.Instance.CurCreateSceneType = CreateSceneType.PKSceneInstance;

            SceneManager.Instance.bInstanceCanOut = false;

            PKDataModel.Instance.WukuiFinalPKCD = 10;

            MainCameraCtrl.Instance.PKSceneReadyTime();
        }
        else
        {
            // The failure text is looked up with Config.GetDictionary, keyed by the RetCode
            // itself. BackCreateCopySceneHandle uses NetModuleError for its failure text instead.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(pkCopySceneRet.RetCode)._CN, Color.red);
       }
    }

    public void GCPlayerArenaReportHandle(Packet packet)
    {
        GCArenaReport report = packet.mObject as GCArenaReport;
        // A null cast result is ignored. Otherwise the list auto-update flag is turned on and the
        // report is recorded as a challenge against this player.
        if (null != report)
        {
            PKDataModel.Instance.isAutoUpdatePlayerList = true;
            PKDataModel.Instance.SetWriteContentWhenBeChallenged(report);
        }
    }

    public void BackFinishCopyHandle(Packet packet)
    {
        GCFinishCopyScene finishCopyScene = packet.mObject as GCFinishCopyScene;

        // The auto-skill cooldown is reset with 3f for every finish message, before any
        // result-type branching.
        AIAutoUseSkillControler.ResetAutoSkillCd(3f);

        int IsWin = finishCopyScene.Grade;
        // Any Grade above 0 counts as a win; 0 or a negative grade is a loss. For example, Grade 2
        // gives bWin true and Grade 0 gives false.
        bool bWin = IsWin > 0;

        // The base id comes from the cached copy info, not from the message, so the cache must
        // still describe the copy that just finished.
        int baseId = CopySceneManager.Instance.mCopySceneCache.copyActivityBaseId;
        if (baseId == 1)
        {
            ExaminationTool.Instance.showExaminationAfterFailedInCopy = !bWin;
        }
        else if(baseId == 53)
        {
            ExaminationTool.Instance.showCardCopyPanel = bWin;
        }

        // For this result type, this can set the same flag as the base id 1 branch above, with the
        // same value !bWin.
        if (finishCopyScene.CopyType == (int)enumCopySceneResultType.RESULT_SINGLE_EDUCATION) //试炼副本结算
        {
            ExaminationTool.Instance.showExaminationAfterFailedInCopy = !bWin;
        }
        if (bWin)
        {
            // On a win, a quest string is reported, made from dictionary text 1160 followed by the
            // cached copySceneId.
            GS.Instance.OnGameQuest(Config.GetDictionary(1160)._CN + CopySceneManager.Instance.mCopySceneCache.copySceneId);
        }

        // Only the PK-type cases assign resultPanel. The other paths never use it.
        PKResultPanel resultPanel = null;
        switch ((enumCopySceneResultType)finishCopyScene.CopyType)
        {
            case enumCopySceneResultType.RESULT_DUEL://PK
                // The duel path cancels the camera countdown and hides the other second-level UI,
                // except the result panel. It records the challenge outcome before showing the
                // result.
                MainCameraCtrl.Instance.DeleteCountDownFunc();
                UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.PKResultPanel);
                
                UIControl.Instance.Init(UIControl.SecendLevelUIType.PKResultPanel);
                resultPanel = UITool.GetPanel(Panels.PKResultPanel) as PKResultPanel;
                PKDataModel.Instance.SetWriteContentWhenChallenge(finishCopyScene, bWin);
                resultPanel.showResult(bWin, finishCopyScene);
                break;
            // These three types show the same result panel as a duel. They do not hide other UI or
            // record a challenge.
            case enumCopySceneResultType.RESULT_SINGLE_ARENA://单人竞技
            case enumCopySceneResultType.RESULT_LABA_TEAM://组队竞技
            case enumCopySceneResultType.RESULT_FREEPK://自由PK
                
                UIControl.Instance.Init(UIControl.SecendLevelUIType.PKResultPanel);
                resultPanel = UITool.GetPanel(Panels.PKResultPanel) as PKResultPanel;
                resultPanel.showResult(bWin, finishCopyScene);
                break;
            case enumCopySceneResultType.RESULT_SINGLE_CURRENCY://普通副本结算
                // This is set before every sub-branch, including the early returns on IsValid < 0,
                // so it is true after any single-currency finish.
                CopySceneManager.Instance.mStartLeaveAfterWin = true;

                if (CopySceneManager.Instance.IsSoulCopy())
                {
                    Singleton<SoulCopy>.Instance.CopyOver();
                }

                // This is null when no reward row exists for the copy scene id, and then the flip
                // branch is skipped.
                CopyScenereward sceneReward = Config.GetCopyScenereward(CopySceneManager.Instance.mCopySceneCache.copySceneId);
                //翻牌的时间没有用FlopTime，这个时间由翻牌处理直接停止倒计时
                if (finishCopyScene.FlopCount > 0 && null != sceneReward && finishCopyScene.TimeSpend != 0)
                {
                    // The flip branch needs FlopCount > 0, a reward row and a nonzero TimeSpend.
                    // If any of these fails, control falls through to the base id and copy type
                    // checks below. All second-level UI is hidden and any DressTipPanel is closed
                    // first.
                    UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
                    DressTipPanel dressPanel = UIControl.GetPanel("DressTipPanel") as DressTipPanel;
                    if (dressPanel != null)
                    {
                        dressPanel.HideEx();
                    }

                    UIControl.Instance.Init(UIControl.SecendLevelUIType.CopyRewardFlipPanel);
                    // DealWithCopyResult runs only if the panel was found after Init.
                    // GCCopyFlopHandle later delivers the flip results to this same panel.
                    CopyRewardFlipPanel flopPanel = UIControl.Instance.PanelManager.GetPanel(Panels.CopyRewardFlopPanel) as CopyRewardFlipPanel;
                    if (flopPanel != null)
                    {
                        flopPanel.Show(true);
                        flopPanel.DealWithCopyResult(finishCopyScene);
                    }
                }
                else if (baseId == 1)//试炼副本
                {
                    // The current layer is looked up by mInstanceId, and the next layer by base id
                    // and sceneLv + 1. For example, on layer 5 it asks for layer 6, and nextCopy
                    // is null if none is configured.
                    CopyScene currentCopy = Config.GetCopyScene(CopySceneManager.Instance.mInstanceId);
                    //可以进入下一层的试炼次数（有重置时可解除终结）
                    CopyScene nextCopy = CopySceneUtility.GetSubCopySceneParaId(baseId, currentCopy.sceneLv+1);
                    // A negative IsValid ends the handler with no tip or panel, although
                    // mStartLeaveAfterWin has already been set.
                    if (finishCopyScene.IsValid < 0) return;
                    if (bWin)
                    {
                        CommonActivityReference activityRefer = Config.GetCommonActivityReference(baseId);
                        // The last layer is reached when sceneLv is at least copyMaxLayers, or
                        // when no next layer exists. The tip then offers only an Ok button, which
                        // exits the copy.
                        if (currentCopy.sceneLv >= activityRefer.copyMaxLayers || nextCopy == null)
                        {
                            string sFinalTips = Config.GetDictionary(7031)._CN;

                            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", sFinalTips,
                                ConfirmTipsType.Ok_Button,
                                delegate()
                                {
                                    CopySceneManager.Instance.ExitCopyScene();
                                });
                        }
                        else
                        {
                            // The current layer number is inserted into text 7030. Of the two
                            // callbacks, one enters the next layer as a single-type copy with its
                            // commonActivityID, and the other exits.
                            string sFinalTips = string.Format(Config.GetDictionary(7030)._CN, currentCopy.sceneLv);

                            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", sFinalTips,
                                ConfirmTipsType.Cancel_Ok_Button,
                                delegate()
                                {
                                    CopySceneManager.Instance.EnterCopyScene(nextCopy.id, CopySceneType.Single_Type, nextCopy.commonActivityID, -1, true);
                                },
                                delegate()
                                {
                                    CopySceneManager.Instance.ExitCopyScene();
                                });
                        }
                    }
                    else
                    {
                        // A loss opens the result panel with the SMZT fail type and 0 as the
                        // amount.
                        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenSMZTFailedPanel(Enum_ResultPanelType.Enum_SMZT_Fail, 0);
                    }
                }
                //马车护送
                else if (CopySceneManager.Instance.IsMoneyCopy())
                {
                    // This path has the same IsValid guard as above. The server's Gold value goes
                    // to the truck win or fail panel.
                    if (finishCopyScene.IsValid < 0) return;
                    if (bWin)
                    {
                        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenSMZTFailedPanel(Enum_ResultPanelType.Enum_Truck_Win, finishCopyScene.Gold);
                    }
                    else
                    {
                        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenSMZTFailedPanel(Enum_ResultPanelType.Enum_Truck_Fail, finishCopyScene.Gold);
                    }
                }
                else if (FabaoCopyControl.Instance != null)
                {
                    //法宝副本结算后，如果失败了，则直接退出副本
                    if (!bWin)
                    {
                        // This branch is chosen whenever a FabaoCopyControl instance exists. A win
                        // does nothing further here, and a loss leaves at once.
                        CopySceneManager.Instance.ExitCopyScene();
                    }
                }
                else
                {
                    if (bWin)
                    {
                        // For any other copy, a win starts a quit countdown of 5 and pushes a
                        // copy-win event for mInstanceId. A loss exits at once.
                        CopySceneManager.Instance.BeginCopySceneQuitTime(5);

                        //发送某个副本完成事件
                        IEvent completeCopyEvent = Singleton<EventFactory>.Instance.CreateEventCopyWin(CopySceneManager.Instance.mInstanceId);
                        Singleton<EventSystem>.Instance.PushEvent(completeCopyEvent);
                    }
                    else
                    {
                        CopySceneManager.Instance.ExitCopyScene();
                    }
                }
                break;
            default:
                // Any type not listed, including RESULT_SINGLE_EDUCATION, exits the copy straight
                // away.
                CopySceneManager.Instance.ExitCopyScene();
                break;
        }

    }

    public void BackOutlineAreaHandle(Packet packet)
    {
        // The whole handler is wrapped, so any exception is logged with LogType.EXCEPTION instead
        // of leaving this method.
        try
        {
            GCOutLineArenaRet outLineArenaRet = packet.mObject as GCOutLineArenaRet;
            if (null == outLineArenaRet)
            { 
                return ;
            }

            // RetCode 0 stores the whole reply as the panel data and turns list auto-update off.
            // Every other code turns auto-update on.
            if (outLineArenaRet.RetCode == 0)//离线竞技服务器响应获取信息成功
            {
                PKDataModel.Instance.OfflinePkPanelData = outLineArenaRet;
                PKDataModel.Instance.isAutoUpdatePlayerList = false;

                // 避免退出PKPanel的时候该界面已销毁
                if (null != PKDataModel.Instance.ArenaPanel)
                {
                    // The open panel is marked as in cooldown and not refreshing, then redrawn
                    // from the stored data.
                    PKDataModel.Instance.ArenaPanel.IsCD = true;
                    PKDataModel.Instance.ArenaPanel.IsRefreshPlayer = false;
                    PKDataModel.Instance.ArenaPanel.DealWithAskPlayerList();
                    PKDataModel.Instance.ArenaPanel.HaveReward();
                }


            }
            else if (outLineArenaRet.RetCode == 1)     //该玩家次数已达上限
            {
                PKDataModel.Instance.isAutoUpdatePlayerList = true;
                // RetCode 1 updates only the current count, and only when the reply carries one
                // and panel data already exists. The panel's remaining-count display is then
                // refreshed.
                if (outLineArenaRet.HasCurPKCount && PKDataModel.Instance.OfflinePkPanelData != null)
                {
                    PKDataModel.Instance.OfflinePkPanelData.CurPKCount = outLineArenaRet.CurPKCount;
                }
                if (PKDataModel.Instance.ArenaPanel != null)
                {
                    PKDataModel.Instance.ArenaPanel.SetRemainCount();
                }
            }
            else if (outLineArenaRet.RetCode == 2)     //自身已达到最高排名
            {
                PKDataModel.Instance.isAutoUpdatePlayerList = true;

                // The rank type name comes from the reply's AwardInfo and is inserted into text
                // 301053.
                TipsManager.SetTips(TipsSystemType.FloatWordTips,
                    string.Format(Config.GetDictionary(301053)._CN, PKDataModel.Instance.getRankTypeName(outLineArenaRet.AwardInfo)), Color.green);
            }
            else
            {
                PKDataModel.Instance.isAutoUpdatePlayerList = true;

                if (null != PKDataModel.Instance.ArenaPanel)
                {
                    PKDataModel.Instance.ArenaPanel.IsCD = true;
                    PKDataModel.Instance.ArenaPanel.IsRefreshPlayer = false;
                    // For other codes, the red tip keyed by RetCode shows only while ArenaPanel
                    // exists. Without the panel, this branch only sets auto-update.
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(outLineArenaRet.RetCode)._CN, Color.red);
                }
            }

            // 避免下一帧执行删光离线竞技场数据的时候收到了之前的响应，赋值空引用
            if (outLineArenaRet.HasDonePKCount && PKDataModel.Instance.OfflinePkPanelData != null)
            {
                // The counts are copied for every RetCode after the branch above. For RetCode 0
                // the target is this same reply object, so nothing changes. For RetCode 1,
                // CurPKCount ends up written twice with the same value.
                PKDataModel.Instance.OfflinePkPanelData.DonePKCount = outLineArenaRet.DonePKCount;
            }
            if (outLineArenaRet.HasCurPKCount && PKDataModel.Instance.OfflinePkPanelData != null)
            {
                PKDataModel.Instance.OfflinePkPanelData.CurPKCount = outLineArenaRet.CurPKCount;
            }
        }
        catch (System.Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.EXCEPTION);
        }
    }

    public void GCCleanUpArenaCDRetHandle(Packet packet)
    {
        GCCleanUpArenaCDRet cdRet = packet.mObject as GCCleanUpArenaCDRet;
        if (cdRet.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301054)._CN, Color.green);

            // The local offline cooldown is cleared for any ArenaId except 303. Success text
            // 301054 is shown either way.
            if (cdRet.ArenaId != 303)
            {
                PKDataModel.Instance.cleanOfflineCD();
            }
        }
        else
        {
            // Failure always shows the fixed text 301011, whatever the RetCode.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301011)._CN, Color.yellow);
        }
    }

    public void GCArenaSignUpRetHandle(Packet packet)
    {
        GCArenaSignUpRet signUpRet = packet.mObject as GCArenaSignUpRet;
        // The reply object itself is kept as the online PK data, replacing the previous one.
        PKDataModel.Instance.OnlinePKData = signUpRet;
    }

    public void GCBuyPKCountRetHandle(Packet packet)
    {
        GCBuyPKCountRet buyPKRet = packet.mObject as GCBuyPKCountRet;
        if (buyPKRet.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301055)._CN, Color.green);
            // Count is added to the counter for the reply's ArenaId.
            PKDataModel.Instance.addPKCount(buyPKRet.Count, buyPKRet.ArenaId);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300712)._CN, Color.yellow);
        }
    }

    public void GCArenaAwardRetHandle(Packet packet)
    {
        GCRetArenaAward awardRet = packet.mObject as GCRetArenaAward;
        if (awardRet.RetCode == 0)
        {
            bool haveOtherReword = false;
            // This searches rewardFlagList for any 0 entry. If none is found, including when the
            // list is empty, AwardInfo is zeroed. For example, [1,1] zeroes it, and [1,0] leaves
            // it.
            for (int i = 0; i < awardRet.rewardFlagList.Count; i++)
            {
                if (awardRet.rewardFlagList[i] == 0)
                {
                    haveOtherReword = true;
                    break;
                }
            }
            if (!haveOtherReword)
            {
                // This needs OfflinePkPanelData to have been stored by an earlier arena reply.
                PKDataModel.Instance.OfflinePkPanelData.AwardInfo = 0;
            }
            PKDataModel.Instance.DealwithReward(awardRet);
        }
        else
        {
            // On failure, HaveReward 0 also zeroes AwardInfo. The panel reward display is
            // refreshed before the tip keyed by RetCode is shown.
            if (awardRet.HaveReward == 0)
            {
                PKDataModel.Instance.OfflinePkPanelData.AwardInfo = 0;
            }
            if (null != PKDataModel.Instance.ArenaPanel)
            {
                PKDataModel.Instance.ArenaPanel.HaveReward();
            }
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(awardRet.RetCode)._CN, Color.yellow);
        }
    }

    public void GetSMZTCleanOutRetHandle(Packet packet)
    {
        GCGetSMZTCleanOutRewardtRet cleanOutRet = packet.mObject as GCGetSMZTCleanOutRewardtRet;
        if(cleanOutRet.RetCode == 0)
        {
            // The result is applied only while an SMZTCopy instance exists; otherwise a successful
            // reply has no effect.
            if (SMZTCopy.Instance != null)
            {
                SMZTCopy.Instance.HandleCleanOutEvent(cleanOutRet);
            }
        }
        else
        {
            LogManager.Log("GetSMZTCleanOutRetHandle Error!!! Error Code = " + cleanOutRet.RetCode, LogType.ERROR);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(cleanOutRet.RetCode, NetModuleError.ErrorType.GameError), Color.red);
        }

    }

    public void CGCopyExitRetHandle(Packet packet)
    {
        CGCopyExitRet exitRet = packet.mObject as CGCopyExitRet;
        // Success needs no client action. Failure is logged and shown in a confirm tip with only
        // an Ok button.
        if (exitRet.RetCode == 0)
        {
         
        }
        else
        {
            LogManager.Log("copy exit Failed!!! Error Code = " + exitRet.RetCode, LogType.ERROR);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", NetModuleError.Instance.GetErrorInfo(exitRet.RetCode, NetModuleError.ErrorType.GameError), ConfirmTipsType.Ok_Button);
        }

    }

    public void GCCopyFlopHandle(Packet packet)
    {
        GCCopyFlop copyFlop = packet.mObject as GCCopyFlop;
        // Flip results reach only the panel opened by the finish handler's flip branch; if it is
        // not open, the message is dropped.
        CopyRewardFlipPanel flopPanel = UIControl.Instance.PanelManager.GetPanel(Panels.CopyRewardFlopPanel) as CopyRewardFlipPanel;
        if (flopPanel != null)
        {
            flopPanel.DealWithFlipResult(copyFlop);
        }

    }
    //服务器已经解密，客户端要自己查找当前场景该boss
    public void GCGetWildPosHandle(Packet packet)
    {
        GCGetWildBossPosRet getBossRet = packet.mObject as GCGetWildBossPosRet;
        if (getBossRet == null)
            return;
        if(getBossRet.RetCode == 0)
        {
            bool bFind = false;
            int sceneId = 0;
            Vector3 bossPos = Vector3.zero;
            // Only the first entry of rewardCountListList is used. It is compared as a scene id
            // against each WildBoss row, and the first matching row wins.
            if(getBossRet.rewardCountListList.Count > 0)
            {
                foreach(KeyValuePair<int,WildBoss> it in WildBoss.m_dicValues)
                {
                    WildBoss wildBoss = it.Value;
                    if (wildBoss == null)
                        continue;
                    if(wildBoss.sceneId == getBossRet.rewardCountListList[0])
                    {
                        bFind = true;
                        sceneId = wildBoss.sceneId;
                        // pos1 is scaled by 0.01; for example (1200, 0, -350) becomes (12, 0,
                        // -3.5).
                        bossPos = new Vector3(wildBoss.pos1[0], wildBoss.pos1[1], wildBoss.pos1[2]) * 0.01f;
                        break;
                    }
                }
                
            }
            if(bFind == true)
            {
                // Any running path search is stopped before a new one goes from the current scene
                // to the boss scene and position.
                MinPathFinding.Instance.BreakFindWay();
                MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID, sceneId, PathFindingType.TargetPos, 0,0, bossPos);
            }
            else
            {
                // Both an empty list and no matching row end here with tip 300710.
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300710)._CN, Color.red);
            }

        }
    }

    public void GCOneTriggerActiveHandle(Packet packet)
    {
        GCOneTriggerActive triggerAct = packet.mObject as GCOneTriggerActive;
        // A CheckProfession value above 0 becomes true; 0 or a negative value becomes false.
        MonsterTriggerManager.Instance.DealWithOneTrigger(triggerAct.TriggerType, triggerAct.paraListList,
            triggerAct.CheckProfession > 0);
    }

    public void GCVipBuySingleTimesRetHandle(Packet packet)
    {
        GCVipBuySingleTimesRet vipBuySingleTimesRet = packet.mObject as GCVipBuySingleTimesRet;
        if (vipBuySingleTimesRet.RetCode == 0)
        {
            // The bought times are pushed to whichever of the two panels is currently open; either
            // one, both or neither may be refreshed.
            CopyScenePanel copyScenePanel = UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
            if (copyScenePanel != null)
            {
                copyScenePanel.RefreshTimesOnBuyVipTimes(vipBuySingleTimesRet.CopyActivityType,vipBuySingleTimesRet.VipSingleTimes);
            }
            ActivityPanelNew activityPanel  = UIControl.Instance.PanelManager.GetPanel(Panels.ActivityPanelNew) as ActivityPanelNew;
            if (null != activityPanel)
            {
                activityPanel.RefreshTimesOnBuyVipTimes(vipBuySingleTimesRet.CopyActivityType, vipBuySingleTimesRet.VipSingleTimes);               
            }
        }
        else
        {
            LogManager.Log("VipBuySingleTimesRet Failed!!! Error Code = " + vipBuySingleTimesRet.RetCode, LogType.ERROR);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(vipBuySingleTimesRet.RetCode, NetModuleError.ErrorType.GameError), Color.red);
        }
    }

    public void GCAskEnterPVPSceneRetHandle(Packet packet)
    {
        GCAskEnterPVPSceneRet enterPVPSceneRet = packet.mObject as GCAskEnterPVPSceneRet;
        // AliveTime goes unchanged to SetLastTickCount. For base id 15 it is also divided by 1000
        // into whole seconds; for example, 90500 gives 90.
        CopySceneManager.Instance.SetLastTickCount(enterPVPSceneRet.AliveTime);
        if (CopySceneManager.Instance.mCopySceneCache.copyActivityBaseId == 20)              //是世界杯活动
        {
            // For base id 20, the request for the player's own number is sent before the rank
            // panel check, so it goes out even when the panel is not shown.
            CopySceneManager.Instance.SendAskSelfQmlwNumMsg();

            if (false == CopySceneManager.Instance.bShowPVPRankPanel())
                return;

            PVPActivityRankPanel.SetDefault();
        }
		else if (CopySceneManager.Instance.mCopySceneCache.copyActivityBaseId == 15)
		{
			CopySceneManager.Instance.RandCopyLeftSec = (int)(enterPVPSceneRet.AliveTime/1000);
			CopySceneManager.Instance.bInRandCopyScene = true;
		}
    }

    public void GCNoticeQmlwStartHandle(Packet packet)
    {
        GCNoticeQmlwStart noticeMessage = packet.mObject as GCNoticeQmlwStart;
        // Players below the message's OpenLevel get no prompt.
        if (PersonControl.Instance.level < noticeMessage.OpenLevel)
            return;

        //进入活动界面的tips
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6904)._CN,
            ConfirmTipsType.Cancel_Ok_Button,

            delegate()
            {
                // The confirm callback hides second-level UI except the copy scene panel, then
                // opens the PVP activity tab with 20.
                UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.CopyScenePanel);
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenActivityPanelNew
                (ActivityPanelNew.OpenPanelType.PVPActivityPanel, 20);
            }
        );
    
    }


    public void GCRefreshQmlwRankDataHandle(Packet packet)
    {
        GCRefreshQmlwRankData refreshMessage = packet.mObject as GCRefreshQmlwRankData;
        // Both rank replies are ignored unless bShowPVPRankPanel allows showing the panel.
        if (false == CopySceneManager.Instance.bShowPVPRankPanel())
            return;

        CopySceneManager.Instance.SendAskSelfQmlwNumMsg();

        // -1 is passed as the own number, together with the refreshed rank list, after a fresh
        // request for the player's own number.
        PVPActivityRankPanel.ShowPanel(-1, refreshMessage.qmlwDataList);
    }

    public void GCAskSelfQmlwNumRetHandle(Packet packet)
    {
        GCAskSelfQmlwNumRet retMessage = packet.mObject as GCAskSelfQmlwNumRet;
        if (false == CopySceneManager.Instance.bShowPVPRankPanel())
            return;

        // The player's number is passed with a null list.
        PVPActivityRankPanel.ShowPanel(retMessage.SelfNum, null);
    }

    public void GCAskSweepCopyRetHandle(Packet packet)
    {
        GCAskSweepCopyRet retMessage = packet.mObject as GCAskSweepCopyRet;
        // Success shows text 6725 and refreshes sweep data on whichever of the two panels is open.
        if (retMessage.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6725)._CN, Color.green);

            ActivityPanelNew sweepPanel = UIControl.GetPanel(Panels.ActivityPanelNew) as ActivityPanelNew;
            if (null != sweepPanel)
            { 
                sweepPanel.RefreshSweepCopyData();
            }
            CopyScenePanel copyPanel = UIControl.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
            if (null != copyPanel)
            {
                copyPanel.RefreshSweepCopyData();
            }
        }
        else
        { 
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(retMessage.RetCode, NetModuleError.ErrorType.GameError), Color.red);
        }
        // The sweep copy id is reset to 0 after both success and failure.
        CopySceneManager.Instance.CurSweepCopySceneId = 0;
    }
}
