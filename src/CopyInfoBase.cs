/*
 * Displays one copy activity's details in a sub-panel: name, recommended force, description, level
 * requirement, remaining challenges, reset times and up to four drop previews. BeginInitCopyInfo
 * binds the child widgets through Init, looks up the activity's Msg_CopyInfo in DataManager, and
 * then calls SetInfo. SetInfo resolves the CopyScene config, fills the labels and picks single,
 * team or both modes from the configured counts. It also prepares the reset-time strings that
 * OnSingleCopyClick and OnTeamCopyClick later show when the user switches mode. Subclasses add
 * their own content through SetExtroInfo and the virtual click handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE.Common;
using selnero.message;
public class CopyInfoBase:PanelBase
{
	/// <summary>
	/// Child paths relative to this panel, resolved by AddSubObject in Init; a path with no match
	/// leaves its field null, and each setter checks for that.
	/// </summary>
	const string copyTitlePath = "BaseInfo/CopyTitle";
	const string closeButtonPath = "BaseInfo/CloseBtn";
	const string mNameLabelPath = "BaseInfo/Labels/CopyNameLabel";
	const string mOpenTimeLabelPath = "BaseInfo/Labels/OpenTimeValueLabel";
	const string mFCLabel = "BaseInfo/Labels/FCValueLabel";
	const string introduceLabelPath = "BaseInfo/Labels/CommonIntroduce";
	const string mDescribeLabel = "BaseInfo/Labels/CommonDescribe";
	const string mTimesLabel = "BaseInfo/Labels/TimesValueLabel";
	const string mResetTimeLabelPath = "BaseInfo/Labels/ResetValueLabel";
	const string mScrollView = "BaseInfo/DropPart/Drop";
	const string mGrid = "BaseInfo/DropPart/Drop/Grid";
	const string basePlayerLevelLabelPath = "BaseInfo/Labels/PlayerLevelValueLabel";
	UISprite copyTitle;
	UILabel nameLabel;
	UILabel openTimeLabel;
	UILabel fcLabel;
	UILabel descLabel;
	UILabel timesLabel;
	UILabel resetTimeLabel;
	UILabel basePlayerLevelLabel;
	UIScrollView scrollView;
	/// <summary>
	/// Drop preview cells taken in order from Grid children named 1 to 4, so cell i shows
	/// dropShow[i].
	/// </summary>
	List<BagCell> dropItemList = new List<BagCell>();

	protected CopyScene curCopyData;
	protected CommonActivityReference copyActivityBase;
	protected Msg_CopyInfo mCopyInfo;
	/// <summary>
	/// Built by SetInfo from resetTime[0] and [1]; mulResetTime uses [2] and [3].
	/// </summary>
	protected string singleResetTime = string.Empty;
	string mulResetTime = string.Empty;
	CopyType type = CopyType.TeamOnly;
	UILabel mIntroduceLabel;

    CopyScenePanel copyScenePanel;
	/// <summary>
	/// copyItemName becomes the title sprite name; the activity id must be a key in CopyInfoDic.
	/// </summary>
	public void BeginInitCopyInfo(CommonActivityReference activityBase, string copyItemName = "")
	{
		try
		{
            Init();
		
	        if (copyTitle != null)
	        {
	            copyTitle.spriteName = copyItemName;
	        }
			
			// mCopyInfo is assigned before SetInfo because SetChallengeTime, called from SetInfo,
			// reads the remaining counts from it.
			mCopyInfo = DataManager.Instance.CopyInfoDic [activityBase.id];
            SetInfo(activityBase, mCopyInfo.PlayerLayers);
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}

	public override void Init ()
	{
		try
		{
			base.Init ();
			
			var closeBtn = AddSubObject<UIButton> (closeButtonPath);
			if (closeBtn != null) {
				EventDelegate.Add (closeBtn.onClick, OnCloseButtonClick);
			}
			
			copyTitle = AddSubObject<UISprite> (copyTitlePath);
			mIntroduceLabel = AddSubObject<UILabel> (introduceLabelPath);
			nameLabel = AddSubObject<UILabel> (mNameLabelPath);
			openTimeLabel = AddSubObject<UILabel> (mOpenTimeLabelPath);
			fcLabel = AddSubObject<UILabel> (mFCLabel);
			descLabel = AddSubObject<UILabel> (mDescribeLabel);
			timesLabel = AddSubObject<UILabel> (mTimesLabel);
			resetTimeLabel = AddSubObject<UILabel> (mResetTimeLabelPath);
            scrollView = AddSubObject<UIScrollView>(mScrollView);
			basePlayerLevelLabel = AddSubObject<UILabel> (basePlayerLevelLabelPath);
			
			BagCell itemCell = null;
			// Stops at the first missing child, so a gap in the numbering hides every later cell;
			// InitCell(0) starts each cell empty.
			for (int i = 1; i <= 4; i += 1) {
				itemCell = AddSubObject<BagCell> (mGrid + "/" + i);
				if (itemCell == null) {
					break;
				}
				itemCell.Init (ItemDef.EquipCellClickShowType.EquipShow);
				itemCell.InitCell (0);
				dropItemList.Add (itemCell);
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	public virtual void SetInfo(CommonActivityReference paraData,int playerLayer)
	{
		try
		{
            copyScenePanel = UIControl.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
            copyActivityBase = paraData;
		
			// A copyID of -1 means the scene is looked up from the activity id and the player
			// layer rather than read directly from config.
			if (copyActivityBase.copyID == -1) {
				curCopyData = CopySceneUtility.GetSubCopySceneParaId (copyActivityBase.id, playerLayer);
			} else {
				curCopyData = Config.GetCopyScene (copyActivityBase.copyID);
			}
			
			if (null != nameLabel) {
				nameLabel.text = copyActivityBase.name;
			}
			
			// The force label keeps its previous text when no CopyScene config was found.
			if (curCopyData != null && null != fcLabel) {
				fcLabel.text = curCopyData.recommendedForce.ToString ();
			}
			
			if (null != descLabel) {
				descLabel.text = copyActivityBase.discribe;
			}
			
			if (basePlayerLevelLabel != null) 
			{
				if(copyActivityBase.id == 18)
				{
					basePlayerLevelLabel.text = Config.GetDictionary(6685)._CN;
				}
				else
				{
					basePlayerLevelLabel.text = string.Format(Config.GetDictionary(3082)._CN, copyActivityBase.openLevel);
				}
			}
			
			if(mIntroduceLabel != null)
			{
				mIntroduceLabel.text = copyActivityBase.introduce;
			}
			
			// Negative hours are left out; for example resetTime {5, 17, 5, -1} gives single "5:
			// 00, 17: 00" and team "5: 00".
			string displayStr = paraData.resetTime [0] >= 0 ? (paraData.resetTime [0] + ": 00") : string.Empty;
			string endStr = paraData.resetTime [1] >= 0 ? (", " + paraData.resetTime [1] + ": 00") : string.Empty;
			singleResetTime = displayStr + endStr;
			
			displayStr = paraData.resetTime [2] >= 0 ? (paraData.resetTime [2] + ": 00") : string.Empty;
			endStr = paraData.resetTime [3] >= 0 ? (", " + paraData.resetTime [3] + ": 00") : string.Empty;
			mulResetTime = displayStr + endStr;
			
			// If both counts are 0 or less, none of the branches match and the mode stays
			// SingleOnly; singleTimes 3 with mulTimes 0 also gives SingleOnly.
			type = CopyType.SingleOnly;
			if (paraData.singleTimes <= 0 && paraData.mulTimes > 0) {
				type = CopyType.TeamOnly;
			} else if (paraData.singleTimes > 0 && paraData.mulTimes <= 0) {
				type = CopyType.SingleOnly;
			} else if (paraData.singleTimes > 0 && paraData.mulTimes > 0) {
				type = CopyType.singOrTeam;
			}
			
			// When both modes exist, the panel opens on the single-player side.
			if (type == CopyType.SingleOnly || type == CopyType.singOrTeam) {
				SetChallengeTime (mCopyInfo.LeftTodaySingleTimes, false);
				SetDropShowTable (copyActivityBase.GetSingleDropShow ());
			} else if (type == CopyType.TeamOnly) {
				SetChallengeTime (mCopyInfo.LeftTodayTeamTimes, true);
				SetDropShowTable (copyActivityBase.GetMulDropShow ());
			}
			
			// Runs last so subclasses see the labels, mode and copy data already filled in.
			SetExtroInfo ();
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}

	public virtual void SetExtroInfo ()
	{
	}
	
	/// <summary>
	/// times is today's remaining count; in single mode the remaining VIP-bought attempts are
	/// added, and in team mode nothing is added. For example, 2 left today, 1 bought and
	/// singleTimes 3 shows "3/3"; a total of 0 or less turns the label red.
	/// </summary>
	protected void SetChallengeTime(int times, bool bTeam)
	{
		try
		{
			if (timesLabel != null) {
				int maxTimes = bTeam ? copyActivityBase.mulTimes : copyActivityBase.singleTimes;
				int buyTimes = bTeam ? 0 : mCopyInfo.LeftVipBuySingleTimes;
				int curTotalTimes = buyTimes + times;
				
				timesLabel.text = curTotalTimes + "/" + maxTimes;
				bool isZeroTimes = curTotalTimes <= 0;
				if (isZeroTimes) {
					timesLabel.color = Color.red;
				} else {
				}
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	/// <summary>
	/// Uses the same sum as the single-player branch of SetChallengeTime.
	/// </summary>
	protected int GetTotalSingleChallengeTimes()
	{
		return mCopyInfo.LeftVipBuySingleTimes + mCopyInfo.LeftTodaySingleTimes;
	}
	
	/// <summary>
	/// bValid false marks the open-time text red, meaning the current time is outside the
	/// configured window.
	/// </summary>
	private void SetOpenTimeLabel(string openTime, bool bValid)
	{
		try
		{
			if (null != openTimeLabel) {
				openTimeLabel.text = openTime;
				if (!bValid) {
					openTimeLabel.color = Color.red;
				} else {
				}
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	/// <summary>
	/// Entries past the cell count are ignored, cells past dropShow's length keep their old state,
	/// and ids of 0 or less hide their cell. With {101, 0, 205} and four cells, cell 0 shows 101,
	/// cell 1 is hidden, cell 2 shows 205 and cell 3 is unchanged.
	/// </summary>
	private void SetDropShowTable(int[] dropShow)
	{
		try
		{
			if (dropItemList.Count == 0) {
				return;
			}
			
			for (int i = 0, n = dropShow.Length; i < n; i++) {
				if (i < dropItemList.Count) {
					if (dropShow [i] > 0) {
						ItemData itemData = new ItemData ();
						itemData.templateId = dropShow [i];
						itemData.stackCount = 1;
						
						dropItemList [i].RefeshCell (itemData);
					}
					
					NGUITools.SetActive (dropItemList [i].gameObject, dropShow [i] > 0);
				}
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	protected void SetResetTime(string resetStr)
	{
		try
		{
			if (resetTimeLabel != null) {
				resetTimeLabel.text = resetStr;
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	/// <summary>
	/// The whole refresh is skipped when there is no open-time label.
	/// </summary>
	protected virtual void OnSingleCopyClick()
	{
		try
		{
			if (null != openTimeLabel) {
				// The same four updates as OnTeamCopyClick, but using the single-player config,
				// drops, counts and reset string.
				SetOpenTimeLabel (copyActivityBase.singleTimeDesc, DateUtils.CheckCopyValidTime (copyActivityBase.singleActCycle, copyActivityBase.singleActTime, copyActivityBase.singleEndTime, 0));
				SetDropShowTable (copyActivityBase.GetSingleDropShow ());
				SetChallengeTime (mCopyInfo.LeftTodaySingleTimes, false);
				SetResetTime (singleResetTime);
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}
	
	protected virtual void OnTeamCopyClick()
	{
		try
		{
			if (null != openTimeLabel) {
				SetOpenTimeLabel (copyActivityBase.mulTimeDesc, DateUtils.CheckCopyValidTime (copyActivityBase.mulActCycle, copyActivityBase.mulActTime, copyActivityBase.mulEndTime, 0));
				SetDropShowTable (copyActivityBase.GetMulDropShow ());
				SetChallengeTime (mCopyInfo.LeftTodayTeamTimes, true);
				SetResetTime (mulResetTime);
			}
		}
		catch (UnityException ex)
		{
			LogManager.Log (ex.ToString (), LogType.Error);
		}
	}

    /// <summary>
    /// Returns the mode worked out by the most recent SetInfo call; it is TeamOnly before any call.
    /// </summary>
    public CopyType GetType()
    {
        return type;
    }
	/// <summary>
	/// Prefers closing through ActivityPanelNew when it exists, and otherwise through the
	/// CopyScenePanel captured in SetInfo.
	/// </summary>
	void OnCloseButtonClick ()
	{
		ActivityPanelNew panel = UIControl.GetPanel (Panels.ActivityPanelNew) as ActivityPanelNew;
		if (null != panel) {
			panel.CloseCurrentShowingSubPanel ();
		} else {
            if (copyScenePanel != null)
            {
                copyScenePanel.CloseCurrentShowingSubPanel();
            }
        }
	}

    /// <summary>
    /// Compares the activity's open level with the player's level; when the player is too low,
    /// shows a red floating tip with the required level and returns false.
    /// </summary>
    protected bool IsCopyOpened()
    {
        if (copyActivityBase.openLevel > PersonControl.Instance.level)
        {
            string tips = string.Format(Config.GetDictionary(9602)._CN, copyActivityBase.openLevel);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, tips, Color.red, 0f);
            return false;
        }
        return true;
    }
}
