/*
 * Shows the result of one gang fight. The two gang columns share the same relative widget paths
 * under a left or right prefix. RefreshFightMatchInfo makes the panel visible, then either fills
 * both columns and the MVP name from the message or, when the message is null, blanks them through
 * ResetPanelInfo. The close button only hides the panel, so the same instance can be refreshed
 * again later.
 */
using UnityEngine;
using Module.Log;

public class GangFightMatchPanel : PanelBase
{
	private const string closePath = "1_CloseBtn";
    /// <summary>
    /// The prefixes end in a slash, so joining them with a shared path forms a full child path,
    /// such as "2_LeftGangInfo/" + "1_WinMark".
    /// </summary>
    private const string leftPartPath = "2_LeftGangInfo/";
	private const string rightPartPath = "3_RightGangInfo/";
	private const string winMarkPath = "1_WinMark";
	private const string gangNamePath = "2_GangName/ValueLabel";
	private const string gangCombatPath = "3_GangCombat/ValueLabel";
	private const string gangScorePath = "4_GangScore/ValueLabel";
	private const string fightMvpNameLabelPath = "4_MVPName/ValueLabel";
	
	private GameObject leftWinMarkObj;
	private UILabel leftGangNameLabel;
	private UILabel leftGangCombatLabel;
	private UILabel leftGangScoreLabel;
	
	private GameObject rightWinMarkObj;
	private UILabel rightGangNameLabel;
	private UILabel rightGangCombatLabel;
	private UILabel rightGangScoreLabel;

    private UILabel fightMvpNameLabel;

	public override void Init ()
	{
		try
		{
			base.Init();
            UIButton closeBtn = AddSubObject<UIButton>(closePath);
            // NGUI's EventDelegate list on UIButton.onClick takes a callback with no parameters,
            // unlike the UIEventListener handlers that receive the GameObject.
            EventDelegate.Add(closeBtn.onClick, new EventDelegate.Callback(OnCloseButtonClick));
			
			leftWinMarkObj = AddSubObject<Transform>(leftPartPath + winMarkPath).gameObject;
			leftGangNameLabel = AddSubObject<UILabel>(leftPartPath + gangNamePath);
			leftGangCombatLabel = AddSubObject<UILabel>(leftPartPath + gangCombatPath);
			leftGangScoreLabel = AddSubObject<UILabel>(leftPartPath + gangScorePath);
			
			rightWinMarkObj = AddSubObject<Transform>(rightPartPath + winMarkPath).gameObject;
			rightGangNameLabel = AddSubObject<UILabel>(rightPartPath + gangNamePath);
			rightGangCombatLabel = AddSubObject<UILabel>(rightPartPath + gangCombatPath);
			rightGangScoreLabel = AddSubObject<UILabel>(rightPartPath + gangScorePath);

            // The MVP label sits at the panel root, not under either gang prefix.
            fightMvpNameLabel = AddSubObject<UILabel>(fightMvpNameLabelPath);
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
	}
	
	private void ResetPanelInfo()
	{
		try
		{
			// Hides both win marks and empties every label, so a null message leaves nothing from
			// an earlier fight on screen.
			NGUITools.SetActive(leftWinMarkObj, false);
	        leftGangNameLabel.text = string.Empty;
	        leftGangCombatLabel.text = string.Empty;
	        leftGangScoreLabel.text = string.Empty;
				
			NGUITools.SetActive(rightWinMarkObj, false);
			rightGangNameLabel.text = string.Empty;
			rightGangCombatLabel.text = string.Empty;
			rightGangScoreLabel.text = string.Empty;

            fightMvpNameLabel.text = string.Empty;
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
	}
	
	public void RefreshFightMatchInfo(selnero.message.Msg_GangFightInfo fightInfo)
	{
		try
		{
			// The panel is shown before the data check, so it appears even when the message is
			// null and the fields are blank.
			this.Show(true);

            if (null != fightInfo)
            {
                // A mark needs a positive WinnerId that matches that side's Guid. When WinnerId is
                // 0, both marks stay hidden even if one Guid is also 0.
                NGUITools.SetActive(leftWinMarkObj, (fightInfo.WinnerId > 0) && (fightInfo.WinnerId == fightInfo.LeftGuid));
                leftGangNameLabel.text = fightInfo.LeftName;
                leftGangCombatLabel.text = fightInfo.LeftAtk.ToString();
                leftGangScoreLabel.text = fightInfo.LeftScore.ToString();

                NGUITools.SetActive(rightWinMarkObj, (fightInfo.WinnerId > 0) && (fightInfo.WinnerId == fightInfo.RightGuid));
                rightGangNameLabel.text = fightInfo.RightName;
                rightGangCombatLabel.text = fightInfo.RightAtk.ToString();
                rightGangScoreLabel.text = fightInfo.RightScore.ToString();

                fightMvpNameLabel.text = fightInfo.MvpName;
            }
            else
            {
                ResetPanelInfo();
            }
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
	}
	
	public void OnCloseButtonClick()
	{
		// Hides the panel instead of unloading it, so the bound widgets stay ready for the next
		// refresh.
		Hide(true);
	}
}
