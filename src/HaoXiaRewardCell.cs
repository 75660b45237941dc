/*
 * Shows one reward entry of an activity: its first reward item, a VIP label, and a claim button
 * whose look and text follow the activity's RewardState. SetInfo stores the Msg_SubActivity and
 * refreshes the view. A tap asks ChargeDataModel for the reward once, guarded by its isAsking
 * flag.
 */
using UnityEngine;
using selnero.message;

public class HaoXiaRewardCell : MonoBehaviour
{
    private const string mReward = "BagCell";
    private const string mBtn = "Btn";
    private const string mLabel = "Btn/Label";
    private const string mVip = "Vip";

    private BagCell cell;
    private UIButton btn;
	private UISprite icon;
    private UILabel label;
    private UILabel vip;

    public Msg_SubActivity act;

    public void Init()
    {
        cell = transform.FindChild(mReward).GetComponent<BagCell>();
        cell.Init(ItemDef.EquipCellClickShowType.EquipShow);

        btn = transform.FindChild(mBtn).GetComponent<UIButton>();

		icon = btn.GetComponent<UISprite>();
        EventDelegate.Add(btn.onClick , OnBtnClick);
        label = transform.FindChild(mLabel).GetComponent<UILabel>();
        vip = transform.FindChild(mVip).GetComponent<UILabel>();
    }

    public void SetInfo(Msg_SubActivity act)
    {
        this.act = act;

        Refresh();
    }

    private void OnBtnClick()
    {
        if (act == null)
        {
            return;
        }

        // isAsking stays set after the request, so further taps send nothing until something
        // resets it.
        if (!ChargeDataModel.Instance.isAsking)
        {
            ChargeDataModel.Instance.isAsking = true;
            ChargeDataModel.Instance.AskFirstChargeReward(act.ActivityType, act.Sort, act.Kind);
        }
    }

    /// <summary>
    /// Reads act without a null check, so SetInfo must have supplied one. Only the first reward is
    /// shown, with its count taken from the same index of rewardCountList.
    /// </summary>
    public void Refresh()
    {

        if( act.rewardIdList.Count > 0 )
        {
            ItemData data = new ItemData();
            data.templateId = act.rewardIdList[0];
            data.stackCount = act.rewardCountList[0];
            cell.RefeshCell( data );
        }

        if (act.conditionTypeCount >= 3)
        {
            vip.text = string.Empty;
        }

        // States -2, -1 and 0 disable the button, each with different dictionary text. Any
        // positive state enables it, and any other negative state leaves the button as it was.
        if (act.RewardState < 0)
        {
            if (act.RewardState == -2)
            {
                btn.enabled = false;
				icon.spriteName = "button_disabled";
                label.text =Config.GetDictionary(6850)._CN;
            }
            else if (act.RewardState == -1)
            {
                btn.enabled = false;
				icon.spriteName = "button_disabled";
                label.text = Config.GetDictionary(6866)._CN;
            }
        }
        else if (act.RewardState == 0)
        {
            btn.enabled = false;
			icon.spriteName = "button_disabled";
            label.text = Config.GetDictionary(6869)._CN;
        }
        else
        {
            btn.enabled = true;
			icon.spriteName = "button_normal";
            label.text = Config.GetDictionary(6851)._CN;
        }
    }

    /// <summary>
    /// True for states -2 and 0, but not for -1.
    /// </summary>
    public bool isCollect()
    {
        return (act.RewardState == -2 || act.RewardState == 0);
    }
}
