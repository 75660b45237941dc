/*
 * One row of an activity's sub-activity list, keyed by an activity type and a sort number that
 * select one Msg_SubActivity from ActivityDataModle.Instance.CurAcitivityCollect. Init caches the
 * row's child widgets and wires the collect button. Refresh fills the title and reward cells
 * through SetInfo and draws the progress bar from the player's current stats. It then decodes
 * RewardState into one of three widget states: can collect, cannot collect yet, or already
 * collected. The collect button sends a reward request and sets the model's isAsking flag, so
 * further clicks are ignored until that flag is cleared. Init must run before any other method,
 * because every widget field stays null until then.
 */
using UnityEngine;
using selnero.message;

// 活动其他信息Item
public class ActivityExtroInfoItem : MonoBehaviour
{
    /// <summary>
    /// Paths are relative to this row's transform; if a path is wrong, FindChild returns null and
    /// the GetComponent call in Init throws.
    /// </summary>
    private const string mTitle = "Info/Title";
    private const string mMyInfo = "Info/MyInfo";
    private const string mProgressBar = "Info/Progress";
    private const string mReward = "Info/Rewards";
    private const string mBtnCollect = "Btn";
    private const string mNot = "No";
    private const string mYes = "Yes";

    private UILabel title;
    private UILabel info;
    private UIProgressBar progress;
    private Transform reward;
    private UIImageButton collect;
    private Transform not;
    private UISprite yes;

    /// <summary>
    /// activityType and activitySort together pick the sub-activity shown; Refresh can later change
    /// activitySort when the panel reorders rows.
    /// </summary>
    private int activityType;
    private int activitySort;

    public void Init(int nActType, int tblSort)
    {
        this.activityType = nActType;
        this.activitySort = tblSort;

        title = transform.FindChild(mTitle).GetComponent<UILabel>();
        info = transform.FindChild(mMyInfo).GetComponent<UILabel>();
        progress = transform.FindChild(mProgressBar).GetComponent<UIProgressBar>();
        reward = transform.FindChild(mReward);
        collect = transform.FindChild(mBtnCollect).GetComponent<UIImageButton>();
        // Each call adds another handler; ActivityInfoPanel.SetActivityList calls Init once for
        // each row it creates.
        UIEventListener.Get(collect.gameObject).onClick += new UIEventListener.VoidDelegate(OnBtnCollectClick);
        not = transform.FindChild(mNot);
        yes = transform.FindChild(mYes).GetComponent<UISprite>();
    }

    // ---------------------------------------------------------
    // private function
    // ---------------------------------------------------------
    private Msg_SubActivity getSubActivity()
    {
        // Linear search by Sort, where the first match wins and null means the sub-activity is no
        // longer in the list; the indexer throws if activityType has no entry.
        var subActList = ActivityDataModle.Instance.CurAcitivityCollect[activityType];
        foreach (var subAct in subActList)
        {
            if (subAct.Sort == this.activitySort)
            {
                return subAct;
            }
        }

        return null;
    }

    private void SetInfo(int tblSort=-1)
    {
        try 
        {
            // A negative argument (the default -1) keeps the current sort, so Refresh() with no
            // argument redraws the same sub-activity; 0 or more rebinds the row to another one.
            if (tblSort >= 0)
            {
                this.activitySort = tblSort;
            }

            var subAct = getSubActivity();
            if (null == subAct) // Gone
            {
                return;
            }

            title.text = subAct.Describe;
            RefreshProcessBar();
            // The text is cleared here and filled again by Refresh once it has decoded
            // RewardState.
            info.text = string.Empty;
            
            // Reward cells are pre-made children of Rewards, and child i shows reward i. Children
            // past the reward count, or whose item id has no config entry, are hidden. Example: 4
            // cells and 2 rewards leave cells 2 and 3 hidden.
            for (int i = 0; i < reward.childCount; i++)
            {
                if (i >= subAct.rewardIdList.Count)
                {
                    NGUITools.SetActive(reward.GetChild(i).gameObject, false);
                    continue;
                }

                var tblItem = Config.GetItem(subAct.rewardIdList[i]);
                if (null == tblItem)
                {
                    NGUITools.SetActive(reward.GetChild(i).gameObject, false);
                    continue;
                }

                ItemData itemData = new ItemData();
                itemData.templateId = subAct.rewardIdList[i];
                // rewardCountList is read at the same index, so it must be at least as long as
                // rewardIdList.
                itemData.stackCount = subAct.rewardCountList[i];

                // BagCell
                NGUITools.SetActive(reward.GetChild(i).gameObject, true);
                BagCell bagCell = reward.GetChild(i).GetComponent<BagCell>();
                bagCell.Init(ItemDef.EquipCellClickShowType.EquipShow);
                bagCell.RefeshCell(itemData);
                bagCell.RefrenshDataWhenShow(tblItem);
            }
        } 
        catch (System.Exception ex)
        {
            // Any error is logged and swallowed, and the widgets keep whatever they showed before.
            Logger.LogError(ex.ToString());
        }
    }

    /// <summary>
    /// ActivityInfoPanel.RefreshUI calls this with the sort at this row's rank, so after a refresh
    /// the row may show a different sub-activity than the one it was created for.
    /// </summary>
    public void Refresh(int tblSort = -1)
    {
        try
        {
            SetInfo(tblSort);

            // The lookup is repeated because SetInfo may just have changed activitySort.
            var subAct = getSubActivity();
            if (null == subAct)
            {
               return;
            }

            if (null == subAct || null == ActivityDataModle.Instance.CurAcitivityCollect)
            {
                return;
            }

            info.text = string.Empty;

            // 状态: 不能领取
            if (subAct.RewardState < 0)
            {
                // A negative RewardState packs two values; in C# the remainder keeps the sign of
                // the dividend. Example: -5001 % 1000 is -1 (cannot collect yet), and Abs(-5001 /
                // 1000) is 5, which is shown after dictionary text 3040. A value of -2 gives a
                // kind of -2 and falls to the collected state.
                int nType = subAct.RewardState % 1000;
                if (-1 == nType)
                {
                    CantCollect();

                    int nNumber = System.Math.Abs(subAct.RewardState / 1000);
                    info.text = "#Green#" + Config.GetDictionary(3040)._CN + nNumber;
                }
                else
                {
                    HaveCollected();
                }
            }
            else // 状态: 能领取
            {
                // Every non-negative state shows the collect button. int.MaxValue shows no text,
                // positive values are shown in the #Green# style, and 0 uses the [C40000] colour.
                canCollect();
                if (subAct.RewardState != int.MaxValue)
                {
                    if (subAct.RewardState > 0)
                    {
                        info.text = "#Green#" + Config.GetDictionary(3040)._CN + subAct.RewardState;
                    }
                    else
                    {
                        info.text = "[C40000]" + Config.GetDictionary(3040)._CN + subAct.RewardState;
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            Logger.LogError(ex.ToString());
        }
    }

    /// <summary>
    /// Walks the sub-activity's conditions and reduces them to one value/target pair. A condition
    /// that sets the pair overwrites any earlier one, so the last such condition decides the bar.
    /// It is public and is also called from SetInfo.
    /// </summary>
    public void RefreshProcessBar()
    {
        var subAct = getSubActivity();
        if (null == subAct)
        {
            return;
        }

        int target = 0;
        int value = 0;

        // conditionTypeCount bounds the loop, so conditionTypeList and conditionTargetList each
        // need at least that many entries.
        for (int i = 0; i < subAct.conditionTypeCount; i++) // 默认类型为3个，未知的就没有意义了
        {
            switch (subAct.conditionTypeList[i])
            {
                case Enum_Condition.Condition_Level:
                    {
                        value = PersonControl.Instance.level;
                        target = subAct.conditionTargetList[i];
                    }
                    break;
                case Enum_Condition.Condition_Power: // 战力
                    {
                        value = PersonControl.Instance.combatPower;
                        target = subAct.conditionTargetList[i];
                    }
                    break;
                case Enum_Condition.Condition_FaBaoLv:
                    {
                        var fabao = Config.GetFabaoBase(PersonControl.Instance.fabaoId);
                        if (null != fabao)
                        {
                            // Fabao level is packed as level * 100 + sub-level, e.g. level 3 with
                            // sub-level 7 gives 307; with no config entry, value keeps its
                            // previous contents.
                            value = fabao.fabaoLevel * 100 + fabao.fabaoSubLvl;
                        }
                        target = subAct.conditionTargetList[i];
                    }
                    break;
                case Enum_Condition.Condition_SoulPoint:    // 斗大厅最高阶数
                    {
                        // value becomes the highest entry in soulCultivate, or 0 if the list is
                        // empty.
                        int subLevel = 0;
                        for (int index = 0; index < SoulManager.Instance.soulCultivate.Count; index++ )
                        {
                            if( SoulManager.Instance.soulCultivate[index] > subLevel)
                            {
                                subLevel = SoulManager.Instance.soulCultivate[index];
                            }
                        }
                        value = subLevel;
                        target = subAct.conditionTargetList[i];
                    }
                    break;
                case Enum_Condition.Condition_RideLv: // 麒兵最高阶级
                    {
                        // value becomes the highest rideLevel among owned entries; null entries
                        // and ids without a config entry are skipped.
                        int level = 0;
                        for (int index = 0; index < PersonControl.Instance.BeastsObtained.Count;  index++)
                        {
                            if (null == PersonControl.Instance.BeastsObtained[index]) { continue; }
                            var tblRide = Config.GetRideBase(PersonControl.Instance.BeastsObtained[index].TempleteId);
                            if (null != tblRide && tblRide.rideLevel > level)
                            {
                                level = tblRide.rideLevel;
                            }
                        } 
                        value = level;
                        target = subAct.conditionTargetList[i];
                    }
                    break;
                case Enum_Condition.Condition_GemLevel:
                    {
                        // This case only stores its target in value, as the level threshold for a
                        // later Condition_GemNum, and leaves target alone. The count is therefore
                        // only meaningful when GemLevel comes before GemNum in the list.
                        value = subAct.conditionTargetList[i];
                    }
                    break;
                case Enum_Condition.Condition_GemNum: // 传传传 xxx级以上等魂珠 的数量
                    {
                        int nCount = 0;
                        for (int index = 0; index < GemManager.Instance.BodyGemList.Length; index++)
                        {
                            Gem gem = Config.GetGem(GemManager.Instance.BodyGemList[index].templateId);
                            // Counts equipped gems at or above the threshold held in value.
                            // Example: threshold 5 with gems of level 4, 5 and 7 gives value 2.
                            if (null != gem && gem.gemLevel >= value)
                            {
                                nCount++;
                            }
                        }
                        value = nCount;
                        target = subAct.conditionTargetList[i];
                    }
                    break;
                case Enum_Condition.Condition_XXLevel: // 拥有xxx数量的qiyi
                    {
                        // This is the same threshold handoff as GemLevel, consumed by a following
                        // Condition_XXNum.
                        value = subAct.conditionTargetList[i];
                    }
                    break;
                case Enum_Condition.Condition_XXNum:  // 品质大于多少xxxQiYi
                    {
                        int nCount = 0;
                        for (int index = 0; index < XunXianManager.Instance.TreasureList.Length; index++)
                        {
                            if (null == XunXianManager.Instance.TreasureList[index])
                            {
                                continue;
                            }

                            Treasure tblTreasure = Config.GetTreasure(XunXianManager.Instance.TreasureList[index].templateId);
                            if (null != tblTreasure && tblTreasure.treasureLevel >= value)
                            {
                                nCount++;
                            }
                        }
                        value = nCount;
                        target = subAct.conditionTargetList[i];
                    }
                    break;
                case Enum_Condition.Enum_Condition_ActiveProgress:  // 活跃度
                case Enum_Condition.Condition_Ingot_Total: // 消费金额
                case Enum_Condition.Enum_Condition_CompleteDragonChallenges:
                case Enum_Condition.Enum_Condition_JewelryEnchant:      // 宝物附魔
                case Enum_Condition.Enum_Condition_CoinToJewelry:
                case Enum_Condition.Enum_Condition_JewelryDecompose:
                    {
                        // These kinds add their targets together instead of overwriting, and they
                        // do not set value. Example: two such conditions with targets 100 and 50
                        // give a target of 150.
                        target += subAct.conditionTargetList[i];
                    }
                    break;
                default:  // 默认的话目标为0，主要是活动有些还不需要进度条
                    break;
            }
        }

        // A target of 0 hides the bar; this happens with no recognised condition or with only
        // threshold kinds.
        if (target > 0) // 需要进度条
        {
            // 检验进度条显示
            if (!progress.gameObject.activeSelf)
            {
                progress.gameObject.SetActive(true);
            }

            // The label caps the shown value at the target, so 130 against 100 reads 100/100; the
            // float division sets the fill.
            string text = (value > target ? target : value) + "/" + target;
            progress.transform.FindChild("Value").GetComponent<UILabel>().text = text;
            progress.value = (value * 1.0f) / target;
        }
        else  // 不需要进度条
        {
            // 取消显示进度条
            if (progress.gameObject.activeSelf)
            {
                progress.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Each of the three state methods sets all four widgets, so the row never shows a mix. Only
    /// CantCollect shows the No marker, and only canCollect shows the button.
    /// </summary>
    private void HaveCollected()
    {
        NGUITools.SetActive(info.gameObject, false);
        NGUITools.SetActive(not.gameObject, false);
        NGUITools.SetActive(collect.gameObject, false);
        NGUITools.SetActive(yes.gameObject, true);
    }

    private void CantCollect()
    {
        NGUITools.SetActive(info.gameObject, true);
        NGUITools.SetActive(not.gameObject, true);
        NGUITools.SetActive(collect.gameObject, false);
        NGUITools.SetActive(yes.gameObject, false);
    }

    private void canCollect()
    {
        NGUITools.SetActive(info.gameObject, true);
        NGUITools.SetActive(not.gameObject, false);
        NGUITools.SetActive(collect.gameObject, true);
        NGUITools.SetActive(yes.gameObject, false);
    }

    private void OnBtnCollectClick(GameObject button)
    {
        var subAct = getSubActivity();
        // isAsking blocks repeat requests until the model clears it. The request uses the
        // sub-activity's own type and sort, which follow any rebinding done by Refresh.
        if (null != subAct && !ActivityDataModle.Instance.isAsking)
        {
            ActivityDataModle.Instance.isAsking = true;
            ActivityManager.Instance.AskActivityReward(subAct.ActivityType, subAct.Sort);
        }
    }
}
