/*
 * Fills one row of a nearby-player list and makes its single button either invite that player or
 * accept that player's application to join. Awake caches the child widgets and Start binds the
 * click. SetPlayerItemInfo must then supply the ids and the button text, because the click handler
 * chooses its action by comparing that text with TeamTips strings. Accepting also removes the
 * player from TeamModel's shared ApplyList and asks an open TeamPanel to redraw it.
 */
using UnityEngine;

public class AroundPlayerPanel : MonoBehaviour
{
	//名字
	private const string strName = "txt_name";
	//等级
	private const string strLevel = "txt_level";
	//职业
	private const string strCareer = "txt_job";
	//战斗力
	private const string strFight = "txt_fight";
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
	//战斗力label
	private UILabel fightLabel;
	//接收组队按钮名字
	private UIButton btn;
	//btn上的label
	private UILabel btnLabel;
	//邀请成员ID
	private int PlayerId = -1;
	//邀请玩家的GUID
	private long PlayerGuid = -1;
	void Awake()
	{
		try
		{
			// Each child is found by a path under this object; if a UnityException is thrown
			// partway, the fields after it stay null and the error is only logged.
			nameLabel = transform.FindChild(strName).GetComponent<UILabel>();
			levelLabel = transform.FindChild(strLevel).GetComponent<UILabel>();
			careerLabel = transform.FindChild(strCareer).GetComponent<UILabel>();
			fightLabel = transform.FindChild(strFight).GetComponent<UILabel>();
			btn = transform.FindChild(mBtn).GetComponent<UIButton>();
			btnLabel = transform.FindChild(mBtnLabel).GetComponent<UILabel>();
		}
		catch (UnityException ue) {
			LogManager.Log("AroundPlayerPanel,Awake Error: " + ue.StackTrace, LogType.ERROR);		
		}
	}
	
	void Start()
	{
		//接收组队邀请按钮
		if(null != btn)
		{
			// Assigning with = replaces whatever click handler the listener already had.
			UIEventListener.Get(btn.gameObject).onClick = OnBtnClick;
		}
	}
	/// <summary>
	/// 设置队伍Item的信息
	/// </summary>
	/// <param name="name">名字</param>
	/// <param name="level">等级</param>
	/// <param name="careerId">职业ID</param>
	/// <param name="strLabel">Label字典.</param>
	public void SetPlayerItemInfo(int playerId, long guid, string name, int level, int careerId, string strLabel, int fightValue)
	{
		try
		{
			// Until this runs, PlayerId and PlayerGuid keep -1, and the click handler would send
			// those values.
			PlayerId = playerId;
			PlayerGuid = guid;
			nameLabel.text = name;
			levelLabel.text = "Lv."+level.ToString();
			// careerId is used directly as an index into GameDefines.ProfessionName.
			careerLabel.text = GameDefines.ProfessionName[careerId];
			btnLabel.text = strLabel;
			// Concatenating with string.Empty turns the int into its decimal text.
			fightLabel.text = fightValue + string.Empty;
		}
		catch(UnityException ue)
		{
			LogManager.Log("AroundPlayerPanel,SetPlayerItemInfo Error: " + ue.StackTrace, LogType.ERROR);
		}
	}

	//响应组队按钮回调函数
	private void OnBtnClick(GameObject button)
	{
		try
		{	
			// The label text is the row's state: any text other than SendInvite or AcceptApply
			// makes the click do nothing.
			if(btnLabel.text.Equals(TeamTips.SendInvite))
			{
				// Changing the label first means a repeated click matches neither branch, so one
				// invite goes out per label set through SetPlayerItemInfo.
				btnLabel.text = TeamTips.bSendInvite;
				button.GetComponent<UIButton>().enabled = false;
				SHJXCORE.Singleton<TeamModel>.Instance.SendInviteTeamMemberMsg(PlayerGuid);
			}
			else if(btnLabel.text.Equals(TeamTips.AcceptApply))
			{
				SHJXCORE.Singleton<TeamModel>.Instance.SendAcceptApplyMsg(1, PlayerId);
				lock(SHJXCORE.Singleton<TeamModel>.Instance.ApplyList)
				{
					// Linear search by id; when nothing matches, the index ends equal to count and
					// no entry is removed. With ids [5, 9], PlayerId 9 stops at index 1, while
					// PlayerId 7 runs to 2.
					int pSelectedIndex = 0;
					int count = SHJXCORE.Singleton<TeamModel>.Instance.ApplyList.Count;
					for(; pSelectedIndex < count; pSelectedIndex++)
					{
						if(SHJXCORE.Singleton<TeamModel>.Instance.ApplyList[pSelectedIndex].id 
						   == PlayerId)
						{
							break;
						}
					}
					//数字有效，清除列表所选玩家
					if(pSelectedIndex< count)
					{
						SHJXCORE.Singleton<TeamModel>.Instance.ApplyList.RemoveAt(pSelectedIndex);
					}
				}
				TeamPanel teamPanel = UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel) as TeamPanel;
				// The apply list is redrawn only if a TeamPanel is returned.
				if(null != teamPanel)
				{
					teamPanel.RefeshApplyList(1);
				}
			}
		}
		catch(UnityException ue)
		{
			LogManager.Log("AroundPlayerPanel,OnBtnClick Error: " + ue.StackTrace, LogType.ERROR);
		}
	}
}
