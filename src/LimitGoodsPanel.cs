/*
 * The limited-goods page of the carnival activity. ReSetUI rebuilds it: it writes the period from
 * CarnivalActivityManager's start and end seconds, destroys the old rows and loads one
 * LimitGoodsItem per entry of TimeLimitActivityList. Refresh only refills existing rows from that
 * list by index, so ReSetUI must have built them first. Every second the countdown is redrawn from
 * the stored end time and the server clock. The recharge button unloads the carnival panel, opens
 * the VIP charge panel and clears the manager's IsFirst flag.
 */
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
using System;

public class LimitGoodsPanel : ChargeBasePanel
{
    private const string time = "Time";
    private const string remainTime = "RemainTime";
    private const string btnRecharge = "BtnRecharge";
    private const string grid = "Scroll View/Grid";

    private UILabel mTime;
    private UILabel mRemainTime;
    private GameObject mBtnRecharge;
    private UIGrid mGrid;

    LimitGoodsItem limitGoodsItem;


    List<LimitGoodsItem> ItemList = new List<LimitGoodsItem>();

    int Starttime;
    int Endtime;

    int Remaintime;
    int day;
    int hour;
    int min;
    int sec;

    public override void Init()
    {
        base.Init();

        mTime = AddSubObject<UILabel>(time);
        mRemainTime = AddSubObject<UILabel>(remainTime);
        mBtnRecharge = AddSubObject<Transform>(btnRecharge).gameObject;
        UIEventListener.Get(mBtnRecharge).onClick += OnBtnRechargeClick;
        mGrid = AddSubObject<UIGrid>(grid);
    }

    public void InitDetailInfo()
    {
        Starttime = Singleton<CarnivalActivityManager>.Instance.Starttime;
        Endtime = Singleton<CarnivalActivityManager>.Instance.Endtime;
        // Start and end are seconds added to TickCountUtil.BeginDateTime.
        mTime.text = TickCountUtil.BeginDateTime.AddSeconds(Starttime).ToString("yyyy/MM/dd HH:mm") + "--" + TickCountUtil.BeginDateTime.AddSeconds(Endtime).ToString("yyyy/MM/dd HH:mm");

        // Passing true includes inactive rows, so hidden rows are removed too.
        LimitGoodsItem[] allLimitGoodsItemArr = mGrid.transform.GetComponentsInChildren<LimitGoodsItem>(true);
        for (int i = 0; i < allLimitGoodsItemArr.Length; i++)
        {
            Destroy(allLimitGoodsItemArr[i].gameObject);
        }
        // Clearing keeps ItemList indices aligned with TimeLimitActivityList for UpdateInfo.
        ItemList.Clear();

        for (int i = 0; i < Singleton<CarnivalActivityManager>.Instance.TimeLimitActivityList.Count; i++)
        {

            limitGoodsItem = LoadPanel<LimitGoodsItem>(mGrid.gameObject, Singleton<CarnivalActivityManager>.Instance.LimitGoodsItemPath);
            limitGoodsItem.ShowDetial(Singleton<CarnivalActivityManager>.Instance.TimeLimitActivityList[i]);
            ItemList.Add(limitGoodsItem);
        }

        mGrid.repositionNow = true;
    }

    public override void ReSetUI()
    {
        base.ReSetUI();
        InitDetailInfo();
    }

    public override void Refresh()
    {
        base.Refresh();
        UpdateInfo();
    }

    public void UpdateInfo()
    {
        try
        {
            for (int i = 0; i < ItemList.Count; i++)
            {
                // If the list has fewer entries than rows, the out-of-range exception is logged
                // and the remaining rows keep their old data.
                ItemList[i].ShowDetial(Singleton<CarnivalActivityManager>.Instance.TimeLimitActivityList[i]);
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
        }


    }

    private void OnBtnRechargeClick(GameObject button)
    {
        // Unloads by the carnival panel's name rather than this page's.
        UnLoad(Panels.CarnivalActivityPanel);
        ChargeDataModel.Instance.OpenVipPanel(vipType.charge);
        Singleton<CarnivalActivityManager>.Instance.IsFirst = false;
    }

    public override void Show(bool active)
    {
        base.Show(active);

    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    protected override void SelfUpdatePreSecond()
    {
        base.SelfUpdatePreSecond();

        // ServerNowTimeStamp is divided by 1000 to compare in seconds with Endtime. Once the end
        // has passed, the label keeps its last text.
        if (Endtime >= TimeStamp.ServerNowTimeStamp / 1000)
        {
            Remaintime = (int)(Endtime - TimeStamp.ServerNowTimeStamp / 1000);
            // For example, 90061 s gives day 1, leaving 3661 s, which gives hour 1, min 1 and sec
            // 1, shown as 1, then dictionary text 3034, then "01:01:01".
            if (Remaintime >= 86400)
            {
                day = Remaintime / 86400;
                hour = Remaintime % 86400 / 3600;
                min = Remaintime % 86400 % 3600 / 60;
                sec = Remaintime % 86400 % 3600 % 60;
                mRemainTime.text = day + Config.GetDictionary(3034)._CN + (hour > 9 ? hour.ToString() : "0" + hour) + ":" + (min > 9 ? min.ToString() : "0" + min) + ":" + (sec > 9 ? sec.ToString() : "0" + sec);
            }

            else
            {
                // Under a day only hours, minutes and seconds show, each padded to two digits; for
                // example, 3599 s shows "00:59:59".
                hour = Remaintime % 86400 / 3600;
                min = Remaintime % 86400 % 3600 / 60;
                sec = Remaintime % 86400 % 3600 % 60;
                mRemainTime.text = (hour > 9 ? hour.ToString() : "0" + hour) + ":" + (min > 9 ? min.ToString() : "0" + min) + ":" + (sec > 9 ? sec.ToString() : "0" + sec);
            }
        }
    }

}
