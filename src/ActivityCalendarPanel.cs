/*
 * Builds a weekly activity timetable from six config rows (ids 1 to 6), each with a time label and
 * seven day cells, Monday to Sunday, filled from the row's per-day text. A marker sprite is moved
 * over today's column. Cells are also indexed by the hash of their row's time text, so
 * CheckSpecialActivities can append extra activity names to the cell for a given time and 1-based
 * weekday. Init calls CheckSpecialActivities as its last step, once every cell exists.
 */
using UnityEngine;
using System.Collections.Generic;
using xmlconfig;
using System;

public class ActivityCalendarPanel : PanelBase {

    private const string itemPrafabPath = "UI/Main/CopyScene/ActivityCalendarItem";
    private const string mClose = "Title/CloseBtn";
    private const string mGrid = "Table/Grid";
    private const string mToday = "BG/Today";
    private GameObject itemPrefab;

    /// <summary>
    /// Every cell Init creates, in creation order: 42 after Init (6 rows × 7 days).
    /// </summary>
    List<ActivityCalendarItem> itemList = new List<ActivityCalendarItem>();

    /// <summary>
    /// Maps the hash of a row's time text to that row's seven cells, index 0 Monday through 6
    /// Sunday. Rows with identical time text share one array, so the later row's cells replace the
    /// earlier row's in it.
    /// </summary>
    Dictionary<int, ActivityCalendarItem[]> timeTableDic = new Dictionary<int, ActivityCalendarItem[]>();
    

    public override void Init()
    {
        base.Init();
        UIButton buttonClose = AddSubObject<UIButton>(mClose);
        UIEventListener.Get(buttonClose.gameObject).onClick += OnCloseClick;
        UIGrid grid = AddSubObject<UIGrid>(mGrid);

        UISprite today = AddSubObject<UISprite>(mToday);

        // DayOfWeek counts Sunday as 0, so GetWeekDayPositionX maps it to a Monday-first column;
        // only x changes, and y and z keep their placed values.
        float x = GetWeekDayPositionX(DateTime.Today.DayOfWeek);
        today.transform.localPosition = new Vector3(x, today.transform.localPosition.y, today.transform.localPosition.z);

        itemPrefab = Resources.Load(itemPrafabPath) as GameObject;

        for (int i = 0; i < 6; i++)
        {
            ActivityCalendar tbl = Config.GetActivityCalendar(i + 1);

            UILabel timeLabel = transform.FindChild("Table/Time/" + (i + 1)).GetComponent<UILabel>();
            timeLabel.text = tbl.time;

            ActivityCalendarItem[] itemArr = null;
            int key = tbl.time.GetHashCode();
            if (false == timeTableDic.ContainsKey(key))
            {
                itemArr = new ActivityCalendarItem[7];
                timeTableDic.Add(key, itemArr);
            }
            else
            {
                itemArr = timeTableDic[key];
            }

            // j is the weekday column: 0 takes tbl.mon and so on through 6, which takes tbl.sun.
            for (int j = 0; j < 7; j++)
            {
                string item = string.Empty;
                
                {
                    if (j == 0)
                    {
                        item = tbl.mon;
                    }
                    else if (j == 1)
                    {
                        item = tbl.tue;
                    }
                    else if (j == 2)
                    {
                        item = tbl.wed;
                    }
                    else if (j == 3)
                    {
                        item = tbl.thu;
                    }
                    else if (j == 4)
                    {
                        item = tbl.fri;
                    }
                    else if (j == 5)
                    {
                        item = tbl.sat;
                    }
                    else if (j == 6)
                    {
                        item = tbl.sun;
                    }
                }

                GameObject go = NGUITools.AddChild(grid.gameObject, itemPrefab);
                // Names are day then row: Wednesday (j = 2) in row 2 (i = 1) becomes "32".
                go.name = string.Empty + (j + 1) + string.Empty + (i + 1);
                ActivityCalendarItem itemScript = go.GetComponent<ActivityCalendarItem>();

                itemList.Add(itemScript);

                itemScript.Init(item);
                itemArr[j] = itemScript;
            }
        }

        grid.repositionNow = true;
        grid.Reposition();

        CheckSpecialActivities();
    }

    private void OnCloseClick(GameObject btn)
    {
                  
        UnLoad(Panels.ActivityCalendarPanel);
    }


    /// <summary>
    /// Returns -281 plus cellWidth times the Monday-first column index. With a cellWidth of 100,
    /// Wednesday gives -281 + 200 = -81.
    /// </summary>
    float GetWeekDayPositionX(DayOfWeek day)
    {
        UIGrid grid = FindSubObject<UIGrid>(mGrid);

        float cellW = grid.cellWidth;

        float begin = -281;

        float x = begin;

        if (day == DayOfWeek.Monday)
        {
            x = begin + cellW * 0;
        }
        else if (day == DayOfWeek.Tuesday)
        {
            x = begin + cellW * 1;

        }
        else if (day == DayOfWeek.Wednesday)
        {
            x = begin + cellW * 2;

        }
        else if (day == DayOfWeek.Thursday)
        {
            x = begin + cellW * 3;

        }
        else if (day == DayOfWeek.Friday)
        {
            x = begin + cellW * 4;

        }
        else if (day == DayOfWeek.Saturday)
        {
            x = begin + cellW * 5;

        }
        else if (day == DayOfWeek.Sunday)
        {
            x = begin + cellW * 6;

        }
        
        return x;
    }

    /// <summary>
    /// Appends three special activities to their cells. Each info call returns a time text and
    /// weekday numbers 1 (Monday) to 7 (Sunday), and day d lands at array index d - 1, so 3 goes to
    /// Wednesday's cell. An activity whose time text matches no row is skipped, and a day outside
    /// 1..7 would index past the seven-cell array.
    /// </summary>
    void CheckSpecialActivities()
    {
        string t1 = string.Empty;
        int d1 = 0;

        CommonActivityManager.GetInfo_DFZDZ(out t1, out d1);

        CommonActivityReference reference1 = Config.GetCommonActivityReference((int)ActivityType.DFZDZ);

        if (timeTableDic.ContainsKey(t1.GetHashCode()))
        {
            timeTableDic[t1.GetHashCode()][d1 - 1].AppendActivity(reference1.name);
        }

        
        string t2 = string.Empty;
        int[] d2 = new int[]{};

        CommonActivityManager.GetInfo_BHZ(out t2, out d2);

        CommonActivityReference reference2 = Config.GetCommonActivityReference((int)ActivityType.BaoHeZhan);

        // One line is appended per returned day, so an empty day array appends nothing.
        for (int i = 0; i < d2.Length; i++)
        {
            if (timeTableDic.ContainsKey(t2.GetHashCode()))
            {
                timeTableDic[t2.GetHashCode()][d2[i] - 1].AppendActivity(reference2.name);
            }
        }

        string t3 = string.Empty;
        int[] d3 = new int[] { };

        CommonActivityManager.GetInfo_BHYXS(out t3, out d3);

        CommonActivityReference reference3 = Config.GetCommonActivityReference((int)ActivityType.BaoHeYuXueShan);

        for (int i = 0; i < d3.Length; i++)
        {
            if (timeTableDic.ContainsKey(t3.GetHashCode()))
            {
                timeTableDic[t3.GetHashCode()][d3[i] - 1].AppendActivity(reference3.name);
            }
        }
    }
}
