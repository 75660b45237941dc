/*
 * Shows the online-time rewards, built from TimeReward rows with rewardType 1, whose
 * conditionParam is the number of counted seconds each reward needs. Server replies (DealWithGet,
 * DealWithAsk) set the current stage, the accumulated time and the collect state of each reward.
 * After a reply, Update counts seconds locally, so the clock and which rewards can be claimed keep
 * moving between replies. When a stage is reached, Tick moves to the next stage and refreshes the
 * items and the button, and the button asks the server for the reward selected in
 * RewardDataManager.curOnLineChose. PlayerEffect, which is separate from this, moves a loaded
 * effect in a loop around a collider's corners with iTween.
 */
using SHJXCORE;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

public class RewardOnLinePanel : PanelBase
{

    private const string mTime = "TimeInfor";
    private const string mReward = "RewardInfor/Items";
    private const string mTimeNow = "TimeNow";
    private const string mBtn = "Btn";
    private const string mOver = "Over";
    private const string mCollected = "RewardInfor/Collected";
    private const string mEnd = "Other/End";

    private Transform time;
    private Transform rewardInforParent;
    private UILabel timeNow;
    private Transform over;
    private UIImageButton btn;
    private UILabel end;

    /// <summary>
    /// 1-based current stage from the server; a value above rewardList.Count means every stage is
    /// done, and DealWithGet treats -1 the same way.
    /// </summary>
    private int stageNow;
    private int timeAccumulate;
    /// <summary>
    /// The server's accumulated time plus the seconds counted locally since the last reply.
    /// </summary>
    private int timeAccumulateLocal;
    private List<int> rewardList = new List<int>();
    private List<OnLineRewardItem> items = new List<OnLineRewardItem>();

    /// <summary>
    /// Corners of the effect path, filled in PlayerEffect.
    /// </summary>
    private Vector3[] pos = new Vector3[4];

    private int minute = 0;
    private int second = 0;

    /// <summary>
    /// Countdown to the next local second.
    /// </summary>
    private float oneSceond = 1.0f;
    /// <summary>
    /// Stays false until a server reply arrives, so no time is counted before real data exists.
    /// </summary>
    private bool isReturn = false;
    /// <summary>
    /// Stops local counting after the last stage.
    /// </summary>
    private bool isGoOn = true;

    /// <summary>
    /// Collect state of each reward, in the same order as rewardList: 0 not collected, 1 collected.
    /// </summary>
    private IList<int> collectStateList;

    private bool isfirst = true;

    /// <summary>
    /// Next corner for Play; it starts at 1 because the effect is placed at corner 0 first.
    /// </summary>
    private int index = 1;
    private GameObject flowEffect;

    public override void Init()
    {
        base.Init();

        over = AddSubObject<Transform>(mOver);
        timeNow = AddSubObject<UILabel>(mTimeNow);
        end = AddSubObject<UILabel>(mEnd);
        
        time = transform.FindChild(mTime);
        rewardInforParent = transform.FindChild(mReward);
        for (int i = 0; i < rewardInforParent.childCount; i++)
        {
            OnLineRewardItem item = rewardInforParent.GetChild(i).GetComponent<OnLineRewardItem>();
            item.Init(i + 1);
            items.Add(item);
        }
        btn = AddSubObject<UIImageButton>(mBtn);
        UIEventListener.Get(btn.gameObject).onClick += OnRewardClick0;

        // The first call only builds the cells, since isfirst is still true.
        UpdateInfo();
    }
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }
    void Update()
    {
        if (stageNow > rewardList.Count)
        {
            return;
        }
        if (isReturn && stageNow <= rewardList.Count && isGoOn)
        {
            if (oneSceond > 0.0f)
            {
                // When the countdown drops to 0 or below, Tick runs and resets it to a full
                // second; any leftover fraction is dropped.
                oneSceond -= Time.deltaTime;
            }
            else {
                Tick();
            }
        }
    }
    void Tick()
    {
        timeAccumulateLocal++;
        RefreshTime();
        oneSceond = 1.0f;
        // Once local time reaches the current stage's threshold, the stage advances. For example,
        // with thresholds [60, 300] at stage 2, reaching 300 makes stageNow 3, which is past the
        // end, so counting stops and the end text shows.
        if (stageNow >= 1 && stageNow <= rewardList.Count && timeAccumulateLocal >= rewardList[stageNow - 1])
        {
            timeNow.text = string.Format(Config.GetDictionary(6861)._CN, "00", "00");
            stageNow++;
            if (stageNow > rewardList.Count)
            {
                isGoOn = false;
                end.text = Config.GetDictionary(6860)._CN;
                end.transform.localPosition = new Vector3(98f, end.transform.localPosition.y, end.transform.localPosition.z);
                timeNow.text = string.Empty;
            }
            UpdateInfo();

            RefreshBtnInfo();
        }
    }

    void RefreshTime()
    {
        if (stageNow > rewardList.Count)
        {
            return;
        }
        int all = timeAccumulateLocal;
        this.minute = all / 60;
        this.second = all % 60;
        // 125 seconds shows as minute 2 and second "05"; minutes are not zero-padded.
        timeNow.text = string.Format(Config.GetDictionary(6861)._CN, this.minute, this.second < 10 ? "0" + this.second : this.second.ToString());
    }

    public void UpdateInfo()
    {
        if (isfirst)
        {
            // The k-th matching table row fills the k-th child under RewardInfor/Items with only
            // its first item id and count, so there must be at least as many children as rows; the
            // children left over are hidden afterwards.
            int count = 0;
            foreach (KeyValuePair<int, TimeReward> pair in TimeReward.m_dicValues)
            {
                TimeReward tbl = pair.Value;
                if (tbl.rewardType == 1)
                {
                    rewardList.Add(tbl.conditionParam);
                    Transform item = rewardInforParent.GetChild(count++);
                    BagCell cell = item.FindChild("BagCell").GetComponent<BagCell>();
                    cell.Init(ItemDef.EquipCellClickShowType.EquipShow);
                    ItemData data = new ItemData();
                    data.stackCount = tbl.count1[0];
                    data.templateId = tbl.itemId1[0];
                    cell.RefeshCell(data);

                    Item bd = Config.GetItem(data.templateId);
                    if (bd != null)
                    {
                        cell.RefrenshDataWhenShow(bd);
                    }
                }
            }

            for (int i = count; i < rewardInforParent.childCount; i++)
            {
                NGUITools.SetActive(rewardInforParent.GetChild(i).gameObject, false);
            }

            isfirst = false;
        }
        else
        {
            bool flag = false;
            for (int i = 0; i < items.Count && i < rewardList.Count; i++)
            {
                OnLineRewardItem item = items[i];
                // collectStateList must be set, by a server reply, before this branch runs, and it
                // must cover every reward.
                if (collectStateList[i] == 0)
                {
                    // An uncollected reward whose threshold is reached becomes claimable and sets
                    // the online red dot on the reward panel when that panel is open.
                    if (timeAccumulateLocal >= rewardList[i])
                    {
                        flag = true;
                        item.couldCollect();

                        RewardPanel rp = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
                        if (rp != null)
                        {
                            rp.haveReward(true, RewardType.OnLine);
                        }
                    }
                    else
                    {
                        item.cantCollect();
                    }
                }
                else if (collectStateList[i] == 1)
                {
                    item.haveCollected();
                }
            }


            // The end label moves depending on whether the fixed end text or the running text is
            // shown.
            if (stageNow > rewardList.Count)
            {
                end.text = Config.GetDictionary(6860)._CN;
                end.transform.localPosition = new Vector3(98f, end.transform.localPosition.y, end.transform.localPosition.z);
                timeNow.text = string.Empty;
            }
            else
            {
                end.text = Config.GetDictionary(3130)._CN;
                end.transform.localPosition = new Vector3(34.5f, end.transform.localPosition.y, end.transform.localPosition.z);
            }
        }
    }

    public void AskOnLineRewardNow()
    {
        Singleton<QianDaoManager>.Instance.AskRewardNow();
    }

    public void DealWithGet(GCGetOnLineRewardInfoRet ret)
    {
        // Only a zero RetCode replaces the stored states; otherwise the stage and time are still
        // updated and the earlier states are kept.
        if (ret.RetCode == 0)
        {

            collectStateList = ret.collectStateListList;
           
        }
        stageNow = ret.Stage;
        timeAccumulate = ret.TimeAccumulate;
        timeAccumulateLocal = timeAccumulate;
        RefreshTime();
        JudgeIsHaveReward();
        // Without any states yet, the method stops after updating the clock and the shared flag.
        if (collectStateList == null)
        {
            return;
        }
        UpdateInfo();

        // The first reply starts the local timer, and a later reply restarts it after the last
        // stage had stopped it.
        if (!isReturn)
        {
            isReturn = true;
        }
        if (!isGoOn)
        {
            isGoOn = true;
        }

        bool change = false;
        int preChose = RewardDataManager.Instance.curOnLineChose;
        // Selection rule: when every stage is done, pick the first uncollected reward; otherwise
        // pick the first uncollected reward whose time is reached; if neither exists, pick the
        // first item.
        if (stageNow == -1 || stageNow > rewardList.Count)
        {
            for (int i = 0; i < collectStateList.Count; i++)
            {
                if (collectStateList[i] == 0)
                {
                    items[i].SetToggleValue(true);
                    preChose = items[i].index;
                    change = true;
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < collectStateList.Count; i++)
            {
                if (collectStateList[i] == 0 && timeAccumulateLocal >= rewardList[i])
                {
                    items[i].SetToggleValue(true);
                    preChose = items[i].index;
                    change = true;
                    break;
                }
            }
        }
        if (!change)
        {
            items[0].SetToggleValue(true);
        }

        // RefreshBtnInfo runs here only when curOnLineChose already equals the picked index.
        if (RewardDataManager.Instance.curOnLineChose == preChose)
        {
            RefreshBtnInfo();
        }
    }

    public void DealWithAsk(GCAskRewardNowRet ret)
    {
        //立即领取成功
        stageNow = ret.Stage;
        isGoOn = true;
        if (!isReturn)
        {
            isReturn = true;
        }
        // Unlike DealWithGet, this takes the states whatever the RetCode is.
        collectStateList = ret.collectStateListList;
        timeAccumulate = ret.TimeAccumulate;
        timeAccumulateLocal = timeAccumulate;

        JudgeIsHaveReward();

        UpdateInfo();

        RefreshBtnInfo();
        // Selects the first reward that can be claimed now, if any.
        for (int i = 0; i < collectStateList.Count; i++)
        {
            if (collectStateList[i] == 0 && timeAccumulateLocal >= rewardList[i])
            {
                items[i].SetToggleValue(true);
                break;
            }
        }
    }

    void OnRewardClick0(GameObject gameObject)
    {
        AskOnLineRewardNow();
    }

    void JudgeIsHaveReward()
    {
        if (collectStateList == null)
        {
            return;
        }
        int count = 0;
        bool flag = false;
        // Walks the rewardType 1 rows in dictionary order, which matches rewardList and
        // collectStateList. It sets the shared online flag to 1 at the first uncollected reward
        // whose threshold is met, and to 0 otherwise.
        foreach (KeyValuePair<int, TimeReward> pair in TimeReward.m_dicValues)
        {
            TimeReward tbl = pair.Value;
            if (tbl.rewardType == 1)
            {
                if (collectStateList[count++] == 0 
                    && timeAccumulateLocal >= tbl.conditionParam)
                {
                    flag = true;
                }

                if (flag)
                {
                    RewardDataManager.Instance.HaveOnLineReward = 1;
                    break;
                }
            }
        }
        if (!flag)
        {
            RewardDataManager.Instance.HaveOnLineReward = 0;
        }
    }

    public void RefreshBtnInfo()
    {
        // curOnLineChose is 1-based, so it reads position curOnLineChose - 1. State 0 shows the
        // button, enabled only once the time threshold is reached, and state 1 shows "Over"
        // instead.
        if (collectStateList[RewardDataManager.Instance.curOnLineChose - 1] == 0)
        {
            NGUITools.SetActive(btn.gameObject, true);
            NGUITools.SetActive(over.gameObject, false);

            if (timeAccumulateLocal >= rewardList[RewardDataManager.Instance.curOnLineChose - 1])
            {
                btn.isEnabled = true;
                NGUITools.SetActive(btn.transform.FindChild("Tips").gameObject, true);
            }
            else
            {
                btn.isEnabled = false;
                NGUITools.SetActive(btn.transform.FindChild("Tips").gameObject, false);
            }
        }
        else if (collectStateList[RewardDataManager.Instance.curOnLineChose - 1] == 1)
        {
            NGUITools.SetActive(btn.gameObject, false);
            NGUITools.SetActive(over.gameObject, true);

            NGUITools.SetActive(btn.transform.FindChild("Tips").gameObject, false);
        }
    }

    public void PlayerEffect(Transform mainObj, int idbool, bool isPlay)
    {
        if (isPlay)
        {
            // An effect is created only once; while one exists, further play requests do nothing.
            if (flowEffect == null)
            {
                flowEffect = new GameObject("1212");

                SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(
                  1212,
                            delegate(int tblId, UnityEngine.Object obj, object param)
                            {
                                if (null != obj)
                                {
                                    // If the holder was destroyed before loading finished, the
                                    // loaded object is destroyed instead of left without a parent.
                                    if (null != flowEffect)
                                    {
                                        GameObject bg = obj as GameObject;
                                        bg.transform.parent = flowEffect.transform;
                                        bg.transform.localPosition = UnityEngine.Vector3.zero;
                                    }
                                    else
                                    {
                                        Destroy(obj);
                                    }
                                }
                            }
                            , null
                            , flowEffect.transform
                            );
                flowEffect.transform.parent = mainObj;
                BoxCollider bc = mainObj.GetComponent<BoxCollider>();
                if (bc != null)
                {
                    // Corners come from the collider's world bounds centred on mainObj's position,
                    // listed clockwise from the top-left; without a BoxCollider the effect stays
                    // attached but does not move.
                    Vector3 leftTop = new Vector3(mainObj.position.x - bc.bounds.size.x / 2, mainObj.position.y + bc.bounds.size.y / 2, mainObj.position.z);
                    Vector3 rightTop = new Vector3(mainObj.position.x + bc.bounds.size.x / 2, mainObj.position.y + bc.bounds.size.y / 2, mainObj.position.z);
                    Vector3 rightBottom = new Vector3(mainObj.position.x + bc.bounds.size.x / 2, mainObj.position.y - bc.bounds.size.y / 2, mainObj.position.z);
                    Vector3 leftBottom = new Vector3(mainObj.position.x - bc.bounds.size.x / 2, mainObj.position.y - bc.bounds.size.y / 2, mainObj.position.z);
                    flowEffect.transform.position = leftTop;

                    pos[0] = leftTop;
                    pos[1] = rightTop;
                    pos[2] = rightBottom;
                    pos[3] = leftBottom;

                    Play(mainObj.gameObject);
                }
            }
        }
        else
        {
            // Turning the effect off destroys the holder, and the load callback then discards any
            // late result.
            if (flowEffect != null )
            {
                GameObject.Destroy(flowEffect.gameObject);
            }
        }
    }

    void Play(GameObject main)
    {
        // index wraps after the fourth corner, so the effect keeps circling the corners.
        if (index > pos.Length - 1)
        {
            index = 0;
        }
        // Linear move at speed 0.5; on completion iTween sends "Play" to main with main as the
        // argument, so the loop continues only if a component on main answers to Play.
        iTween.MoveTo(flowEffect, iTween.Hash("position", pos[index],
            "easetype", iTween.EaseType.linear,
            "speed", 0.5f,
            "oncomplete", "Play",
            "oncompleteparams", main,
            "oncompletetarget", main));

        index++;
    }
}
