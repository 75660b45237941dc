/*
 * Shows one row of the arena reward table. Init stores the config row, marks ranks 1 to 3 with
 * their badge and color, writes the rank range label and collects the reward cells. ShowRewards,
 * called after Init, fills those cells from flat id/count pairs.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;

public class ArenaRewardItem : MonoBehaviour
{
    private const string mRank = "Rank";
    private const string mRewards = "Rewards";
    private const string mTopThree = "TopThree";


    private UILabel rankLabel;

    private Transform rewards;
    private Transform topThree;

    private ArenaReward myTbl;

    private List<BagCell> cellList = new List<BagCell>();

    private List<Transform> childList = new List<Transform>();

    public void Init(ArenaReward tbl)
    {
        myTbl = tbl;
        rankLabel = transform.FindChild(mRank).GetComponent<UILabel>();

        topThree = transform.FindChild(mTopThree);
        rewards = transform.FindChild(mRewards);
        for (int i = 0; i < topThree.childCount; i++)
        {
            childList.Add(topThree.GetChild(i));
        }

        // upperLimit 1 to 3 turns on the matching TopThree child, so that object needs at least
        // three children.
        if (tbl.upperLimit == 1)
        {
            NGUITools.SetActive(childList[0].gameObject, true);
            rankLabel.color = RandListDataModle.Instance.colorList[0];
        }
        else if (tbl.upperLimit == 2)
        {
            NGUITools.SetActive(childList[1].gameObject, true);
            rankLabel.color = RandListDataModle.Instance.colorList[1];
        }
        else if (tbl.upperLimit == 3)
        {
            NGUITools.SetActive(childList[2].gameObject, true);
            rankLabel.color = RandListDataModle.Instance.colorList[2];
        }

        // A single rank prints as one number and a span as upper—lower; for example, 4 and 10 give
        // 4—10.
        rankLabel.text = string.Format(Config.GetDictionary(6718)._CN, tbl.upperLimit == tbl.lowerLimit ? tbl.upperLimit + "" : tbl.upperLimit + "—" + tbl.lowerLimit);

        for (int i = 0; i < rewards.childCount; i++)
        {
            BagCell bgCell = rewards.GetChild(i).GetComponent<BagCell>();
            bgCell.Init(ItemDef.EquipCellClickShowType.EquipShow);
            cellList.Add(bgCell);
        }
    }

    public void ShowRewards(int[] rewardList)
    {
        try
        {
            int j = 0;
            // Pairs are read in steps of two: {a, 5, b, 2} fills two cells and hides the rest.
            // More pairs than cells, or an odd length, throws; the exception is logged and the
            // cells already set stay filled.
            for (int i = 0; i < rewardList.Length; i += 2)
            {
                ItemData idata = new ItemData();
                idata.templateId = rewardList[i];
                idata.stackCount = rewardList[i + 1];
                cellList[j++].RefeshCell(idata);
            }
            if (rewardList.Length / 2 <= cellList.Count)
            {
                for (int i = rewardList.Length / 2; i < cellList.Count; i++)
                {
                    NGUITools.SetActive(cellList[i].gameObject, false);
                }
            }

        }
        catch (System.Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Log);
        }
    }
}
