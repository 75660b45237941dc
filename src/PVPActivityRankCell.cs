/*
 * One row of the PVP ranking list, holding rank, name and count labels. Its rank is parsed from
 * the GameObject's name in Awake. Ranks 1 to 3 get an NGUI colour tag in front of each label, and
 * other ranks are shown plain.
 */
using UnityEngine;

// 全民试炼排行版cell
public class PVPActivityRankCell : MonoBehaviour {

    const string mRankLabel = "1_RankLabel";
    const string mNameLabel = "2_NameLabel";
    const string mNumlabel = "3_NumLabel";

    UILabel rankLabel;
    UILabel nameLabel;
    UILabel numLabel;

    int rank;

    /// <summary>
    /// The array is indexed directly by rank, so only entries 1..3 are used as colours.
    /// </summary>
    string[] colorArr = {
    string.Empty, "[FF9903]", "[FFFA00]", "[FF37E1]"
    };

    void Awake()
    {
        try
        {
            rankLabel = transform.FindChild(mRankLabel).GetComponent<UILabel>();
            nameLabel = transform.FindChild(mNameLabel).GetComponent<UILabel>();
            numLabel = transform.FindChild(mNumlabel).GetComponent<UILabel>();

            // A name that is not a number leaves rank at 0, so the row is formatted plainly.
            int.TryParse(gameObject.name, out rank);
        }
        catch (UnityException ex)
        {
            LogManager.Log("PVPActivityRankCell,Awake Error: " + ex.StackTrace, LogType.Error);
        }
    }

    public void InitPanel(string name, int num)
    {
        if (rank >= 1 && rank <= 3)
        {
            rankLabel.text = colorArr[rank] + rank + string.Empty;
            nameLabel.text = colorArr[rank] + name;
            numLabel.text = colorArr[rank] + num + string.Empty;
        }
        else
        {
            rankLabel.text = rank + string.Empty;
            nameLabel.text = name;
            numLabel.text = num + string.Empty;
        }
    }

    public void SetDefault()
    {
        // Placeholder text for rows that have no data.
        rankLabel.text = "??";
        nameLabel.text = "??";
        numLabel.text = "??";
    }
}
