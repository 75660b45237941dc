/*
 * Fills one row of a nearby-team list with name, level, profession and member count, and makes its
 * button either apply to join that team or accept that team's invite. Awake caches the child
 * widgets and Start binds the click. One of the SetTeamItemInfo overloads must then supply the ids
 * and the button text, since the click handler chooses its action by comparing that text with
 * TeamTips strings. Accepting removes the invite from TeamModel's shared InviteList and asks an
 * open TeamPanel to redraw it.
 */
using UnityEngine;

public class AroundTeamPanel : MonoBehaviour
{
	//名字
	private const string strName = "txt_name";
	//等级
	private const string strLevel = "txt_level";
	//职业
	private const string strCareer = "txt_job";
	//队伍人数
	private const string strNum = "txt_num";
	//接收组队按钮
	private const string mBtn = "btn_AcceptOrSend";
	//接收组队按钮的label
	private const string mBtnLabel = "btn_AcceptOrSend/txt_label";

	//名字Label
	private UILabel nameLabel;
	//等级label
	private UILabel levelLabel;
	//职业label
	private UILabel careerLabel;
	//队伍人数label
	private UILabel numLabel;
	//接收组队按钮名字
	private UIButton btn;
	//btn上的label
	private UILabel btnLabel;

	//组队ID
	private int TeamId = -1;
	//邀请ID
	private int InviteId = -1;

	void Awake()
	{
		try
		{
			nameLabel = transform.FindChild(strName).GetComponent<UILabel>();
			levelLabel = transform.FindChild(strLevel).GetComponent<UILabel>();
			careerLabel = transform.FindChild(strCareer).GetComponent<UILabel>();
			numLabel = transform.FindChild(strNum).GetComponent<UILabel>();
			btn = transform.FindChild(mBtn).GetComponent<UIButton>();
			btnLabel = transform.FindChild(mBtnLabel).GetComponent<UILabel>();
		}
		catch (UnityException ue) {
			LogManager.Log("AroundTeamPanel,Awake Error: " + ue.StackTrace, LogType.ERROR);		
		}
	}
	
	void Start()
	{
		//接收组队邀请按钮
		if(null != btn)
		{
			UIEventListener.Get(btn.gameObject).onClick = OnBtnClick;
		}
	}
	/// <summary>
	/// 设置队伍Item的信息
	/// </summary>
	/// <param name="name">名字</param>
	/// <param name="level">等级</param>
	/// <param name="careerId">职业ID</param>
	/// <param name="strLabel">标签字典</param>
	public void SetTeamItemInfo(int teamId, int inviteId, string name, int level, int careerId,int numSize, int maxNumSize, string strLabel)
	{
		try
		{
			// TeamId is what an application sends, InviteId is what an acceptance sends; both stay
			// -1 until set.
			TeamId = teamId;
			InviteId = inviteId;
			nameLabel.text = name;
			levelLabel.text = "Lv."+level.ToString();
			careerLabel.text = GameDefines.ProfessionName[careerId];
			// For example, numSize 3 and maxNumSize 5 show "3/5".
			numLabel.text = numSize + "/" + maxNumSize;
			btnLabel.text = strLabel;
		}
		catch(UnityException ue)
		{
			LogManager.Log("AroundTeamPanel,SetTeamItemInfo Error: " + ue.StackTrace, LogType.ERROR);
		}
	}

	/// <summary>
	/// Updates only the invite id and button text, keeping TeamId and the shown team details; it
	/// has no try/catch, so it needs Awake to have found btnLabel.
	/// </summary>
	public void SetTeamItemInfo(int inviteId, string strLabel)
	{
			InviteId = inviteId;
			btnLabel.text = strLabel;
	}
	
	//响应组队按钮回调函数
	private void OnBtnClick(GameObject button)
	{
		try
		{	
			// The label text is the row's state: any text other than SendApply or AcceptInvite
			// makes the click do nothing.
			if(btnLabel.text.Equals(TeamTips.SendApply))
			{
				// Changing the label first means a repeated click matches neither branch, so one
				// application goes out per label set.
				btnLabel.text = TeamTips.bSendApply;
				button.GetComponent<UIButton>().enabled = false;
				SHJXCORE.Singleton<TeamModel>.Instance.SendApplyForTeamMsg(TeamId);
			}
			else if(btnLabel.text.Equals(TeamTips.AcceptInvite))
			{
				// The acceptance is sent before the local list is pruned, and it identifies the
				// invite by InviteId, not TeamId.
				SHJXCORE.Singleton<TeamModel>.Instance.SendAcceptInviteMsg(1, InviteId);
				lock (SHJXCORE.Singleton<TeamModel>.Instance.InviteList) 
				{
					// Linear search by id; when nothing matches, the index ends equal to count and
					// no entry is removed. With ids [4, 8], InviteId 8 stops at index 1.
					int pSelectedIndex = 0;
					int count = SHJXCORE.Singleton<TeamModel>.Instance.InviteList.Count;
					for(;pSelectedIndex < count; pSelectedIndex++)
					{
						if(SHJXCORE.Singleton<TeamModel>.Instance.InviteList[pSelectedIndex].id 
						   == InviteId)
						{
							break;
						}
					}
					//数字有效，清除列表所选玩家
					if(pSelectedIndex < count)
					{
						SHJXCORE.Singleton<TeamModel>.Instance.InviteList.RemoveAt(pSelectedIndex);
					}
				}
				TeamPanel teamPanel = UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel) as TeamPanel;
				// The invite list is redrawn only if a TeamPanel is returned.
				if(null != teamPanel)
				{
					teamPanel.RefeshInviteList(1);
				}
			}
		}
		catch(UnityException ue)
		{
			LogManager.Log("AroundTeamPanel,OnBtnClick Error: " + ue.StackTrace, LogType.ERROR);
		}
	}
}
