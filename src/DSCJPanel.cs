/*
 * Runs a repeatable reward-draw panel that tracks free and paid tries. Init binds labels and
 * buttons, loads the coin effect prefab and asks RewardDataManager for the current state. The
 * server's reply arrives through UpdateMakeMoneyInfoCur, which refreshes every label. If a request
 * was pending, it also plays the coin effect and a sound. A button click runs Check, which may
 * send straight away, ask to confirm a paid try, or offer the VIP panel. The isOver flag allows
 * only one request in flight.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using SHJXCORE;

public class DSCJPanel : PanelBase
{
    private string[] mTotle = { "Infor/Main/Totles/Obtain", "Infor/Main/Totles/TimesToday", "Infor/Main/Totles/Consume", "Infor/Main/Totles/TimesFree" }; 
    private string[] mLabel = { "Infor/Main/Labels/ObTainL", "Infor/Main/Labels/TimesTodayL", "Infor/Main/Labels/ConsumeL", "Infor/Main/Labels/TimesFreeL" };

    const string mDSCJBtn = "Btns/DSCJBtn";
    const string mExitBtn = "Btns/ExitBtn";

    const string mYuanBao = "Infor/Main/YuanBao";
    const string mFree = "Infor/Main/Free";
    const string mFreeCountAdd = "Infor/Main/FreeCount";
    const string mNormalCountAdd = "Infor/Main/NormalCount";

    const int mCount = 4;

    UILabel freeAdd;
    UILabel normalAdd;
    GameObject coins;
    UIImageButton DSCJBtn ;
    Exp expTbl = null;
    bool bWaitingGuideClose = false;
    public  static string MONEYMAKER_DEFAULT_TIMES = "moneymaker_default_times";
    /// <summary>
    /// Latest server state; its UsedTimes packs the total and free try counts, which are read back
    /// by GetUsedTotalTimes and GetUsedFreeTimes.
    /// </summary>
    selnero.message.Msg_MoneyMakerInfo moneyMakeInfoCur;

    public bool ISExit { get; set; }
    /// <summary>
    /// True when no request is pending; SendToServer clears it, and the coin-effect coroutine sets
    /// it again.
    /// </summary>
    public bool isOver { get; set; }
    public override void Init()
    {
        // Starts ready to send, so the first click is not blocked.
        isOver = true;
        this.ISExit = false;
        base.Init();
        for (int i = 0; i < mCount; i++)
        {
            AddSubObject<UILabel>(mTotle[i]);
            AddSubObject<UILabel>(mLabel[i]);

        }

        AddSubObject<Transform>(mYuanBao);
        AddSubObject<Transform>(mFree);

        AddSubObject<UIButton>(mExitBtn);

        DSCJBtn = AddSubObject<UIImageButton>(mDSCJBtn);
        UIEventListener.Get(DSCJBtn.gameObject).onClick += OnBtnDSCJClick;
        UIEventListener.Get(FindSubObject<UIButton>(mExitBtn).gameObject).onClick += OnBtnExitClick;

        freeAdd = AddSubObject<UILabel>(mFreeCountAdd);
        normalAdd = AddSubObject<UILabel>(mNormalCountAdd);

        // Prefab that PlayerSpecialEffect instantiates for each successful draw.
        coins = Resources.Load("UI/Main/Dianshichengjin/Coins") as GameObject;
        RewardDataManager.Instance.getDSCJInfo();
    }

    public override void Show(bool active)
    {
        base.Show(active);
        // Unload calls the same helper with true, turning back on what showing the panel switched
        // off.
        UIUtility.SwitchUI(false, false);

        GetComponent<UIPlaySound>().Play();

        bWaitingGuideClose = false;
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }
    //刷新钱
    public void UpdateMakeMoneyInfoCur(selnero.message.Msg_MoneyMakerInfo info)
    {
        moneyMakeInfoCur = info;
        UpdateInfor();

        // isOver is false only after SendToServer has sent a request, so merely refreshing the
        // info plays no effect.
        if (!isOver)
        {
            StartCoroutine("PlayerSpecialEffect");
            // The button sound is delayed 0.4 s, so it starts after the coin animation has begun.
            Invoke("PlaySound", 0.4f);
        }
    }

    void PlaySound()
    {
        DSCJBtn.GetComponent<UIPlaySound>().Play();
    }

    /// <summary>
    /// Any exception raised while checking or building the prompts is caught and ignored.
    /// </summary>
    void Check()
    {
        try
        {
            if (this.moneyMakeInfoCur != null)
            {
                int itemCount = ItemHelper.GetItemCount(100001, true);
                int yuanbao = PersonControl.Instance.GetPlayerGold(true);

                // Daily limit reached: the prompt's second callback closes this panel and opens
                // the VIP privilege panel.
                if (GetUsedTotalTimes() == GetMoneyMakerDailyLimit())
                {
                    TipsPanel tip = (TipsPanel)TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(6871)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                    }, () =>
                    {
                        UnLoad(Panels.DSCJPanel);
                        ChargeDataModel.Instance.OpenVipPanel(vipType.privilege);
                    }); tip.SetButtonsLabel(Config.GetDictionary(3099)._CN, Config.GetDictionary(6873)._CN);

                }
                //只要还有免费次数就继续免费
                else if (RewardDataManager.Instance.HaveFreeDJTime > 0)
                {
                    SendToServer();
                }
                else
                {
                    TimeDefine timeTbl;
                    // Paid tries are priced by paid try number. For example, with 3 free tries and
                    // 5 tries used, try 6 reads TimeDefine row 3.
                    timeTbl = Config.GetTimeDefine(GetUsedTotalTimes() + 1 - GetMoneyMakerFreeTimes());
                    string info = string.Format(Config.GetDictionary(6874)._CN, timeTbl.moneyMakerCost);
                    TipsPanel tip = (TipsPanel)TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", info, ConfirmTipsType.Cancel_Ok_Button, () =>
                    {
                        // Gold is read when Check runs, not when the player confirms, and the
                        // request is sent only if that amount covers the cost.
                        if (yuanbao >= timeTbl.moneyMakerCost)
                        {
                            SendToServer();
                        }
                        else
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300608)._CN, Color.red, 0.0f);
                        }
                    }, () =>
                    {
                    }); tip.SetButtonsLabel(Config.GetDictionary(3100)._CN, Config.GetDictionary(3099)._CN);
                }
            }
        }

        catch (Exception ex)
        {
            ex.ToString();
        }

    }

    public void UpdateInfor()
    {
        try
        {
            // The Exp row is looked up once for the level at that moment and then reused on later
            // refreshes.
            if (expTbl == null)
            {
                expTbl = Config.GetExp(PersonControl.Instance.level);
            }

            if (expTbl == null)
            {
                return;
            }

            TimeDefine timeTbl;
            timeTbl = Config.GetTimeDefine(GetUsedTotalTimes() + 1);
            int moneyMakerFreeTimes = GetMoneyMakerFreeTimes();
            int moneyMakerDailyLimit = GetMoneyMakerDailyLimit();
            TimeDefine timeTblAfterFreeTimeUsed;
            timeTblAfterFreeTimeUsed = Config.GetTimeDefine(GetUsedTotalTimes() + 1 - moneyMakerFreeTimes);

            // A VIP percentage suffix is added only for VIP level 1 and above.
            string vipPlus = PersonControl.Instance.VipLevel > 0 ? (" Vip+" + VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILEGE_MONEYMAKER_GOLD) + "%") : string.Empty;

            FindSubObject<UILabel>(mLabel[0]).text = expTbl.moneyMakerCount.ToString() + vipPlus;

            // While free tries remain, the free marker is shown instead of the gold cost, and the
            // cost label is cleared.
            if (GetUsedFreeTimes() < moneyMakerFreeTimes)
            {
                FindSubObject<Transform>(mYuanBao).gameObject.SetActive(false);
                FindSubObject<Transform>(mFree).gameObject.SetActive(true);
                FindSubObject<UILabel>(mLabel[2]).text = string.Empty;
            }
            else
            {
                FindSubObject<Transform>(mYuanBao).gameObject.SetActive(true);
                FindSubObject<Transform>(mFree).gameObject.SetActive(false);
                FindSubObject<UILabel>(mLabel[2]).text = timeTblAfterFreeTimeUsed.moneyMakerCost.ToString();
            }

            int usedFreeTimes = GetUsedFreeTimes();
            string color1;
            // Counters turn red (NGUI colour tag) once they are used up, and white before that.
            if (usedFreeTimes >= moneyMakerFreeTimes)
                color1 = "[FF0000]";
            else
                color1 = "[FFFFFF]";
                FindSubObject<UILabel>(mTotle[3]).text = color1 + Config.GetDictionary(6875)._CN + ":" + (moneyMakerFreeTimes - usedFreeTimes) + "/" + moneyMakerFreeTimes;

            string color2;
            if (GetUsedTotalTimes() >= moneyMakerDailyLimit)
                color2 = "[FF0000]";
            else
                color2 = "[FFFFFF]";

            FindSubObject<UILabel>(mTotle[1]).text = color2 + Config.GetDictionary(6876)._CN + ":" + (moneyMakerDailyLimit - GetUsedTotalTimes()) + "/" + moneyMakerDailyLimit;



            int Viplevel = PersonControl.Instance.VipLevel;
            string extraLvStr = string.Empty;
            // Levels above 10 are shown as level minus 10 with a prefix; for example, VipLevel 12
            // shows the prefix followed by "VIP2".
            if (Viplevel > 10) { Viplevel -= 10; extraLvStr = "至尊"; }
            freeAdd.text = extraLvStr + "VIP" + (Viplevel) + "：" + Config.GetDictionary(6877)._CN + "+"
                + VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILEGE_MONEYMAKER_FREE);
            normalAdd.text = extraLvStr + "VIP" + (Viplevel) + "：" + Config.GetDictionary(6877)._CN + "+"
                + VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILEGE_MONEYMAKER_MAX);
        }
        catch (Exception ex)
        {
            Logger.LogError(ex.ToString());
        }

    }
    /// <summary>
    /// UsedTimes packs two counts: total tries in the hundreds and above, free tries in the last
    /// two digits; for example, 503 means 5 total and 3 free.
    /// </summary>
    int GetUsedTotalTimes()
    {
        return moneyMakeInfoCur.UsedTimes / 100;
    }
    int GetUsedFreeTimes()
    {
        return moneyMakeInfoCur.UsedTimes % 100;
    }

    /// <summary>
    /// The base free count is constant7[0] plus the VIP bonus; if the constant row is missing it
    /// returns 0.
    /// </summary>
    int GetMoneyMakerFreeTimes()
    {
        Constant constantTbl = Config.GetConstant(MONEYMAKER_DEFAULT_TIMES);
        if (constantTbl != null)
        {
            return constantTbl.constant7[0] + VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILEGE_MONEYMAKER_FREE);
        }
        return 0;
    }

    /// <summary>
    /// The base daily limit is constant7[1] plus the VIP bonus; if the constant row is missing it
    /// returns 0.
    /// </summary>
    int GetMoneyMakerDailyLimit()
    {
        Constant constantTbl = Config.GetConstant(MONEYMAKER_DEFAULT_TIMES);
        if (constantTbl != null)
        {
            return constantTbl.constant7[1] + VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILEGE_MONEYMAKER_MAX);
        }
        return 0;
    }


    void OnBtnDSCJClick(GameObject button)
    {
        bWaitingGuideClose = true;
        Check();
    }

    void SendToServer()
    {
        // The gate keeps repeated clicks from sending a second request before the reply's effect
        // has started.
        if (isOver)
        {
            // Stops any coin effect still running from the previous draw before the next request
            // goes out.
            StopCoroutine("PlayerSpecialEffect");
            selnero.message.CGMoneyMaker cgMoneyMaker = new selnero.message.CGMoneyMaker();
            NetManager.Instance.SendToGameServer(cgMoneyMaker);
            isOver = false;
        }
    }

    void OnBtnExitClick(GameObject button)
    {
        UnLoad(Panels.DSCJPanel);
    }

    IEnumerator PlayerSpecialEffect()
    {
        // Instantiates the coin group under this panel and starts every child's position tween.
        GameObject coinsTeam = NGUITools.AddChild(gameObject, coins);
        for (int i = 0; i < coinsTeam.transform.childCount; i++)
        {
            coinsTeam.transform.GetChild(i).GetComponent<TweenPosition>().enabled = true;
        }

        // The coins are destroyed 2.5 s later, whether or not the tweens have finished.
        GameObject.Destroy(coinsTeam, 2.5f);

        // Sending is re-enabled as soon as the effect starts, not after the wait below.
        isOver = true;

        yield return new WaitForSeconds(1.6f);

    }
}
