/*
 * Drives one row of the gang member list. Init looks up the row's labels, VIP sprite and quit
 * button and attaches click handlers. SetDataInfo then fills the labels from a Msg_GangMember,
 * colours them and keeps that member for later clicks. A row click reports the member to the
 * callback from SetItemToggleCallBack while the row's toggle is on. When SetShowOptFlag enabled
 * it, the click also opens an option pop-up for any member except the player. The quit button asks
 * for confirmation before it sends the leave-gang request.
 */
using System;
using UnityEngine;
using selnero.message;

public class GangTabMemItem : PanelBase
{
    public delegate void DelegateItemClick(Msg_GangMember item);

    private const string gangMemMgrTip = "UI/Main/Gang/GangMemOptPanel";

    private const string memNameLabelPath = "1_Labels/1_Name";

    private const string memJobLabelPath = "1_Labels/2_Job";

    private const string memLevelLabelPath = "1_Labels/3_Level";

    private const string memProfessionLabelPath = "1_Labels/4_Profession";

    private const string memContributionLabelPath = "1_Labels/5_Contribution";

    private const string memFightValueLabelPath = "1_Labels/6_FightValue";

    private const string memInGangTimeLabelPath = "1_Labels/7_InGangTime";

    private const string memLastLogoutTimeLabelPath = "1_Labels/8_LastLogoutTime";

    private const string newMarkObjPath = "2_NewMark";

    private const string memVipIconSpritePath = "3_VipIcon";

    private const string memQuitGangBtnBgPath = "4_BtnQuitGang/Bg";

    private const string memQuitGangBtnPath = "4_BtnQuitGang";

    /// <summary>
    /// Set through SetShowOptFlag. When it is false, OnClick opens no pop-up.
    /// </summary>
    private bool bShowOptFlag
    {
        get;
        set;
    }

    /// <summary>
    /// Owner's selection callback. It stays null until SetItemToggleCallBack is called, and until
    /// then clicks report nothing.
    /// </summary>
    private GangTabMemItem.DelegateItemClick onItemClick;

    /// <summary>
    /// Pop-up prefab, loaded once in Init and instantiated under the row on each permitted OnClick.
    /// </summary>
    private GameObject gangTipPrefab;

    private GameObject newMarkObj;

    private UILabel memNameLabel;

    private UILabel memJobLabel;

    private UILabel memLevelLabel;

    private UILabel memProfessionLabel;

    private UILabel memContributionLabel;

    private UILabel memFightValueLabel;

    private UILabel memInGangTimeLabel;

    private UILabel memLastLogoutTimeLabel;

    private UISprite memVipIconSprite;

    private UIButton memQuitGangBtn;

    private Transform memQuitGangBtnBgTrans;

    /// <summary>
    /// Member last passed to SetDataInfo. The click handlers read it, so SetDataInfo must run
    /// before them.
    /// </summary>
    private Msg_GangMember curItemInfo;

    public UIToggle CurToggle
    {
        get;
        set;
    }

    public override void Init()
    {
        try
        {
            base.Init();
            this.gangTipPrefab = (Resources.Load("UI/Main/Gang/GangMemOptPanel") as GameObject);
            this.newMarkObj = this.AddSubObject<Transform>("2_NewMark").gameObject;
            NGUITools.SetActive(this.newMarkObj.gameObject, false);
            this.memNameLabel = this.AddSubObject<UILabel>("1_Labels/1_Name");
            this.memJobLabel = this.AddSubObject<UILabel>("1_Labels/2_Job");
            this.memLevelLabel = this.AddSubObject<UILabel>("1_Labels/3_Level");
            this.memProfessionLabel = this.AddSubObject<UILabel>("1_Labels/4_Profession");
            this.memContributionLabel = this.AddSubObject<UILabel>("1_Labels/5_Contribution");
            this.memFightValueLabel = this.AddSubObject<UILabel>("1_Labels/6_FightValue");
            this.memInGangTimeLabel = this.AddSubObject<UILabel>("1_Labels/7_InGangTime");
            this.memLastLogoutTimeLabel = this.AddSubObject<UILabel>("1_Labels/8_LastLogoutTime");
            this.memVipIconSprite = this.AddSubObject<UISprite>("3_VipIcon");
            this.memQuitGangBtn = this.AddSubObject<UIButton>("4_BtnQuitGang");
            // The quit button and its background are optional, and handlers are attached only when
            // they exist.
            if (null != this.memQuitGangBtn)
            {
                UIEventListener.Get(this.memQuitGangBtn.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnMemQuitGangBtnClick);
            }
            this.memQuitGangBtnBgTrans = this.AddSubObject<Transform>("4_BtnQuitGang/Bg");
            if (null != this.memQuitGangBtnBgTrans)
            {
                UIEventListener.Get(this.memQuitGangBtnBgTrans.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnMemQuitGangBgBtnClick);
            }
            // The toggle sits on the row object itself, and the owning panel reads and sets it to
            // mark the selected row.
            this.CurToggle = base.GetComponent<UIToggle>();
            // Row clicks go to OnItemToggleClick. NGUI also sends the OnClick message to this
            // object, so one click can both select the row and open the pop-up.
            UIEventListener.Get(base.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnItemToggleClick);
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    public void SetShowOptFlag(bool bShow = true)
    {
        this.bShowOptFlag = bShow;
    }

    public void SetItemToggleCallBack(GangTabMemItem.DelegateItemClick callBack)
    {
        this.onItemClick = callBack;
    }

    public void SetDataInfo(Msg_GangMember info, bool bShowNewMark = true)
    {
        try
        {
            this.curItemInfo = info;
            this.memNameLabel.text = info.MemberName;
            this.memJobLabel.text = GangManager.Instance.GetGangJobName(info.MemberJob);
            this.memLevelLabel.text = info.MemberLevel.ToString();
            // MemberPro is used directly as an index into GameDefines.ProfessionName.
            this.memProfessionLabel.text = GameDefines.ProfessionName[info.MemberPro];
            this.memContributionLabel.text = info.MemberAttr + string.Empty;
            this.memFightValueLabel.text = info.MemAtk.ToString();
            this.memInGangTimeLabel.text = TimeStamp.GetDateFormatStrTime(info.InGangTime.ToString());
            // The icon is hidden at VIP level 0. Otherwise the sprite is named from the level, so
            // level 3 gives VIP3.
            if (this.memVipIconSprite != null)
            {
                NGUITools.SetActive(this.memVipIconSprite.gameObject, info.VipLevel > 0);
                this.memVipIconSprite.spriteName = "VIP" + info.VipLevel;
            }
            long num = TimeStamp.ServerNowTimeStamp / 1000L;
            if (info.IsLogin == 1)
            {
                this.memLastLogoutTimeLabel.text = Config.GetDictionary(3107)._CN;
            }
            else
            {
                // For an offline member, the label shows the time elapsed since LastLogin. A zero
                // or negative difference, such as a LastLogin ahead of server time, is shown as 1
                // second.
                TimeSpan timeSpan = TimeStamp.GetNormalTime(num.ToString()) - TimeStamp.GetNormalTime(info.LastLogin.ToString());
                float num2 = (float)timeSpan.TotalSeconds;
                num2 = ((num2 > 0f) ? num2 : 1f);
                this.memLastLogoutTimeLabel.text = TimeStamp.GetFormatStrTime(num2, 2);
            }
            this.SetTextColor(info);
            // Every refresh hides the quit button.
            if (null != this.memQuitGangBtn)
            {
                NGUITools.SetActive(this.memQuitGangBtn.gameObject, false);
            }
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    private void SetTextColor(Msg_GangMember info)
    {
        try
        {
            // On online rows, the player's own row gets a fixed custom colour, other members with
            // a job below 5 get yellow, and the rest stay white. Offline rows are always white.
            // The chosen colour goes to all eight labels.
            Color color = Color.white;
            if (info.IsLogin == 1)
            {
                if (info.MemberGuid == PersonControl.Instance.guid)
                {
                    color = new Color(0.3137255f, 0.9607843f, 1f);
                }
                else if (info.MemberJob < 5)
                {
                    color = Color.yellow;
                }
            }
            else
            {
                color = Color.white;
            }
            this.memNameLabel.color = color;
            this.memJobLabel.color = color;
            this.memLevelLabel.color = color;
            this.memProfessionLabel.color = color;
            this.memContributionLabel.color = color;
            this.memFightValueLabel.color = color;
            this.memInGangTimeLabel.color = color;
            this.memLastLogoutTimeLabel.color = color;
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    private void OnItemToggleClick(GameObject button)
    {
        try
        {
            // Reports only while the toggle is on. Otherwise the owner's selection is left
            // unchanged.
            if (this.CurToggle.value && this.onItemClick != null)
            {
                this.onItemClick(this.curItemInfo);
            }
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    private void OnClick()
    {
        try
        {
            if (!this.bShowOptFlag)
            {
                return;
            }
            // The player's own row gets no pop-up.
            if (this.curItemInfo.MemberGuid == PersonControl.Instance.guid)
            {
                return;
            }
            // The pop-up becomes a child of the row at x 333. A row named 5, the fifth slot
            // created by InitItemGrid, places it at y 50, and every other row uses y 0. An
            // unparsable name leaves num at 0.
            GameObject gameObject = NGUITools.AddChild(base.gameObject, this.gangTipPrefab);
            int num = 0;
            float num2 = 0f;
            int.TryParse(base.name, out num);
            if (num == 5)
            {
                num2 = 50f;
            }
            gameObject.transform.localPosition = new Vector3(333f, num2, 0f);
            GangMemMgrTipPanel component = gameObject.GetComponent<GangMemMgrTipPanel>();
            component.SetData(this.curItemInfo.MemberGuid, this.curItemInfo.MemberName);
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    private void OnMemQuitGangBtnClick(GameObject button)
    {
        try
        {
            // Without the player's own gang info, the click does nothing.
            if (GangManager.Instance.GangMyselfInfo == null)
            {
                return;
            }
            // A job-1 player cannot leave while other members remain. With 3 members a tip is
            // shown, and with only the player left the confirm dialog opens.
            if (GangManager.Instance.GangMyselfInfo.MemberJob == 1 && GangManager.Instance.MyGangMemberList.Count > 1)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6614)._CN, Color.red, 0f);
            }
            else
            {
                // The dialog text is filled with GangOutCD of the player's leave count and with
                // the gang name. Only the OK button sends the leave request.
                string msg = string.Format(Config.GetDictionary(7008)._CN, GangManager.Instance.GangOutCD(PersonControl.Instance.OutGangTimes), GangManager.Instance.MyGangDetail.GangName);
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", msg, ConfirmTipsType.Cancel_Ok_Button, delegate
                {
                    GangModel.instance.ReqCGOutGang();
                }, null);
            }
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    private void OnMemQuitGangBgBtnClick(GameObject button)
    {
        // Clicking the background hides the quit button again.
        NGUITools.SetActive(this.memQuitGangBtn.gameObject, false);
    }
}
