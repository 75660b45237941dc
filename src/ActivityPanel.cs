/*
 * Activity window. Init asks the server for the ongoing-activity list. SetInfo starts a coroutine
 * that waits 0.1 s, builds one ActivityItem tab per non-null entry in CurActivityOnGoing (first
 * run only) and then updates the reward markers. All tabs share the Info transform as the parent
 * of their detail panels. RefreshUI forwards to the tab at ActivityDataModle.Instance.CurrentItem,
 * and closing unloads the panel and calls RefreshAllData.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using selnero.message;

public class ActivityPanel : PanelBase
{
    private const string mScrollView = "ActivitySelect/ScrollView";
    private const string mGrid = "ActivitySelect/ScrollView/ScrollGrid";
    private const string mCloseBtn = "0_Bg/CloseBtn";
    private const string mInfo = "Info";

    private UIScrollView scroView;
    private UIGrid grid;
    private Transform myInfo;
    private List<ActivityItem> activityList = new List<ActivityItem>();

    private bool isFirst = true;

    private List<Transform> tipsList = new List<Transform>();

    void Start()
    {
        this.GetComponent<UIPlaySound>().Play();
    }

    // -------------------------------
    public override void Init()
    {
        base.Init();

        scroView = AddSubObject<UIScrollView>(mScrollView);
        grid = AddSubObject<UIGrid>(mGrid);
        var btnClose = AddSubObject<UIButton>(mCloseBtn);
        myInfo = AddSubObject<Transform>(mInfo);

        UIEventListener.Get(btnClose.gameObject).onClick += new UIEventListener.VoidDelegate(OnBtnCloseClick);

        ActivityManager.Instance.AskActivityList();
    }

    public override void Show(bool active)
    {
        base.Show(active);
        ShowTweenScale(false);
        // Paired with the SwitchUI(true, false) call in UnLoad.
        UIUtility.SwitchUI(false, false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }

    private IEnumerator AddActivityItem()
    {
        yield return new WaitForSeconds(0.1f);
        if (isFirst)
        {
            GameObject obj = Resources.Load("UI/Main/Activity/ActivityItem") as GameObject;
            // index counts only created tabs while i counts every entry, so a null entry makes
            // names and indexes differ. Example: entries [a, null, b] give tabs named 0 and 2 with
            // indexes 0 and 1.
            int index = 0;
            for (int i = 0; i < ActivityDataModle.Instance.CurActivityOnGoing.Count; i++)
            {
                Msg_ActivityInfo info = ActivityDataModle.Instance.CurActivityOnGoing[i];
                if (null == info)
                {
                    continue;
                }

                var activityItem = NGUITools.AddChild(grid.gameObject, obj);
                activityItem.transform.localPosition = Vector3.zero;
                activityItem.transform.localScale = Vector3.one;
                activityItem.name = i.ToString();

                ActivityItem item = activityItem.GetComponent<ActivityItem>();
                item.InitActivityItem(info, myInfo, index);

                activityList.Add(item);
                // Each tab's Tips child is stored at the same position as the tab in activityList,
                // which SetTips relies on.
                tipsList.Add(activityItem.transform.FindChild("Tips"));
                index++;
            }

            grid.repositionNow = true;
            grid.Reposition();

            if (null != scroView)
            {
                scroView.ResetPosition();
            }

            isFirst = false;

        }
        SetTips();
    }

    private void OnBtnCloseClick(GameObject button)
    {
        UnLoad(Panels.ActivityPanel);

        ActivityDataModle.Instance.RefreshAllData();
    }

    // -------------------------------
    public void SetInfo()
    {
        StartCoroutine(AddActivityItem());

    }

    public Transform getInfo()
    {

        return myInfo;
    }

    public void RefreshUI()
    {
        if (null == activityList)
        {
            return;
        }

        // CurrentItem is set by a tab when its toggle turns on.
        activityList[ActivityDataModle.Instance.CurrentItem].RefreshUI();
        SetTips();
    }

    public void SetTips()
    {
        if (0 == ActivityDataModle.Instance.CurActivityOnGoing.Count)
        {
            return;
        }

        int index = 0;
        for (int i = 0; i < ActivityDataModle.Instance.CurActivityOnGoing.Count; i++)
        {
            // tipsList has one entry per tab, so null events are skipped and index counts only
            // the tabs that were made.
            Msg_ActivityInfo info = ActivityDataModle.Instance.CurActivityOnGoing[i];
            if (null == info)
            {
                continue;
            }

            // A HaveReward of 1 or more shows the tab's Tips marker; 0 or less hides it.
            if (info.HaveReward >= 1)
            {
                NGUITools.SetActive(tipsList[index].gameObject, true);
            }
            else
            {
                NGUITools.SetActive(tipsList[index].gameObject, false);
            }
            index++;
        }
    }
}
