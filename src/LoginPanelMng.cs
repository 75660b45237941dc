/// <summary>
/// 登录界面UI管理器
/// Loads the panels the login code looks up by name, then shows the quick-login home screen (or,
/// back from the game, the role panels). The prefab paths under UI/Login are named after the panels'
/// classes.
/// </summary>
public class LoginPanelMng : PanelManager
{
	
	/// <summary>
	/// The st argument is ignored, and None is always passed to the base.
	/// </summary>
	public override void Init (UIControl.SecendLevelUIType st = UIControl.SecendLevelUIType.None)
	{
		base.Init (UIControl.SecendLevelUIType.None);

		LoadPanel ("UI/Login/LoginBackground", "LoginBg");
		LoadPanel ("UI/Login/QuickLoginPanel", Panels.QuickLoginPanel);
		LoadPanel ("UI/Login/SelectServerPanel", "SelectServerPanel");
		LoadPanel ("UI/Login/RegisterPanel", Panels.RegisterPanel);
		LoadPanel ("UI/Login/SelectRolePanel", Panels.SelectRolePanel);
		LoadPanel ("UI/Login/CreateRolePanel", Panels.CreateRolePanel);
		LoadPanel (Panels.NoticePanel, Panels.NoticePanel);
		LoadPanel (Panels.WaitLoginPanel, Panels.WaitLoginPanel);
		LoadPanel ("UI/Loading/WaitLoadingPanel", Panels.WaitLoadingPanel);
		LoadPanel ("UI/Common/TipsPanel", Panels.TipPanel, null, -300.0f);
		LoadPanel ("UI/Main/Notice/FloatWordTipPanel", "FloatWordTipPanel");

		// Everything is hidden first; the quick-login panel then shows itself and the background.
		// Back from the game to role selection, LoginModelHandle reloads this scene after the login
		// reply: its roles are shown instead, as BackLoginHandle shows them.
		HideAllPanel (true);
		if (GameManager.Instance.logoutState == GameManager.Enum_BackLogoutState.BackLogout_SelectRole && LoginManager.Instance.mLoginRet != null)
			GetPanel (LoginManager.Instance.CheckHasRole () ? Panels.SelectRolePanel : Panels.CreateRolePanel).Show (true);
		else
			GetPanel (Panels.QuickLoginPanel).Show (true);
		GetPanel ("FloatWordTipPanel").Show (true);
	}
}
