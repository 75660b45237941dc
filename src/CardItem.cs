/*
 * Shows one charge card entry. Init finds the child labels, sprites and buttons by path and wires
 * the two buttons; SetAct stores a Msg_SubActivity and Refresh writes its fields into those
 * widgets, so Init must run before either. A positive MyInfo swaps the buy button for the collect
 * button, and Payment decides which day-count elements are visible. Buying unloads the feedback
 * panel if one is open and then opens the VIP charge panel; collecting asks the data model for the
 * reward of the stored activity.
 */
using System;
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class CardItem : MonoBehaviour
{
    private const string mName = "Name";
    private UILabel name;

    private const string mDayAmount = "Day";
    private const string mDayAmountBg = "Bg/DayLabel";
    private UILabel dayAmount;
    private Transform dayAmountBg;

    private const string mIcon = "Bg/GameObject";
    private UISprite icon;

    private const string mDayRemain = "DayRemain";
    private UILabel dayRemain;

    private const string mIngot = "Ingot";
    private UILabel ingot;

    private const string mBtnBuy = "BtnBuy";
    private UILabel btnBuyInfo;
    private UIImageButton btnBuy;

    private const string mBtnCollect = "BtnCollect";
    private UIImageButton btnCollect;

    private const string mtequan = "Bg/teqian";
    private UILabel tequan;

    public void Init()
    {
        icon = transform.FindChild(mIcon).GetComponent<UISprite>();
        dayAmountBg = transform.FindChild(mDayAmountBg).GetComponent<Transform>();
        name = transform.FindChild(mName).GetComponent<UILabel>();
        tequan = transform.FindChild(mtequan).GetComponent<UILabel>();
        dayAmount = transform.FindChild(mDayAmount).GetComponent<UILabel>();
        dayRemain = transform.FindChild(mDayRemain).GetComponent<UILabel>();
        ingot = transform.FindChild(mIngot).GetComponent<UILabel>();
        btnBuy = transform.FindChild(mBtnBuy).GetComponent<UIImageButton>();
        // btnBuyInfo is the Label child of the buy button; Refresh writes the reward-state text
        // into it.
        btnBuyInfo = btnBuy.transform.FindChild("Label").GetComponent<UILabel>();
        btnCollect = transform.FindChild(mBtnCollect).GetComponent<UIImageButton>();
        UIEventListener.Get(btnBuy.gameObject).onClick += OnBtnBuy;
        UIEventListener.Get(btnCollect.gameObject).onClick += OnBtnCollect;
    }

    private void OnBtnBuy(GameObject obj)
    {
        ChargeFeedbackPanel panel = UIControl.GetPanel(Panels.ChargeFeedbackPanel) as ChargeFeedbackPanel;
        if (panel != null)
            panel.UnLoad(Panels.ChargeFeedbackPanel);
        ChargeDataModel.Instance.OpenVipPanel(vipType.charge);
    }

    private void OnBtnCollect(GameObject obj)
    {
        // act is set only by SetAct, so this click relies on SetAct having run; the last argument
        // is always 1.
        ChargeDataModel.Instance.AskFirstChargeReward(act.ActivityType, act.Sort, 1);
    }

    private Msg_SubActivity act;

    public void SetAct(Msg_SubActivity act)
    {
        this.act = act;
        Refresh();
    }

    public void Refresh()
    {

        // Refresh is public and may run before any SetAct; in that case every widget keeps its
        // current state.
        if (act == null)
            return;
        name.text = act.Describe;
        if (act.MyInfo > 0)
        {
            NGUITools.SetActive(btnCollect.gameObject, true);
            NGUITools.SetActive(btnBuy.gameObject, false);

            // RewardState 1 is the only value that enables collecting; any other value disables
            // the button and uses the other dictionary text.
            if (act.RewardState == 1)
            {
                btnBuyInfo.text = Config.GetDictionary(6851)._CN;
                btnCollect.isEnabled = true;
            }
            else
            {
                btnBuyInfo.text = Config.GetDictionary(6850)._CN;
                btnCollect.isEnabled = false;
            }


        }
        else
        {
            NGUITools.SetActive(btnCollect.gameObject, false);
            NGUITools.SetActive(btnBuy.gameObject, true);
        }

        // Payment falls into three bands. Above 999 shows tequan and hides the day count and its
        // background. From 800 to 999 all three are hidden. Below 800 the day count and background
        // show and tequan hides. For example, 800 hides the day count and 799 shows it. Only the
        // two lower bands reset the icon's sprite, position and size.
        if (act.Payment > 999)//特权卡
        {
            dayAmount.gameObject.SetActive(false);
            dayAmountBg.gameObject.SetActive(false);
            tequan.gameObject.SetActive(true);
        }
        else
        {
            tequan.gameObject.SetActive(false);
            if(act.Payment >= 800)
            {
                dayAmount.gameObject.SetActive(false);
                dayAmountBg.gameObject.SetActive(false);

            }
            else
            {
                dayAmount.gameObject.SetActive(true);
                dayAmountBg.gameObject.SetActive(true);
            }
            
			icon.spriteName = "tsd_24_chongzhi";
			icon.transform.localPosition = new Vector3(17.78f, 13f, 0f);
			icon.keepAspectRatio= UIWidget.AspectRatioSource.Free;
			icon.width = 162;
			icon.height = 133;
                
        }
        // The day count text is written even when its label is hidden.
        dayAmount.text = act.Payment + "";
        // When MyInfo is 0 or less, dictionary text 3068 is shown alone. Otherwise MyInfo is
        // appended to text 3069; for example, MyInfo 5 shows that text followed by "5".
        dayRemain.text = act.MyInfo <= 0 ? Config.GetDictionary(3068)._CN : Config.GetDictionary(3069)._CN + act.MyInfo;
        ingot.text = act.RepeatReceive + "";
        
    }
}
