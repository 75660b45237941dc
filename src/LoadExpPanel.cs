/*
 * Builds the daily offline-experience panel, which offers three ways to collect: free, paid with
 * money or paid with ingots. Init registers the labels and buttons, fills them once through
 * InitInfo, and clears RewardDataManager's haveLoadExp flag. InitInfo works out each offer's
 * amount from the player's level row, the load_exp_daily constant, a VIP bonus and
 * RewardDataManager's multiplier. Each button only sends a CGCollectExpDaily message of type 1, 2
 * or 3. Showing the panel hides the main UI, and unloading it brings the main UI back.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class LoadExpPanel : PanelBase
{
    private const string mClose = "ExoInfo/Close";
    private const string mExpInfo = "ExoInfo/Info/Exp";
    private const string mFreeExp = "ExoInfo/Exps/Free/Exp";
    private const string mFreeCost = "ExoInfo/Exps/Free/Cost";
    private const string mUseMoneyExp = "ExoInfo/Exps/UseMoney/Exp";
    private const string mUseMoneyCost = "ExoInfo/Exps/UseMoney/Cost";
    private const string mUseIngotExp = "ExoInfo/Exps/UseIngot/Exp";
    private const string mUseIngotCost = "ExoInfo/Exps/UseIngot/Cost";
    private const string mBtnFree = "ExoInfo/Exps/Free/Btn";
    private const string mBtnUseMoney = "ExoInfo/Exps/UseMoney/Btn";
    private const string mBtnUseIngot = "ExoInfo/Exps/UseIngot/Btn";
    private const string mFreeLabel = "ExoInfo/Exps/Free/ExpIcon/Label";
    private const string mMoneyLabel = "ExoInfo/Exps/UseMoney/ExpIcon/Label";
    private const string mIngotLabel = "ExoInfo/Exps/UseIngot/ExpIcon/Label";

    public override void Init()
    {
        base.Init();
        AddSubObject<UILabel>(mFreeExp);
        AddSubObject<UILabel>(mFreeCost);
        AddSubObject<UILabel>(mUseMoneyExp);
        AddSubObject<UILabel>(mUseMoneyCost);
        AddSubObject<UILabel>(mUseIngotExp);
        AddSubObject<UILabel>(mUseIngotCost);
        AddSubObject<UILabel>(mExpInfo);
        AddSubObject<UILabel>(mFreeLabel);
        AddSubObject<UILabel>(mMoneyLabel);
        AddSubObject<UILabel>(mIngotLabel);

        UIEventListener.Get(AddSubObject<UIButton>(mClose).gameObject).onClick += OnBtnCloseClick;
        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnFree).gameObject).onClick += OnBtnFreeClick;
        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnUseMoney).gameObject).onClick += OnBtnUseMoneyClick;
        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnUseIngot).gameObject).onClick += OnBtnUseIngotClick;

        // InitInfo is called only from here in this class, so the labels keep the values computed
        // when the panel was built.
        InitInfo();
        RewardDataManager.Instance.haveLoadExp = false;
    }

    //初始化界面
    //VIP特权增加连续地上挂机VIP经验百分比
    private void InitInfo()
    {
        // With no constant row nothing is filled in; with no experience row only the three
        // percentage labels are.
        Constant constant = Config.GetConstant("load_exp_daily");
        if (constant == null)
        {
            return;
        }
        //免费领取模块
        FindSubObject<UILabel>(mFreeLabel).text = "100%";
        //消费元宝模块
        FindSubObject<UILabel>(mMoneyLabel).text = (constant.constant3*100) + "%";
        //消费大量元宝模块
        FindSubObject<UILabel>(mIngotLabel).text = (constant.constant4*100) + "%";

        Exp tblExp = Config.GetExp(PersonControl.Instance.level);
        if (tblExp == null)
        {
            return;
        }

        //免费领取模块-内容
        string baseStr = string.Empty;
        // The privilege value is in thousandths: 250 gives vipPerValue 1.25, a 25% bonus, and 0
        // gives 1.
        float vipPerValue = 1 + VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILEGE_FIRST_LOAD_DAILY)/1000f;
        if (vipPerValue == 0) vipPerValue = 1;
        // Rounding up happens before the multiplier is applied. With offlineBaseExp 1000,
        // vipPerValue 1.25 and multiplier 2, ceil(1250) times 2 gives 2500.
        int totalExp = RewardDataManager.Instance.loadExp_Multy * Mathf.CeilToInt(tblExp.offlineBaseExp * vipPerValue);
        baseStr  += Config.GetDictionary(3127)._CN + totalExp;

        //有VIP特权，有额外文本，否则无
        if (vipPerValue > 1)
        {
            // The bonus is appended in green, for example 25% when vipPerValue is 1.25.
            baseStr += "[00FF00] (" + Config.GetDictionary(3128)._CN + Mathf.CeilToInt((vipPerValue-1)*100) + "%)";
        }
        FindSubObject<UILabel>(mExpInfo).text = baseStr;

        FindSubObject<UILabel>(mFreeExp).text = totalExp + Config.GetDictionary(3129)._CN;
        FindSubObject<UILabel>(mFreeCost).text = Config.GetDictionary(3091)._CN;
        // Paid offers also scale by constant3 or constant4. With base 1000, constant3 1.5,
        // vipPerValue 1.25 and multiplier 2, this shows ceil(1875) times 2, which is 3750.
        FindSubObject<UILabel>(mUseMoneyExp).text = RewardDataManager.Instance.loadExp_Multy * Mathf.CeilToInt(tblExp.offlineBaseExp * constant.constant3 * vipPerValue) + "经验";
        FindSubObject<UILabel>(mUseMoneyCost).text = Config.GetDictionary(6832)._CN + tblExp.offlineMoneyNum.ToString();
        FindSubObject<UILabel>(mUseIngotExp).text = RewardDataManager.Instance.loadExp_Multy * Mathf.CeilToInt(tblExp.offlineBaseExp * constant.constant4 * vipPerValue) + "经验";
        FindSubObject<UILabel>(mUseIngotCost).text = Config.GetDictionary(6833)._CN + constant.constant2;

    }

    public override void Show(bool active)
    {
        base.Show(active);
        // Hides the main UI while the panel is up; UnLoad below restores it.
        UIUtility.SwitchUI(false, false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }

    private void OnBtnCloseClick(GameObject obj)
    {
        UnLoad(Panels.LoadExpPanel);
    }

    private void OnBtnFreeClick(GameObject obj)
    {
        SendToServer(1);
    }

    private void OnBtnUseMoneyClick(GameObject obj)
    {
        SendToServer(2);
    }

    private void OnBtnUseIngotClick(GameObject obj)
    {
        SendToServer(3);
    }

    /// <summary>
    /// The type tells the server which offer was picked: 1 is free, 2 is money and 3 is ingots,
    /// matching the three buttons.
    /// </summary>
    private void SendToServer(int type)
    {
        CGCollectExpDaily msg = new CGCollectExpDaily();
        msg.Type = type;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }
}
