/*
 * Shows the accumulated sign-in rewards and lets the player claim them. Init caches the row
 * container and day-count label and wires five claim buttons plus a close button. InitCells fills
 * the rows from sign-in table entries that carry accumulated rewards, and RefreshUI sets each
 * row's button or collected marker from RewardDataManager state. A claim click stores that row's
 * day threshold in the index field, and AskAccumulate then either sends the claim request or shows
 * a tip. Init must run first, because every later method reads info and accumulateLabel.
 */
using UnityEngine;
public class AccumulatePanel : PanelBase
{
    /// <summary>
    /// Rows are children 0 to 4 of this node, each with Day, Reward, Btn and HaveCollect children,
    /// as InitCells and RefreshUI look them up.
    /// </summary>
    const string mInfo = "ScrollView/Info";

    const string mBtnOne = "ScrollView/Info/0/Btn";
    const string mBtnTwo = "ScrollView/Info/1/Btn";
    const string mBtnThree = "ScrollView/Info/2/Btn";
    const string mBtnFour = "ScrollView/Info/3/Btn";
    const string mBtnFive = "ScrollView/Info/4/Btn";

    const string mClose = "Other/Close";

    const string mAccumulate = "MyAccuDays";

    Transform info;
    UILabel accumulateLabel;

    /// <summary>
    /// Holds the one-based day number of the last clicked row, copied from accumuDays by the click
    /// handlers and read by AskAccumulate; it stays -1 until a button is clicked.
    /// </summary>
    int index =-1 ;//领取的位置
    bool isFirst = true;

    public override void Init()
    {
        base.Init();

        info = AddSubObject<Transform>(mInfo);
        accumulateLabel = AddSubObject<UILabel>(mAccumulate);

        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnOne).gameObject).onClick = OnBtnOneClick;
        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnTwo).gameObject).onClick = OnBtnTwoClick;
        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnThree).gameObject).onClick = OnBtnThreeClick;
        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnFour).gameObject).onClick = OnBtnFourClick;
        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnFive).gameObject).onClick = OnBtnFiveClick;
        EventDelegate.Add(AddSubObject<UIButton>(mClose).onClick, onBtnCloseClick);

    }

    public override void Hide(bool disable)
	{
        base.Hide(disable);
 	}

    public override void Show(bool active)
    {
        base.Show(active);
    }

    /// <summary>
    /// 展开时，各种信息
    /// </summary>
    public void InitCells()
    {
        // This local counts the rows filled so far and is separate from the index field of the
        // same name.
        int index = 0;
        for (int i = 0; i < RewardDataManager.Instance.signInTblList.Count;i++ )
        {
            SignIn signInTbl = RewardDataManager.Instance.signInTblList[i];

            // accumulateRewards stores pairs of item template id and stack count, so pair j sits
            // at 2*j and 2*j+1; for example, j=1 reads elements 2 and 3.
            if (signInTbl.accumulateRewards[0] > 0)//判断累计奖励的条件
            {
                Transform temp_transform = info.GetChild(index);
                // The table id is placed between two dictionary texts as the row's day number.
                temp_transform.FindChild("Day").GetComponent<UILabel>().text = Config.GetDictionary(3122)._CN + signInTbl.id + Config.GetDictionary(3034)._CN;
                Transform reward = temp_transform.FindChild("Reward");
                // Reads one reward pair per BagCell child, so the rewards array must hold at least
                // twice as many values as the row has cells.
                for (int j = 0; j < reward.childCount;j++ )
                {
                    BagCell cell = reward.GetChild(j).GetComponent<BagCell>();
                    cell.Init(ItemDef.EquipCellClickShowType.EquipShow);
                    ItemData item = new ItemData();
                    item.templateId = signInTbl.accumulateRewards[2*j];
                    item.stackCount = signInTbl.accumulateRewards[2*j + 1];
                    Item ItemTbl = Config.GetItem(item.templateId);
                    cell.RefeshCell(item);
                    cell.RefrenshDataWhenShow(ItemTbl);
                }

                index++;
                // Stops once every child row is filled, and later qualifying entries are ignored;
                // with fewer entries, the remaining rows keep whatever they showed before.
                if (index >= info.childCount)
                {
                    break;
                }
            }
        }
    }

    public void RefreshUI()
    {
        // The total is fixed at 30 in the text; 12 signed days shows the dictionary text followed
        // by "12/30".
        accumulateLabel.text = Config.GetDictionary(3123)._CN + RewardDataManager.Instance.signSumDays + "/30";

        // With no claim data, the buttons keep their previous state and only the day label is
        // updated.
        if (RewardDataManager.Instance.accumulateList == null || RewardDataManager.Instance.accumulateList.Count ==0)
        {
            return;
        }

        // accumuDays[i] is row i's day threshold, and accumulateList is indexed by day minus one;
        // for example, accumuDays[2] = 15 reads accumulateList[14].
        for (int i = 0; i < 5; i++)
        {
            Transform Btn = info.GetChild(i).FindChild("Btn");
            Transform HaveCollect = info.GetChild(i).FindChild("HaveCollect");

            // 0 means not yet claimed, so the button is shown and is clickable only when
            // rewardlist[i] is true.
            if (RewardDataManager.Instance.accumulateList[RewardDataManager.Instance.accumuDays[i] - 1] == 0)//还没有领取
            {
                NGUITools.SetActive(Btn.gameObject, true);
                NGUITools.SetActive(HaveCollect.gameObject, false);

                if (RewardDataManager.Instance.rewardlist[i])
                {
                    Btn.GetComponent<UIImageButton>().isEnabled = true;
                }
                else
                {
                    Btn.GetComponent<UIImageButton>().isEnabled = false;
                }
                   
            }
            else if (RewardDataManager.Instance.accumulateList[RewardDataManager.Instance.accumuDays[i] - 1] == 1)//已经领取
            {
                NGUITools.SetActive(Btn.gameObject, false);
                NGUITools.SetActive(HaveCollect.gameObject, true);

            }
        }

    }

    /// <summary>
    /// The five handlers differ only in the accumuDays slot they read, 0 to 4, and they check only
    /// that accumulateList is present.
    /// </summary>
    void OnBtnOneClick(GameObject button)
    {
        if (RewardDataManager.Instance.accumulateList == null)
        {
            return;
        }
        index = RewardDataManager.Instance.accumuDays[0];

        AskAccumulate();
    }
    void OnBtnTwoClick(GameObject button)
    {
        if (RewardDataManager.Instance.accumulateList == null)
        {
            return;
        }
        index = RewardDataManager.Instance.accumuDays[1];
        AskAccumulate();
    }
    void OnBtnThreeClick(GameObject button)
    {
        if (RewardDataManager.Instance.accumulateList == null)
        {
            return;
        }
        index = RewardDataManager.Instance.accumuDays[2];
        AskAccumulate();
    }
    void OnBtnFourClick(GameObject button)
    {
        if (RewardDataManager.Instance.accumulateList == null)
        {
            return;
        }
        index = RewardDataManager.Instance.accumuDays[3];
        AskAccumulate();
    }
    void OnBtnFiveClick(GameObject button)
    {
        if (RewardDataManager.Instance.accumulateList == null)
        {
            return;
        }
        index = RewardDataManager.Instance.accumuDays[4];
        AskAccumulate();
    }
    void onBtnCloseClick()
    {
        Hide(true); 
    }

    /// <summary>
    /// The request is sent only when the signed days reach the row's threshold and that day is
    /// still unclaimed. For example, 7 signed days against index 10 shows the red float tip
    /// instead. This method does not change the rows; they change only when RefreshUI runs again.
    /// </summary>
    void AskAccumulate()
    {
        if (RewardDataManager.Instance.signSumDays >= index && RewardDataManager.Instance.accumulateList[index - 1] == 0)
        {
            SHJXCORE.Singleton<QianDaoManager>.Instance.AskAccumulateReward(index);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4048)._CN, Color.red, 0.0f);
        }
    }
}
