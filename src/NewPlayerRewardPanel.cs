/*
 * Shows the timed new-player rewards: a row of stage toggles, a play-time counter, the selected
 * stage's countdown, its item cells and a collect button. Init takes the stages whose rewardType
 * is 3 from the TimeReward table, wires the toggles and cells, and asks QianDaoManager for the
 * list. SetInfo then stores the server's collected flags, next stage, end flag and accumulated
 * seconds. From there Update counts seconds locally, moving to the next stage when its threshold
 * passes and redrawing markers through RefreshInfo. RefreshInfo ends by refreshing the selected
 * toggle, which calls back into RefreshReward to fill the details and the button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;
using selnero.message;
using Game.UI;

public class NewPlayerRewardPanel : PanelBase
{
    private const string mItems = "RewardInfor/Items";//时间点
    private const string mCollected = "RewardInfor/Collected";//已领取
    private const string mCouldCollect = "RewardInfor/CouldCollect";//可领取
    private const string mTimeTop = "TimeNow";//当前时长
    private const string mTimeBottom = "Reward/BaseInfo/CurTime";//剩余时间
    private const string mRewardName = "Reward/BaseInfo/Name";//选中内容名子
    private const string mBtnCollect = "Btn";
    private const string mBtnFg = "Btn/Fg";
    private const string mBtnLabel = "Btn/Label";
    private const string mBagCells = "Reward/ExtroInfo";//卡片
    private const string mBtnClose = "Other/CloseBtn";
    private const string mTips = "Btn/Tips";
    private const string mHaveCollected = "Collected";

    /// <summary>
    /// Read by position alongside rewardList; a value of 1 means that stage's reward has been
    /// collected.
    /// </summary>
    private IList<int> myServerRewardList;
    private List<TimeReward> rewardList = new List<TimeReward>();

    private List<Transform> collectedList = new List<Transform>();
    private List<NewPlayerRewardToggle> toggleList = new List<NewPlayerRewardToggle>();
    private List<BagCell> cellList = new List<BagCell>();

    private Transform items;
    private Transform collected;
    private Transform couldCollect;
    private Transform tip;

    private UILabel timeTop;
    private UILabel timebottom;
    private UILabel curName;
    private UILabel btnLabel;

    private UIButton btnCollect;
    private Transform fg;
    private Transform cellTrans;
    private BoxCollider btnCollider;
    private Transform haveCollected;

    /// <summary>
    /// 1-based number of the next stage whose time hasn't been reached. It stays -1 until SetInfo
    /// runs, which keeps Update from counting. Once it exceeds rewardList.Count, every stage has
    /// been reached.
    /// </summary>
    private int newStage = -1;//下一阶段

    private bool isEnd;
    private int myTruthTime;//累计时间（单位秒）
    private bool isPause;//暂停计时

    /// <summary>
    /// Seconds left before Update's next one-second tick.
    /// </summary>
    private float secondOne;
    private int curSelect = 0; //默认选取项,当前✔项
    /// <summary>
    /// When true, Update stops redrawing the selected stage's countdown.
    /// </summary>
    private bool curOver;//当前项是否已完成，完成不再刷新剩余时间
    private string content = string.Empty;

    private string normalColor = "[fef088]";
    private string colorGreen = "[00ff00]";

    private TimeReward curTimeReward;
    public override void Init()
    {
        base.Init();

        items = AddSubObject<Transform>(mItems);
        collected = AddSubObject<Transform>(mCollected);
        haveCollected = AddSubObject<Transform>(mHaveCollected);
        couldCollect = AddSubObject<Transform>(mCouldCollect);
        tip = AddSubObject<Transform>(mTips);

        timeTop = AddSubObject<UILabel>(mTimeTop);
        timebottom = AddSubObject<UILabel>(mTimeBottom);
        curName = AddSubObject<UILabel>(mRewardName);
        btnLabel = AddSubObject<UILabel>(mBtnLabel);

        fg = AddSubObject<Transform>(mBtnFg);

        cellTrans = AddSubObject<Transform>(mBagCells);
        for (int i = 0; i < cellTrans.childCount; i++)
        {
            BagCell cell = cellTrans.GetChild(i).GetComponent<BagCell>();
            if (cell != null)
            {
                cell.Init(ItemDef.EquipCellClickShowType.EquipShow);
                cellList.Add(cell);
            }
        }

        // Format text for the play-time label; it is given whole minutes and two-digit seconds.
        content = Config.GetDictionary(6861)._CN;
        btnCollect = AddSubObject<UIButton>(mBtnCollect);
        EventDelegate.Add(btnCollect.onClick, OnbtnCollectedClick);
        EventDelegate.Add(AddSubObject<UIButton>(mBtnClose).onClick, OnbtnCloseClick); 

        InitInfo();
        // Uses type 2, the same type the collect button sends.
        Singleton<QianDaoManager>.Instance.AskChildRewardList(2);
    }

    #region 响应事件

    /// <summary>
    /// 点击领取
    /// </summary>
    private void OnbtnCollectedClick()
    {
        //领取新手奖励，type = 2 ,stage = 1 , 2 , 3 , 4 , 5
        Singleton<QianDaoManager>.Instance.AskChildReward(2, curSelect+1);
    }

    /// <summary>
    /// 点击关闭界面
    /// </summary>
    private void OnbtnCloseClick()
    {
        UnLoad(Panels.NewPlayerRewardPanel);
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }

    #endregion 响应事件

    private void Update()
    {
        //计时逻辑
        if (!isEnd && !isPause && newStage != -1 && newStage <= rewardList.Count)
        {
            if (secondOne > 0)
            {
                secondOne -= Time.deltaTime;
            }
            else
            {
                // The counter goes up by one per tick of about a second, not by the exact elapsed
                // time. At 125 seconds it shows 2 minutes and "05".
                myTruthTime++;
                timeTop.text = string.Format(content, myTruthTime / 60,
                                                myTruthTime % 60 < 10 ? "0" + myTruthTime % 60 : myTruthTime % 60 + "");
                secondOne = 1;
                // Stage k waits on rewardList[k - 1]. With newStage 2 and a 600-second threshold,
                // reaching 600 moves to stage 3. The newStage > 0 test keeps the index from going
                // negative.
                if ((newStage>0) && myTruthTime >= rewardList[newStage - 1].conditionParam)
                {
                    newStage++;
                    if (newStage > rewardList.Count)
                    {
                        // Past the last stage the timer pauses, and the outer condition also fails
                        // from here on.
                        isPause = true;
                    }
                    RefreshInfo();
                }
            }
        }
        // Runs every frame, even before SetInfo; RefreshCurSelectTime returns early until a stage
        // has been selected.
        if (!curOver)
        {
             RefreshCurSelectTime();
        }
    }

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="info"></param>
    public void SetInfo(GCGetChildRewardInfoRet info)
    {
        // Restarts the local timer from the server's accumulated seconds and redraws the markers.
        isPause = false;
        myServerRewardList = info.collectStateListList;
        newStage = info.NextStage;
        isEnd = info.IsEnd == 1 ? true : false;
        myTruthTime = info.TimeAccumulate;
        RefreshInfo();
    }

    /// <summary>
    /// 初始化时间点
    /// </summary>
    private void InitInfo()
    {
        //** 时间
        foreach (KeyValuePair<int, TimeReward> pair in TimeReward.m_dicValues)
        {
            TimeReward item = pair.Value;
            if (item.rewardType == 3)
            {
                rewardList.Add(item);
            }
        }

        //** toggle
        for (int i = 0; i < items.childCount; i++)
        {
            NewPlayerRewardToggle toggle = items.GetChild(i).GetComponent<NewPlayerRewardToggle>();
            // Each toggle child is paired with rewardList by position and labeled with its
            // threshold in minutes, so 600 seconds shows 10.
            items.GetChild(i).FindChild("Time").GetComponent<UILabel>().text = (rewardList[i].conditionParam / 60) + Config.GetDictionary(6867)._CN;
            if (toggle != null)
            {
                toggle.Init(i, this);
                toggleList.Add(toggle);
            }

        }
    }

    //初始化 && 更新界面
    private void RefreshInfo()
    {
        // Nothing is drawn until SetInfo has supplied the collected flags.
        if (myServerRewardList == null)
        {
            return;
        }

        // Once the event has ended, each stage is marked collected regardless of its flag.
        if (isEnd)//结束了
        {
            for (int i = 0; i < couldCollect.childCount; i++)
            {
                NGUITools.SetActive(couldCollect.GetChild(i).gameObject, false);
                NGUITools.SetActive(collected.GetChild(i).gameObject, true);
            }
        }
        else if (newStage > rewardList.Count) //时间未结束
        {
            for (int i = 0; i < couldCollect.childCount; i++)
            {
                if (myServerRewardList[i] == 1)
                {
                    NGUITools.SetActive(collected.GetChild(i).gameObject, true);
                    NGUITools.SetActive(couldCollect.GetChild(i).gameObject, false);
                }
                else
                {
                    NGUITools.SetActive(collected.GetChild(i).gameObject, false);
                    NGUITools.SetActive(couldCollect.GetChild(i).gameObject, true);
                }
            }
        }
        else
        {
            for (int i = 0; i < couldCollect.childCount; i++)
            {
                // Stages before newStage have been reached. With newStage 3, indexes 0 and 1
                // follow their flags and the rest show neither marker.
                if (i < newStage - 1)
                {
                    if (myServerRewardList[i] == 1)
                    {
                        NGUITools.SetActive(collected.GetChild(i).gameObject, true);
                        NGUITools.SetActive(couldCollect.GetChild(i).gameObject, false);
                    }
                    else
                    {
                        NGUITools.SetActive(collected.GetChild(i).gameObject, false);
                        NGUITools.SetActive(couldCollect.GetChild(i).gameObject, true);
                    }
                }
                else
                {
                    NGUITools.SetActive(collected.GetChild(i).gameObject, false);
                    NGUITools.SetActive(couldCollect.GetChild(i).gameObject, false);
                }
            }
        }

        // Redraws the current selection so its button and countdown match the new state.
        toggleList[curSelect].RefreshReward();
    }

    //更新按钮
    private void RefeshBtn(int index)
    {
        // An out-of-range index leaves the button untouched.
        if (index >= rewardList.Count || index < 0)
        {
            return;
        }

        // A collected stage shows the stamp instead of the button. A reached stage shows an active
        // button with its highlight and tip. Otherwise the button is visible but disabled, without
        // either.
        if (myServerRewardList[index] == 1)
        {
            btnCollect.enabled = false;
            NGUITools.SetActive(haveCollected.gameObject, true);
            NGUITools.SetActive(btnCollect.gameObject, false);
        }
        else if (myTruthTime >= rewardList[index].conditionParam)
        {
            btnCollect.enabled = true;
            NGUITools.SetActive(haveCollected.gameObject, false);
            NGUITools.SetActive(btnCollect.gameObject, true);
            NGUITools.SetActive(fg.gameObject, true);
            NGUITools.SetActive(tip.gameObject, true);
            btnLabel.text = Config.GetDictionary(6851)._CN;
        }
        else
        {
            btnCollect.enabled = false;
            NGUITools.SetActive(haveCollected.gameObject, false);
            NGUITools.SetActive(btnCollect.gameObject, true);
            NGUITools.SetActive(fg.gameObject, false);
            NGUITools.SetActive(tip.gameObject, false);
            btnLabel.text = Config.GetDictionary(6851)._CN;
        }
    }


    /// <summary>
    /// 选中toggle更新界面
    /// </summary>
    /// <param name="index"></param>
    public void RefreshReward(int index)
    {
        // curOver becomes true once the stage is collected or already reached (index + 1 below
        // newStage), so Update stops redrawing its countdown. Only a pending stage keeps ticking.
        if (myServerRewardList[index] == 1)
        {
            curOver = true;
            timebottom.text = colorGreen + Config.GetDictionary(6850)._CN;
        }
        else if (index + 1 < newStage)
        {
            curOver = true;
        }
        else
        {
            curOver = false;
        }

        curSelect = index;
        //内容
        curTimeReward = rewardList[index];
        // An uncollected stage draws its countdown or ready text once here; a collected one keeps
        // the green text set above.
        if (myServerRewardList[index] != 1)
        {
            RefreshCurSelectTime();
        }

        timeTop.text = string.Format(content, myTruthTime / 60,
                                                myTruthTime % 60 < 10 ? "0" + myTruthTime % 60 : myTruthTime % 60 + "");

        //name
        Constant constant = Config.GetConstant(RewardDataManager.Instance.new_Player_Reward + (index + 1));
        if (constant != null)
        {
            curName.text = constant.constant1;
        }
        //cell
        for (int i = 0; i < cellList.Count; i++)
        {
            // Each cell shows one reward slot picked for the player's career; a slot with no item
            // clears its cell.
            Item item = GetItemCareer(index, i);
            int count = GetCount(index, i);
            if (item != null)
            {
                ItemData itemData = new ItemData();
                itemData.templateId = item.id;
                itemData.stackCount = count;
                cellList[i].RefeshCell(itemData);
            }
            else
            {
                cellList[i].SetDefaultValue();
            }
        }
        //btn
        RefeshBtn(index);
    }

    /// <summary>
    /// 刷新当前显示剩余时间
    /// </summary>
    private void RefreshCurSelectTime()
    {
        if (curTimeReward == null)
        {
            return;
        }

        // A 600-second threshold with 125 seconds played leaves 475, shown as 07:55; zero or less
        // shows the ready text instead.
        int leftTime = curTimeReward.conditionParam - myTruthTime;

        if (leftTime <= 0)
        {
            timebottom.text = colorGreen + Config.GetDictionary(6852)._CN;
        }
        else
        {
            timebottom.text = normalColor + (leftTime / 60 < 10 ? "0" + leftTime / 60 : (leftTime / 60) + "") + ":" + (leftTime % 60 < 10 ? "0" + leftTime % 60 : leftTime % 60 + "") + "后可领取";
        }
    }

    /// <summary>
    /// 获取根据index（初级,中级...）和indexReward(4个)和职业分配的Item
    /// </summary>
    /// <param name="index"></param>
    /// <param name="indexReward"></param>
    /// <returns></returns>
    private Item GetItemCareer(int index, int indexReward)
    {
        Item item = null;
        int templateID = 0;
        TimeReward data = rewardList[index];
        int[] dataList = GetRewardList(data, indexReward);

        // careerId 1 to 4 picks the matching column of the slot's item array; any other career
        // leaves the template id at 0.
        switch (PersonControl.Instance.careerId)
        {
            case 1: templateID = dataList[0]; break;
            case 2: templateID = dataList[1]; break;
            case 3: templateID = dataList[2]; break;
            case 4: templateID = dataList[3]; break;
        }

        item = Config.GetItem(templateID);
        return item;
    }

    /// <summary>
    /// Maps slots 0 to 3 onto itemId1 to itemId4; any other slot gets null.
    /// </summary>
    private int[] GetRewardList(TimeReward tbl, int index)
    {
        switch (index)
        {
            case 0: return tbl.itemId1;
            case 1: return tbl.itemId2;
            case 2: return tbl.itemId3;
            case 3: return tbl.itemId4;
        }

        return null;
    }

    private int[] getRewardCountList(TimeReward tbl, int index)
    {
        switch (index)
        {
            case 0: return tbl.count1;
            case 1: return tbl.count2;
            case 2: return tbl.count3;
            case 3: return tbl.count4;
        }

        return null;
    }

    /// <summary>
    /// 取数量
    /// </summary>
    /// <param name="index"></param>
    /// <param name="indexReward"></param>
    /// <returns></returns>
    private int GetCount(int index, int indexReward)
    {
        // Uses the same career column as GetItemCareer, so an item and its amount come from the
        // same position.
        int count = 0;
        TimeReward data = rewardList[index];
        int[] numList = getRewardCountList(data, indexReward);
        switch (PersonControl.Instance.careerId)
        {
            case 1: count = numList[0]; break;
            case 2: count = numList[1]; break;
            case 3: count = numList[2]; break;
            case 4: count = numList[3]; break;
        }
        return count;
    }
}
