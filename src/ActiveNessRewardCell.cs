/*
 * Shows one activity-points reward slot. Init caches the slot's child widgets, stores its index,
 * point threshold and reward item, and wires a click handler. UpdateInfo needs Init to have run
 * first: it reads QianDaoManager's shared liveness info to fill the icon and quality color and to
 * switch the claimable and claimed markers. A click either asks the server for the reward or opens
 * the item detail view, using the same claimed-bit and current-points test that UpdateInfo uses.
 */
using SHJXCORE;
using UnityEngine;

public class ActiveNessRewardCell : MonoBehaviour
{
    private const string mItemIcon = "Icon";
    private const string mActValue = "Aim";
    private const string mPoint = "Tip_p";
    private const string mTips = "Tip_r";
    private const string mState = "Tip_o";
    private const string mQuality = "Quality";

    private UITexture item;
    private UILabel actValue;

    private UISprite tip_p;
    private UISprite tip_r;
    private UISprite tip_o;
    private UISprite quality;

    /// <summary>
    /// 1-based, because slot n reads bit n-1 of LimitState; a slot whose index stays 0 ignores
    /// clicks.
    /// </summary>
    private int nIdx = 0;
    private int nValue;
    private int nRewardItemId;
    bool isFirst = true;//默认第一次可以领取
    public int Idx
    {
        get { return nIdx; }
    }

    public int Value
    {
        get { return nValue; }
    }


    //初始化
    public void Init(int index, int point, int nItemId)
    {
        // Children are looked up by fixed names, so each name must exist under this object or
        // GetComponent is called on null.
        item = transform.FindChild(mItemIcon).GetComponent<UITexture>();
        tip_p = transform.FindChild(mPoint).GetComponent<UISprite>();
        tip_r = transform.FindChild(mTips).GetComponent<UISprite>();
        tip_o = transform.FindChild(mState).GetComponent<UISprite>();
        quality = transform.FindChild(mQuality).GetComponent<UISprite>();
        actValue = transform.FindChild(mActValue).GetComponent<UILabel>();
        UIEventListener.Get(gameObject).onClick += OnIconItemClick;

        nIdx = index;
        nRewardItemId = nItemId;
        actValue.text = point + string.Empty;
        nValue = point;

    }

    //响应Click事件
    private void OnIconItemClick(GameObject obj)
    {
        if (nIdx > 0)
        {
            // This parses as (LimitState >> (nIdx - 1)) & 1. For nIdx 3 and LimitState 5 (binary
            // 101) it yields 1, so slot 3 is claimed. A claimed slot, or one whose points aren't
            // reached, only shows the reward item's details.
            if ((Singleton<QianDaoManager>.Instance.livenessInfo.LimitState >> (nIdx - 1) & 1) > 0
                || Singleton<QianDaoManager>.Instance.livenessInfo.CurExp < nValue)
            {
                ItemData item = new ItemData();
                item.templateId = nRewardItemId;
                Singleton<BagCellManager>.Instance.OnBagCellClickHandle(item, 1);
            }
            else
            {
                // Only an unclaimed slot with CurExp at or above its threshold asks the server for
                // the reward.
                Singleton<QianDaoManager>.Instance.AskLivenessReward(nIdx);
            }
        }
    }

    //更新活跃值
    public void UpdateInfo()
    {
        // With no liveness info from the server yet, the slot is left as it was.
        if (Singleton<QianDaoManager>.Instance.livenessInfo == null)
        {
            return;
        }

        Item obj = Config.GetItem(nRewardItemId);
        if (obj != null)
        {
            item.mainTexture = ItemHelper.GetIconTexture(obj);
            quality.color = UIUtility.GetQualityColor(obj.quality);
        }

        //是否领取过/显示可领取/以及当前值可领取
        if (Singleton<QianDaoManager>.Instance.livenessInfo.CurExp >= nValue)
        {
            if ((Singleton<QianDaoManager>.Instance.livenessInfo.LimitState >> (nIdx - 1) & 1) > 0)
            {
                NGUITools.SetActive(tip_o.gameObject, true);
                NGUITools.SetActive(tip_r.gameObject, false);
            }
            else
            {
                // Raised to 1 whenever a slot is claimable; this method never clears it again.
                RewardDataManager.Instance.haveLivenessReward = 1;
                NGUITools.SetActive(tip_r.gameObject, true);
                NGUITools.SetActive(tip_o.gameObject, false);
            }
        }
        else
        {
            NGUITools.SetActive(tip_r.gameObject, false);
            NGUITools.SetActive(tip_o.gameObject, false);
        }
    }
}
