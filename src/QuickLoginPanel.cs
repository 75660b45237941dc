/*
 * Drives the login screen. Init binds the server-select, quick-login, login, notice and movie
 * buttons and settles which server id to use. Show hides other panels, brings up the login
 * background and writes the chosen server's details into the labels. Quick login picks saved or
 * newly generated credentials, records them on LoginManager and opens the login-server connection.
 * The login button hands off to QuickSDK unless the selected server is in maintenance.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
///  登陆界面控制器
/// </summary>
public class QuickLoginPanel : PanelBase
{
    private const string mSelectServerBtn = "LoginRegion/SelectServerBtn";
    private const string mServerNameLabel = "LoginRegion/SelectServerBtn/ServerName";
    private const string mServerIdLabel = "LoginRegion/SelectServerBtn/ServerId";
    private const string mServerStatusLabel = "LoginRegion/SelectServerBtn/ServerStatus";
    private const string mQuickLoginBtn = "LoginRegion/QuickButton";
    private const string mLoginBtn = "LoginRegion/LoginButton";
    private const string mNoticeBtn = "LoginRegion/NoticeButton";
    private const string mSDKLoginBtn = "LoginRegion/SDKLoginButton";
    private const string mVersionLabel = "LoginRegion/VersionLabel";
    private const string mMovieBtn = "LoginRegion/MovieButton";
    private const string mLogo = "LoginRegion/Name";
    public bool NeedStartLogin = true;
    public QuickLoginPanel()
    {
    }

    /// <summary>
    /// Real time of the last forced server-list refresh; static, so the throttle is shared by every
    /// instance. Starting at -60 lets the first maintenance click after launch refresh at once.
    /// </summary>
    static float lasttime = -60.0f;
    public override void Init()
    {
        base.Init();

        UIButton selectServerBtn = this.AddSubObject<UIButton>(mSelectServerBtn);
        UIEventListener.Get(selectServerBtn.gameObject).onClick += OnClickSelectServerBtn;


        this.AddSubObject<UILabel>(mServerNameLabel);
        this.AddSubObject<UILabel>(mServerIdLabel);
        this.AddSubObject<UILabel>(mServerStatusLabel);


        UIButton quickLoginBtn = this.AddSubObject<UIButton>(mQuickLoginBtn);
        UIEventListener.Get(quickLoginBtn.gameObject).onClick += OnClickQuickBtn;

        UIButton loginBtn = this.AddSubObject<UIButton>(mLoginBtn);
        UIEventListener.Get(loginBtn.gameObject).onClick += OnClickLoginBtn;


        UIButton noticeBtn = this.AddSubObject<UIButton>(mNoticeBtn);
        UIEventListener.Get(noticeBtn.gameObject).onClick += OnClickNoticeBtn;

        //SDK入口按钮
        UIButton sdkLoginBtn = this.AddSubObject<UIButton>(mSDKLoginBtn);
        UIEventListener.Get(sdkLoginBtn.gameObject).onClick += OnClickSDKLoginBtn;

        UIButton movieBtn = this.AddSubObject<UIButton>(mMovieBtn);
        UIEventListener.Get(movieBtn.gameObject).onClick += OnMovieBtnClick;

        this.AddSubObject<UILabel>(mVersionLabel);

        InitLoginServerID();

        this.AddSubObject<UITexture>(mLogo);
    }

    /// <summary>
    /// Coroutine that downloads an asset bundle, uses its main asset as the logo texture on
    /// success, then unloads the bundle with false so the loaded texture stays usable. On a
    /// download error the logo is left unchanged.
    /// </summary>
    IEnumerator LoadLogoTex(string path)
    {
        WWW www = new WWW(path);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            UITexture logoTex = this.FindSubObject<UITexture>(mLogo);
            logoTex.mainTexture = www.assetBundle.mainAsset as Texture;
            www.assetBundle.Unload(false);

        }
    }
    public override void Show(bool active = true)
    {
        // Hiding every panel before base.Show keeps this panel and the background from being
        // caught by the sweep.
        UIControl.Instance.PanelManager.HideAllPanel(true);

        base.Show(active);

        UIControl.Instance.PanelManager.GetPanel("LoginBg").Show(true);

        LoginManager.Instance.HideMainCamera();
        ResetLatestServerBtn();

    }

    private void ResetLatestServerBtn()
    {
        // A negative index means the server id is not in DataManager's list; the method then
        // returns and leaves every label, including the version label, as it was.
        int index = LoginManager.Instance.GetServerListId(LoginManager.Instance.serverId);
        if (index < 0)
        {
            return;
        }

        UILabel serveNameLabel = this.FindSubObject<UILabel>(mServerNameLabel);
        serveNameLabel.text = DataManager.Instance.Serverlist[index].name;

        UILabel serveIdLabel = this.FindSubObject<UILabel>(mServerIdLabel);
        UILabel serveStatusLabel = this.FindSubObject<UILabel>(mServerStatusLabel);
        LoginManager.Instance.SetServerLabel(DataManager.Instance.Serverlist[index].type, DataManager.Instance.Serverlist[index].status, serveStatusLabel);

        UILabel versionLabel = this.FindSubObject<UILabel>(mVersionLabel);
        // The dictionary entry is a format string whose first placeholder takes the game version.
        versionLabel.text = string.Format(Config.GetDictionary(96000)._CN, LoginManager.GameVersion);
    }

    /// <summary>
    /// 服务器选择
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickSelectServerBtn(GameObject btn)
    {
        UIControl.Instance.PanelManager.GetPanel("SelectServerPanel").Show(true);
        Hide();

    }

    /// <summary>
    /// 快速登录
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickQuickBtn(GameObject btn)
    {
        // The first matching branch below wins, so a saved registered account is used even when a
        // quick account is also saved.
        string strAccount = string.Empty;
        string strPasswd = string.Empty;

        //快速登录通过注册去连接登录服务器
        selnero.message.Enum_LoginType loginType = selnero.message.Enum_LoginType.QUICK_LOGIN;
        //如果有注册账号登录的，使用注册账号登录
        if (PlayerPrefs.HasKey(GameDefines.UserName) && PlayerPrefs.HasKey(GameDefines.Password))
        {
            DataStorage.GetInstance.GetPlayerInfo(GameDefines.UserName, ref strAccount);
            DataStorage.GetInstance.GetPlayerInfo(GameDefines.Password, ref strPasswd);
            LoginManager.Instance.LoginStatus = LoginManager.LoginStat.Login;
        }
        //有快速登陆过的，使用快速登录登录
        else if (PlayerPrefs.HasKey(GameDefines.QuickAccount))
        {
            DataStorage.GetInstance.GetPlayerInfo(GameDefines.QuickAccount, ref strAccount);
            DataStorage.GetInstance.GetPlayerInfo(GameDefines.QuickPasswd, ref strPasswd);
            LoginManager.Instance.LoginStatus = LoginManager.LoginStat.QuickLogin;
        }
        //都没有，直接生成账户密码
        else
        {
            // The generated pair is stored under the quick-account keys, so the next click takes
            // the second branch instead of registering again.
            GenerateAccountInfoByTime(ref strAccount, ref strPasswd);
            LoginManager.Instance.SaveLoginServerId();

            //快速注册，使用注册登录
            loginType = selnero.message.Enum_LoginType.REGISTER;
            LoginManager.Instance.LoginStatus = LoginManager.LoginStat.QuickRegist;
        }

        // ext reads refUserName and refPassword before this click's credentials are assigned
        // below, so extInfo carries the values LoginManager held beforehand.
        JObject ext = new JObject();
        ext[GameDefines.UserName] = LoginManager.Instance.refUserName;
        ext[GameDefines.Password] = LoginManager.Instance.refPassword;

        //记录实际使用的注册方式
        LoginManager.Instance.nLoginType = loginType;
        LoginManager.extInfo = JsonConvert.SerializeObject(ext);

        LoginManager.uid = strAccount;
        LoginManager.Instance.refUserName = strAccount;
        LoginManager.Instance.refPassword = strPasswd;

        // The waiting panel appears only when ConnectLoginServer returns true.
        if (LoginManager.ConnectLoginServer(true))
        {
            UIControl.GetPanel("WaitLoadingPanel").Show(true);
        }
    }

    public void OnClickLoginBtn(GameObject btn)
    {
        int index = LoginManager.Instance.GetServerListId(LoginManager.Instance.serverId);
        if (index >= 0)
        {
            DataManager.Serverlist_T serverInfo = DataManager.Instance.Serverlist[index];
            // Status 4 blocks login and shows the server's describe text as both title and body of
            // an OK dialog.
            bool maintainFlag = serverInfo.status == 4;
            if (maintainFlag)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips, serverInfo.describe, serverInfo.describe
                    , ConfirmTipsType.Ok_Button);
                float NowTime = Time.realtimeSinceStartup;
                // Refreshes at most once per 60 real seconds: clicks at 100 s and 130 s refresh
                // only at 100 s, and a click at 161 s refreshes again.
                float TempTime = NowTime - lasttime;
                if (TempTime > 60.0f)
                {
                    lasttime = NowTime;
                    FetchServerlist.GetServerList();// 维护的时候强制更新一次服务器列表
                }
                return;
            }
        }
        // Also reached when the server id is not in the list, so an unknown server does not block
        // SDK login.
        quicksdk.QuickSDK.getInstance().login();
    }

    public void OnClickNoticeBtn(GameObject btn)
    {
        UIControl.Instance.PanelManager.GetPanel(Panels.NoticePanel).Show(true);
    }

    public void OnClickSDKLoginBtn(GameObject btn)
    {
    }

    /// <summary>
    /// When the current serverId fails CheckServerIdInvaild, falls back to the id saved under
    /// ServerIdEx if that passes, otherwise to the first recommended server, then stores the result
    /// under ServerId and removes ServerIdEx. When the current id passes, ServerIdEx is removed
    /// only if it holds a failing id.
    /// </summary>
    private void InitLoginServerID()
    {
        int localSaveServerId = 0;
        //非法服务器编号
        if (!LoginManager.Instance.CheckServerIdInvaild(LoginManager.Instance.serverId))
        {
            if (DataStorage.GetInstance.GetPlayerInfo(GameDefines.ServerIdEx, ref localSaveServerId))
            {
                //如果之前使用的服务器无效则取推荐服务器
                if (!LoginManager.Instance.CheckServerIdInvaild(localSaveServerId))
                {
                    if (LoginManager.Instance.adviseServerList.Count > 0)
                    {
                        LoginManager.Instance.serverId = (int)LoginManager.Instance.adviseServerList[0];
                    }
                    else
                    {
                        // serverId keeps its failing value here, yet is still written to ServerId
                        // below.
                        Debugger.AddLog(E_LOG_TYPE.login, "没有推荐服务器");
                    }
                }
                else
                {
                    LoginManager.Instance.serverId = localSaveServerId;
                }
                //重新保存信息
                DataStorage.GetInstance.SetPlayerInfo(GameDefines.ServerId, LoginManager.Instance.serverId);
                DataStorage.GetInstance.DeletePlayerInfo(GameDefines.ServerIdEx);
            }
            else if (LoginManager.Instance.adviseServerList.Count > 0)
            {
                LoginManager.Instance.serverId = (int)LoginManager.Instance.adviseServerList[0];
                DataStorage.GetInstance.SetPlayerInfo(GameDefines.ServerId, LoginManager.Instance.serverId);
            }
            else
            {
                Debugger.AddLog(E_LOG_TYPE.login, "没有推荐服务器");
            }
            return;
        }

        if (DataStorage.GetInstance.GetPlayerInfo(GameDefines.ServerIdEx, ref localSaveServerId) && !LoginManager.Instance.CheckServerIdInvaild(localSaveServerId))
        {
            DataStorage.GetInstance.DeletePlayerInfo(GameDefines.ServerIdEx);
        }
    }

    //根据时间生成账户和密码
    private void GenerateAccountInfoByTime(ref string strAccount, ref string strPasswd)
    {
        // UTC month, day, 12-hour hour, minute and second, then the frame count modulo 10000 in
        // four digits: 7 March 14:05:09 UTC at frame 12345 gives 0307020509 followed by 2345.
        string customFormat = string.Format("MMddhhmmss");
        strAccount = DateTime.UtcNow.ToString(customFormat) + (Time.frameCount % 10000).ToString("D04");
        strPasswd = GenerateRandomPassword();
        DataStorage.GetInstance.SetPlayerInfo(GameDefines.QuickAccount, strAccount, false);
        DataStorage.GetInstance.SetPlayerInfo(GameDefines.QuickPasswd, strPasswd, false);
    }

    /// <summary>
    /// Turns 4 random bytes into 8 hex digits, keeps 7 and lowercases them: bytes 1A 2B 3C 4D give
    /// 1A-2B-3C-4D, then 1A2B3C4D, then 1a2b3c4.
    /// </summary>
    private static string GenerateRandomPassword()
    {
        byte[] bytes = new byte[4];
        RandomNumberGenerator.Create().GetBytes(bytes);
        return BitConverter.ToString(bytes).Replace("-", string.Empty).Substring(0, 7).ToLowerInvariant();
    }



    private void Start()
    {
        try
        {
        }
        catch (Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }

    }

    private void OnMovieBtnClick(GameObject button)
    {
        // CancelOnInput lets a tap end the full-screen clip early.
        Handheld.PlayFullScreenMovie("StartCg.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
    }
}
