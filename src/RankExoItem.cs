/*
 * Renders one row of a ranking list, plus a small pop-up row of actions for the player in that
 * row. SelfInit must run first: it looks up the child widgets by path, gathers the labels that get
 * recolored and the top-three icons, and subscribes the handlers. UpdateInfo then fills the row
 * from a Msg_StandData, choosing columns and texts by the type passed to SelfInit, and keeps the
 * data in myData for the action handlers. Each handler hides the action row and ignores empty
 * rows. It also refuses to act on the local player with a floating tip; otherwise it hands the
 * player's Guid to another manager.
 */
using UnityEngine;
using System.Collections.Generic;
using Module;
using Module.Log;
using selnero.message;
using Shared;
using Shared.Table;

public class RankExoItem : PanelBase 
{
    private const string mRank = "Rand";

    private const string mName = "Name";

    private const string mCareer = "Career";

    private const string mLvl = "Lvl";

    private const string mMain = "Gang";

    private const string mTotalFightValue = "TotalFightValue";

    private const string mGang = "Main";

    private const string mButtons = "Buttons";

    private const string mAttr = "Buttons/ViewAttr";

    private const string mChat = "Buttons/Chat";

    private const string mMakeFriend = "Buttons/MakeFriend";

    private const string mSendFlower = "Buttons/SendFlower";

    private const string mBackBtn = "Buttons/Background";

    private const string mMe = "Me";

    private const string mVip = "VipIcon";

    private const string mTopThree = "Topthree";

    private UILabel rank;

    private UILabel nameLabel;

    private UILabel career;

    private UILabel lvl;

    private UILabel gang;

    private UILabel totalFightValue;

    private UILabel main;

    private Transform buttons;

    private UIToggle toggle;

    private UIButton attr;

    private UIButton chat;

    private UIButton makeFriend;

    private Transform backBtn;

    private UIButton sendFlower;

    private UISprite vipIcon;

    private Transform me;

    private Transform topThree; //前三名

    /// <summary>
    /// Filled in SelfInit from the children of topThree in hierarchy order; ShowTopIcon indexes it
    /// with 0 to 2 for ranks 1 to 3.
    /// </summary>
    private List<Transform> topList = new List<Transform>();//前三名的图标
    
    /// <summary>
    /// Layout selector set once by SelfInit. UpdateInfo and OnClick treat 2 and 12 alike, 3 and 4
    /// each change one column, and every other value takes the general layout.
    /// </summary>
    private int type;

    /// <summary>
    /// Row data last passed to UpdateInfo, or null after an empty update; the button handlers read
    /// Guid, Name, CareerId and SexId from it.
    /// </summary>
    Msg_StandData myData;
    
    /// <summary>
    /// Labels recolored for the top three, filled in the order rank, name, career, lvl, gang,
    /// totalFightValue; main is looked up but not added, so it keeps its own color.
    /// </summary>
    List<UILabel> allLabel = new List<UILabel>();

	/// <summary>
	/// Must be called before UpdateInfo, IsMe or any click, since those use the references cached
	/// here.
	/// </summary>
	public void SelfInit(int type) 
    {
        this.type = type;
        rank = AddSubObject<UILabel>(mRank);
        allLabel.Add(rank);
        nameLabel = AddSubObject<UILabel>(mName);
        allLabel.Add(nameLabel);
        career = AddSubObject<UILabel>(mCareer);
        allLabel.Add(career);
        lvl = AddSubObject<UILabel>(mLvl);
        allLabel.Add(lvl);
        gang = AddSubObject<UILabel>(mMain);
        allLabel.Add(gang);
        totalFightValue = AddSubObject<UILabel>(mTotalFightValue);
        allLabel.Add(totalFightValue);
        main = AddSubObject<UILabel>(mGang);
        buttons = AddSubObject<Transform>(mButtons);
        // The toggle is read from this row's own object, not from a child path like the other
        // widgets.
        toggle = GetComponent<UIToggle>();
        attr = AddSubObject<UIButton>(mAttr);
        chat = AddSubObject<UIButton>(mChat);
        makeFriend = AddSubObject<UIButton>(mMakeFriend);
        backBtn = AddSubObject<Transform>(mBackBtn);
        sendFlower = AddSubObject<UIButton>(mSendFlower);
        vipIcon = AddSubObject<UISprite>(mVip);
        me = AddSubObject<Transform>(mMe);
        topThree = AddSubObject<Transform>(mTopThree);
        //加载子物体
        for (int i = 0; i < topThree.childCount; i++)
        {  
            topList.Add(topThree.GetChild(i));
        } 
        

        // The back button, the toggle turning off and each action button all hide the same buttons
        // transform.
        UIEventListener.Get(backBtn.gameObject).onClick += OnBtnBackClick;
        EventDelegate.Add(toggle.onChange, OnToggleChange);
        EventDelegate.Add(attr.onClick, OnSelfClick);
        EventDelegate.Add(chat.onClick, OnChatClick);
        EventDelegate.Add(makeFriend.onClick, OnMakeFriendClick);
        EventDelegate.Add(sendFlower.onClick, OnSendFlowerClick);

	}

    /// <summary>
    /// Used for an empty row: hides the VIP icon and the me marker and blanks every label text.
    /// Label colors and the rank or top-three visibility stay as the previous UpdateInfo left them.
    /// </summary>
    private void SetDefault()
    {
        NGUITools.SetActive(vipIcon.gameObject, false);
        NGUITools.SetActive(me.gameObject, false);
        //默认值
        if (rank != null)
        {
            rank.text = string.Empty;
        }

        if (nameLabel != null)
        {
            nameLabel.text = string.Empty;
        }

        if (career != null)
        {
            career.text = string.Empty;
        }

        if (lvl != null)
        {
            lvl.text = string.Empty;
        }

        if (gang != null)
        {
            gang.text = string.Empty;
        }

        if (main != null)
        {
            main.text = string.Empty;
        }

        if (totalFightValue != null)
        {
            totalFightValue.text = string.Empty;
        }
    }

    /// <summary>
    /// rankNum is the 1-based position shown in the row. A null data blanks the row through
    /// SetDefault and clears myData, so later button clicks return early.
    /// </summary>
    public void UpdateInfo(int rankNum, Msg_StandData data)
    {
        if (data == null)
        {
            myData = null;
            SetDefault();
            return;
        }
       
        myData = data;

        if (totalFightValue != null)
        {
            // The fight value column is shown only for type 4 and the gang column only for other
            // types, so when both labels exist exactly one of them is visible.
            NGUITools.SetActive(totalFightValue.gameObject, type == 4);
        }

        if (gang != null)
        {
            NGUITools.SetActive(gang.gameObject, type != 4);
        }
        //前三名特殊显示
        if (rankNum == 1 || rankNum == 2 || rankNum == 3)
        {
            // Ranks 1 to 3 replace the numeric rank label with the top-three icon group; any other
            // rank, including 0 or negatives, shows the number.
            NGUITools.SetActive(rank.gameObject, false);
            NGUITools.SetActive(topThree.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(rank.gameObject, true);
            NGUITools.SetActive(topThree.gameObject, false);
        }
	//显示前3名label和背景颜色
	if (rankNum == 1)
        {
	    // Rank 1 uses icon 0 and colorList[0]; ranks 2 and 3 follow with index 1 and 2, so
	    // colorList needs at least three entries.
	    ShowTopIcon(0);
	    for (int i = 0; i < allLabel.Count; i++)
            {
		if (allLabel[i] != null)
                {
	       		allLabel[i].color = RandListDataModle.Instance.colorList[0];
		}
	    }
        }
        else if (rankNum == 2)
        {
	    ShowTopIcon(1);    
	    for (int i = 0; i < allLabel.Count; i++)
            {
		if (allLabel[i] != null)
                {
	       		allLabel[i].color = RandListDataModle.Instance.colorList[1];
		}
	    }
        }
        else if (rankNum == 3)
        {
	    ShowTopIcon(2);
	    for (int i = 0; i < allLabel.Count; i++)
            {
		if (allLabel[i] != null)
                {
	       		allLabel[i].color = RandListDataModle.Instance.colorList[2];
		}
	    }
        }
	else
        {
		for (int i = 0; i < allLabel.Count; i++)
            	{
		if (allLabel[i] != null)
                {
	       		// Rows below the top three set their labels to white, which also clears a color
	       		// set by an earlier update of this row.
	       		allLabel[i].color = Color.white;
		}
	    }
	}



        // Types 2 and 12 hide the VIP icon and fill columns differently: career shows a camp name,
        // and the gang label shows CareerId and VipLv joined by a slash, e.g. CareerId 3 and VipLv
        // 5 give "3/5". totalFightValue is not written here.
        if (type == 2 || type == 12)
        {
            NGUITools.SetActive(vipIcon.gameObject, false);
            if (rank != null)
            {
                rank.text = rankNum + string.Empty;
            }

            if (nameLabel != null)
            {
                nameLabel.text = data.Name;
            }

            if (career != null)
            {
                career.color = Color.white;
                career.text = UIUtility.GetCampNameById(data.CampId, true);
            }

            if (lvl != null)
            {
                // The level text is a configured format string with Level as its first argument.
                lvl.text = string.Format(Config.GetDictionary(3082)._CN, data.Level);
            }

            if (gang != null)
            {
                gang.text = data.CareerId + "/" + data.VipLv;
            }

            if (main != null)
            {
                main.text = data.Value + string.Empty;
            }

        }
        else
        {
            // The VIP icon is shown first and hidden again when VipLv is 0; otherwise its sprite
            // name is built from the level, e.g. VipLv 7 selects "VIP7".
            NGUITools.SetActive(vipIcon.gameObject, true);
            if (data.VipLv == 0)
            {
                NGUITools.SetActive(vipIcon.gameObject, false);
            }
            else
            {
                vipIcon.spriteName = "VIP" + data.VipLv;
            }
            if (rank != null)
            {
                rank.text = rankNum + string.Empty;
            }

            if (nameLabel != null)
            {
                nameLabel.text = data.Name;
            }

            if (career != null)
            {
                // CareerId is used directly as an index into ProfessionName.
                career.text = GameDefines.ProfessionName[data.CareerId];
            }

            if (lvl != null)
            {
                lvl.text = string.Format(Config.GetDictionary(3082)._CN, data.Level);
            }

            if (gang != null)
            {
                // Only type 3 shows a gang name, with a dashed placeholder when GangName is empty;
                // other types blank the label.
                if (type == 3)
                {
                    gang.text = data.GangName == string.Empty ? "------" : data.GangName;
                }
                else
                {
                    gang.text = string.Empty;
                }
            }

            if (main != null)
            {
                main.text = data.Value + string.Empty;
            }

            if (totalFightValue != null)
            {
                totalFightValue.text = data.CombatPower + string.Empty;
            }
        }

    }

    /// <summary>
    /// Shows the marker for the local player's row; SetDefault hides it again on an empty update.
    /// </summary>
    public void IsMe (bool isMe)
    {
        NGUITools.SetActive(me.gameObject, isMe);
    }

    /// <summary>
    /// Only turning the toggle off hides the actions; turning it on does not show them.
    /// </summary>
    void OnToggleChange()
    {
        if (toggle.value == false)
        {
            NGUITools.SetActive(buttons.gameObject, false);
        }
    }

    void OnBtnBackClick(GameObject button)
    {
        NGUITools.SetActive(buttons.gameObject, false);
    }

    /// <summary>
    /// Asks for the other player's details by Guid; clicking one's own row shows a red floating tip
    /// instead.
    /// </summary>
    void OnSelfClick()
    {
        NGUITools.SetActive(buttons.gameObject, false);
        if (myData == null)
        {
            return;
        }
        if (myData.Guid == PersonControl.Instance.guid)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6880)._CN, Color.red, 0);
            return;
        }

        SpriteManager.Instance.AskOtherPlayerInfoInClient(myData.Guid);
    }

    void OnChatClick()
    {
        NGUITools.SetActive(buttons.gameObject, false);

        if (myData == null)
        {
            return;
        }
        if (myData.Guid == PersonControl.Instance.guid)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6881)._CN, Color.red, 0);
            return;
        }

        // When the rank list panel is found, it is unloaded before the private chat opens.
        RandListPanel panle = UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel) as RandListPanel;
        if (panle != null)
        {
            panle.UnLoad(Panels.RankListPanel);
        }
        IChatManager.ShowPersonChatChannel(myData.Guid, myData.Name);
    }

    /// <summary>
    /// Opens the flower-giving panel for this row's player, with the same empty and self checks as
    /// the other actions.
    /// </summary>
    void OnSendFlowerClick()
    {
        NGUITools.SetActive(buttons.gameObject, false);

        if (myData == null)
        {
            return;
        }
        if (myData.Guid == PersonControl.Instance.guid)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6882)._CN, Color.red, 0);
            return;
        }

        FriendManager.Instance.ShowGiveFlowerPanel(myData.Guid, myData.Name, myData.CareerId, myData.SexId);
    }

    void OnMakeFriendClick()
    {
        NGUITools.SetActive(buttons.gameObject, false);

        if (myData == null)
        {
            return;
        }
        if (myData.Guid == PersonControl.Instance.guid)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6883)._CN, Color.red, 0);
            return;
        }

        // Requests a normal friend entry for this row's player.
        FriendManager.Instance.AddFriend(myData.Guid, myData.Name, Enum_FriendType.ft_friend, Enum_FriendSubType.fst_normal, true);
    }

    /// <summary>
    /// Toggles the action row for this entry; for types 2 and 12 the row never opens, so those
    /// layouts offer no actions from here.
    /// </summary>
    void OnClick()
    {
        if (type == 2 || type == 12)
        {
            return;
        }

        if (buttons.gameObject.activeSelf)
        {
            NGUITools.SetActive(buttons.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(buttons.gameObject, true);
        }
    }    
    //显示前3名图标
     private void ShowTopIcon(int rankNum)
     {
        // Shows only the icon at index rankNum and hides the rest; an index outside topList hides
        // all of them.
        for ( int i = 0; i < topList.Count; i++)
        {
            if ( i == rankNum )
            {
                NGUITools.SetActive(topList[i].gameObject, true);
            }
            else
            {
                NGUITools.SetActive(topList[i].gameObject, false);
            }
        }
     }  
     
}
