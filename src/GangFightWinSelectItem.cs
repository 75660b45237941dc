/*
 * Shows one candidate in the selection list: a title from the job index, the name, "Lv." plus
 * level, and the career name. Init binds the item to an entry and to the slot being filled. A
 * click sends a request that pairs the candidate's playerId with that slot index and then closes
 * the selection part.
 */
using UnityEngine;

public class GangFightWinSelectItem : MonoBehaviour 
{
    private const string mTitleLabel = "1_Label";
    private const string mNameLabel = "2_Label";
    private const string mLevelLabel = "3_Label";
    private const string mCareerLabel = "4_Label";
    
    private UILabel titleLabel = null;
    private UILabel nameLabel = null;
    private UILabel levelLabel = null;
    private UILabel careerLabel = null;

    private int index = 0;
    private GangManager.WinGangFightInfo info = null;
    
    private GangFightWinSelectPart panel = null;

    /// <summary>
    /// Localized titles read once when the item is created; indexed by GetGangJobIndex like the
    /// cell sprites, so the five entries must cover its range.
    /// </summary>
    private string[] titleName = new string[]{Config.GetDictionary(522715)._CN, Config.GetDictionary(522716)._CN, 
                                                Config.GetDictionary(522717)._CN, Config.GetDictionary(522718)._CN,
                                                Config.GetDictionary(522719)._CN};

	void Awake () 
    {
        try
        {
            // Labels are found by child name under this item.
            titleLabel = transform.FindChild(mTitleLabel).GetComponent<UILabel>();
            nameLabel = transform.FindChild(mNameLabel).GetComponent<UILabel>();
            levelLabel = transform.FindChild(mLevelLabel).GetComponent<UILabel>();
            careerLabel = transform.FindChild(mCareerLabel).GetComponent<UILabel>();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
	}

    public void Init(GangFightWinSelectPart panel, GangManager.WinGangFightInfo info, int index)
    {
        try
        {            
            this.panel = panel;
            this.info = info;
            this.index = index;

            int titleIndex = GangManager.Instance.GetGangJobIndex(info.jobId, info.sexId);

            titleLabel.text = titleName[titleIndex];
            nameLabel.text = info.name;
            levelLabel.text = "Lv." + info.level;
            careerLabel.text = GameDefines.ProfessionName[info.careerId];
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
    }

    /// <summary>
    /// NGUI delivers OnClick to the clicked object's scripts, so no listener is registered; the
    /// selection part closes even when info is null.
    /// </summary>
    void OnClick()
    {
        if (null != info)
        {
            GangModel.instance.ReqCGSetWinGangMember(info.playerId, index);
        }

        panel.ClosePanel();
    }
}
