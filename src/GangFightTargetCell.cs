/*
 * One row of the gang fight target list. InitTargetCell binds its own widgets and then looks up
 * the target config by id. It caps the progress at the goal and fills the icon, quality colour,
 * texts, reward item and finish mark. If the id has no config, the widgets keep their prefab
 * state.
 */
using UnityEngine;

public class GangFightTargetCell : PanelBase 
{
    private const string mTargetIconPath = "5_Icon/Icon";
    private const string mTargetIconQualityPath = "5_Icon/Quality";
    private const string mTargetNameLabelPath = "1_NameLabel";
    private const string mTargetDescribeLabelPath = "2_DescribeLabel";
    private const string mTargetNumLabelPath = "3_TargetNumLabel";
    private const string mTargetAwardPath = "4_ObjectBoxItem";
    private const string mTargetFinishPath = "6_Finish";

    private UISprite targetIcon;
    private UISprite targetIconQuality; 
    private UILabel nameLabel;
    private UILabel describeLabel;
    private UILabel targetNumLabel;
    private ObjectBoxItem awardItem;
    private UISprite finishIcon;

    public override void Init()
    {
		targetIcon = AddSubObject<UISprite>(mTargetIconPath);
        targetIconQuality = AddSubObject<UISprite>(mTargetIconQualityPath);
        nameLabel = AddSubObject<UILabel>(mTargetNameLabelPath);
        describeLabel = AddSubObject<UILabel>(mTargetDescribeLabelPath);
        targetNumLabel = AddSubObject<UILabel>(mTargetNumLabelPath);
        awardItem = AddSubObject<ObjectBoxItem>(mTargetAwardPath);
        finishIcon = AddSubObject<UISprite>(mTargetFinishPath);
    }

    /// <summary>
    /// // 初始化帮战目标cell
    /// </summary>
    public void InitTargetCell(int id, int targetNum)
    {
        // Calling Init here lets a freshly instantiated prefab be filled with one call, and the
        // widgets are bound again on each call.
        Init();

        GangFightTarget gangFightTarget = Config.GetGangFightTarget(id);
        if (null != gangFightTarget)
        {
            if (targetNum > gangFightTarget.targetNum)
            {
                // Progress is capped at the goal: 7 done against a goal of 5 shows as 5/5.
                targetNum = gangFightTarget.targetNum;
            }
            targetIcon.spriteName = gangFightTarget.targetIcon;
            targetIconQuality.color = UIUtility.GetQualityColor(gangFightTarget.targetQuality);
            nameLabel.text = gangFightTarget.name;
            describeLabel.text = gangFightTarget.describe;
            // The count is tagged green when it reaches the goal and red otherwise: 3 of 5 passes
            // "#Red#3" and 5 to the format string.
            targetNumLabel.text = string.Format(Config.GetDictionary(522714)._CN, (targetNum >= gangFightTarget.targetNum ? "#Green#" + targetNum : "#Red#" + targetNum), gangFightTarget.targetNum);
            // The first two entries of targetAward are passed as the reward item's first two
            // arguments.
            awardItem.SetItem(gangFightTarget.targetAward[0], gangFightTarget.targetAward[1], false, true);

            // The finish mark uses the same test as the green colour, so it appears exactly when
            // the count is green.
            NGUITools.SetActive(finishIcon.gameObject, (targetNum >= gangFightTarget.targetNum));
        }
    }
}
