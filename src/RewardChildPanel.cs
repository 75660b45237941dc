/*
 * Lists the stage rewards of one kind, either seven-day sign-in or level-up, and shows whether
 * each one can be claimed. SetType must be called before the first SetInfo, because the one-time
 * row build picks its table rows by that type. SetInfo stores the server's per-stage collect
 * states, the next stage and the accumulated time, records the end flag in RewardDataManager, then
 * calls UpdateInfo. UpdateInfo builds the rows once and then calls RefreshInfo, which sets the
 * info label and each row's button. While the panel is enabled, RefreshInfo also runs whenever
 * main player data changes, and it does nothing until the first server reply has arrived.
 */
using SHJXCORE;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;


public class RewardChildPanel : PanelBase
{
    /// <summary>
    /// Child paths under this panel, resolved in Init.
    /// </summary>
    private const string mItems = "RewardInfor/Items";
    private const string mInfo = "Info";
    private const string mBar = "Progress Bar";

    private IList<int> myServerRewardList;                                 //服务器返回的七日签奖励领取状态

    private UIProgressBar bar;
    private UIGrid grid;
    private UILabel info;
    public RewardPanel fatherPanel;

    private rewardType type;                                        //7日签 还是 升级奖励
    /// <summary>
    /// Table rows of the chosen type, filled once by UpdateInfo; position i matches child row i and
    /// server state i.
    /// </summary>
    private List<TimeReward> rewardList = new List<TimeReward>();

    /// <summary>
    /// Instantiated row transforms in table order; RefreshInfo reads myServerRewardList at the same
    /// positions.
    /// </summary>
    private List<Transform> childList = new List<Transform>();

    /// <summary>
    /// Guards the one-time row build, so repeated SetInfo calls don't add rows again.
    /// </summary>
    private bool isFirst = true;
    private bool isEnd = false;
    /// <summary>
    /// 1-based stage from the server; RefreshInfo reads rewardList[newStage - 1], and only shows
    /// stage text when this is above 0.
    /// </summary>
    private int newStage = -1;
    /// <summary>
    /// Accumulated value from the server, compared with each seven-day row's conditionParam.
    /// </summary>
    private int myTruthTime;


    public override void Init()
    {
        base.Init();

        grid = AddSubObject<UIGrid>(mItems);
        info = AddSubObject<UILabel>(mInfo);
        bar = AddSubObject<UIProgressBar>(mBar);
    }
    public override void Show(bool active)
    {
        base.Show(active);

    }
    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }
    void OnEnable()
    {
        // The event is reached through its type, so it must be removed in OnDisable or it would
        // keep calling this panel after it is disabled.
        AttrUtility.OnMainPlayerDataChanged += RefreshInfo;
    }
    void OnDisable()
    {
        AttrUtility.OnMainPlayerDataChanged -= RefreshInfo;
    }
    public void SetType(int type)
    {
        // The int is cast straight to rewardType without a range check.
        this.type = (rewardType)type;
    }
    public void SetInfo(GCGetChildRewardInfoRet info)//刷新奖励领取状态
    {
        this.myServerRewardList = info.collectStateListList;
        this.newStage = info.NextStage;
        this.myTruthTime = info.TimeAccumulate;
        // Only 1 counts as ended; any other value means the track is still running.
        isEnd = info.IsEnd == 1 ? true : false;
        // The panel type doubles as the RewardDataManager slot number (1–3), and IsEnd is stored
        // as given.
        RewardDataManager.Instance.ChangeChildItemList((int)type, info.IsEnd);
        UpdateInfo();
    }
    public void UpdateInfo()
    {
        if (isFirst)
        {
            switch (type)
            {
                // Seven-day rows are table entries with rewardType 2 and level-up rows are those
                // with 4; their order follows the dictionary's enumeration order.
                case rewardType.sevenDay:
                    foreach (KeyValuePair<int, TimeReward> pair in TimeReward.m_dicValues)
                    {
                        TimeReward t = pair.Value;
                        if (t.rewardType == 2)
                        {
                            rewardList.Add(t);
                        }
                    }
                    break;
                case rewardType.levelUp:
                    foreach (KeyValuePair<int, TimeReward> pair in TimeReward.m_dicValues)
                    {
                        TimeReward t = pair.Value;
                        if (t.rewardType == 4)
                        {
                            rewardList.Add(t);
                        }
                    }
                    break;
            }

            GameObject pf = null;
            // Only these two types load a prefab; any other type leaves rewardList empty, so no
            // rows are created.
            if (type == rewardType.sevenDay || type == rewardType.levelUp)
            {
                pf = Resources.Load("UI/Main/Reward/FourRewardItem") as GameObject;
            }
            for (int i = 0; i < rewardList.Count; i++)
            {
                GameObject temp = NGUITools.AddChild(grid.gameObject, pf);
                // Each row is named by its zero-based index.
                temp.name = i + string.Empty;

                childList.Add(temp.transform);

                Transform reward = temp.transform.FindChild("reward");
            
                RewardItem item = temp.GetComponent<RewardItem>();
                // RewardItem receives the 1-based stage, which it sends back when the row's button
                // is clicked.
                item.Init((int)type, i + 1);
                // Each BagCell under "reward" is a slot j from 0 to 3, read from the
                // itemIdN/countN arrays for the player's career. For example, career 2 in slot 1
                // reads itemId2[1] and count2[1]. A slot with no Item is hidden.
                for (int j = 0; j < reward.childCount; j++)
                {
                    BagCell cell = reward.GetChild(j).GetComponent<BagCell>();
                    ItemData data = new ItemData();

                    Item ti = GetItemCareer(PersonControl.Instance.careerId, i, j);
                    if (ti != null)
                    {
                        data.templateId = ti.id;
                        data.stackCount = GetCount(PersonControl.Instance.careerId, i, j);

                        cell.RefeshCell(data);
                        cell.RefrenshDataWhenShow(ti);
                    }
                    else
                    {
                        NGUITools.SetActive(reward.GetChild(j).gameObject, false);
                    }
                }

                if (type == rewardType.sevenDay)
                {
                    // The "Day" label shows the row's conditionParam through a dictionary format
                    // string.
                    temp.transform.FindChild("Day").GetComponent<UILabel>().text = string.Format(Config.GetDictionary(6862)._CN, rewardList[i].conditionParam);
                }
                else if(type == rewardType.levelUp)
                {
                    temp.transform.FindChild("Day").GetComponent<UILabel>().text = string.Format(Config.GetDictionary(3082)._CN, rewardList[i].conditionParam);
                }
            }

            // The grid is laid out again after all rows have been added.
            grid.repositionNow = true;
            grid.Reposition();

            isFirst = false;
        }

        // Runs on every call, the first call included, so state from the server is shown at once.
        RefreshInfo();
    }

    void RefreshInfo()
    {
        // Before the first server reply there are no states to show.
        if (myServerRewardList == null)
        {
            return;
        }

        if (isEnd)
        {
            // When the track has ended, the fixed end text replaces all stage text.
            info.text = Config.GetDictionary(6863)._CN;
        }
        else if (newStage > 0)
        {
            switch (type)
            {
                case rewardType.sevenDay:
                    info.text = string.Format(Config.GetDictionary(6862)._CN, myTruthTime);
                    break;
                case rewardType.levelUp:
                    // Below the last row's level, the text shows the threshold of stage newStage;
                    // once that level is reached, a fixed text is shown.
                    if (PersonControl.Instance.level < rewardList[rewardList.Count - 1].conditionParam)
                    {
                        info.text = string.Format(Config.GetDictionary(6864)._CN, rewardList[newStage - 1].conditionParam);
                    }
                    else
                    {
                        info.text = Config.GetDictionary(6865)._CN;
                    }
                    break;
            }
        }

        int count = -1;
        // Row i uses server state i: 0 means not collected and 1 means collected; any other value
        // leaves the row as it was.
        for (int i = 0; i < childList.Count; i++)
        {
            if (myServerRewardList[i] == 0)
            {
                if (count < 0)
                {
                    count = i;
                }

                childList[i].FindChild("HaveCollect").gameObject.SetActive(false);
                UIImageButton btn = childList[i].FindChild("Btn").GetComponent<UIImageButton>();
                btn.gameObject.SetActive(true);

                // An uncollected row's button is enabled, with its "Tips" marker shown, only once
                // the condition is met. For example, a level-up row with conditionParam 25 is
                // enabled at level 30 and disabled at level 20.
                if (type == rewardType.levelUp)
                {
                    if (PersonControl.Instance.level >= rewardList[i].conditionParam)
                    {
                        btn.isEnabled = true;
                        btn.transform.FindChild("Label").GetComponent<UILabel>().text = Config.GetDictionary(6851)._CN;
                        btn.transform.FindChild("Tips").gameObject.SetActive(true);
                    }
                    else
                    {
                        btn.isEnabled = false;
                        btn.transform.FindChild("Label").GetComponent<UILabel>().text = Config.GetDictionary(6866)._CN;
                        btn.transform.FindChild("Tips").gameObject.SetActive(false);
                    }
                }
                else if (type == rewardType.sevenDay)
                {
                    // Seven-day rows compare the server's accumulated value, not the player level.
                    if (myTruthTime >= rewardList[i].conditionParam)
                    {
                        btn.isEnabled = true;
                        btn.transform.FindChild("Label").GetComponent<UILabel>().text = Config.GetDictionary(6851)._CN;
                        btn.transform.FindChild("Tips").gameObject.SetActive(true);
                    }
                    else
                    {
                        btn.isEnabled = false;
                        btn.transform.FindChild("Label").GetComponent<UILabel>().text = Config.GetDictionary(6866)._CN;
                        btn.transform.FindChild("Tips").gameObject.SetActive(false);
                    }
                }
            }
            else if (myServerRewardList[i] == 1)
            {
                // A collected row shows "HaveCollect" and hides the button and its Tips marker.
                childList[i].FindChild("HaveCollect").gameObject.SetActive(true);
                childList[i].FindChild("Btn").gameObject.SetActive(false);
                childList[i].FindChild("Btn").FindChild("Tips").gameObject.SetActive(false);
            }
        }

        grid.repositionNow = true;
        grid.Reposition();
    }

    /// <summary>
    /// Resolves slot indexReward of row index to an Item: careers 1–4 pick positions 0–3 of that
    /// slot's item id array, and any other career keeps id 0, which is passed to Config.GetItem as
    /// it is.
    /// </summary>
    Item GetItemCareer(int career, int index, int indexReward)
    {
        Item retItem = null;
        int id = 0;

        TimeReward tbl = this.rewardList[index];
        int[] itemList = GetRewardList(tbl, indexReward);
        switch (career)
        {
            case 1:
                id = itemList[0];
                break;
            case 2:
                id = itemList[1];
                break;
            case 3:
                id = itemList[2];
                break;
            case 4:
                id = itemList[3];
                break;
        }
        retItem = Config.GetItem(id);
        return retItem;
    }

    /// <summary>
    /// Maps slot 0–3 to itemId1–itemId4; any other slot gives null.
    /// </summary>
    int[] GetRewardList(TimeReward tbl, int index)
    {
        switch (index)
        {
            case 0:
                return tbl.itemId1;
            case 1:
                return tbl.itemId2;
            case 2:
                return tbl.itemId3;
            case 3:
                return tbl.itemId4;
        }
        return null;
    }
    /// <summary>
    /// Maps slot 0–3 to count1–count4; any other slot gives null.
    /// </summary>
    int[] getRewardCountList(TimeReward tbl, int index)
    {
        switch (index)
        {
            case 0:
                return tbl.count1;
            case 1:
                return tbl.count2;
            case 2:
                return tbl.count3;
            case 3:
                return tbl.count4;
        }
        return null;
    }
    /// <summary>
    /// Works the same way as GetItemCareer but reads stack counts; any career outside 1–4 gives 0.
    /// </summary>
    int GetCount(int career, int index, int indexReward)
    {
        int count = 0;

        TimeReward tbl = this.rewardList[index];

        int[] itemList = getRewardCountList(tbl, indexReward);

        switch (career)
        {
            case 1:
                count = itemList[0];
                break;
            case 2:
                count = itemList[1];
                break;
            case 3:
                count = itemList[2];
                break;
            case 4:
                count = itemList[3];
                break;
        }

        return count;
    }
}
