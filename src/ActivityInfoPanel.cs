/*
 * Detail panel for one activity. SetInfo binds the activity message taken from a tab. RefreshUI
 * then draws the header (name, description, picture, player text, start and end time), builds one
 * ActivityExtroInfoItem row per sub-activity on the first call, and reassigns rows by weight. Rows
 * stay in creation order and are never moved; each is told which sub-activity to show, so the
 * visible order follows ActivitySort weights. While enabled, the panel listens for main-player
 * data changes to redraw the player text. SetInfo must run before RefreshUI, since every drawing
 * method reads activityCur.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;

public class ActivityInfoPanel : PanelBase
{
    private const string mDesCribe = "BaseInfo/Info/Labels/ActivityInfoTitle";
    private const string mMyInfo = "BaseInfo/Info/Labels/MyInfo";
    private const string mTime = "BaseInfo/Info/Labels/Time";
    private const string mTimeRemain = "BaseInfo/Info/Labels/TimeRemain";
    private const string mExtroInfoScrollView = "ExtroInfo/ScrollView";
    private const string mExtroInfoGrid = "ExtroInfo/ScrollView/ScrollGrid";
    private const string mPic = "BaseInfo/Info/Pictures/Pic";

    private UILabel describe;
    private UILabel myInfo;
    private UILabel time;
    private UILabel timeRemain;
    private UIScrollView extroScrollView;
    private UIGrid extroGrid;
    private UISprite picture;

    /// <summary>
    /// mySortList and myChildItemList are filled together, with one entry per non-null
    /// sub-activity, so their lengths match; only mySortList gets sorted.
    /// </summary>
    private List<ActivitySort> mySortList = new List<ActivitySort>();

    private List<ActivityExtroInfoItem> myChildItemList = new List<ActivityExtroInfoItem>();
    /// <summary>
    /// Rows are built once, so later calls only reposition the grid, and sub-activities added to
    /// the collection afterwards get no row.
    /// </summary>
    private bool isFirst = true;

    /// <summary>
    /// ShowTime sets this and showRemain reads it for the countdown.
    /// </summary>
    private System.DateTime endTime;

    private selnero.message.Msg_ActivityInfo activityCur;
    int type = 0;
    public override void Init()
    {
        base.Init();

        endTime = new System.DateTime();
        describe = transform.FindChild(mDesCribe).GetComponent<UILabel>();
        myInfo = transform.FindChild(mMyInfo).GetComponent<UILabel>();
        time = transform.FindChild(mTime).GetComponent<UILabel>();
        timeRemain = transform.FindChild(mTimeRemain).GetComponent<UILabel>();
        extroScrollView = transform.FindChild(mExtroInfoScrollView).GetComponent<UIScrollView>();
        extroGrid = transform.FindChild(mExtroInfoGrid).GetComponent<UIGrid>();
        picture = transform.FindChild(mPic).GetComponent<UISprite>();
    }

    /// <summary>
    /// Unity does not call a method named Enable on its own; OnEnable calls it, so the handler
    /// removed in OnDisable is added again each time the panel is enabled.
    /// </summary>
    void Enable()
    {
        AttrUtility.OnMainPlayerDataChanged += ShowMyInfo;
    }

    void OnEnable()
    {
        Enable();
    }

    /// <summary>
    /// Pairs with OnEnable, so the handler is attached only while the panel is active and is never
    /// added twice.
    /// </summary>
    void OnDisable()
    {
        AttrUtility.OnMainPlayerDataChanged -= ShowMyInfo;
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public void SetInfo(ActivityItem item, int index)
    {
        activityCur = item.GetActivity();
    }

    public selnero.message.Msg_ActivityInfo getInfo()
    {
        return activityCur;
    }

    private void ShowInfo()
    {
        // 初期化
        gameObject.name = activityCur.ActName;
        describe.text = activityCur.ActDescription;
        // The picture is looked up by activity type alone, with no sub-activity passed.
        picture.spriteName = ActivityDataModle.Instance.GetActivityText(activityCur.Type, null, GameDefines.ActTextIndex.Act_Picture);

        ShowMyInfo();
        ShowTime();
    }

    public void SetActivityList()
    {
        if (isFirst)
        {
            GameObject obj = Resources.Load("UI/Main/Activity/ActivityExtroInfoItem") as GameObject;
            var activityCollection = ActivityDataModle.Instance.CurAcitivityCollect[activityCur.Type];
            foreach (var activityItem in activityCollection)
            {
                if (null == activityItem)
                {
                    continue;
                }

                var parent = NGUITools.AddChild(extroGrid.gameObject, obj);
                parent.transform.localPosition = Vector3.zero;
                parent.transform.localScale = Vector3.one;
                // Rows are named after the sort they were created with, and the name is not
                // updated when RefreshUI rebinds the row.
                parent.name = activityItem.Sort.ToString();
                var itemActivity = parent.GetComponent<ActivityExtroInfoItem>();
                itemActivity.Init(activityItem.ActivityType, activityItem.Sort);
                mySortList.Add( new ActivitySort(activityItem.ActivityType, activityItem.Sort));
                myChildItemList.Add(itemActivity);
            }

            isFirst = false;
        }

        // Set on every call so the grid lays rows out again on its next update.
        extroGrid.repositionNow = true;
    }

    private void SortActivityList()
    {
        // Sorted by ascending weight, so the smallest getWeight comes first; entries missing from
        // the collection weigh int.MaxValue and go last.
        mySortList.Sort((ActivitySort s1, ActivitySort s2) => 
        {
            return s1.getWeight().CompareTo(s2.getWeight());
        });
    }

    public void RefreshUI()
    {
        ShowInfo();
        SetActivityList();
        SortActivityList();

        if (0 == myChildItemList.Count)
        {
            return;
        }

        // Row i takes the i-th sub-activity in weight order. Example: if sort 2 weighs less than
        // sort 1, row 0 shows sort 2 and row 1 shows sort 1.
        for (int i = 0; i < myChildItemList.Count; i++)
        {
            myChildItemList[i].Refresh(mySortList[i].SortIndex);
        }
    }

    private void ShowMyInfo()
    {
        try
        {
            string value = null;
            // Only the first sub-activity is passed to GetActivityText; an empty collection leaves
            // value null, which clears the label.
            var activityCollection = ActivityDataModle.Instance.CurAcitivityCollect[activityCur.Type];
            if (null != activityCollection && activityCollection.Count > 0)
            {
                value = ActivityDataModle.Instance.GetActivityText(activityCur.Type, activityCollection[0], GameDefines.ActTextIndex.Act_Self);
            }

            // 检验开始
            if (null == value || value.Length <= 0)
            {
                myInfo.text = string.Empty;
            }
            else
            {
                // Dictionary entry 7401 is a format string that receives the text as {0}.
                string format = Config.GetDictionary(7401)._CN;
                myInfo.text = string.Format(format, value);
            }
        }
        catch (System.Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }

    private void ShowTime()
    {
        try
        {
            // Start and end times are seconds added to TickCountUtil.BeginDateTime.
            var startStr = TickCountUtil.BeginDateTime.AddSeconds(activityCur.StartTime).ToString("yyyy.MM.dd HH:mm:ss");

            endTime = TickCountUtil.BeginDateTime.AddSeconds(activityCur.EndTime);
            var endStr = endTime.ToString("yyyy.MM.dd HH:mm:ss");

            string format = Config.GetDictionary(7400)._CN;
            // Without format text the time label is cleared, but endTime is still stored for the
            // countdown.
            if (null != format && format.Length > 0)
            {
                time.text = string.Format(format, startStr, endStr);
            }
            else
            {
                time.text = string.Empty;
            }
        }
        catch (System.Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }

    private void showRemain()
    {
        var now = System.DateTime.Now;
        timeRemain.text = DateDiff(now, endTime);
    }

    /// <summary>
    /// Duration makes the span absolute, so the parts are the same whichever date is later.
    /// Example: 1 day 2 h 3 min 4 s becomes 1, days text, 2, hours text, 3, minutes text, 4,
    /// seconds text.
    /// </summary>
    private string DateDiff(System.DateTime dateNew, System.DateTime dateOld)
    {
        string sValue = null;
        var tsNew = new System.TimeSpan(dateNew.Ticks);
        var tsOld = new System.TimeSpan(dateOld.Ticks);

        var tsNow = tsNew.Subtract(tsOld).Duration();

        string days = Config.GetDictionary(3034)._CN;
        string hours = Config.GetDictionary(3028)._CN;
        string minutes = Config.GetDictionary(3029)._CN;
        string seconds = Config.GetDictionary(3036)._CN;

        sValue = tsNow.Days.ToString() + days + tsNow.Hours.ToString() + hours + tsNow.Minutes.ToString() + minutes + tsNow.Seconds.ToString() + seconds;

        if (0 == tsNow.Days && 0 == tsNow.Hours && 0 == tsNow.Minutes && 0 == tsNow.Seconds)
        {
            // A span of exactly zero also stops the repeated showRemain call, which is cancelled
            // by its method name.
            CancelInvoke("showRemain");
        }

        // Once the end time is reached, the text is forced to all zeros and the countdown
        // stops.
        if (dateNew >= dateOld)
        {
            sValue = "0" + days + "0" + hours + "0" + minutes + "0" + seconds;
            CancelInvoke("showRemain");
        }

        return sValue;
    }
}  
