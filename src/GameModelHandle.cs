/*
 * A singleton that routes game-server messages to handlers: Init binds each message ID to one
 * method, and each method reads the payload from packet.mObject and updates the login, scene,
 * team, quest, buff and UI managers. Most handlers stand alone, but two are chained for a
 * cross-server scene change. BackChangeServerSceneHandle stores the new server's IP and port in
 * Variable and sends CGLogout. BackLogoutSuccessHandle, on result 2, reads them back, tears down
 * the session and reconnects. No handler runs until Init has registered it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using SHJXCORE;
using selnero.message;

//用于注册服务器返回协议的处理方式
public class GameModelHandle : BaseNetHandlel 
{
    /// <summary>
    /// The private constructor means the static instance field below is the only object of this
    /// class.
    /// </summary>
    private GameModelHandle()
    {
    }

    /// <summary>
    /// Created eagerly when the class is first used; the field is public and not readonly.
    /// </summary>
    public static GameModelHandle instance = new GameModelHandle();

    /// <summary>
    /// Every handler is reached only through these registrations. Each payload is cast with as, so
    /// each ID must be paired with the method that expects its message type.
    /// </summary>
    public override void Init()
    {
        RegisterHandle(MessageID.GCInitGameRet, BackInitGameHandle);
        RegisterHandle(MessageID.GCForceLogout, BackForceLogoutHandle);
        RegisterHandle(MessageID.GCHeartBeatRet, BackHeartBeatHandle);
        RegisterHandle(MessageID.GCEnterSceneRet, BackEnterSceneHandle);
        RegisterHandle(MessageID.GCNotifyChangeScene, BackNotifyChangSceneHandle);
        RegisterHandle(MessageID.GCNewImpact, BackNewImpactHandle);
        RegisterHandle(MessageID.GCDelImpact, BackDelImpactHandle);
        RegisterHandle(MessageID.GCNoticeMsg, BackNoticeMsg);
        RegisterHandle(MessageID.GCCommonPromptRet, GCCommonPromptRetHandler);
        RegisterHandle(MessageID.GCChangeServerScene, BackChangeServerSceneHandle);
        RegisterHandle(MessageID.GCLogoutSuccess, BackLogoutSuccessHandle);      
        RegisterHandle(MessageID.GCQuickChangeSceneRet, BackQuickEnterSceneHandle);
        RegisterHandle(MessageID.GCAskChangeSceneCDRet, BackAskChangeSceneCDHandle);
        
        RegisterHandle(MessageID.GCRetSublineInfo, BackSublineInfoHandle);
        RegisterHandle(MessageID.GCChangeSublineRet, BackChangeSublineHandle);
        RegisterHandle(MessageID.GCRetNpcDoTalk, BackRetNpcDoTalkHandle);
    }

    /// <summary>
    /// 登陆游戏服务器后的初始化回包
    /// </summary>
    /// <param name="packet"></param>
    public void BackInitGameHandle(Packet packet)
    {
        // Re-enabled before the result is checked, so the login buttons unlock on success,
        // reconnect and failure alike.
        LoginManager.Instance.mButtonsEnalbed = true;
        GCInitGameRet mInitGameRet = packet.mObject as GCInitGameRet;
        // 0 means success; the prepared game scene is entered with the returned data.
        if (mInitGameRet.RetCode == 0)
        {
            LoginManager.Instance.ReadyEnterGameScene(mInitGameRet);
        }
        else if (mInitGameRet.RetCode == NetModuleError.INITGAME_WAIT_CONNECT && NetModuleObject.IsReconnectServer)
        {
            // While reconnecting, the wait-for-connect code is reported as a successful connection
            // with an empty message, not as an error.
            LoginManager.GameConnectCallBack(true,String.Empty);
        }
        else
        {
            // Any other code is logged and turned into game-error text. The return to the login
            // state waits until the player presses OK.
            LogManager.Log("Init Game Server Connection Failed!!! Error Code = " + mInitGameRet.RetCode, LogType.Error);
            string mMessage = NetModuleError.Instance.GetErrorInfo(mInitGameRet.RetCode,
                                                                   NetModuleError.ErrorType.GameError);
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示",mMessage, ConfirmTipsType.Ok_Button,()=>{
                GameManager.Instance.GameState = Enum_GameState.GS_BackLogout_Login;
            }, null);
        }
    }

    public void BackForceLogoutHandle(Packet packet)
    {
        GCForceLogout msg = packet.mObject as GCForceLogout;
        LogManager.Log("BackForceLogoutHandle!!! Error Code = " + msg.LogoutReason, LogType.Error);
        string mMessage = NetModuleError.Instance.GetErrorInfo(msg.LogoutReason,
                                                               NetModuleError.ErrorType.GameError);

        // Sending is switched off before the dialog opens, so nothing more goes out while the
        // reason is shown. The state only goes back to login from the OK callback.
        NetManager.Instance.SetSendMsgEnabled(false);

        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", mMessage, ConfirmTipsType.Ok_Button, () =>
        {
            GameManager.Instance.GameState = Enum_GameState.GS_BackLogout_Login;

        }, null);
    }


    public void BackHeartBeatHandle(Packet packet)
    {
        GCHeartBeatRet msg = packet.mObject as GCHeartBeatRet;
        // A non-zero code fills the error text into dictionary template 101016, and any timestamp
        // in the packet is ignored. Only a successful reply that carries a timestamp syncs the
        // continuous server clock.
        if (msg.RetCode != 0)
        {
            string mMessage = string.Format(Config.GetDictionary(101016)._CN, NetModuleError.Instance.GetErrorInfo(msg.RetCode, NetModuleError.ErrorType.GameError));
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", mMessage, ConfirmTipsType.Ok_Button, null, null);
        }
        else if (msg.HasTimeStamp)
        {
            //处理回包
            TimeStamp.GetMe().SyncServerContinuousStamp(msg.TimeStamp);
        }
    }

    private void BackNotifyChangSceneHandle(Packet packet)
    {
        GCNotifyChangeScene msg = packet.mObject as GCNotifyChangeScene;
        // The target position is written into mEnterScenePlayerInfo before EnterTargetSceneById is
        // called, so it is already set when the scene change begins.
        Msg_Pos pos = msg.Position;
        SceneManager.Instance.mEnterScenePlayerInfo.PosX = pos.PosX;
        SceneManager.Instance.mEnterScenePlayerInfo.PosY = pos.PosY;
        SceneManager.Instance.mEnterScenePlayerInfo.PosZ = pos.PosZ;
        SceneManager.Instance.EnterTargetSceneById(msg.BaseSceneId, msg.SceneId, msg.LineId);
    }

    private void BackEnterSceneHandle(Packet packet)
    {
        GCEnterSceneRet msg = packet.mObject as GCEnterSceneRet;
        // Only UnityException is caught. Any other exception leaves the method before the closing
        // debug log runs.
        try
        {
            SceneManager.Instance.CurrentLineId = msg.LineId;
            SceneManager.Instance.ExtParam = msg.ExtParam;

            if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
            {
                // FindObjectOfType returns the first active SceneTrigger it finds. In PK scenes
                // its transmit type is set to 2.
                SceneTrigger mostSceneTransformTrigger = GameObject.FindObjectOfType(typeof(SceneTrigger)) as SceneTrigger;
                mostSceneTransformTrigger.mTransmitData.TransformType = 2;
            }

            if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance && CopySceneManager.Instance.IsSoulCopy())
            {
                Singleton<SoulCopy>.Instance.Init();
            }

            //Logic
            SceneManager.Instance.SetPanelShow();
            // Flag reset on every scene entry, whatever the scene type.
            Singleton<ExaminationTool>.Instance.showExaminationAfterFailedInCopy = false;
            //Util
            TickCountUtil.BeginUpdate(packet.mHeader.mStamp, ShowRTT.GetPingTime());

            // Tick counting starts from the packet header stamp and the current ping, and the
            // server's current time is synced after that.
            TimeStamp.GetMe().SyncServerNowTimeStamp(msg.ServerTime);

            // The player's EnterScene event is handled before quest objects are reset and tracing
            // and NPC head flags are refreshed.
            PersonControl.Instance.HandleEvent(SpritePlayer.HandleEventType.EnterScene);
            Singleton<QuestManager>.Instance.ResetMissionObjDic();
            Singleton<QuestManager>.Instance.UpdateMissionTracingInfo(-1, false);
            Singleton<QuestManager>.Instance.RefreshNpcHeadFlag();

            // If the main panel is not loaded, all main-panel adjustments are skipped.
            MainPanel mMainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
            if (mMainPanel != null)
            {
                mMainPanel.AdjustFuncBtns(true);
                if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
                {
                    mMainPanel.SetHookState(true);
                }
                if (CopySceneManager.Instance.IsGangHomeScene())
                {
                    mMainPanel.GetMiniMapInMain().InitSceneNameLabel();
                }
            }

            //如果进入了副本则检测更改自动邀请归队的状态，否则还原状态
            if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance)
            {
                // Only a team leader entering a copy sets autoInviteReset and sets auto-recruit to
                // 0. The next entry into a non-copy scene sees the flag, sets recruit back to 1
                // and clears it. For example: leader enters copy, giving status 0 and flag true;
                // leader enters town, giving status 1 and flag false. Non-leaders never set the
                // flag.
                if (TeamModel.Instance.IsInTeam && TeamModel.Instance.isLeader)
                {
                    TeamModel.Instance.autoInviteReset = true;
                    TeamModel.Instance.ChangeAutoRecruitStatus(0, false);
                }
            }
            else if (TeamModel.Instance.autoInviteReset)
            {
                TeamModel.Instance.ChangeAutoRecruitStatus(1, false);
                TeamModel.Instance.autoInviteReset = false;
            }

        }
        catch (UnityException ex)
        {
            LogManager.Log("GCEnterSceneRet: " + ex.StackTrace, LogType.Debug);
        }
        // Runs after a caught UnityException too, logging scene type and bInstanceCanOut.
        LogManager.Log("当前场景类型：" + SceneManager.Instance.CurCreateSceneType.ToString() + " ==== " + SceneManager.Instance.bInstanceCanOut.ToString(), LogType.Debug);
    }

    private void BackChangeServerSceneHandle(Packet packet)
    {
        GCChangeServerScene msg = packet.mObject as GCChangeServerScene;
        // A non-zero result is dropped without any message.
        if (msg.Result == 0)
        {
            string ip = msg.ServerIp;
            int port = msg.ServerPort;
            // Kept in Variable so BackLogoutSuccessHandle can read them after the server confirms
            // the logout.
            Variable.getInstance().setAsString("Server_Ip", ip);
            Variable.getInstance().setAsInt("Server_Port", port);

            // The logout is sent only while connected to a game-type server. Otherwise the address
            // is stored but no reconnect sequence starts.
            if (NetManager.Instance.mServerType == serverType.game)
            {
				CGLogout MyMsg = new CGLogout();
				MyMsg.PlayerId = PersonControl.Instance.playerId;
                NetManager.Instance.SendToGameServer(MyMsg);
            }
        }
    }

    private void BackLogoutSuccessHandle(Packet packet)
    {
        GCLogoutSuccess msg = packet.mObject as GCLogoutSuccess;
        // Result 2 takes the reconnect path using the address saved by
        // BackChangeServerSceneHandle. Every other result goes back to login or role selection.
        if (msg.Result == 2)
        {
            string ip = Variable.getInstance().getAsString("Server_Ip");
            int port = Variable.getInstance().getAsInt("Server_Port");

            // The address is read first, then the connection is dropped, the local player object
            // destroyed and the game state reset, before connecting to the new server.
            NetManager.Instance.Disconnect(true);
            if (PersonControl.Instance != null)
            {
                GameObject.Destroy(PersonControl.Instance.gameObject);
            }
            GameManager.Instance.DisconnectReset(false);
            LoginManager.ConnectGameServer(ip, port);
        }
        else
        {
            // logoutState picks the target state; any value other than SelectRole returns to
            // login.
            switch (GameManager.Instance.logoutState)
            {
                case GameManager.Enum_BackLogoutState.BackLogout_Login:
					GameManager.Instance.GameState = Enum_GameState.GS_BackLogout_Login;
                    break;           
                case GameManager.Enum_BackLogoutState.BackLogout_SelectRole:
                    GameManager.Instance.GameState = Enum_GameState.GS_BackLogout_SelectRole;
                    break;
                default:
                    GameManager.Instance.GameState = Enum_GameState.GS_BackLogout_Login;
                    break;
            }
        }
    }

    #region Buff
    public void BackNewImpactHandle(Packet packet)
    {
        GCNewImpact mGCNewImpact = packet.mObject as GCNewImpact;
        GameObject targetObj = GameUtility.GetGameObjByPlayerID(mGCNewImpact.CharId, mGCNewImpact.CharType);
        // The player control is looked up by type and ID; if none exists the impact is discarded.
        SpritePlayer cols = SpriteManager.Instance.GetCharObjControl(mGCNewImpact.CharType, mGCNewImpact.CharId);
        if (null == cols)
        {
            return;
        }
        // The impact is queued as an ApplyImpact event stamped with the packet header time cast to
        // uint, with three zero arguments before the stamp. It is not applied here directly.
        cols.PushEventToList((int)SpritePlayer.HandleEventType.ApplyImpact, 0, 0, 0, (uint)packet.mHeader.mStamp,
            mGCNewImpact.ImpactId, mGCNewImpact.StackCount, mGCNewImpact.LifeTime, mGCNewImpact.ImpactIndex);
    }

    public void BackDelImpactHandle(Packet packet)
    {
        GCDelImpact mGCDelImpact= packet.mObject as GCDelImpact;
        // A missing game object or a missing DummyPlayer component ends the handler silently.
        GameObject targetObj = GameUtility.GetGameObjByPlayerID(mGCDelImpact.CharId, mGCDelImpact.CharType);
        if (null == targetObj)
        {
            return;
        }
        DummyPlayer mPlayer = targetObj.transform.gameObject.GetComponentInChildren<DummyPlayer>();
        if (null == mPlayer)
        {
            return;
        }
        // Removal is by the server's impact index, not by impact ID.
        mPlayer.PlayerObj.BuffPool.RemoveByIndex(mGCDelImpact.ImpactIndex);

        SkillBuff skillBuff = Config.GetSkillBuff(mGCDelImpact.ImpactId);
        // When the removed buff's config type is 16, the server is asked to broadcast the equip
        // list. The request uses the local player's guid, whichever character lost the buff.
        if (skillBuff != null && skillBuff.buffType == 16)
        {
			CGBroadcastEquipList BroadcastEquipListData = new CGBroadcastEquipList();
			BroadcastEquipListData.PlayerGuid = PersonControl.Instance.guid;
			NetManager.Instance.SendToGameServer(BroadcastEquipListData);
        }
    }
    #endregion


    public void BackNoticeMsg(Packet packet)
    {
        GCNoticeMsg mGCNoticeMsg = packet.mObject as GCNoticeMsg;
        string roleMsg = string.Empty;
        // Only types other than 1 and 2 are parsed as a template key followed by comma-separated
        // arguments.
        if (mGCNoticeMsg.Type != 1 && mGCNoticeMsg.Type != 2)
        {
            // Split always returns at least one element, so both checks pass. An unparsable first
            // field leaves key at 0.
            string[] arrPar = mGCNoticeMsg.Content.Split(',');
            if (arrPar != null && arrPar.Length > 0)
            {
                int key = 0;
                int.TryParse(arrPar[0], out key);
                Dictionary dictionary = Config.GetDictionary(key);
                if(dictionary!=null)
                {
                    roleMsg = dictionary._CN;
                    // Example: content "5001,Tom,3" gives key 5001 and par ["Tom","3"], so roleMsg
                    // is template 5001 formatted with them. "5001" alone gives the raw template.
                    if (arrPar.Length > 1)
                    {
                        string[] par = new string[arrPar.Length - 1];
                        for (int i = 0; i < par.Length; i++)
                        {
                            par[i] = arrPar[i + 1];
                        }
                        roleMsg = string.Format(dictionary._CN, par);
                    }
                }
            }
        }
        // Types 1, 2 and 6 scroll the raw content. Types 3, 4, 5 and 7 prefer the resolved text
        // and fall back to raw content. Any other type shows nothing.
        switch (mGCNoticeMsg.Type)
        {
            case 1:
            case 2:
            case 6:
                NoticeInterface.ScrollMSGShow(mGCNoticeMsg.Content,mGCNoticeMsg.Type);
                break;
            case 3:
                if (!string.IsNullOrEmpty(roleMsg))
                {
                    TipsManager.SetTips(TipsSystemType.BigFloatWordTips, roleMsg, Color.white);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.BigFloatWordTips, mGCNoticeMsg.Content, Color.white);
                }
                break;
            case 4:
                if (!string.IsNullOrEmpty(roleMsg))
                {
                    TipsManager.SetTips(TipsSystemType.BigWord, roleMsg, Color.white);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.BigWord, mGCNoticeMsg.Content, Color.white);
                }
                break;
            case 5:
                if (!string.IsNullOrEmpty(roleMsg))
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, roleMsg, Color.green);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, mGCNoticeMsg.Content, Color.green);
                }
                break;
            case 7:
                if (!string.IsNullOrEmpty(roleMsg))
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, roleMsg, Color.red);
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, mGCNoticeMsg.Content, Color.red);
                }
                break;
        }
    }
    private void GCCommonPromptRetHandler(Packet packet)
    {
        try
        {
            // Type 0 resolves text from the server-message table; any other type uses the
            // dictionary. Errors from lookup or formatting are caught and logged below.
            GCCommonPromptRet mMessage = packet.mObject as GCCommonPromptRet;
            string text;
            if (mMessage.Type == 0)
            {
                ServerMessage message = Config.GetServerMessage(mMessage.MessageId);
                if (message != null)
                {
                    // When paramsCount is above 0, paramsList supplies the format arguments in
                    // order.
                    if (mMessage.paramsCount > 0)
                    {
                        text = string.Format(message.text, mMessage.paramsList.ToArray());
                    }
                    else
                    {
                        text = message.text;
                    }
                    // The table entry's own type chooses the display. For 101, FloatWorldType 1
                    // switches to the extended float style. Unknown types float in green.
                    switch (message.type)
                    {
                        case 1:
                            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, text, ConfirmTipsType.Ok_Button, null, null);
                            break;
                        case 101:
                            TipsSystemType mTips = TipsSystemType.FloatWordTips;
                            if (mMessage.FloatWorldType == 1)
                            {
                                mTips = TipsSystemType.FloatWordExTips;
                            }
                            TipsManager.SetTips(mTips, text, Color.green, 0f);
                            break;
                        case 102:
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, text, Color.yellow, 0f);
                            break;
                        case 103:
                            TipsManager.SetTips(TipsSystemType.BigWord, text, Color.red, 0f);
                            break;
                        case 104:
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, text, Color.red, 0f);
                            break;
                        default:
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, text, Color.green, 0f);
                            break;
                    }
                }
                else
                {
                    // A missing ID is only logged; 102 appears only in the log text and nothing is
                    // shown.
                    text = "不存在的消息文本id:" + mMessage.MessageId;
                    int type = 102;
                    LogManager.Log(text + " " + type, LogType.Error);
                }
            }
            else
            {
                if (mMessage.paramsCount > 0)
                {
                    // A missing dictionary entry throws here, and the generic catch logs it.
                    text = string.Format(Config.GetDictionary(mMessage.MessageId)._CN, mMessage.paramsList.ToArray());
                }
                else
                {
                    text = Config.GetDictionary(mMessage.MessageId)._CN;
                }
                // The message type is cast straight to TipsSystemType, so its value must match
                // that enum. Type 10 is shown in white, all others in red.
                if (mMessage.Type == 10)
                {
                    TipsManager.SetTips((TipsSystemType)mMessage.Type, text, Color.white, 0f);
                }
                else
                {
                    TipsManager.SetTips((TipsSystemType)mMessage.Type, text, Color.red, 0f);
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    private void BackQuickEnterSceneHandle(Packet packet)
    {
        GCQuickChangeSceneRet msg = packet.mObject as GCQuickChangeSceneRet;
        if (msg.RetCode == 0)
        {
            // On success triggers are re-enabled. Monster timers are cleared only when
            // bInstanceCanOut is set.
            SceneManager.Instance.mTriggerEnable = true;
            if (SceneManager.Instance.bInstanceCanOut)
            {
                MonsterTriggerManager.Instance.DeleteTimer();
                // In copy instances the use time restarts at 0; in PK scenes WuKui info is
                // requested instead.
                if (CopySceneManager.Instance.IsCopyInstanceScene())
                {
                    CopySceneManager.Instance.mInstanceUseTime = 0;
                }
                else if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
                {
                    Singleton<WukuiPKManage>.Instance.AskWuKuiInfo();
                }
            }
            // Running auto-play is stopped through the main panel, if it is loaded.
            if (AIControlMain.IsWorking)
            {
                MainPanel mMainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
                if (mMainPanel != null)
                {
                    mMainPanel.StopAutoStatus();
                }
            }
        }
        else
        {
            // On failure the return code itself is used as the dictionary key for the red tip.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red, 0f);
        }
    }

    private void BackAskChangeSceneCDHandle(Packet packet)
    {
        GCAskChangeSceneCDRet msg = packet.mObject as GCAskChangeSceneCDRet;
        // Milliseconds to seconds: Cd 2500 gives 2.5.
        MapManager.Instance.lastChangeSceneCD = msg.Cd * 0.001f;
    }

    private void BackSublineInfoHandle(Packet packet)
    {
       GCRetSublineInfo msg=packet.mObject as GCRetSublineInfo;
        MapManager.Instance.OnSublineInfoHandle(msg.statusList);
    }

    private void BackChangeSublineHandle(Packet packet)
    {
        GCChangeSublineRet msg= packet.mObject as GCChangeSublineRet;
        // Success shows dictionary entry 99001 in green. Failure uses RetCode as the key and shows
        // it in red.
        if (msg.RetCode==0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(99001)._CN, Color.green, 0f);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red, 0f);
        }
    }
    /// <summary>
    /// 对话
    /// </summary>
    /// <param name="packet"></param>
    private void BackRetNpcDoTalkHandle(Packet packet)
    {
        GCRetNpcDoTalk msg = packet.mObject as GCRetNpcDoTalk;
        // With no menu entries nothing is shown, not even the NPC's text.
        if (msg.menuNameCount <= 0)
        {
            return;
        }
        // An already open panel is reused: only its text and buttons are updated, and
        // InitMissionTitlePanel is not called.
        MissionTitlePanel mMissionTitlePanel = (UIControl.GetPanel(Panels.MissionTitlePanel) as MissionTitlePanel);
        if (null != mMissionTitlePanel)
        {

            mMissionTitlePanel.ChangeMissionDescribe(msg.NpcTalk);
            // menuNameList, menuIdList and menuIntList are read in step up to menuNameCount.
            // Buttons are repositioned after each one is added.
            for (int i = 0; i < msg.menuNameCount; i++)
            {
                mMissionTitlePanel.CreateMenuButton(msg.menuNameList[i],msg.NpcId, msg.menuIdList[i],msg.menuIntList[i]);
                mMissionTitlePanel.RepositionButton(true);
            }

        }
        else
        {
            // The panel is created only if the panel manager lacks it, then fetched again. If it
            // is still null, nothing is shown.
            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.MissionTitlePanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.MissionTitlePanel);
            }
            mMissionTitlePanel = (UIControl.GetPanel(Panels.MissionTitlePanel) as MissionTitlePanel);
            if (null != mMissionTitlePanel)
            {
                mMissionTitlePanel.InitMissionTitlePanel(msg.NpcId);
                mMissionTitlePanel.ChangeMissionDescribe(msg.NpcTalk);
                for (int i = 0; i < msg.menuNameCount; i++)
                {

                    mMissionTitlePanel.CreateMenuButton(msg.menuNameList[i],msg.NpcId, msg.menuIdList[i],msg.menuIntList[i]);
                    mMissionTitlePanel.RepositionButton(true);
                }
                // Shown only after NPC init, text and every button are in place.
                mMissionTitlePanel.Show(true);
            }
        }
    }
}
