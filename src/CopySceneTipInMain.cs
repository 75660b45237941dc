/*
 * Shows battle progress on a UI panel. Awake caches five child UILabels by name, and SetInfo later
 * fills them from the battle info held by CopySceneManager. SetInfo relies on Awake having run
 * first, because the label fields stay null until then.
 */
using UnityEngine;
using selnero.message;

/// <summary>
/// Level info tip. All counters start at "0" and the goal label is left as it is.
/// </summary>
public class CopySceneTipInMain : MonoBehaviour
{
    UILabel nameLabel;
    UILabel numLabel;
    UILabel expLabel;
    UILabel timesLabel;
    UILabel goalLabel;

    void Awake()
    {
        // FindChild returns null when no child has that name, so the chained GetComponent would
        // then throw.
        nameLabel = transform.FindChild("NameLabel").GetComponent<UILabel>();
        numLabel = transform.FindChild("NumValueLabel").GetComponent<UILabel>();
        expLabel = transform.FindChild("ExpValueLabel").GetComponent<UILabel>();
        timesLabel = transform.FindChild("TimesValueLabel").GetComponent<UILabel>();
        goalLabel = transform.FindChild("GoalValueLabel").GetComponent<UILabel>();

        numLabel.text = "0";
        expLabel.text = "0";
        timesLabel.text = "0";
    }

    public void SetInfo()
    {
        // If mCopyBattleInfo is null, the next property read throws.
        GCCopyBattleInfoRet info = CopySceneManager.Instance.mCopyBattleInfo;
        numLabel.text = info.TotalKillNpcNum.ToString();
        expLabel.text = info.TotalKillNpcExp.ToString();
        timesLabel.text = info.CurrBatch.ToString();
        // SetInfo also overwrites the goal label, which Awake leaves untouched.
        goalLabel.text = info.CurrGrade.ToString();
    }
}
