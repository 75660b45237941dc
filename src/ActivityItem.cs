/*
 * One tab in the activity list, built by ActivityPanel for a Msg_ActivityInfo. Switching its
 * toggle on records its index as ActivityDataModle.Instance.CurrentItem and creates its
 * ActivityInfoPanel under the shared root on first use. It then either asks the server for
 * sub-activity details or redraws at once if they are cached. Switching the toggle off hides that
 * panel. RefreshUI forwards to the panel, so the tab must have been switched on at least once
 * first.
 */
using UnityEngine;
using selnero.message;

public class ActivityItem : MonoBehaviour
{
    private const string mLabel = "Label";
    private const string mTag = "Tags";
    private const string mFag = "Fg";

    private UILabel label;
    private Msg_ActivityInfo info;
    private ActivityInfoPanel acitivityPanel;
    private Transform root;
    private UIToggle toggle;

    private Transform fag;

    private Transform tags;
    private UILabel tagTips;

    private int myIndex = 0;
    // ---------------------------------------------------------
    public void InitActivityItem(Msg_ActivityInfo tbl, Transform root, int index)
    {
        label = transform.FindChild(mLabel).GetComponent<UILabel>();
        tags = transform.FindChild(mTag).GetComponent<Transform>();
        toggle = transform.GetComponent<UIToggle>();
        fag = transform.FindChild(mFag);

        // All three tag markers start hidden, and nothing in this class shows them again.
        NGUITools.SetActive(tags.FindChild("Tag_NewThing").gameObject, false);
        NGUITools.SetActive(tags.FindChild("Tag_Open").gameObject, false);
        NGUITools.SetActive(tags.FindChild("Tag_Activity").gameObject, false);

        EventDelegate.Add(toggle.onChange, OnToggleStatusChanged);

        info = tbl;
        this.root = root;
        this.myIndex = index;
        label.text = info.ActName;

        // Tab 0 starts selected, so the first activity's panel opens without a click.
        if (0 == index)
        {
            toggle.startsActive = true;
            toggle.value = true;
        }
    }

    public void OnToggleStatusChanged()
    {
        try
        {
            // UIToggle.current is the toggle that raised onChange, which here is this tab's own.
            if (UIToggle.current.value)
            {
                NGUITools.SetActive(fag.gameObject, true);
                // ActivityPanel.RefreshUI routes refreshes to activityList[CurrentItem], so this
                // index must match the tab's position in that list.
                ActivityDataModle.Instance.CurrentItem = myIndex;
                if (null == acitivityPanel)
                {
                    GameObject mode = Resources.Load("UI/Main/Activity/ActivityInfoPanel") as GameObject;
                    GameObject panel = NGUITools.AddChild(root.gameObject, mode);

                    acitivityPanel = panel.GetComponent<ActivityInfoPanel>();
                    acitivityPanel.Init();

                    acitivityPanel.SetInfo(this, myIndex);
                }
                if (null != acitivityPanel)
                {
                    acitivityPanel.Show(true);
                }

                // 检查某一具体开启的活动的子活动详细数据是否已获取到
                if (!ActivityDataModle.Instance.CurAcitivityCollect.ContainsKey(info.Type))
                {
                    ActivityManager.Instance.AskActivityDetailsList(info.Type);
                }
                else
                {
                    RefreshUI();
                }
            }
            else
            {
                NGUITools.SetActive(fag.gameObject, false);
                if (null != acitivityPanel)
                {
                    acitivityPanel.Hide(true);
                }
            }
        }
        catch (System.Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }

    public Msg_ActivityInfo GetActivity()
    {
        return info;
    }

    // 已过期
    public void SetOver()
    {
        label.text = Config.GetDictionary(3041)._CN;
    }


    public void RefreshUI()
    {
        acitivityPanel.RefreshUI();
    }
}
