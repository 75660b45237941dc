/*
 * Connects the game to Android-side SDK code for the pelvotro build; the login, role, payment,
 * logout, exit and callback methods return early for any other VersionManager.vt. Outgoing calls
 * take Unity's current activity and invoke a Java method of the given name on it, passing some
 * results to DataSdkRet for logging. Incoming messages arrive as strings in DataSdkCallBack, where
 * independent substring tests route logout, account switch, exit and login events. Login messages
 * are '|'-separated key=value pairs, turned into a JSON string stored on LoginManager. Start
 * registers the first instance in the static field.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SHJXCORE;
using selnero.message;
using Object = UnityEngine.Object;

public class pelvotroSdk : MonoBehaviour
{
    /// <summary>
    /// Copied into the "product_code" field of the login JSON built from SDK messages.
    /// </summary>
    public string ProductCode = "YOUR_PRODUCT_CODE";
    public string ProductKey = "YOUR_PRODUCT_KEY";
    /// <summary>
    /// Set true by LoginLater once credentials are stored, without this class connecting to the
    /// login server.
    /// </summary>
    public static bool m_bAutoLogin;
    public static pelvotroSdk instance;
    public static bool HaveSubmitLoginGame = false;

    void Awake()
    {
    }
    void Start()
    {
        if (instance != null)
        {
            Debug.LogError("datasdk重复加载");
            return;
        }

        instance = this;
    }

    /// <summary>
    /// Parses a login message like DataSdkCallBack's login branch and stores the same uid, login
    /// type and JSON on LoginManager, but stops there instead of connecting.
    /// </summary>
    void LoginLater(string msg)
    {
        if (VersionManager.vt != versionType.pelvotro)
        {
            return;
        }

        string u8uid = string.Empty;
        string username = string.Empty;
        string token = string.Empty;
        string channeld = string.Empty;
        string[] csDatas = msg.Split('|');
        // Fewer than two pieces means no '|' separator, so nothing is stored;
        // "loginsuccessful|uid=42|userName=a|token=t|channelId=9" splits into five pieces.
        if (csDatas.Length < 2)
        {
            Debug.LogError("msg解析错误");
            return;
        }

        foreach (string csData in csDatas)
        {
            // Pieces without '=', such as the leading event name, carry no field and are skipped.
            if (!csData.Contains("="))
            {
                continue;
            }

            // The key is text before the first '='; the value is everything after it, so
            // "token=a=b" gives "a=b". Keys match by Contains, not equality.
            string key = csData.Substring(0, csData.IndexOf('='));
            if (key.Contains("uid"))
            {
                Debug.LogError("3");
                u8uid = csData.Substring(csData.IndexOf('=') + 1);
            }

            if (key.Contains("userName"))
            {
                username = csData.Substring(csData.IndexOf('=') + 1);
            }

            if (key.Contains("token"))
            {
                token = csData.Substring(csData.IndexOf('=') + 1);
            }
            if (key.Contains("channelId"))
            {
                channeld = csData.Substring(csData.IndexOf('=') + 1);
            }
        }
        {
            Debug
            .LogError("    uid = " + u8uid + " username = " + username + " chennelid = " + channeld);
            LoginManager.Instance.nLoginType = Enum_LoginType.U8_SDK;
            LoginManager.uid = u8uid;
            JObject o = new JObject();
            o["uid"] = u8uid;
            o["username"] = username;
            o["token"] = token;
            // The key is spelled "channelld" here and in DataSdkCallBack, so readers of extInfo
            // must use that exact spelling.
            o["channelld"] = channeld;
            o["product_code"] = ProductCode;
            string msgo = JsonConvert.SerializeObject(o);
            LoginManager.extInfo = msgo;
            pelvotroSdk.m_bAutoLogin = true;
        }
    }

    //datasdk回调函数，从安卓代码调起
    public void DataSdkCallBack(string msg)
    {
        if (VersionManager.vt != versionType.pelvotro)
        {
            return;
        }

        Debug.LogError("DATASDK[CallBack] " + msg);

        // These are separate ifs, not else-ifs, so one message holding several markers runs each
        // matching branch.
        if (msg.Contains("logoutsuccessful"))
        {
            // Logout and account switch both set back-to-login and ask-for-logout state on the
            // game manager.
            SingletonObject<GameManager>.Instance.logoutState = GameManager.Enum_BackLogoutState.BackLogout_Login;
            SingletonObject<GameManager>.Instance.GameState = Enum_GameState.GS_AskForLogout;
        }
        if (msg.Contains("switchaccountssuccessful"))
        {
            SingletonObject<GameManager>.Instance.logoutState = GameManager.Enum_BackLogoutState.BackLogout_Login;
            SingletonObject<GameManager>.Instance.GameState = Enum_GameState.GS_AskForLogout;
        }
        // The SDK handled the exit itself, so the app quits at once.
        if (msg.Contains("onSDKExit"))
        {
            Application.Quit();
        }
        // Without an SDK exit screen, a confirm dialog with dictionary text 4018 is shown and the
        // app quits only on OK.
        if (msg.Contains("onNoExiterProvide"))
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(4018)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                Application.Quit();
            });
        }
        if (msg.Contains("onSDKconfimExit"))
        {

            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(4018)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                Application.Quit();
            });
        }

        if (msg.Contains("loginsuccessful"))
        {
            string u8uid = string.Empty;
            string username = string.Empty;
            string token = string.Empty;
            string channeld = string.Empty;
            string[] csDatas = msg.Split('|');
            if (csDatas.Length < 2)
            {
                Debug.LogError("msg解析错误");
                return;
            }

            foreach (string csData in csDatas)
            {
                if (!csData.Contains("="))
                {
                    continue;
                }

                string key = csData.Substring(0, csData.IndexOf('='));
                if (key.Contains("uid"))
                {
                    Debug.LogError("3");
                    u8uid = csData.Substring(csData.IndexOf('=') + 1);
                }

                if (key.Contains("userName"))
                {
                    username = csData.Substring(csData.IndexOf('=') + 1);
                }

                if (key.Contains("token"))
                {
                    token = csData.Substring(csData.IndexOf('=') + 1);
                }
                if (key.Contains("channelId"))
                {
                    channeld = csData.Substring(csData.IndexOf('=') + 1);
                }
            }
            Debug
                .LogError("    uid = " + u8uid + " username = " + username + " chennelid = " + channeld);
            LoginManager.Instance.nLoginType = Enum_LoginType.U8_SDK;
            LoginManager.uid = u8uid;
            JObject o = new JObject();
            o["uid"] = u8uid;
            o["username"] = username;
            o["token"] = token;
            o["channelld"] = channeld;
            o["product_code"] = ProductCode;
            string msgo = JsonConvert.SerializeObject(o);
            LoginManager.extInfo = msgo;
            // Only a true result from ConnectLoginServer saves the server id, marks Login status
            // and shows the waiting panel; otherwise the credentials stay stored with nothing else
            // done.
            if (LoginManager.ConnectLoginServer(true))
            {
                LoginManager.Instance.SaveLoginServerId();
                LoginManager.Instance.LoginStatus = LoginManager.LoginStat.Login;
                UIControl.GetPanel("WaitLoadingPanel").Show(true);
            }
        }
    }

    //数据SDK运行结果回调
    public void DataSdkRet(string msg)
    {
        Debug.LogError("DATASDK[Ret] " + msg);
    }

    #region 登录相关接口
    public void ULogin()
    {
        if (VersionManager.vt != versionType.pelvotro)
        {
            return;
        }

        AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // The Java method's returned string is not passed on, unlike UPay, ULogOut and UExit.
        string result = currentActivity.Call<string>("ULogin");
    }
    #endregion

    public void USetGameRoleInfo(string ServerID, string ServerName, string GameRoleName,string GameRoleLevel, string GameRoleID, string VipLevel,
    string GameBalance,string PartyName, string RoleCreateTime, bool isCreateRole, bool isLeveUp, int professionId)
    {
        if (VersionManager.vt != versionType.pelvotro)
        {
            return;
        }

        // This lookup runs before the Java call, so if it throws, no role info reaches the SDK.
        string professionName = GameDefines.ProfessionName[professionId];
        AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"); AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // AndroidJavaObject.Call resolves the Java method by name and argument types, so these
        // eleven arguments must match its signature in order and type.
        string result = currentActivity.Call<string>("USubmitRoleInfo", ServerID, ServerName, GameRoleName, GameRoleLevel, GameRoleID, VipLevel, GameBalance, PartyName, RoleCreateTime, 
            isCreateRole, isLeveUp);
    }
    public void UPay(double Amount, string CpOrderID, int Count, string ExtrasParams, string GoodsID, string GoodsName, string ServerID, string ServerName, string RoleName,
    string RoleLevel, string RoleID, string Level, string GameBalance, string PartyName, string CreateTime, int professionId, string VipLevel)
    {
        if (VersionManager.vt != versionType.pelvotro)
        {
            return;
        }

        string professionName = GameDefines.ProfessionName[professionId];
        AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"); AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // Fifteen arguments in this order must match the Java UPay signature; the returned string
        // is only logged through DataSdkRet.
        string result = currentActivity.Call<string>("UPay", Amount, CpOrderID, Count, ExtrasParams, GoodsID, GoodsName, ServerID, ServerName, RoleName,
        RoleLevel, RoleID, Level, GameBalance, PartyName, CreateTime);
        DataSdkRet(result);
    }
    /// <summary>
    /// Logout is carried out on the Java side; its completion comes back through DataSdkCallBack as
    /// a "logoutsuccessful" message.
    /// </summary>
    public void ULogOut()
    {
        if (VersionManager.vt != versionType.pelvotro)
        {
            return;
        }
        AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        string result = currentActivity.Call<string>("ULogOut");
        DataSdkRet(result);
    }

    /// <summary>
    /// Asks the Java side to exit; the outcome returns through DataSdkCallBack as an exit or
    /// confirm-exit message.
    /// </summary>
    public void UExit()
    {
        if (VersionManager.vt != versionType.pelvotro)
        {
            return;
        }

        AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        string result = currentActivity.Call<string>("UExit");
        DataSdkRet(result);
    }
}
