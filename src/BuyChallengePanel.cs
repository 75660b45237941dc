/*
 * Runs the popup for buying challenge counts, with the arena id carried as Data. A ten-step slider
 * picks a count from 1 to 10, and every slider change recomputes the count and a price of 1000 per
 * count. The left and right buttons move the slider by one tenth. Buy compares gold with the
 * price, shows a tip if the player is short, and otherwise sends the purchase through PKManager
 * and closes. Activation resets the slider to its start.
 */
using SHJXCORE;
using System;
using UnityEngine;


/// <summary>
/// 购买次数面板
/// </summary>
public class BuyChallengePanel : BasePopPanel<int>
{
    private UISlider sl_count;
    private int step;
    private float step_slider;
    private int curCount;
    private int needMoney;

    private UIButton btn_buy;
    private GameObject btn_left;
    private GameObject btn_right;
    private UILabel txt_min;
    private UILabel txt_max;
    private UILabel txt_count;
    private UILabel txt_price;

    protected override void onBindComplete()
    {
        base.onBindComplete();
        step = 10;
        txt_min.text = Convert.ToString(1);
        txt_max.text = Convert.ToString(step);
        sl_count.numberOfSteps = step;
        // Gives 1 / 10 = 0.1, the amount the left and right buttons move the slider.
        step_slider =  1f / step;

        // Every change to the slider value reruns updateCount, including changes made by code.
        EventDelegate.Add(sl_count.onChange,updateCount);
    }
    protected override void onData()
    {
        base.onData();
    }
    /// <summary>
    /// 次数修改
    /// </summary>
    private void updateCount()
    {
        // Maps the 0–1 slider value onto a count of 1 to 10. For example, a value of 0 gives 1, a
        // value of 1 gives round(9)+1 = 10, and a value of 0.5 gives Math.Round(4.5) = 4 under
        // banker's rounding, plus 1 = 5.
        curCount = (int)Math.Round(sl_count.value*(step-1)) + 1;
        needMoney = curCount * 1000;

        txt_count.text = curCount.ToString();
        txt_price.text = Config.GetDictionary(7514)._CN + needMoney;
    }

    /// <summary>
    /// 左减
    /// </summary>
    /// <param name="btn"></param>
    private void btn_leftClickHandler(GameObject btn)
    {
        sl_count.value -= step_slider;
    }

    /// <summary>
    /// 右加
    /// </summary>
    /// <param name="btn"></param>
    private void btn_rightClickHandler(GameObject btn)
    {
        sl_count.value += step_slider;
    }

    /// <summary>
    /// 购买
    /// </summary>
    /// <param name="btn"></param>
    private void btn_buyClickHandler(GameObject btn)
    {
        // Blocks the purchase and shows dictionary message 300605 when gold is below the current
        // price.
        if (PersonControl.Instance.gold < needMoney)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(300605)._CN, ConfirmTipsType.Ok_Button, null, null);
            return;
        }

        // Data is the arena id given when the panel was opened.
        PKManager.Instance.ButPKCount(Data, curCount);
        Close();
    }

    /// <summary>
    /// 设置购买次数显示值。
    /// </summary>
    protected override void onActive()
    {
        base.onActive();

        // Resetting to 0 means a count of 1 once updateCount runs from the onChange handler.
        sl_count.value = 0;

    }
    protected override void onSleep()
    {
        base.onSleep();
    }
    protected override void onDispose()
    {
        base.onDispose();

    }

    public override void Close()
    {
        UnLoad(Panels.BuyChallengePanel);
    }
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }
}
