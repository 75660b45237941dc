/*
 * Shows live gang scores in a gang scene, with a PK section and a manor section that each Show
 * switches on or off through CopySceneManager's scene checks. The bCurPanelShow flag ties the
 * methods together: Hide clears it, ShowPanel sets it, and Show combines it with its argument.
 * Because of this, Show(true) after Hide stays hidden until ShowPanel is called. RefreshScoreInfo
 * fills the PK scores and gang names, and RefreshManorScoreInfo fills the manor scores, flag
 * counts and names.
 */
using UnityEngine;
using Module.Log;

public class GangFightScoreInfoPanel : PanelBase
{
    private const string gangManorPath = "FuncModule/GangManor";
    private const string gangPkPath = "FuncModule/GangPK";

    private const string pkleftGangScoreLabelPath = "FuncModule/GangPK/1_leftGangScore";
    private const string pkrightGangScoreLabelPath = "FuncModule/GangPK/2_rightGangScore";

    private const string leftGangScoreLabelPath = "FuncModule/GangManor/1_leftScoreNum";
    private const string leftGangFlagNumLabelPath = "FuncModule/GangManor/3_leftFlagNum";

    private const string rightGangScoreLabelPath = "FuncModule/GangManor/2_rightScoreNum";
    private const string rightGangFlagNumLabelPath = "FuncModule/GangManor/4_rightFlagNum";

    private const string leftGangNameLabelPath = "FuncModule/5_leftGangName";
    private const string rightGangNameLabelPath = "FuncModule/6_rightGangName";

	private Transform gangPkTrans;
    private Transform gangManorTrans;

    private UILabel pkLeftScoreLabel;
    private UILabel pkRightScoreLabel;

	private UILabel leftGangScoreLabel;
    private UILabel leftGangFlagNumLabel;
	
	private UILabel rightGangScoreLabel;
    private UILabel rightGangFlagNumLabel;

    private UILabel leftGangNameLabel;
    private UILabel rightGangNameLabel;

    /// <summary>
    /// The flag starts true, so the first Show(true) displays the panel before any Hide has
    /// happened.
    /// </summary>
    private bool bCurPanelShow = true;

    public override void Init()
    {
        try
        {
            base.Init();

            gangPkTrans = AddSubObject<Transform>(gangPkPath);
            gangManorTrans = AddSubObject<Transform>(gangManorPath);
           
            pkLeftScoreLabel = AddSubObject<UILabel>(pkleftGangScoreLabelPath);
            pkRightScoreLabel = AddSubObject<UILabel>(pkrightGangScoreLabelPath);

            leftGangScoreLabel = AddSubObject<UILabel>(leftGangScoreLabelPath);
            leftGangFlagNumLabel = AddSubObject<UILabel>(leftGangFlagNumLabelPath);
            rightGangScoreLabel = AddSubObject<UILabel>(rightGangScoreLabelPath);
            rightGangFlagNumLabel = AddSubObject<UILabel>(rightGangFlagNumLabelPath);

            leftGangNameLabel = AddSubObject<UILabel>(leftGangNameLabelPath);
            rightGangNameLabel = AddSubObject<UILabel>(rightGangNameLabelPath);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public override void Show(bool active)
    {
        // Both sections are re-evaluated on every Show, so each section follows the current scene,
        // and in a scene that matches neither check both stay hidden.
        NGUITools.SetActive(gangPkTrans.gameObject, CopySceneManager.Instance.IsGangPKScene());
        NGUITools.SetActive(gangManorTrans.gameObject, CopySceneManager.Instance.IsGangManorScene());

        // 界面控制是否显示，在演示动画的时候不显示.
        base.Show(active && bCurPanelShow);
    }

    public override void Hide(bool disable)
    {
        // The flag is cleared before the base hide, so later Show(true) calls, including ones from
        // other code, keep the panel hidden.
        bCurPanelShow = false;
        base.Hide(disable);
    }

    public void ShowPanel()
    {
        bCurPanelShow = true;
        // The flag must be set before Show, because Show reads it to decide visibility.
        this.Show(true);
    }

    public void RefreshScoreInfo(int leftGangScore, int rightGangScore, int leftGangFlagNum, int rightGangFlagNum)
    {
        try
        {
            pkLeftScoreLabel.text = leftGangScore.ToString();
            pkRightScoreLabel.text = rightGangScore.ToString();

            // Names update only when CanJonGangFightInfo exists; otherwise the labels keep their
            // previous text while the scores still change.
            if (null != GangManager.Instance.CanJonGangFightInfo)
            {
                leftGangNameLabel.text = GangManager.Instance.CanJonGangFightInfo.LeftName;
                rightGangNameLabel.text = GangManager.Instance.CanJonGangFightInfo.RightName;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public void RefreshManorScoreInfo(selnero.message.Msg_ManorScore info)
    {
        try
        {
            // The manor values come from the message, while the names come from GangManager's
            // stored names rather than from the message.
            leftGangScoreLabel.text = info.LeftScore.ToString();
            leftGangFlagNumLabel.text = info.Leftflag.ToString();
            rightGangScoreLabel.text = info.RightScore.ToString();
            rightGangFlagNumLabel.text = info.Rightflag.ToString();

            leftGangNameLabel.text = GangManager.Instance.leftGangName;
            rightGangNameLabel.text = GangManager.Instance.rightGangName;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
}
