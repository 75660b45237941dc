/*
 * Runs the account registration form. Init caps each input at 20 characters and binds the
 * register, return, agreement checkbox and agreement link handlers. Show hides other panels,
 * clears the fields, masks both password inputs and resets the agreement box to ticked with
 * registration enabled. Registering checks the account name, then a non-empty password, then that
 * both password fields match, and only then hashes the password, records the credentials on
 * LoginManager and in local storage and opens the login-server connection.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class RegisterPanel : PanelBase
{
    private const string mUserInput = "ContentPanel/PhoneNumberInput";
    private const string mPswdInput = "ContentPanel/PasswordInput";
    private const string mVerifyNumInput = "ContentPanel/VerifyNumberInput";
    private const string mRegisterButton = "ContentPanel/RegisterButton";
    private const string mReturnButton = "ReturnBtn";
    private const string mAgreementBtn = "ContentPanel/CheckBox";
    private const string mReadAgreementBtn = "ContentPanel/AgreementLabel";
    public RegisterPanel()
    {
    }

    public override void Init()
    {
        base.Init();

        UIInput userInput = this.AddSubObject<UIInput>(mUserInput);
        userInput.characterLimit = 20;

        UIInput pswdInput = this.AddSubObject<UIInput>(mPswdInput);
        pswdInput.characterLimit = 20;

        UIInput verifyNumInput = this.AddSubObject<UIInput>(mVerifyNumInput);
        verifyNumInput.characterLimit = 20;

        UIButton regiterButton = this.AddSubObject<UIButton>(mRegisterButton);
        UIEventListener.Get(regiterButton.gameObject).onClick += RegisterButtonClick;

        UIButton returnButton = this.AddSubObject<UIButton>(mReturnButton);
        UIEventListener.Get(returnButton.gameObject).onClick += ReturnButtonClick;

        UIToggle checkButton = this.AddSubObject<UIToggle>(mAgreementBtn);
        UIEventListener.Get(checkButton.gameObject).onClick += CheckButtonClick;

        UILabel urlButton = this.AddSubObject<UILabel>(mReadAgreementBtn);
        UIEventListener.Get(urlButton.gameObject).onClick += AgreementUrlClick;
    }

    public override void Show(bool enable = true)
    {
        UIControl.Instance.PanelManager.HideAllPanel(true);
        LoginManager.Instance.HideMainCamera();

        base.Show(enable);

        UIControl.Instance.PanelManager.GetPanel("LoginBg").Show(true);
        UIInput userInput = this.FindSubObject<UIInput>(mUserInput);
        userInput.value = string.Empty;

        UIInput pswdInput = this.FindSubObject<UIInput>(mPswdInput);
        pswdInput.value = string.Empty;
        // AutoRegisterButtonClick switches both fields to Standard, so Show restores masking every
        // time the form opens.
        pswdInput.inputType = UIInput.InputType.Password;

        UIInput verifyNumInput = this.FindSubObject<UIInput>(mVerifyNumInput);
        verifyNumInput.value = string.Empty;
        verifyNumInput.inputType = UIInput.InputType.Password;

        UIToggle checkButton = this.FindSubObject<UIToggle>(mAgreementBtn);
        // Box ticked and button enabled keep the two in the same state that CheckButtonClick
        // maintains.
        checkButton.value = true;

        UIButton registerButton = this.FindSubObject<UIButton>(mRegisterButton);
        registerButton.isEnabled = true;
    }
    public override void Hide(bool disable = true)
    {
        base.Hide(disable);
    }

    private void AgreementUrlClick(GameObject btn)
    {
        // Opens the agreement page in the system browser.
        Application.OpenURL("https://www.baidu.com/");
    }
    private void CheckButtonClick(GameObject btn)
    {
        UIToggle check = btn.GetComponent<UIToggle>();
        if (null != check)
        {
            UIButton button = this.FindSubObject<UIButton>(mRegisterButton);
            if (button != null)
            {
                // The register button follows the checkbox, so with the box cleared it cannot be
                // pressed; RegisterButtonClick repeats the check on its own.
                button.isEnabled = check.value;
            }
        }
    }

    private void AutoRegisterButtonClick(GameObject btn)
    {
        // Builds a name from UTC time and frame count the same way as the quick-login account and
        // fills both password fields with one random password, shown unmasked so the player can
        // read it before registering.
        string customFormat = string.Format("MMddhhmmss");
        string autoName = DateTime.UtcNow.ToString(customFormat) + (Time.frameCount % 10000).ToString("D04");
        string strPasswd = GenerateRandomPassword();

        UIInput username = this.FindSubObject<UIInput>(mUserInput);
        username.value = autoName;

        UIInput password = this.FindSubObject<UIInput>(mPswdInput);
        password.inputType = UIInput.InputType.Standard;
        password.value = strPasswd;

        UIInput repeatPassword = this.FindSubObject<UIInput>(mVerifyNumInput);
        repeatPassword.inputType = UIInput.InputType.Standard;
        repeatPassword.value = strPasswd;
        TipsManager.SetTips(TipsSystemType.ConfirmTips, Config.GetDictionary(3031)._CN
                , Config.GetDictionary(100216)._CN
                , ConfirmTipsType.Ok_Button);
    }

    private static string GenerateRandomPassword()
    {
        byte[] bytes = new byte[4];
        RandomNumberGenerator.Create().GetBytes(bytes);
        return BitConverter.ToString(bytes).Replace("-", string.Empty).Substring(0, 7).ToLowerInvariant();
    }

    private void RegisterButtonClick(GameObject button)
    {
        UIToggle check = this.FindSubObject<UIToggle>(mAgreementBtn);
        // Without the agreement ticked, only a dialog is shown and nothing is read or sent.
        if (!check.value)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, Config.GetDictionary(3031)._CN
                , Config.GetDictionary(100217)._CN
                , ConfirmTipsType.Ok_Button);
            return;
        }
        string username = string.Empty;
        string password = string.Empty;
        string repeatPasswd = string.Empty;
        UIInput userInput = this.FindSubObject<UIInput>(mUserInput);
        if (null != userInput)
        {
            username = userInput.value;
        }

        UIInput pswdInput = this.FindSubObject<UIInput>(mPswdInput);
        if (null != pswdInput)
        {
            password = pswdInput.value;
        }

        UIInput verifyNumInput = this.FindSubObject<UIInput>(mVerifyNumInput);
        if (null != verifyNumInput)
        {
            repeatPasswd = verifyNumInput.value;
        }

        // Any validation failure clears both password fields but keeps the account name; e.g.
        // password abc with confirmation abd fails the match check and empties both.
        if (!RegisterAccount(username, password, repeatPasswd))
        {
            pswdInput.value = string.Empty;
            verifyNumInput.value = string.Empty;
        }

    }

    /// <summary>
    /// Returns false at the first failed check after showing its tip, and true once all checks
    /// pass, whether or not ConnectLoginServer then succeeds.
    /// </summary>
    private bool RegisterAccount(string name, string passwd, string verifyNum)
    {
        string strLog = string.Empty;
        InputContentCheck.CheckRetCode retCode = InputContentCheck.CheckInputContent(name,
            InputContentCheck.CheckSourceType.Account);

        switch (retCode)
        {
            case InputContentCheck.CheckRetCode.Succsess:
                break;
            // These three codes get a message looked up by the code itself; any other non-success
            // code gets one generic message, so strLog is non-empty for every failure.
            case InputContentCheck.CheckRetCode.MatchWordAndNumber:
            case InputContentCheck.CheckRetCode.EmptyError:
            case InputContentCheck.CheckRetCode.AccountLengthError:
                strLog = NetModuleError.Instance.GetErrorInfo((int)retCode, NetModuleError.ErrorType.InputRuleError);
                break;
            default:
                strLog = Config.GetDictionary(1140)._CN;
                break;
        }
        //请输入正确的账户信息
        if (!string.IsNullOrEmpty(strLog))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, strLog, Color.green, 0f);
            return false;
        }

        //请输入正确的密码
        if (string.IsNullOrEmpty(passwd))
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, Config.GetDictionary(3031)._CN
                , Config.GetDictionary(100119)._CN
                , ConfirmTipsType.Ok_Button);
            return false;
        }
        // 请输入相同的密码
        if (!passwd.Equals(verifyNum))
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, Config.GetDictionary(3031)._CN
                , Config.GetDictionary(100218)._CN
                , ConfirmTipsType.Ok_Button);
            return false;
        }

        // From here on only the hash is used: LoginManager, extInfo and local storage all receive
        // it, not the typed password.
        passwd = SercurityUtils.MD5.HashString(passwd);

        LoginManager.Instance.LoginStatus = LoginManager.LoginStat.Regist;
        LoginManager.Instance.nLoginType = selnero.message.Enum_LoginType.REGISTER;

        LoginManager.uid = name;
        LoginManager.Instance.refUserName = name;
        LoginManager.Instance.refPassword = passwd;

        // Unlike quick login, ext is built after refUserName and refPassword are set, so it
        // carries this account's name and hashed password.
        JObject ext = new JObject();
        ext[GameDefines.UserName] = LoginManager.Instance.refUserName;
        ext[GameDefines.Password] = LoginManager.Instance.refPassword;
        LoginManager.extInfo = JsonConvert.SerializeObject(ext);

        // Saving under the UserName and Password keys makes QuickLoginPanel's quick button log in
        // with this account first on later visits.
        DataStorage.GetInstance.SetPlayerInfo(GameDefines.UserName, name, false);
        DataStorage.GetInstance.SetPlayerInfo(GameDefines.Password, passwd, false);
        DataStorage.GetInstance.SetPlayerInfo(GameDefines.IsSavePswd, 1);
        LoginManager.Instance.SaveLoginServerId();

        if (LoginManager.ConnectLoginServer(true))
        {
            UIControl.GetPanel("WaitLoadingPanel").Show(true);
        }
        return true;
    }

    private void ReturnButtonClick(GameObject button)
    {
        // Drops the login-server connection and returns to the login panel.
        LoginManager.DisConnectLoginServer();
        UIControl.Instance.PanelManager.GetPanel("LoginPanel").Show(true);
        LoginManager.DisConnectLoginServer();
    }
}
