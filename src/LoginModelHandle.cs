/*
 * Drives the login-server side of entering the game. Init binds seven login reply IDs, and the
 * handlers update LoginManager's role slots, delete timers and account data, choose which login
 * panel to show, and report errors as tips. A successful login fills the role slots and opens
 * either the select-role or the create-role panel. The create, delete and recover replies all edit
 * the slot at CurRoleIndex, so that index must be set before those requests are sent. The
 * begin-game reply moves the connection from the login server to the game server it returns, and
 * queue pushes show or hide the waiting panel.
 */
using System;
using UnityEngine;

/// <summary>
/// 登录处理
/// </summary>
public class LoginModelHandle : BaseNetHandlel
{
    /// <summary>
    /// This is the single shared instance, and nothing is handled until its Init has registered the
    /// handlers.
    /// </summary>
    public static LoginModelHandle instance = new LoginModelHandle();

    public override void Init()
    {
        RegisterHandle(selnero.message.MessageID.LCLoginRet, BackLoginHandle);
        RegisterHandle(selnero.message.MessageID.LCCreateRoleRet, BackCreateRoleHandle);
        RegisterHandle(selnero.message.MessageID.LCDeleteRoleRet, BackDelRoleHandle);
        RegisterHandle(selnero.message.MessageID.LCRecoverRoleRet, BackRecoverRoleHandle);
        RegisterHandle(selnero.message.MessageID.LCBeginGameRet, BackBeginGameHandle);
        RegisterHandle(selnero.message.MessageID.LCPushWaitLoginNumRet, BackLCPushWaitLoginNumRetHandle);
        RegisterHandle(selnero.message.MessageID.LCCancelWaitLoginRet, BackCancelWaitLoginRetHandle);
    }

    public void BackLoginHandle(Packet packet)
    {
        // The waiting panel is hidden whatever the result, and the same reference is also captured
        // by the activation-code callback below.
        PanelBase waitPanel = UIControl.GetPanel("WaitLoadingPanel");
        if (null != waitPanel && waitPanel.IsShown)
        {
            waitPanel.Hide();
        }

        selnero.message.LCLoginRet cRet = (packet.mObject as selnero.message.LCLoginRet);
        switch (cRet.RetCode)
        {
            case 0:
                // RetCode 0 is success, and the account id and the whole reply are kept on
                // LoginManager.
                LoginManager.Instance.accountId = cRet.AccountId;
                int roleNum = cRet.roleInfoCount;
                LoginManager.Instance.mLoginRet = cRet;

                // UpdateURL is copied only when present and non-empty; otherwise refUserName keeps
                // its earlier value.
                if (cRet.HasUpdateURL && cRet.UpdateURL.Length > 0)
                {
                    LoginManager.Instance.refUserName = cRet.UpdateURL;
                }

                // Slots 1 to 3 are emptied before refilling, so a slot the reply does not mention
                // ends up null; slot 0 is not touched by this loop.
                for (int i = 1; i < 4; ++i)
                {
                    LoginManager.Instance.mRoleInfoList[i] = null;
                }
                for (int i = 0; i < roleNum; ++i)
                {
                    selnero.message.LCRoleInfoRet roleRet = cRet.roleInfoList[i];
                    // The server's RoleIndex is used as the slot index, so it must lie within both
                    // mRoleInfoList and mRoleDeleteTime.
                    LoginManager.Instance.mRoleInfoList[roleRet.RoleIndex] = roleRet;
                    // The delete time is scaled by 0.001, the same pairing BackDelRoleHandle uses:
                    // 172800000 becomes 172800.
                    LoginManager.Instance.mRoleDeleteTime[roleRet.RoleIndex] = roleRet.DeleteRoleTime * 0.001f;
                }

                // Local data is loaded only on a successful login, after the role slots are
                // filled.
                DataManager.Instance.LoadFromLocalFile();

                // When logoutState is BackLogout_SelectRole, a new GameObject carrying
                // LoadLoginScene is created instead of a panel being shown directly.
                if (GameManager.Instance.logoutState == GameManager.Enum_BackLogoutState.BackLogout_SelectRole)
                {
                    GameObject gameCall = new GameObject("loadLoginSceneObj");
                    gameCall.AddComponentEx<LoadLoginScene>();
                }
                else
                {
                    // With at least one role the select panel opens, and with none the create
                    // panel opens; both paths re-enable the login buttons.
                    if (roleNum > 0)
                    {
                        UIControl.Instance.PanelManager.GetPanel(Panels.SelectRolePanel).Show();
                        LoginManager.Instance.mButtonsEnalbed = true;
                    }
                    else
                    {
                        UIControl.Instance.PanelManager.GetPanel(Panels.CreateRolePanel).Show();
                        LoginManager.Instance.mButtonsEnalbed = true;
                    }
                }

                // The queue number in the reply is passed to the wait panel even on success.
                LoginManager.Instance.ShowWaitLoginPanel(cRet.Num);
                break;
            // A wrong activation code brings up an input prompt, and the entered text is sent as
            // CLActiveGame through NetManager's SendToGameServer. The waiting panel is fetched
            // again and shown only if it existed when this reply came in.
            case (int)EErrorID.EEC_ActiveCodeErr:
                {
                    NoticeInterface.UserInputShow(Config.GetDictionary(100220)._CN, delegate(object param)
                   {
                       string inputStr = (string)param;
                       selnero.message.CLActiveGame cmsg = new selnero.message.CLActiveGame();
                       cmsg.ActiveCode = inputStr;
                       SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(cmsg);
                       if (waitPanel != null)
                       {
                           waitPanel = UIControl.Instance.PanelManager.GetPanel(Panels.WaitLoadingPanel);
                           waitPanel.Show();
                       }

                   }
                   , null);
                }
                break;
            // A blacklisted account is sent back to the login panel, and confirming the tip sets
            // the game state to GS_BackLogout_Login.
            case (int)EErrorID.EEC_BlackListBan://黑名单限制
                LoginManager.Instance.BackToLoginPanel();
                string forbidInfo = NetModuleError.Instance.GetErrorInfo(cRet.RetCode, NetModuleError.ErrorType.LoginError);
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", forbidInfo, ConfirmTipsType.Ok_Button, () =>
                {
                    GameManager.Instance.GameState = Enum_GameState.GS_BackLogout_Login;
                });
                break;
            // Any other code closes the login-server connection and hides the waiting panel. It
            // then picks the error text according to what was attempted, as recorded in
            // LoginStatus.
            default:
                LoginManager.DisConnectLoginServer();
                UIControl.GetPanel("WaitLoadingPanel").Hide();
                string sTips;
                switch (LoginManager.Instance.LoginStatus)
                {
                    case LoginManager.LoginStat.Login:
                        // Dictionary entry 100221 is a format string whose placeholder is filled
                        // with NetModuleError's text, and the other LoginStatus cases follow the
                        // same pattern with their own entries.
                        sTips = string.Format(Config.GetDictionary(100221)._CN, NetModuleError.Instance.GetErrorInfo(cRet.RetCode, NetModuleError.ErrorType.LoginError));
                        //输入账号或密码错误，清除保存的密码
                        DataStorage.GetInstance.DeletePlayerInfo(GameDefines.Password);

                        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", sTips, ConfirmTipsType.Ok_Button, ResetLoginPanel);
                        break;
                    case LoginManager.LoginStat.Regist:
                        sTips = string.Format(Config.GetDictionary(100222)._CN, NetModuleError.Instance.GetErrorInfo(cRet.RetCode, NetModuleError.ErrorType.LoginError));
                        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", sTips, ConfirmTipsType.Ok_Button, ResetRegisterPanel);
                        break;
                    case LoginManager.LoginStat.QuickLogin:
                        sTips = string.Format(Config.GetDictionary(100223)._CN, NetModuleError.Instance.GetErrorInfo(cRet.RetCode, NetModuleError.ErrorType.LoginError));
                        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", sTips, ConfirmTipsType.Ok_Button, ResetLoginPanel);
                        break;
                    // A failed quick registration deletes the stored quick account and password,
                    // and its tip has no callback.
                    case LoginManager.LoginStat.QuickRegist:
                        sTips = string.Format(Config.GetDictionary(100224)._CN, NetModuleError.Instance.GetErrorInfo(cRet.RetCode, NetModuleError.ErrorType.LoginError));
                        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", sTips, ConfirmTipsType.Ok_Button, null);
                        DataStorage.GetInstance.DeletePlayerInfo(GameDefines.QuickAccount);
                        DataStorage.GetInstance.DeletePlayerInfo(GameDefines.QuickPasswd);
                        break;
                    // When no known LoginStatus applies, the error floats in red and the login
                    // scene is reloaded with logoutState set to BackLogout_Login.
                    default:
                        sTips = NetModuleError.Instance.GetErrorInfo(cRet.RetCode, NetModuleError.ErrorType.LoginError);
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, sTips, Color.red);
                        GameManager.Instance.logoutState = GameManager.Enum_BackLogoutState.BackLogout_Login;
                        Application.LoadLevel("GJ_Scene_login");
                        break;
                }
                break;
        }
        // LoginStatus is reset after every branch, so it must be set again before the next login
        // request for the matching error text to be chosen.
        LoginManager.Instance.LoginStatus = LoginManager.LoginStat.None;
    }

    /// <summary>
    /// Hides all panels and then shows the quick-login panel; any exception is logged rather than
    /// thrown.
    /// </summary>
    private void ResetLoginPanel()
    {
        try
        {
            QuickLoginPanel sp = UIControl.GetPanel<QuickLoginPanel>(Panels.QuickLoginPanel);
            UIControl.Instance.PanelManager.HideAllPanel(true);
            sp.Show(true);
        }
        catch (Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// Called when a failed registration tip is confirmed, and closes the waiting panel.
    /// </summary>
    private void ResetRegisterPanel()
    {
        RegisterPanel register = UIControl.Instance.PanelManager.GetPanel(Panels.RegisterPanel) as RegisterPanel;
        
        UIControl.GetPanel("WaitLoadingPanel").Hide();
    }

    #region ---BackRetMsg
    /// <summary>
    /// 开始返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackBeginGameHandle(Packet packet)
    {
        selnero.message.LCBeginGameRet cRet = (packet.mObject as selnero.message.LCBeginGameRet);
        // A GameServerId of 0 or less is treated as failure: the player gets a tip and the method
        // returns before the login-server connection is closed.
        if (cRet.GameServerId <= 0)
        {
            UIControl.GetPanel("WaitLoadingPanel").Hide();
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(100225)._CN, ConfirmTipsType.Ok_Button, null);
            return;
        }

        // The steps run in this order: the server is added to the history, the ticket is stored,
        // the login connection is closed, and then the game-server connection is opened.
        LoginManager.Instance.AddHistoryServer(LoginManager.Instance.serverId);
        LoginManager.Instance.mTicket = cRet.Ticket;
        LoginManager.DisConnectLoginServer();
        LoginManager.ConnectGameServer(cRet.GameServerIp, cRet.GameServerPort);
        UIControl.GetPanel("WaitLoadingPanel").Show();
        // QuickSDK's enterGame is called only when MakeGameRoleInfo returns role info for
        // CurRoleIndex.
        quicksdk.GameRoleInfo gameRFInfo = LoginManager.Instance.MakeGameRoleInfo(LoginManager.Instance.CurRoleIndex);
        if (gameRFInfo != null)
        {
            quicksdk.QuickSDK.getInstance().enterGame(gameRFInfo);
        }
    }

    /// <summary>
    /// 创建SQ的角色
    /// </summary>
    /// <param name="createRet"></param>
    private void CreateRoleSendQuick(selnero.message.LCCreateRoleRet createRet)
    {
        // Builds a QuickSDK role record for a newly created role and passes it to createRole. The
        // ids, name and creation time come from the reply, the server comes from LoginManager, and
        // the record uses level 1 with zero balance and VIP level.
        quicksdk.GameRoleInfo gameRoleInfo = new quicksdk.GameRoleInfo();
        gameRoleInfo.gameRoleBalance = "0";
        gameRoleInfo.gameRoleID = createRet.PlayerId.ToString();
        gameRoleInfo.gameRoleLevel = "1";
        gameRoleInfo.gameRoleName = createRet.RoleName;
        gameRoleInfo.partyName = string.Empty;
        gameRoleInfo.serverID = LoginManager.Instance.serverId.ToString();
        gameRoleInfo.serverName = LoginManager.Instance.GetServerName();
        gameRoleInfo.vipLevel = "0";
        gameRoleInfo.roleCreateTime = createRet.CreateRoleTime.ToString();
        // 以下是扩展字段，如果SQ要求可传，则传入正确的值；否则传空或者不传此字段
        gameRoleInfo.gameRoleGender = string.Empty;
        gameRoleInfo.gameRolePower = "0";
        gameRoleInfo.partyId = "0";
        gameRoleInfo.professionId = "0";
        gameRoleInfo.profession = string.Empty;
        gameRoleInfo.partyRoleId = "0";
        gameRoleInfo.partyRoleName = string.Empty;
        gameRoleInfo.friendlist = string.Empty;

        quicksdk.QuickSDK.getInstance().createRole(gameRoleInfo);
    }


    /// <summary>
    /// 创建角色返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackCreateRoleHandle(Packet packet)
    {
        // The buttons are re-enabled before the result is read, so they come back on failure too.
        LoginManager.Instance.mButtonsEnalbed = true;
        selnero.message.LCCreateRoleRet cRet = (packet.mObject as selnero.message.LCCreateRoleRet);

        if (cRet.RetCode == 0)
        {
            string guidPlayer = cRet.RoleGuid.ToString();
            // The slot at CurRoleIndex must already hold a role record, because only the reply's
            // PlayerId and CreateRoleTime are written into it.
            LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].PlayerId = cRet.PlayerId;
            LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].CreateRoleTime = cRet.CreateRoleTime;

            // Weapon, cloth and star level are reset to 0 before BeginGameAction(true) is called.
            LoginManager.Instance.weaponId = 0;
            LoginManager.Instance.clothId = 0;
            LoginManager.Instance.weaponStarLevel = 0;

            LoginManager.Instance.AddHistoryServer(LoginManager.Instance.serverId);
            LoginManager.Instance.BeginGameAction(true);

            DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            DateTime dt2 = TimeUtils.ConvertIntDateTime((double)cRet.CreateRoleTime);
            ulong timestamp = (ulong)(dt2 - dt).TotalMilliseconds;
            string timestampLogRoleCreate = cRet.CreateRoleTime.ToString();

            Debug.LogError("[datasdk]创建角色时调用");
            // The server name comes from DataManager.Serverlist, at the index that GetServerListId
            // returns for serverId.
            int serverlistId = LoginManager.Instance.GetServerListId(LoginManager.Instance.serverId);

            string serverName = DataManager.Instance.Serverlist[serverlistId].name;

            // The new role's career: the hero (PersonControl) is not in the game yet.
            int careerId = LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].CareerId;
            // Both SDKs receive the same values: level "1", the role guid and creation time as
            // text, and the career read from the slot.
            DataSdk.instance.USetGameRoleInfo(LoginManager.Instance.serverId.ToString(), serverName, cRet.RoleName, "1", guidPlayer, "0", "0", "无帮派", timestampLogRoleCreate, true, false, careerId);
            pelvotroSdk.instance.USetGameRoleInfo(LoginManager.Instance.serverId.ToString(), serverName, cRet.RoleName, "1", guidPlayer, "0", "0", "无帮派", timestampLogRoleCreate, true, false, careerId);

            DataSdk.HaveSubmitLoginGame = true;
        }
        else
        {
            // On failure the slot at CurRoleIndex is emptied and the waiting panel is closed.
            LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex] = null;
            string errorTips = string.Format(Config.GetDictionary(100226)._CN, NetModuleError.Instance.GetErrorInfo(cRet.RetCode, NetModuleError.ErrorType.LoginError));
            TipsManager.SetTips(TipsSystemType.FloatWordTips, errorTips, Color.red);
            UIControl.GetPanel("WaitLoadingPanel").Hide();
        }
    }

    /// <summary>
    /// Returns the time since the Unix epoch in UTC as text: whole seconds when bflag is true,
    /// milliseconds otherwise. Convert.ToInt64 rounds to the nearest whole number with ties going
    /// to even, so 12.5 seconds gives 12.
    /// </summary>
    public static string GetTimeStamp(bool bflag)
    {
        TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        string ret = string.Empty;
        if (bflag)
            ret = Convert.ToInt64(ts.TotalSeconds).ToString();
        else
            ret = Convert.ToInt64(ts.TotalMilliseconds).ToString();
        return ret;
    }


    /// <summary>
    /// 删除角色返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackDelRoleHandle(Packet packet)
    {
        // The buttons are re-enabled whatever the result.
        LoginManager.Instance.mButtonsEnalbed = true;
        selnero.message.LCDeleteRoleRet cRet = (packet.mObject as selnero.message.LCDeleteRoleRet);

        if (cRet.RetCode == 0)
        {
            // The level is read before the slot can be cleared. It decides both how the role is
            // removed and which tip is shown at the end.
            int roleLevel = LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].RoleLevel;
            // Below level 20 the role and its local data are removed at once. From level 20 up the
            // role stays in its slot with a pending delete time.
            if (roleLevel < 20)
            {
                //直接删除玩家
                LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex] = null;
                LoginManager.Instance.mRoleDeleteTime[LoginManager.Instance.CurRoleIndex] = 0;
                DataManager.Instance.DeleteCurInfo(LoginManager.Instance.CurRoleIndex);
            }
            else
            {
                //将待删除时间换为48小时
                LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].DeleteRoleTime = 172800000L;
                // This value is in seconds and matches the milliseconds above: 172800000 ms is
                // 172800 s.
                LoginManager.Instance.mRoleDeleteTime[LoginManager.Instance.CurRoleIndex] = 172800f;

            }

            // created stays true only when slots 1 to 3 are all empty. A role that is pending
            // deletion still occupies its slot and makes it false.
            bool created = true;
            for (int i = 0; i < 3; ++i)
            {
                if (LoginManager.Instance.mRoleInfoList[i + 1] != null)
                {
                    created = false;
                    break;
                }
            }

            // If any role remains, the select panel opens. Otherwise the create panel opens and
            // this server is removed from the history list.
            if (!created)
            {
                SelectRolePanel sp = UIControl.GetPanel(Panels.SelectRolePanel) as SelectRolePanel;
                sp.Show(true);
            }
            else
            {
                CreateRolePanel sp = UIControl.GetPanel(Panels.CreateRolePanel) as CreateRolePanel;
                sp.Show(true);

                LoginManager.Instance.DelHistoryServer(LoginManager.Instance.serverId);
            }

            if (roleLevel < 20)
            {
                LoginManager.Instance.SetFloatTips(Config.GetDictionary(8305)._CN, Color.green);
            }
            else
            {
                LoginManager.Instance.SetFloatTips(Config.GetDictionary(8306)._CN, Color.green);
            }
        }
        else
        {
            // On failure, mouse spin on the select panel is turned off while the confirm tip is
            // up, and either of its buttons turns it back on.
            SelectRolePanel sp = UIControl.GetPanel(Panels.SelectRolePanel) as SelectRolePanel;
            sp.SetSpinInMouse(false);
            LogManager.Log("Delete Player Failed!!! Error Code = " + cRet.RetCode, LogType.Log);
            string errorTips = string.Format(Config.GetDictionary(100227)._CN, NetModuleError.Instance.GetErrorInfo(cRet.RetCode, NetModuleError.ErrorType.LoginError));
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", errorTips, ConfirmTipsType.Cancel_Ok_Button, OnOkBtnClick, OnCleanBtnClick);
        }
    }
    /// <summary>
    /// Both buttons of the delete-failure tip restore mouse spin in the same way.
    /// </summary>
    void OnOkBtnClick()
    {
        SelectRolePanel sp = UIControl.GetPanel(Panels.SelectRolePanel) as SelectRolePanel;
        sp.SetSpinInMouse(true);
    }
    void OnCleanBtnClick()
    {
        SelectRolePanel sp = UIControl.GetPanel(Panels.SelectRolePanel) as SelectRolePanel;
        sp.SetSpinInMouse(true);
    }
    /// <summary>
    /// 恢复角色返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackRecoverRoleHandle(Packet packet)
    {
        selnero.message.LCRecoverRoleRet cRet = (packet.mObject as selnero.message.LCRecoverRoleRet);
        LoginManager.Instance.mButtonsEnalbed = true;
        // A successful recovery clears the pending delete time in both the role record and the
        // seconds table.
        if (cRet.RetCode == 0)
        {
            LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].DeleteRoleTime = 0L;
            LoginManager.Instance.mRoleDeleteTime[LoginManager.Instance.CurRoleIndex] = 0f;
            SelectRolePanel sp = UIControl.GetPanel(Panels.SelectRolePanel) as SelectRolePanel;
            sp.Show(true);
            LoginManager.Instance.SetFloatTips(Config.GetDictionary(8307)._CN, Color.green);
        }
        else
        {
            string errorTips =  string.Format(Config.GetDictionary(100228)._CN, NetModuleError.Instance.GetErrorInfo(cRet.RetCode, NetModuleError.ErrorType.LoginError));
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", errorTips, ConfirmTipsType.Ok_Button, null);
        }
    }

    /// <summary>
    /// Queue pushes pass the waiting count to LoginManager's wait panel, and the cancel reply only
    /// hides that panel.
    /// </summary>
    public void BackLCPushWaitLoginNumRetHandle(Packet packet)
    {
        selnero.message.LCPushWaitLoginNumRet cRet = packet.mObject as selnero.message.LCPushWaitLoginNumRet;
        LoginManager.Instance.ShowWaitLoginPanel(cRet.Num);
    }

    public void BackCancelWaitLoginRetHandle(Packet packet)
    {
        LoginManager.Instance.HideWaitLoginPanel();
    }
    #endregion
}
