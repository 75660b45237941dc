/*
 * Displays one row of the mission list. Awake finds the level label, name label, state sprite and
 * toggle among its children and loads the classification name prefixes. SetDetailInfo then binds
 * the row to a mission id, using its table entry and the quest manager's accepted missions. A
 * click passes the stored id, state, progress count, display name and message to the list panel.
 * SetDetailInfo must run before any click, because OnSelfClick reads mission_tbl, which only
 * SetDetailInfo fills.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;
using SHJXCORE;
using Protocol;

/// <summary>
/// 任务列表cell
/// </summary>
public class MissionListCell : MonoBehaviour
{
    /// <summary>
    /// Receives the mission id, its state, the first progress count, the name with its
    /// classification prefix, and the message passed to SetDetailInfo.
    /// </summary>
    public delegate void ClickHandle(int mId, int mState, int targetNum, string name,Msg_MissionInfo info);

    private const string mLvLabel = "LvLabel";
    private const string mNameLabel = "NameLabel";
    private const string mStateIcon = "State";

    private const string clickEncodeColor = "[001924]";
    private const string levelEncodeColor = "[FFFFFF]";
    private const string nameEncodeColor = "[FFFCA5]";

    private ClickHandle mClickHandle;

    private UILabel lvLabel = null;
    private UILabel nameLabel = null;
    private UISprite stateIcon = null;
    private UIToggle toggle = null;
	
    private int missionId = 0;
    private int missionState = 0;
    private int targetNum = 0;					// 达成数量
    private MissionBase mission_tbl = null;
    private Msg_MissionInfo missionInfo = null;

    /// <summary>
    /// Filled in Awake and indexed directly by taskClassify, so every classification value must be
    /// smaller than the number of entries loaded.
    /// </summary>
    private List<string> MissionClassifyInfo = new List<string>();
    /// <summary>
    /// Sprite names chosen by state: index 0 for not accepted, 1 for in progress, 2 for complete.
    /// </summary>
    private string[] MissionStateIcons = new string[] { "未接", "已接", "完成"};

    void Awake()
    {
        try
        {
            lvLabel = transform.FindChild(mLvLabel).GetComponent<UILabel>();
            nameLabel = transform.FindChild(mNameLabel).GetComponent<UILabel>();
            stateIcon = transform.FindChild(mStateIcon).GetComponent<UISprite>();
            toggle = transform.GetComponent<UIToggle>();

            UIEventListener.Get(gameObject).onClick += OnSelfClick;

            // The click handler binds here if the list panel is already open when this cell wakes;
            // otherwise OnSelfClick binds it when first called.
            MissionListPanel mListPanel = UIControl.GetPanel(Panels.MissionListPanel) as MissionListPanel;
            if (null != mListPanel)
            {
                mClickHandle += mListPanel.SetMissionCellInfo;
            }

            // 任务分类功能
            for (int i = 302216; i < 302227; i++)
            {
                // Ids 302216 through 302226 give eleven entries, appended in order, so list index
                // 0 holds the first id's text.
                Dictionary RefStr = Config.GetDictionary(i);
                MissionClassifyInfo.Add(RefStr._CN);
            }
        }

        catch (UnityException exception)
        {
            LogManager.Log("MissionListCell,Awake Error: " + exception.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// 任务Cell信息设置
    /// </summary>
    /// <param name="missionId"></param>
    /// <param name="missionInfo"></param>
    public void SetDetailInfo(int missionId,Msg_MissionInfo missionInfo = null)
    {
        try
        {
            this.missionId = missionId;
            // State defaults to 1 and progress to 0; both keep these values if no valid accepted
            // entry matches the id.
            this.missionState = 1;
            this.targetNum = 0;								// 达成数量
			this.missionInfo = missionInfo;
			
            MissionBase mMission = Config.GetMissionBase(missionId);
            if (null == mMission)
            {
                LogManager.Log("MissionListCell:SetDetailInfo, MissionBase_Tbl is NULL!", LogType.Error);
                return;
            }
            mission_tbl = mMission;


            // Scans the first ten accepted-mission slots and skips invalid ones. If the id matches
            // more than one slot, the last match wins, and progress is taken from the first
            // element of taskDataList.
            for (int i = 0; i < 10; i++)
            {
                if (Singleton<QuestManager>.Instance.AcceptMissionList[i].m_bVaild)
                {
                    if (this.missionId == Singleton<QuestManager>.Instance.AcceptMissionList[i].m_pInfo.TaskId)
                    {
                        this.missionState = Singleton<QuestManager>.Instance.AcceptMissionList[i].m_pInfo.TaskState;
                        this.targetNum = Singleton<QuestManager>.Instance.AcceptMissionList[i].m_pInfo.taskDataList[0];
                    }
                }
            }

            SetLabelColor();
            // Set before the switch, so a state outside the three cases still shows the first
            // icon.
            stateIcon.spriteName = MissionStateIcons[0];
            // After the icon is picked, the object name becomes classify*10000 + (10000 -
            // state*1000) + level. For example, classify 2, state 1 and level 15 give 20000 + 9000
            // + 15 = 29015, while state 2 gives 28015.
            switch ((Enum_taskState)this.missionState)
            {
                case Enum_taskState.MS_NOTACCEPT:
                {
                    stateIcon.spriteName = MissionStateIcons[0];
                    break;
                }
                case Enum_taskState.MS_CONTINUE:
                {
                    stateIcon.spriteName = MissionStateIcons[1];
                    break;
                }
                case Enum_taskState.MS_COMPLETE:
                {
                    stateIcon.spriteName = MissionStateIcons[2];
                    break;
                }
            }

            // 排序
            gameObject.name = ((mMission.taskClassify * 10000) + ((10000 - this.missionState * 1000)) + mMission.lvLimit).ToString();
        }
        catch (UnityException exception)
        {
            LogManager.Log("MissionListCell,SetDetailInfo Error: " + exception.StackTrace, LogType.Error);
        }
    }

    public void OnSelfClick(GameObject button)
    {
        // The handler is null if the panel did not exist when Awake ran, so it is bound on the
        // first click; if the panel is still missing, the click does nothing.
        if (null == mClickHandle)
        {
            MissionListPanel mListPanel = UIControl.GetPanel(Panels.MissionListPanel) as MissionListPanel;
            if (null != mListPanel)
            {
                mClickHandle += mListPanel.SetMissionCellInfo;
            }
        }
        // 点击修改
        if (null != mClickHandle)
        {
            // The name argument is built the same way as the name label's text.
            mClickHandle(missionId, missionState, targetNum, MissionClassifyInfo[mission_tbl.taskClassify] + mission_tbl.taskName, missionInfo);
        }
    }

    /// <summary>
    /// 设置Label颜色
    /// </summary>
    public void SetLabelColor()
    {
        try
         {
             // Relies on mission_tbl, which SetDetailInfo assigns before calling this method.
             lvLabel.text = ("Lv" + mission_tbl.lvLimit);
             nameLabel.text = (MissionClassifyInfo[mission_tbl.taskClassify] + mission_tbl.taskName);
         }
         catch (UnityException exception)
         {
             LogManager.Log("MissionListCell,SetLabelColor Error: " + exception.StackTrace, LogType.Error);
         }
    }
}
