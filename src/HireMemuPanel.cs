/*
 * Shows a small popup of actions on one team member: kick or report. Init must be called with the
 * member's ids and name before a button is used, and its flag decides whether closing only hides
 * the popup or destroys it. Each action closes the popup first, then either asks for confirmation
 * before sending the kick, or closes the team panel and opens the report panel, creating it when
 * needed.
 */
using UnityEngine;

public class HireMemuPanel : MonoBehaviour
{	
	//玩家guid
	private long PlayerGuid = -1;
	//玩家ID
	private int PlayerId = -1;
	//玩家名字
	private string PlayerName = string.Empty;

	//踢出
	private const string mKickBtn = "Btn_Kick";
	//踢出按钮
	private UIButton KickBtn;
	//举报
	private const string mBugBtn = "Btn_Bug";
	//举报按钮
	private UIButton BugBtn;
	//是否显示在主界面
	private bool bShowInMainPanel = false;
	void Awake()
	{
		Transform tr = null;
		// Missing buttons leave their field null, and Start then binds no handler for them.
		tr = transform.FindChild(mKickBtn);
		if(null != tr)
		{
			KickBtn = tr.GetComponent<UIButton>();
		}
		tr = transform.FindChild(mBugBtn);
		if(null != tr)
		{
			BugBtn = tr.GetComponent<UIButton>();
		}
	}
	/// <summary>
	/// 初始化.
	/// </summary>
	/// <param name="id">玩家ID.</param>
	/// <param name="name">玩家名字.</param>
	public void Init(long guid, int id, string name, bool bShowInMainPanel = false)
	{
		PlayerGuid = guid;
		PlayerId = id;
		PlayerName = name;
		this.bShowInMainPanel = bShowInMainPanel;
	}
	
	/// <summary>
	/// Clicking the popup's own object also closes it.
	/// </summary>
	void Start()
	{
		//销毁自己
		UIEventListener.Get(gameObject).onClick += OnSelfClick;
		//踢出按钮
		if(null != KickBtn)
		{
			UIEventListener.Get(KickBtn.gameObject).onClick += OnKickBtnClick;
		}
		//举报按钮
		if(null != BugBtn)
		{
			UIEventListener.Get(BugBtn.gameObject).onClick += OnBugBtnClick;
		}
	}

	private void OnSelfClick(GameObject button)
	{
		DestorySelf();
	}

	private void DestorySelf()
	{
		// A popup shown in the main panel is only deactivated so it can be shown again; otherwise
		// it is destroyed within the same frame. bOpen is static, so clearing it is shared by
		// every instance.
		if(bShowInMainPanel)
		{
			NGUITools.SetActive(gameObject, false);
		}
		else
		{
			DestroyImmediate(gameObject);
		}
		//是否已经打开
		bOpen = false;
	}

	private void OnKickBtnClick(GameObject button)
	{
		DestorySelf();
		// The kick message goes out only when the confirmation's OK is pressed, using the PlayerId
		// stored by Init; cancel does nothing.
		TipsManager.SetTips(TipsSystemType.ConfirmTips,string.Empty, string.Format(TeamTips.SureKickMember,PlayerName),
		                    ConfirmTipsType.Cancel_Ok_Button,delegate() {
			SHJXCORE.Singleton<TeamModel>.Instance.SendKickMemberMsg(PlayerId);
		},null);
	}

	private void OnBugBtnClick(GameObject button)
	{
		DestorySelf();
		//首先关闭队伍界面
		UIControl.Instance.PanelManager.UnLoadPanel(Panels.TeamPanel, true);
		BugSubmitPanel bugSubmitPanel = UIControl.Instance.PanelManager.GetPanel(Panels.BugSubmitPanel) as BugSubmitPanel;
		// When the report panel is not loaded, PanelManager.Init with the BugSubmit level is
		// called and the panel is looked up again.
		if(null == bugSubmitPanel)
		{
			UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.BugSubmit);
			bugSubmitPanel = UIControl.Instance.PanelManager.GetPanel(Panels.BugSubmitPanel) as BugSubmitPanel;
		}
		bugSubmitPanel.Show(true);
	}
	//是否已经打开
	private static bool bOpen = false;
}
