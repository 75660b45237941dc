/*
 * Shows one published team as a list row and lets the player apply to join it. Awake finds the
 * row's labels and button by child path, and Start wires the button's click to OnBtnClick.
 * SetTeamItemInfo fills the labels and stores the team id, which the click later sends with the
 * apply request.
 */
using UnityEngine;
using SqlCommand;
using SHJXCORE;

public class TeamPublishItem : MonoBehaviour
{
    private const string strTarget = "txt_name";
    private UILabel targetLabel;
    private const string strLevel = "txt_level";
    private UILabel levelLabel;
    private const string strName = "txt_job";
    private UILabel nameLabel;
    private const string strNum = "txt_num";
    private UILabel numLabel;
    private const string mBtn = "btn_AcceptOrSend";
    private UIImageButton btn;
    private const string mBtnLabel = "btn_AcceptOrSend/txt_label";
    private UILabel btnLabel;

    /// <summary>
    /// Stays -1 until SetTeamItemInfo runs, so a click before that sends -1.
    /// </summary>
    int TeamId = -1;
    void Awake()
    {
        try
        {
            targetLabel = transform.FindChild(strTarget).GetComponent<UILabel>();
            levelLabel = transform.FindChild(strLevel).GetComponent<UILabel>();
            nameLabel = transform.FindChild(strName).GetComponent<UILabel>();
            numLabel = transform.FindChild(strNum).GetComponent<UILabel>();
            btn = transform.FindChild(mBtn).GetComponent<UIImageButton>();
            // A player who is already in a team gets no apply button on any row.
            btn.gameObject.SetActive(!Singleton<TeamModel>.Instance.IsInTeam);
            btnLabel = transform.FindChild(mBtnLabel).GetComponent<UILabel>();
        }
        catch (UnityException ex)
        {
            // Only UnityException is caught here, so other exceptions still propagate.
            LogManager.Log("TeamPublishItem,Awake Error: " + ex.StackTrace, LogType.Error);
        }
    }
    // Use this for initialization
    void Start()
    {
        if (null != btn)
        {
            // Plain assignment replaces any click handler already on the button.
            UIEventListener.Get(btn.gameObject).onClick = OnBtnClick;
        }
    }

    public void SetTeamItemInfo(int teamId, int copyId, int startLevel, int endLevel, string name, int count)
    {
        try
        {
            TeamId = teamId;
            // A copyId of -1 has no activity entry, so a fixed dictionary text is shown as the
            // target instead.
            if (copyId == -1)
            {
                targetLabel.text = Config.GetDictionary(1162)._CN;
                nameLabel.text = name;
                // Start and end are joined before formatting, so 30 and 39 become "30-39".
                levelLabel.text = string.Format(Config.GetDictionary(3082)._CN, startLevel + "-" + endLevel);
                // The cap is fixed at 4: a count of 2 shows "2/4".
                numLabel.text = count + "/" + 4;
            }
            else
            {
                CommonActivityReference commonActivityReference = Config.GetCommonActivityReference(copyId);
                // If no activity entry matches, no label is written, but TeamId is already set.
                if (commonActivityReference != null)
                {
                    targetLabel.text = commonActivityReference.name;
                    nameLabel.text = name;
                    levelLabel.text = string.Format(Config.GetDictionary(3082)._CN, startLevel + "-" + endLevel);
                    numLabel.text = count + "/" + 4;
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("AroundTeamPanel,SetTeamItemInfo Error: " + ex.StackTrace, LogType.Error);
        }
    }

    private void OnBtnClick(GameObject button)
    {
        try
        {
            btnLabel.text = TeamTips.bSendApply;
            // Disabling the clicked button's UIImageButton keeps the same row from sending the
            // request twice.
            button.GetComponent<UIImageButton>().enabled = false;
            Singleton<TeamModel>.Instance.SendApplyForTeamMsg(TeamId);
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamPublishItem,OnBtnClick Error: " + ex.StackTrace, LogType.Error);
        }
    }
}
