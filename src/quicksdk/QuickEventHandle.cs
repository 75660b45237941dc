/*
 * Receives callbacks from the SDK and passes the relevant ones to the game. A successful login
 * stores the user info and notifies LoginManager. A failed login hides the wait panel. A logout
 * closes the player settings panel and asks the game manager to log out back to login. Awake keeps
 * the object alive across scene loads and publishes it as mInstance, and Start registers it as the
 * SDK listener. The remaining callbacks only log.
 */
using System;
using UnityEngine;
using quicksdk;
using SHJXCORE;

namespace quicksdk
{
    internal class QuickEventHandle : QuickSDKListener
    {

        public static QuickEventHandle mInstance = null;

        /// <summary>
        /// Holds an empty UserInfo until onLoginSuccess replaces it with the user the SDK reports.
        /// </summary>
        public UserInfo mLoginUserInfo = new UserInfo();

        void Awake()
        {
            GameObject.DontDestroyOnLoad(gameObject);
            // Set in Awake, so each later instance overwrites the static handle.
            mInstance = this;
        }

        // Use this for initialization
        void Start()
        {
            QuickSDK.getInstance().setListener(this);
            Debug.Log("----->>quicksdk setListener");
        }

        public override void onInitSuccess()
        {
            Debug.Log("----->>quicksdk onInitSuccess");
        }

        public override void onInitFailed(ErrorMsg errMsg)
        {
            Debug.LogError("----->>quicksdk onInitFailed:" + errMsg.ToString());
        }

        public override void onLoginSuccess(UserInfo userInfo)
        {
            Debug.Log("----->>quicksdk onLoginSuccess userName:" + userInfo.userName
                + "uid:" + userInfo.uid);
            mLoginUserInfo = userInfo;
            // The user info is stored before LoginManager is notified, so mLoginUserInfo already
            // holds the new user when that call runs.
            LoginManager.OnQuickSDKLoginSucess();
        }

        public override void onLoginFailed(ErrorMsg errMsg)
        {
            Debug.Log("----->>quicksdk onLoginFailed:" + errMsg.ToString());
            // Calls Show(false) on the wait panel, so a failed login does not leave it on screen.
            UIControl.GetPanel("WaitLoadingPanel").Show(false);
        }

        public override void onSwitchAccountSuccess(UserInfo userInfo)
        {
            Debug.Log("----->>quicksdk onSwitchAccountSuccess:" + userInfo.userName);
        }

        public override void onLogoutSuccess()
        {
            Debug.Log("----->>quicksdk onLogoutSuccess");

            // Any exception from unloading the panel or changing the game state is caught and
            // logged, so it does not leave this callback.
            try
            {
                LogManager.Log("----->>quicksdk onLogoutSuccess");

                PanelBase panel = UIControl.GetPanel(Panels.PlayerSettingPanel);

                if (null != panel)
                {
                    panel.UnLoad(Panels.PlayerSettingPanel);

                }

                // logoutState is set before GameState, so the logout-request state already has the
                // back-to-login target when it is entered.
                GameManager.Instance.logoutState = GameManager.Enum_BackLogoutState.BackLogout_Login;
                GameManager.Instance.GameState = Enum_GameState.GS_AskForLogout;
            }
            catch (Exception e)
            {
                LogManager.Log(e.ToString(), LogType.Exception);
            }
        }

        public override void onPaySuccess(PayResult payResult)
        {
            Debug.Log("----->>quicksdk onPaySuccess:" + payResult.extraParam);
        }

        public override void onPayCancel(PayResult payResult)
        {
            Debug.Log("----->>quicksdk onPayCancel:" + payResult.extraParam);
        }

        public override void onPayFailed(PayResult payResult)
        {
            Debug.Log("----->>quicksdk onPayFailed:" + payResult.extraParam);
        }

        public override void onExitSuccess()
        {
            Debug.Log("----->>quicksdk onExitSuccess");
        }
    }
}
