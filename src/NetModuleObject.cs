/*
 * Tracks the game's connection to the server and drives the matching UI. OnCheckNetState reads the
 * state from NetManager, forces it to Disconnect when asked to, and then handles the state. On a
 * disconnect it removes the player and offers a reconnect. On a timeout it sends the user back to
 * login. On a connect it closes an open wait. BeginConnectServer and EndConnectServer form a pair
 * around a connection attempt: the first sets the static wait flag, disables message sending and
 * shows the loading panel, and the second undoes all three.
 */
using SHJX_CORE;
using SHJX_CORE.core;
using SHJX_CORE.net.message;
using SHJX_CORE.sound;
using SHJX_CORE.util;
using SHJX_CORE.net;
using SHJX_CORE.net.SocketLogic;
using UnityEngine;
using System;
using System.Net.Sockets;
using selnero.message;
using SHJX_CORE.net.interfaces;
using SHJX_CORE.net.utils;
using Object = UnityEngine.Object;

public class NetModuleObject
{
    /// <summary>
    /// True only between BeginConnectServer and EndConnectServer. OnCheckNetState checks it so
    /// EndConnectServer runs only when a wait is open.
    /// </summary>
    private static bool isWaitConnect = false;
    /// <summary>
    /// Set to true only when a Connect state arrives while a wait is open. This class never sets it
    /// back to false.
    /// </summary>
    private static bool isReconnect;
    public static bool IsReconnectServer
    {
        get { return isReconnect; }
    }
    /// <summary>
    /// Passing true takes the disconnect path whatever state NetManager reports.
    /// </summary>
    public static void OnCheckNetState(bool DISCONNECTED)
    {
        var nState = SHJXCORE.SingletonObject<NetManager>.Instance.GetNetState();

        // Either the background-disconnect flag or the argument overrides the reported state.
        if (SHJXCORE.SingletonObject<GameManager>.Instance.bBackGroundDisconnect || DISCONNECTED)
        {
            nState = ConnectStatus.Disconnect;
        }

        switch (nState)
        {
            case ConnectStatus.Disconnect:
                DataSdk.HaveSubmitLoginGame = false;
                // The player object is destroyed and the static reference cleared, so nothing
                // keeps pointing at a destroyed object.
                if (PersonControl.Instance != null)
                {
                    GameObject.Destroy(PersonControl.Instance.gameObject);
                    PersonControl.Instance = null;
                }
                // On OK, the flag is cleared and the game reset, then BeginConnectServer runs
                // before ReconnnectSocket. This opens the wait and blocks sending before the
                // socket reconnects, and a later Connect report closes it. Cancel clears the flag
                // and returns to login.
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", "已断开链接，是否重新链接？",
                                                            ConfirmTipsType.Cancel_Ok_Button,
                                                            () =>
                                                            {
                                                                UIControl.GetPanel("TipsPanel").Hide(true);
                                                                SHJXCORE.SingletonObject<GameManager>.Instance.bBackGroundDisconnect = false;
                                                                SHJXCORE.SingletonObject<GameManager>.Instance.DisconnectReset(false);
                                                                BeginConnectServer();
                                                                SHJXCORE.SingletonObject<NetManager>.Instance.ReconnnectSocket();
                                                            },
                                                            () =>
                                                            {
                                                                SHJXCORE.SingletonObject<GameManager>.Instance.bBackGroundDisconnect = false;
                                                                SHJXCORE.SingletonObject<GameManager>.Instance.GameState = Enum_GameState.GS_BackLogout_Login;
                                                            });

                break;
            case ConnectStatus.ConnectTimeOut:

                // Closes any open wait, which hides the loading panel and re-enables sending,
                // before the timeout dialog appears. Its OK button returns to login.
                if (isWaitConnect)
                {
                    EndConnectServer();
                }
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", " 服务器连接超时，请检查网络或稍后重试",
                                                             ConfirmTipsType.Ok_Button,
                                                             () =>
                                                             {
                                                                 SHJXCORE.SingletonObject<GameManager>.Instance.GameState = Enum_GameState.GS_BackLogout_Login;
                                                             }, null);
                break;
            case ConnectStatus.Connect:
                // A Connect report with no open wait changes nothing.
                if (isWaitConnect)
                {
                    EndConnectServer();
                    isReconnect = true;
                }
                break;
            // The Connecting and ConnectBreak states, like any other value, take no action here.
            case ConnectStatus.Connecting:
                break;
            case ConnectStatus.ConnectBreak:
                break;
            default:
                break;
        }
    }

    public static void BeginConnectServer()
    {
        isWaitConnect = true;
        // Sending is disabled for the whole wait and restored only by EndConnectServer.
        SHJXCORE.SingletonObject<NetManager>.Instance.SetSendMsgEnabled(false);
        PanelBase waitPanel = UIControl.GetPanel("WaitLoadingPanel");
        // The panel is shown only if UIControl returns it; otherwise the wait state is still set.
        if (waitPanel != null)
        {
            waitPanel.Show(true);
        }
    }

    public static void EndConnectServer()
    {
        isWaitConnect = false;
        // Re-enables the sending that BeginConnectServer disabled.
        SHJXCORE.SingletonObject<NetManager>.Instance.SetSendMsgEnabled(true);
        PanelBase waitPanel = UIControl.GetPanel("WaitLoadingPanel");
        if (waitPanel != null)
        {
            waitPanel.Hide(true);
        }
    }


}
