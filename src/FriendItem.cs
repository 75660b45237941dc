/*
 * One row of a friend list. SetFriendItem copies a Msg_FriendInfo into the level, name, gang,
 * career, combat power and online labels, and dims all six to half alpha when the friend is
 * offline. For friend-type relations it also shows the intimacy bar. SetIntimacyFlagInfo maps the
 * intimacy value onto the FriendManager.IntimacyGroup thresholds to choose a title and fill the
 * bar sprites. Clicking the bar opens a tip panel, and clicking that panel hides it. Owners
 * subscribe through SetClickHanedle and receive this item when the row is clicked.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;

// 好友条目
public class FriendItem : PanelBase
{
    public delegate void ItemClickHandle(FriendItem item);
    ItemClickHandle ClickHandle;

    const string levelPath = "Labels/1_LevelLabel";
    const string namePath = "Labels/2_NameLabel";
    const string gangNamePath = "Labels/3_GangLabel";
    const string careerPath = "Labels/4_CareerLabel";
    const string intimacyLabelPath = "Labels/5_IntimacyLabel";
    const string fightPath = "Labels/6_FightLabel";
    const string intimacyTipPanelPath = "Labels/7_IntimacyPanel";
    const string intimacyTipLabelPath = "Labels/7_IntimacyPanel/1_IntimacyLabel";
    const string onlineLabelPath = "Labels/5_OnlineLabel";

    UILabel levelLabel;
    UILabel nameLabel;
    UILabel gangNameLabel;
    UILabel careerLabel;
    Transform intimacyLabel;
    UILabel fightValLabel;
    UIPanel intimacyTipPanel;
    UILabel intimacyTipLabel;
    UILabel onlineLabel;

    Msg_FriendInfo friendInfo;
    /// <summary>
    /// Holds one sprite per child of the intimacy bar. Index i is paired with IntimacyGroup[i] when
    /// fill amounts are computed.
    /// </summary>
    List<UISprite> intimacySpriteList = new List<UISprite>();
    #region 系统函数

    public override void Init()
    {
        // A UnityException during lookup is logged, and every field after the failing lookup stays
        // null.
        try
        {
            base.Init();

            levelLabel = AddSubObject<UILabel>(levelPath);
            nameLabel = AddSubObject<UILabel>(namePath);
            gangNameLabel = AddSubObject<UILabel>(gangNamePath);
            careerLabel = AddSubObject<UILabel>(careerPath);
            intimacyLabel = AddSubObject<Transform>(intimacyLabelPath);
            UIEventListener.Get(intimacyLabel.gameObject).onClick = OnShowIntimacyPanel;
            for (int i = 0; i < intimacyLabel.transform.childCount; i++)
            {
                intimacySpriteList.Add(intimacyLabel.GetChild(i).GetComponent<UISprite>());
            }
            fightValLabel = AddSubObject<UILabel>(fightPath);

            intimacyTipPanel = AddSubObject<UIPanel>(intimacyTipPanelPath);
            UIEventListener.Get(intimacyTipPanel.gameObject).onClick = OnIntimacyPanelClose;
            intimacyTipLabel = AddSubObject<UILabel>(intimacyTipLabelPath);
            onlineLabel = AddSubObject<UILabel>(onlineLabelPath);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.InputBoundsLog);
        }
    }

    #endregion

    public void SetFriendItem(Msg_FriendInfo friend)
    {
        friendInfo = friend;

        levelLabel.text = "Lv" + friend.RoleLevel;
        nameLabel.text = friend.FriendName;
        gangNameLabel.text = string.IsNullOrEmpty(friend.GangName) ? "——" : friend.GangName;
        // CareerId indexes ProfessionName directly, so it must be a valid index into that array.
        careerLabel.text = GameDefines.ProfessionName[friend.CareerId];
        fightValLabel.text = friend.CombatPower > 0 ? friend.CombatPower.ToString() : "——";
        // Dictionary entries 3107 and 3108 supply the text for IsOnline equal to 1 and for any
        // other value.
        onlineLabel.text = friend.IsOnline == 1 ? Config.GetDictionary(3107)._CN : Config.GetDictionary(3108)._CN;

        // For friend-type relations the online label is hidden and the intimacy bar is shown; for
        // any other relation type it is the reverse.
        bool isOnline = friend.RelationType != (int)Enum_FriendType.ft_friend;
        bool isMarried = friend.RelationType == (int)Enum_FriendType.ft_friend;

        NGUITools.SetActive(onlineLabel.gameObject, isOnline);
        NGUITools.SetActive(intimacyLabel.gameObject, isMarried);

        // Runs before the block below, which can overwrite the tip text with a title chosen by a
        // different rule.
        SetIntimacyFlagInfo(friend.Intimacy);

        if (friend.RelationType == (int)Enum_FriendType.ft_friend)
        {
            // flag becomes one past the first index whose threshold is non-negative while the next
            // one is zero or less. For example, IntimacyGroup {100, 300, 0} gives flag 2. If no
            // such pair exists, flag stays 0.
            int flag = 0;
            for (int i = 0; i < FriendManager.Instance.IntimacyGroup.Length - 1; i++)
            {
                if (FriendManager.Instance.IntimacyGroup[i] >= 0
                    && FriendManager.Instance.IntimacyGroup[i + 1] <= 0)
                {
                    flag = i + 1;
                    break;
                }
            }

            // For marriage sub-types the tip text is replaced by this flag-based title.
            if (friend.RelationSubType == (int)Enum_FriendSubType.fst_marriage)
            {
                intimacyTipLabel.text = string.Format("{0}：{1}",
                    FriendManager.Instance.IntimacyTitleArray[flag],
                    friendInfo.Intimacy);
            }
            else if (friend.RelationSubType == (int)Enum_FriendSubType.fst_marriage)
            {
                intimacyTipLabel.text = string.Format("{0}：{1}",
                    FriendManager.Instance.IntimacyTitleArray[flag],
                    friendInfo.Intimacy);
            }
        }

        // A friend counts as online only when IsOnline is exactly 1; any other value dims the row
        // to half alpha.
        levelLabel.alpha = friend.IsOnline == 1 ? 1 : 0.5f;
        nameLabel.alpha = friend.IsOnline == 1 ? 1 : 0.5f;
        gangNameLabel.alpha = friend.IsOnline == 1 ? 1 : 0.5f;
        careerLabel.alpha = friend.IsOnline == 1 ? 1 : 0.5f;
        fightValLabel.alpha = friend.IsOnline == 1 ? 1 : 0.5f;
        onlineLabel.alpha = friend.IsOnline == 1 ? 1 : 0.5f;
    }

    private void SetIntimacyFlagInfo(int intimacy)
    {
        // The scan stops at the shorter of the two arrays so the title index stays in range.
        int maxZoneLength = System.Math.Min(FriendManager.Instance.IntimacyGroup.Length,
                                     FriendManager.Instance.IntimacyTitleArray.Length);
        int index = 0;
        // index is the first zone whose threshold is at least the intimacy, or, past index 0, the
        // zone just before the first non-positive threshold. With IntimacyGroup {100, 300, 0}:
        // intimacy 50 gives 0, 250 gives 1, and 500 reaches the 0 at i = 2 and gives 1. If neither
        // case is hit, index stays 0.
        for (int i = 0; i < maxZoneLength; ++i)
        {
            if (intimacy <= FriendManager.Instance.IntimacyGroup[i])
            {
                index = i;
                break;
            }
            else if (i > 0 && FriendManager.Instance.IntimacyGroup[i] <= 0)
            {
                index = i - 1;
                break;
            }
        }
        // friendInfo is set by SetFriendItem before this runs; without it nothing is updated.
        if (friendInfo != null)
        {
            intimacyTipLabel.text = string.Format("{0}：{1}", 
                FriendManager.Instance.IntimacyTitleArray[index], 
                friendInfo.Intimacy);
            // The sprite name depends only on the relation sub-type, so every segment uses the
            // same sprite.
            string spriteName = FriendManager.Instance.GetIntimacySpriteName(friendInfo.RelationSubType);

            for (int i = 0; i < intimacySpriteList.Count; ++i)
            {
                intimacySpriteList[i].spriteName = spriteName;
                // Segment i spans IntimacyGroup[i-1] to IntimacyGroup[i], with segment 0 starting
                // at 0. With {100, 300} and intimacy 200, segment 0 gets 2.0 and segment 1 gets
                // 0.5; the value is not clamped here. The bar needs no more segments than
                // IntimacyGroup has entries.
                int lowerIntimacy = (i == 0) ? 0 : FriendManager.Instance.IntimacyGroup[i - 1];
                float fillAmount = ((float)(intimacy - lowerIntimacy)) / ((float)(FriendManager.Instance.IntimacyGroup[i] - lowerIntimacy));
                intimacySpriteList[i].fillAmount = fillAmount;
            }
        }
    }

    public Msg_FriendInfo GetFriendInfo()
    {
        return friendInfo; 
    }
    /// <summary>
    /// Each call adds another listener with +=, and OnDestroy clears them all.
    /// </summary>
    public void SetClickHanedle(ItemClickHandle handle)
    {
        ClickHandle += handle;
    }

    /// <summary>
    /// NGUI sends OnClick to this object when the row is clicked, and every listener receives this
    /// item.
    /// </summary>
    void OnClick()
    {
        if (ClickHandle != null)
        {
            ClickHandle(this);
        }
    }

    #region UI事件
    void OnShowIntimacyPanel(GameObject button)
    {
        NGUITools.SetActive(intimacyTipPanel.gameObject, true);
    }

    void OnIntimacyPanelClose(GameObject button)
    {
        NGUITools.SetActive(intimacyTipPanel.gameObject, false);
    }
    #endregion


    #region 释放
    void OnDestroy()
    {
        ClickHandle = null;
    }
    #endregion
}
