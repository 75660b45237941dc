/*
 * Shows one charge activity's detail view: a title and time span at the top, and below it either a
 * scroll list of sub-activity rows or a grid of group-buy tiers. ReSetUI reads the first
 * sub-activity's ShowTips to pick the layout and builds it through InitActs or InitAims. Refresh
 * then updates the rows already built, using the uiType cached by ReSetUI. Data comes from
 * ChargeDataModel.Instance or, for Kind 2, from the time-limited lists, keyed by type;
 * curInfo.Kind 1 means ordinary tiers and Kind 2 time-limited ones.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ChargeInfoPanel : ChargeBasePanel
{
    /// <summary>
    /// Child paths under this panel's transform, resolved once in Init; renaming the nodes in the
    /// prefab means updating these strings.
    /// </summary>
    private const string mActivityTitle = "BaseInfo/Info/Labels/ActivityInfoTitle";
    private const string mActivityTime = "BaseInfo/Info/Labels/Time";
    private const string mSubAimGrid = "ExtroInfo/AimRange";
    private const string mMyInfo = "BaseInfo/Info/Labels/MyInfo";

    private const string mSubActGrid = "ExtroInfo/ScrollView/ScrollGrid";
    private const string mActScrollView = "ExtroInfo/ScrollView";

    private UILabel titleLabel = null;
    private UILabel timeLabel = null;
    private UIGrid subAimGrid = null;
    private UIGrid subActGrid = null;
    private UILabel myInfo = null;

    /// <summary>
    /// Filled by ShowTime from curInfo.EndTime.
    /// </summary>
    private DateTime endTime;

    /// <summary>
    /// Prefab for one group-buy tier row, instantiated once per key of groupChargeList.
    /// </summary>
    private string aimResource = "UI/Main/Charge/ChargeAimCount";
    /// <summary>
    /// Rows this panel created, kept so each rebuild can destroy them before adding new ones.
    /// </summary>
    private List<ChargeAimCount> aimList = new List<ChargeAimCount>();
    private List<ChargeExotroActivityItem> ItemList = new List<ChargeExotroActivityItem>();

    private Transform actScrollView;

    private ActType actType;

    /// <summary>
    /// Layout chosen by the last ReSetUI; RefreshExoInfo branches on it, so Refresh only updates
    /// rows correctly after ReSetUI has run.
    /// </summary>
    private ChargeUItype uiType;

    public ChargeInfoPanel() { }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init()
    {
        // Base setup runs first, before the child lookups that follow.
        base.Init();

        endTime = new DateTime();

        // The labels and grids are looked up by path once here; later methods use these references
        // and do not search again.
        titleLabel = AddSubObject<UILabel>(mActivityTitle);
        timeLabel = AddSubObject<UILabel>(mActivityTime);
        myInfo = AddSubObject<UILabel>(mMyInfo);

        subAimGrid = AddSubObject<UIGrid>(mSubAimGrid);
        subActGrid = AddSubObject<UIGrid>(mSubActGrid);

        actScrollView = AddSubObject<Transform>(mActScrollView);

    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    /// <summary>
    /// 初始化子活动列表
    /// </summary>
    public void InitActs()
    {
        try
        {
            // Old rows are destroyed first, so repeated calls replace the list instead of
            // appending a second copy.
            if (ItemList.Count > 0)
            {
                for (int i = 0; i < ItemList.Count; i++)
                {
                    GameObject.Destroy(ItemList[i].gameObject);
                }
                ItemList.Clear();
            }
            GameObject _mPre = null;
            // The row prefab depends on Kind: 1 uses the charge model's path, 2 uses the carnival
            // manager's path; any other Kind leaves it null, so the method logs and returns with
            // the list empty.
            if (curInfo.Kind == 1)
            {
                _mPre = Resources.Load(ChargeDataModel.Instance.chargeExtroItemPath) as GameObject;
            }
            else if (curInfo.Kind == 2)
            {
                _mPre = Resources.Load(CarnivalActivityManager.Instance.TimeLimitChargeItemPath) as GameObject;
            }

            if (_mPre == null)
            {
                Logger.Log("加载资源失败,path:" + ChargeDataModel.Instance.chargeExtroItemPath);
                return;
            }

            // Sub-activity list for this activity type, taken from the ordinary or the
            // time-limited collection to match the prefab chosen above.
            List<selnero.message.Msg_SubActivity> msgList = null;
            if (curInfo.Kind == 1)
            {
                msgList = ChargeDataModel.Instance.chargeActInfoDetialList[type];
            }
            else if (curInfo.Kind == 2)
            {
                msgList = ChargeDataModel.Instance.timeLimitchargeActInfoDetialList[type];
            }

            if (msgList != null)
            {
                for (int i = 0; i < msgList.Count; i++)
                {
                    // Entries of another Kind are skipped, so a mixed list yields rows only for
                    // the current Kind.
                    if (curInfo.Kind != msgList[i].Kind)
                    {
                        continue;
                    }

                    var item = NGUITools.AddChild(subActGrid.gameObject, _mPre);
                    if (item != null)
                    {
                        ChargeExotroActivityItem compt = item.GetComponent<ChargeExotroActivityItem>();
                        if (compt != null)
                        {
                            // Each row is given the activity type, its own Sort and Kind, then
                            // drawn for that Sort; the row keeps the Sort that identifies it
                            // later.
                            compt.Init(type, msgList[i].Sort, msgList[i].Kind);
                            compt.Refresh(msgList[i].Sort);
                            ItemList.Add(compt);
                        }
                    }

                }
            }
            // Rows were added as children without layout; Reposition lays them out in the grid now
            // instead of on a later frame.
            subActGrid.repositionNow = true;
            subActGrid.Reposition();
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 团购活动初始化
    /// </summary>
    public void InitAims()
    {
        try
        {
            // With no tier data the method returns before destroying anything, so rows from an
            // earlier build stay on screen.
            if (ChargeDataModel.Instance.groupChargeList.Count == 0)
            {
                Logger.LogError("首充团购活动信息为空");
                return;
            }
            // Destroy the previous tier rows before building new ones.
            for (int i = 0; i < aimList.Count; i++)
            {
                GameObject.Destroy(aimList[i].gameObject);
            }
            aimList.Clear();
            // The tier panels that those aims opened under this panel go with them.
            foreach (ChargeGroupInfoPanel groupPanel in GetComponentsInChildren<ChargeGroupInfoPanel>(true))
            {
                GameObject.Destroy(groupPanel.gameObject);
            }
            var index = 0;
            // Keys are copied and sorted ascending, so tiers appear in key order whatever order
            // the dictionary holds them in.
            GameObject _mPre = Resources.Load(aimResource) as GameObject;
            var keyList = new List<int>(ChargeDataModel.Instance.groupChargeList.Keys);
            keyList.Sort();
            for (int i = 0; i < keyList.Count; i++)
            {
                var item = NGUITools.AddChild(subAimGrid.gameObject, _mPre);
                if (item != null)
                {
                    ChargeAimCount compt = item.GetComponent<ChargeAimCount>();
                    if (compt != null)
                    {
                        var msg = ChargeDataModel.Instance.groupChargeList[keyList[i]];
                        if (msg != null)
                        {
                            compt.Init(gameObject, curInfo, ChargeDataModel.Instance.groupChargeList[keyList[i]]);
                            // Rows are named by letter from their position: the first added is "A
                            // ", the second "B ", and so on; index only advances for rows that
                            // were filled.
                            item.name = (char)(65 + index++) + " ";
                            // Rows from an earlier build were destroyed above, so calling this
                            // again replaces the tiers rather than appending another set.
                            aimList.Add(compt);
                        }
                    }

                }
            }
            // Lay out the freshly added tier rows right away.
            subAimGrid.repositionNow = true;
            subAimGrid.Reposition();
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 切换子面板
    /// </summary>
    public override void ReSetUI()
    {
        try
        {
            // Same Kind-based choice of list as InitActs; any other Kind leaves msgList null and
            // ends in the error branch below.
            List<selnero.message.Msg_SubActivity> msgList = null;
            if (curInfo.Kind == 1)
            {
                msgList = ChargeDataModel.Instance.chargeActInfoDetialList[type];
            }
            else if (curInfo.Kind == 2)
            {
                msgList = ChargeDataModel.Instance.timeLimitchargeActInfoDetialList[type];
            }
            
            if (msgList != null && msgList.Count > 0)
            {
                // Only the first sub-activity's ShowTips decides the layout for the whole
                // activity.
                uiType = (ChargeUItype)msgList[0].ShowTips;
            }
            else
            {
                Logger.LogError("活动类型 = " + (selnero.message.Enum_ReCharge_Type)type + "信息为空");
                return;
            }

            // Exactly one of the two containers is shown; a ShowTips value matching neither hides
            // both and builds nothing.
            NGUITools.SetActive(actScrollView.gameObject, uiType == ChargeUItype.Default);
            NGUITools.SetActive(subAimGrid.gameObject, uiType == ChargeUItype.haveTips);

            switch (uiType)
            {
                case ChargeUItype.Default:
                    InitActs();
                    break;
                case ChargeUItype.haveTips:
                    InitAims();
                    break;
            }

            // The header is refreshed after the body is rebuilt, whichever layout was chosen.
            RefreshBaseInfo();
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    public override void Refresh()
    {
        // Base refresh first, then the header and the body rows of the current layout.
        base.Refresh();

        RefreshBaseInfo();
        RefreshExoInfo();
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    public void RefreshExoInfo()
    {
        try
        {
            // No rebuild here; only rows created by the last InitActs or InitAims are updated.
            switch (uiType)
            {
                case ChargeUItype.Default:
                    RefreshActs();
                    break;
                case ChargeUItype.haveTips:
                    RefreshAims();
                    break;
            }

            
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 刷新界面上半部分的基础数据
    /// </summary>
    public void RefreshBaseInfo()
    {
        try
        {
            // Nothing to show until curInfo is set.
            if (curInfo == null)
            {
                return;
            }
            if (titleLabel != null && timeLabel != null)
            {
                string titleStr = string.Empty;
                // For Kind 1 the title comes from the matching entry in chargeActInfoList; if none
                // matches the title stays empty.
                if (curInfo.Kind == 1)
                {
                    for (int i = 0; i < ChargeDataModel.Instance.chargeActInfoList.Count; i++)
                    {
                        if (ChargeDataModel.Instance.chargeActInfoList[i].Type == curInfo.Type)
                        {
                            titleStr = ChargeDataModel.Instance.chargeActInfoList[i].ActDescription;
                            // Activity type 2 gets extra text appended: dictionary entry 3071
                            // followed by the first value of extList.
                            if (curInfo.Type == 2)
                            {
                                titleStr = titleStr + Config.GetDictionary(3071)._CN + curInfo.extList[0];
                            }
                            break;
                        }
                    }
                }
                else if (curInfo.Kind == 2)
                {
                    // Time-limited activities carry their own description, so no lookup is needed.
                    titleStr = curInfo.ActDescription;
                }
                // Any Kind other than 1 or 2 leaves the title empty.
                titleLabel.text = titleStr;

                ShowTime();
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 活动界面
    /// </summary>
    private void RefreshActs()
    {
        try
        {
            if (ItemList.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < ItemList.Count; i++)
            {
                // Every row is refreshed with -1 rather than its own Sort.
                ItemList[i].Refresh(-1);
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 刷新团购界面
    /// </summary>
    private void RefreshAims()
    {
        try
        {

            // Each tier row redraws itself from its own data; the rows themselves are not rebuilt.
            for (int i = 0; i < aimList.Count; i++)
            {
                aimList[i].Refresh();
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// 显示时间
    /// </summary>
    private void ShowTime()
    {
        try
        {
            // Times are seconds counted from TickCountUtil.BeginDateTime; e.g. StartTime 3600
            // gives BeginDateTime plus one hour.
            DateTime startTime = TickCountUtil.BeginDateTime.AddSeconds(curInfo.StartTime);
            endTime = TickCountUtil.BeginDateTime.AddSeconds(curInfo.EndTime);
            // Both ends use the same "yyyy.MM.dd HH:mm:ss" pattern, e.g. 2 seconds past midnight
            // on day 5 of month 1 shows as "....01.05 00:00:02".
            string start = startTime.ToString("yyyy.MM.dd HH:mm:ss");
            string end = endTime.ToString("yyyy.MM.dd HH:mm:ss");
            // Dictionary entry 7400 is the template; start is passed as argument {0} and end as
            // {1}.
            string timeFormat = Config.GetDictionary(7400)._CN;
            if (timeFormat != null && timeFormat.Length > 0)
            {
                timeLabel.text = string.Format(timeFormat, start, end);
            }
            else
            {
                // With no template text the time label is blanked rather than shown unformatted.
                timeLabel.text = string.Empty;
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }
    }

}
