/*
 * Renders one row of the all-gangs list and handles the player's request to join that gang.
 * SetGangItem stores the gang record in iteminfo and fills the labels. RefreshApplyResult later
 * swaps in an updated record and redraws only the button. SetGangIsApply picks the button text
 * from the apply and accept flags, and decides from the player's own gang and camp whether the
 * button is shown and clickable. The click handler reads the stored record, so a row must be
 * filled before its button can act.
 */
using UnityEngine;
using selnero.message;

/// <summary>
/// 帮派信息显示条目
/// </summary>
public class GangItem : PanelBase
{
    // 序号，阵营名，帮派名称，帮派等级，帮主，帮派人数，战斗力       申请
    // 1     神殿     四英杰  16  赵子龙 45/45  11,231,123   申请 已通过 已拒绝

    private const string indexLabelPath = "1_Labels/1_Index";         //序号
    private const string campNameLabelPath = "1_Labels/2_CampName";   //阵营
    private const string gangNameLabelPath = "1_Labels/3_GangName";   //帮名

    private const string gangLevelLabelPath = "1_Labels/4_GangLevel";//帮派等级
    private const string gangLeaderNameLabelPath = "1_Labels/5_GangLeaderName";//帮主
    private const string gangNumberLabelPath = "1_Labels/6_GangNumber";//帮派 人数
    private const string fightLabelPath = "1_Labels/7_Fight";//战斗力

    private const string applyButtonPath = "2_ApplyButton";
    private const string applyButtonLabelPath = "2_ApplyButton/1_ButtonLabel";

    private UILabel indexLabel; //序号

    private UILabel campNameLabel;//阵营
    private UILabel gangNameLabel;//帮派名

    private UILabel gangLevelLabel;//帮派等级
    private UILabel gangLeaderNameLabel;//帮主

    private UILabel gangNumberLabel;//人数
    private UILabel fightLabel;//战力

    private UIImageButton applyButton;//申请
    private UILabel applyButtonLabel;

    /// <summary>
    /// Holds the last record passed to SetGangItem or RefreshApplyResult and is null until then.
    /// The button logic reads its GangId, CampId and HasApply.
    /// </summary>
    private Msg_GangBaseInfo iteminfo;

    public override void Init()
    {
        try
        {
            base.Init();

            indexLabel = AddSubObject<UILabel>(indexLabelPath);
            campNameLabel = AddSubObject<UILabel>(campNameLabelPath);
            gangNameLabel = AddSubObject<UILabel>(gangNameLabelPath);

            gangLevelLabel = AddSubObject<UILabel>(gangLevelLabelPath);
            gangLeaderNameLabel = AddSubObject<UILabel>(gangLeaderNameLabelPath);
            gangNumberLabel = AddSubObject<UILabel>(gangNumberLabelPath);
            fightLabel = AddSubObject<UILabel>(fightLabelPath);

            applyButton = AddSubObject<UIImageButton>(applyButtonPath);
            UIEventListener.Get(applyButton.gameObject).onClick = onApplayButtonClick;
            applyButtonLabel = AddSubObject<UILabel>(applyButtonLabelPath);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    /// <summary>
    /// Init runs on Awake, so the labels and the button exist before a parent calls SetGangItem.
    /// </summary>
    void Awake()
    {
        Init();
    }

    public Msg_GangBaseInfo ItemInfo
    {
        get
        {
            return iteminfo;
        }
    }

    public void SetGangItem(Msg_GangBaseInfo info, int index)
    {
        try
        {
            iteminfo = info;

            // A null record is still stored in iteminfo, but the labels keep whatever the row
            // showed before.
            if (info != null)
            {
                this.indexLabel.text = index.ToString();
                this.campNameLabel.text = UIUtility.GetCampNameById(info.CampId, true);
                this.gangNameLabel.text = info.GangNm;
                this.gangLevelLabel.text = info.GangLevel.ToString();
                this.gangLeaderNameLabel.text = info.GangMaster;
                // Shows current over maximum members, e.g. 45/45.
                this.gangNumberLabel.text = info.NowMembers + "/" + info.MaxMembers;
                // The column titled fight power is filled from GangHonor.
                this.fightLabel.text = info.GangHonor.ToString();

                SetGangIsApply(info.HasApply, info.AcceptJoinFlag);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    /// <summary>
    /// 刷新申请结果
    /// </summary>
    /// <param name="gangInfo"></param>
    public void RefreshApplyResult(Msg_GangBaseInfo gangInfo)
    {
        try
        {
            iteminfo = gangInfo;
            SetGangIsApply(gangInfo.HasApply, gangInfo.AcceptJoinFlag);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    public void SetGangIsApply(int hasApply, int bAcceptApply)
    {
        try
        {
            // Any positive HasApply counts as applied, while AcceptJoinFlag counts as accepting
            // only when it is exactly 1.
            bool isApply = hasApply > 0 ? true : false;
            bool isAccepted = bAcceptApply == 1 ? true : false;

            // Label priority: an existing application decides the text first. Otherwise the text
            // depends on whether AcceptJoinFlag is 1.
            if (isApply)//已申请
            {
                applyButtonLabel.text = Config.GetDictionary(522734)._CN;//已申请
            }
            else if (!isAccepted) //拒绝
            {
                applyButtonLabel.text = Config.GetDictionary(522735)._CN; //申请
            }
            else
            {
                applyButtonLabel.text = Config.GetDictionary(522736)._CN; // "帮派拒收申请"; //申请
            }

            NGUITools.SetActive(applyButton.gameObject, PersonControl.Instance.gangId == 0);//我自己没有帮派的时候才显示
            // The button is clickable only when all of these hold: the player has no gang, the
            // gang accepts joins, the player has not applied yet, and the player's campId is 0 or
            // matches the gang's CampId. For example, campId 2 against a gang with CampId 3 leaves
            // the button visible but disabled. This line reads ItemInfo, so iteminfo must already
            // be set.
            applyButton.isEnabled = PersonControl.Instance.gangId == 0 && isAccepted && !isApply && (PersonControl.Instance.campId == 0 || PersonControl.Instance.campId == ItemInfo.CampId);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    // 申请
    void onApplayButtonClick(GameObject button)
    {
        try
        {
            // Checks the stored record rather than the button state, so a repeat apply shows tip
            // 500009 and sends nothing.
            if (ItemInfo.HasApply > 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500009)._CN, Color.red);

                return;
            }

            // A player below GangManager's apply level limit gets a red tip and nothing more. Only
            // after both checks does the join request go out with the gang's id and name.
            if (PersonControl.Instance.level < GangManager.GetApplyLevelLimit())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500006)._CN, Color.red);

                return;
            }

            GangModel.instance.ReqJoinGang(ItemInfo.GangId, iteminfo.GangNm);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    private void OnClick()
    {
        try
        {
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    void OnMemVisitGangBtnClick(GameObject button)
    {
        try
        {
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }
}
