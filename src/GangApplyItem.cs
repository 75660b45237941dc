/*
 * Shows one applicant in a gang join-application list and lets an officer accept or decline them.
 * Awake calls Init, which looks up the labels, the VIP icon and both buttons and attaches the
 * click handlers. SetGangApplyItem must run after that: it fills the labels from the message and
 * keeps the applicant's MemberId. Each button first checks the local member's gang job through
 * CheckJobAuthority, then sends that id to GangModel.instance.ReqIsAgreeJoinGang, with 1 for the
 * agree button and 0 for the decline button.
 */
using UnityEngine;
using selnero.message;
public class GangApplyItem : PanelBase
{
    //帮会申请item界面
    private const string applyNameLabelPath = "1_Labels/1_Name";
    private const string applyLevelLabelPath = "1_Labels/2_Level";
    private const string applyProfessionLabelPath = "1_Labels/3_Profession";
    private const string applyFightValueLabelPath = "1_Labels/4_FightValue";
    private const string agreeButtonPath = "2_AgreeButton";
    private const string noAgreeButtonPath = "3_NoAgreeButton";
    private const string vipIconSpritePath = "4_VipIcon";

    //gamebobject
    private UILabel applyNameLabel;
    private UILabel applyLevelLabel;
    private UILabel applyProfessionLabel;
    private UILabel applyFightValueLabel;
    private UIImageButton agreeButton;
    private UIImageButton noAgreeButton;
    private UISprite vipIconSprite;

    //申请帮会人Id
    private long userId = 0;
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();
            //申请加入帮会面板
            applyNameLabel = AddSubObject<UILabel>(applyNameLabelPath);
            applyLevelLabel = AddSubObject<UILabel>(applyLevelLabelPath);
            applyProfessionLabel = AddSubObject<UILabel>(applyProfessionLabelPath);
            applyFightValueLabel = AddSubObject<UILabel>(applyFightValueLabelPath);
            vipIconSprite = AddSubObject<UISprite>(vipIconSpritePath);
            agreeButton = AddSubObject<UIImageButton>(agreeButtonPath);
            // Plain assignment replaces any listener already on the agree button; the decline
            // button below adds its handler with += instead.
            UIEventListener.Get(agreeButton.gameObject).onClick = OnAgreeClickHandle;
            noAgreeButton = AddSubObject<UIImageButton>(noAgreeButtonPath);
            UIEventListener.Get(noAgreeButton.gameObject).onClick += OnNoAgreeClickHandle;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// 实例化自身变量，Awake是在实例化时初始化
    /// </summary>
    void Awake()
    {
        Init();
    }

    /// <summary>
    /// 设置申请item的界面显示
    /// </summary>
    /// <param name="info"></param>
    public void SetGangApplyItem(Msg_gangApplyMembers info)
    {
        userId = info.MemberId;
        applyNameLabel.text = info.MemberNM;
        applyLevelLabel.text = info.MemberLvl.ToString();
        applyProfessionLabel.text = GameDefines.ProfessionName[info.MemberPro];
        // The text of Config dictionary entry 8615 is used as a prefix, with the attack value
        // appended.
        applyFightValueLabel.text = Config.GetDictionary(8615)._CN + info.MemberAtk.ToString();

        // The icon shows only when VipLevel is above 0. The sprite name is still built either way,
        // so VipLevel 3 gives "VIP3".
        NGUITools.SetActive(vipIconSprite.gameObject, info.VipLevel>0);
        vipIconSprite.spriteName = "VIP" + info.VipLevel;
    }

    /// <summary>
    /// 是否具有审批入帮权限
    /// </summary>
    /// <returns></returns>
    bool CheckJobAuthority()
    {
        //根据帮派职位来确认
        if (GangManager.Instance.GangMyselfInfo.MemberJob <= 3)
        {
            return true;
        }
        // Only a MemberJob of 3 or less passes. Any larger value shows dictionary text 500035 as a
        // red floating tip and returns false, which stops the request.
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500035)._CN, Color.red);
        return false;
    }
    #region 回调部分

    private void OnAgreeClickHandle(GameObject button)
    {
        if (CheckJobAuthority())
        {
            // The decline handler below makes the same call with 0 in place of 1.
            GangModel.instance.ReqIsAgreeJoinGang(userId, 1);
        }
    }
    private void OnNoAgreeClickHandle(GameObject button)
    {
        if (CheckJobAuthority())
        {
            GangModel.instance.ReqIsAgreeJoinGang(userId, 0);
        }
    }
    #endregion
}
