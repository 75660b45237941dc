/*
 * One row of the gift picker. It shows a member's name, job, level, MemberAttr, VIP icon, online
 * or last-seen text and a new-member mark, all coloured by status. Its toggle reports each change
 * through onSelectOnePlayer; if that callback returns false, the toggle is switched back off.
 */
using System;
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class GangDistributePanelItem : PanelBase{
	private const string memNameLabelPath = "1_Labels/1_Name";
    private const string memJobLabelPath = "1_Labels/2_Job";
    private const string memLevelLabelPath = "1_Labels/3_Level";
    private const string memContributionLabelPath = "1_Labels/4_Contribution";
    private const string memLastLogoutTimeLabelPath = "1_Labels/5_LastLogoutTime";

    private const string newMarkObjPath = "2_NewMark";
    private const string memVipIconSpritePath = "3_VipIcon";

	private UIToggle curToggle;

    public Msg_GangMember curItemInfo { get; set; }
    private GameObject newMarkObj;
    /// <summary>
    /// Returning false refuses the change, and the row then clears its toggle.
    /// </summary>
    public delegate bool SelectPanelDelegate(long playerId, bool bAdd);
    public SelectPanelDelegate onSelectOnePlayer;
    private UILabel memNameLabel;
    private UILabel memJobLabel;
    private UILabel memLevelLabel;
    private UILabel memContributionLabel;
    private UILabel memLastLogoutTimeLabel;
    private UISprite memVipIconSprite;

	public override void Init()
	{
		try
		{
			base.Init();
			newMarkObj = AddSubObject<Transform>(newMarkObjPath).gameObject;
			memNameLabel = AddSubObject<UILabel>(memNameLabelPath);
			memJobLabel = AddSubObject<UILabel>(memJobLabelPath);
			memLevelLabel = AddSubObject<UILabel>(memLevelLabelPath);
			memContributionLabel = AddSubObject<UILabel>(memContributionLabelPath);
			memLastLogoutTimeLabel = AddSubObject<UILabel>(memLastLogoutTimeLabelPath);
			memVipIconSprite = AddSubObject<UISprite>(memVipIconSpritePath);

			curToggle = GetComponent<UIToggle>();
			EventDelegate.Add(curToggle.onChange, OnToggleClick);
        }
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Exception);
		}
	}

	public void SetDataInfo(Msg_GangMember info, bool bSelected)
	{
		try
		{
			curItemInfo = info;
			memNameLabel.text = info.MemberName;
			memJobLabel.text = GangManager.Instance.GetGangJobName(info.MemberJob);
            memLevelLabel.text = info.MemberLevel.ToString();
            memContributionLabel.text = info.MemberAttr.ToString();
            if (memVipIconSprite != null)
            {
                NGUITools.SetActive(memVipIconSprite.gameObject, info.VipLevel > 0);
                // The sprite name is "VIP" plus the level; the icon is hidden for level zero or
                // below.
                memVipIconSprite.spriteName = "VIP" + info.VipLevel;
            }
			// The server timestamp is in milliseconds; dividing by 1000 gives seconds, which are
			// compared with InGangTime and LastLogin below.
			long nowTime = TimeStamp.ServerNowTimeStamp/1000;
			if(info.IsLogin == 1)
			{
				memLastLogoutTimeLabel.text = Config.GetDictionary(3107)._CN;
			}
			else
			{
				// The offline time is the gap between now and LastLogin, both converted through
				// TimeStamp.GetNormalTime. A gap of zero or less is raised to 1 second before
				// formatting.
				TimeSpan lastSpan = TimeStamp.GetNormalTime(nowTime.ToString())-TimeStamp.GetNormalTime(info.LastLogin.ToString());
				float day = (float)lastSpan.TotalSeconds;
				day = day > 0 ? day : 1;
				memLastLogoutTimeLabel.text = TimeStamp.GetFormatStrTime(day,1)+Config.GetDictionary(3117)._CN;
			}
            SetTextColor(info);
            if (newMarkObj != null)
            {
                // The new mark shows when the member joined less than 604800 seconds (seven days)
                // ago.
                NGUITools.SetActive(newMarkObj, (nowTime - info.InGangTime) < 3600*24*7);
            }
            // In NGUI, changing value raises onChange, which runs OnToggleClick and the picker
            // callback with the value just set.
            curToggle.value = bSelected;
        }
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Exception);
		}
    }

    private void SetTextColor(Msg_GangMember info)
    {
        try {
            Color color = Color.white;
            // For online members, your own row is light blue and rows with a job value below
            // GANG_JOB_COMMON are yellow; other online rows stay white. Offline rows are dark
            // grey.
            if (info.IsLogin == 1) {
                if (info.MemberGuid == PersonControl.Instance.guid) {
                    color = new Color(80f / 255f, 245f / 255f, 1f);
                }
                else if (info.MemberJob < (int)Enum_GangJobType.GANG_JOB_COMMON) {
                    color = Color.yellow;
                }
            }
            else {
                color = new Color(79f / 255f, 78f / 255f, 90f / 255f, 1f);
            }

            memNameLabel.color = color;
            memJobLabel.color = color;
            memLevelLabel.color = color;
            memContributionLabel.color = color;
            memLastLogoutTimeLabel.color = color;
        }
        catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    void OnToggleClick()
    {
        // UIToggle.current is the toggle raising onChange; if the picker refuses the change, the
        // toggle is reset to false.
        if (onSelectOnePlayer != null && !onSelectOnePlayer(curItemInfo.MemberGuid, UIToggle.current.value))
        {
            curToggle.value = false;
        }
    }

}
