/*
 * One row of the limited-time shop. ShowDetial fills the item cell, money icons, original and
 * discounted prices and remaining counts from a Msg_TimeLimitActivity, and keeps the already-used
 * counts for the buy check. Clicking buy shows a red float tip when either limit is reached.
 * Otherwise it opens a confirm dialog whose OK asks CarnivalActivityManager to buy the item by
 * type, tag and period.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;
using System;

public class LimitGoodsItem : PanelBase
{
    private const string BagCell = "BagCell";
    private const string Originalprice = "Original-price/Label";
    private const string OriginalMoneyIcon = "Original-price/MoneyIcon";
    private const string Currentprice = "Current-price/Label";
    private const string CurrentMoneyIcon = "Current-price/MoneyIcon";
    private const string RemainCnt = "remainCnt";
    private const string LimitCnt = "LimitCnt";
    private const string BtnBuy = "BtnBuy";

    private BagCell mBagCell;
    private UILabel mOriginalprice;
    private UISprite mOriginalMoneyIcon;
    private UILabel mCurrentprice;
    private UISprite mCurrentMoneyIcon;
    private UILabel mRemainCnt;
    private UILabel mLimitCnt;
    private GameObject mBtnBuy;

    Msg_TimeLimitActivity activityInfo;

    int hasAllMax;
    int hasPerMax;

    public override void Init()
    {
        base.Init();

        mBagCell = AddSubObject<BagCell>(BagCell);
        mOriginalprice = AddSubObject<UILabel>(Originalprice);
        mOriginalMoneyIcon = AddSubObject<UISprite>(OriginalMoneyIcon);
        mCurrentprice = AddSubObject<UILabel>(Currentprice);
        mCurrentMoneyIcon = AddSubObject<UISprite>(CurrentMoneyIcon);
        mRemainCnt = AddSubObject<UILabel>(RemainCnt);
        mLimitCnt = AddSubObject<UILabel>(LimitCnt);
        mBtnBuy = AddSubObject<Transform>(BtnBuy).gameObject;

        UIEventListener.Get(mBtnBuy).onClick += OnBtnBuyClick;
    }

    public void ShowDetial(Msg_TimeLimitActivity activityInfo)
    {
        try
        {
            this.activityInfo = activityInfo;

            Item item = Config.GetItem(activityInfo.Tag);
            ItemData data = new ItemData();
            data.templateId = activityInfo.Tag;
            data.stackCount = 1;
           
         
            mBagCell.Init(ItemDef.EquipCellClickShowType.EquipShow);
            mBagCell.RefeshCell(data);
            mBagCell.RefrenshDataWhenShow(item);

            Item moneyItem = Config.GetItem(activityInfo.Prizetype);        
            mOriginalMoneyIcon.spriteName = moneyItem.icon;
            mCurrentMoneyIcon.spriteName = moneyItem.icon;

            mOriginalprice.text = activityInfo.Prize.ToString();
            // ExtInt acts as a percentage, and integer division truncates: Prize 300 with ExtInt
            // 80 gives 240, and Prize 99 with ExtInt 50 gives 49.
            mCurrentprice.text = (activityInfo.Prize * activityInfo.ExtInt / 100) + "";
            // ExtString holds two comma-separated integers; the first is compared with AllMax and
            // the second with PerMax. For "12,1", hasAllMax is 12 and hasPerMax is 1. A missing
            // part or a non-number throws, which is logged, and both count labels stay as they
            // were.
            string[] arr = activityInfo.ExtString.Split(',');

            hasAllMax = int.Parse(arr[0]);
            hasPerMax = int.Parse(arr[1]);

            // For example, AllMax 50 with hasAllMax 12 shows "38".
            mRemainCnt.text = (activityInfo.AllMax - hasAllMax).ToString();
            mLimitCnt.text = (activityInfo.PerMax - hasPerMax).ToString();
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }

    }

    private void OnBtnBuyClick(GameObject button)
    {
        // The checks use the counts from the last ShowDetial call.
        if (hasAllMax >= activityInfo.AllMax)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4056)._CN, Color.red);
            return;
        }

        if (hasPerMax >= activityInfo.PerMax)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4057)._CN, Color.red);
            return;
        }

        Item item = Config.GetItem(activityInfo.Prizetype);
        // The confirm text uses the same discounted price as the label, plus the money item's
        // name.
        TipsManager.SetTips(TipsSystemType.ConfirmTips
            , "提示",
            string.Format(Config.GetDictionary(4055)._CN, (activityInfo.Prize * activityInfo.ExtInt / 100), item.name),
            ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                Singleton<CarnivalActivityManager>.Instance.BuyTimeLimitGood(activityInfo.Type,activityInfo.Tag,activityInfo.Period);
            });
    }
}
