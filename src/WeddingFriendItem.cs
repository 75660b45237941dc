/*
 * Shows one friend in a list of wedding invitation candidates: level, name, intimacy bar, online
 * text, and whether that friend has already been invited. Init must run first to find the child
 * widgets. After that, SetFriendItem fills the row, and RefreshState only re-checks the invited
 * flag with the WeddingManager. Clicking invite does not act on its own; it passes this item to
 * every handler added through SetClickHanedle.
 */
using UnityEngine;
using System;

/// <summary>
/// 选择结婚对象面板列表好友列表项
/// </summary>
public class WeddingFriendItem : PanelBase
{
    private const string levelPath = "Labels/1_LevelLabel";
    private const string namePath = "Labels/2_NameLabel";
    private const string intimacyLabelPath = "Labels/3_IntimacyLabel";
    private const string intimacyMarkSpritePath = "Labels/3_IntimacyLabel/1_FriendFlag"; //键名不规范，只是为了适应界面设计给的
    private const string onlineLabelPath = "Labels/5_OnlineLabel";
    private const string statusLabelPath = "Labels/4_StatusLabel";
    private const string inviteButtonPath = "InvateButton";

    public delegate void ItemClickHandle(WeddingFriendItem item);
    private ItemClickHandle ClickHandle;

    private UILabel levelLabel;
    private UILabel nameLabel;
    private UILabel intimacyLabel;
    private UISprite intimacyMarkSprite;
    private UIPanel intimacyPanel;
    private UILabel onlineLabel;
    private UISprite statusSprite;
    private UIImageButton inviteButton;
    private selnero.message.Msg_FriendInfo friendInfo;

    public override void Init()
    {
        try
        {
            base.Init();
            levelLabel = this.AddSubObject<UILabel>(levelPath);
            nameLabel = this.AddSubObject<UILabel>(namePath);
            intimacyLabel = this.AddSubObject<UILabel>(intimacyLabelPath);
            intimacyMarkSprite = this.AddSubObject<UISprite>(intimacyMarkSpritePath);
            onlineLabel = this.AddSubObject<UILabel>(onlineLabelPath);
            statusSprite = this.AddSubObject<UISprite>(statusLabelPath);
            inviteButton = this.AddSubObject<UIImageButton>(inviteButtonPath);
            UIEventListener.Get(inviteButton.gameObject).onClick = OnInviteClick;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    public void SetFriendItem(selnero.message.Msg_FriendInfo friend)
    {
        friendInfo = friend;

        levelLabel.text = "Lv" + friendInfo.RoleLevel;
        nameLabel.text = friendInfo.FriendName;
        // RelationType 1 is the only case where the intimacy number is shown, but the fill bar is
        // set regardless.
        bool YES = friendInfo.RelationType == 1;

        NGUITools.SetActive(intimacyLabel.gameObject, YES);
        intimacyLabel.text = friendInfo.Intimacy.ToString();
        SetIntimacyFlagInfo(friendInfo.Intimacy);

        onlineLabel.text = friendInfo.IsOnline == 1 ? Config.GetDictionary(3107)._CN : Config.GetDictionary(3108)._CN;
        bool result = SHJXCORE.Singleton<WeddingManager>.Instance.IsAlreadyInvited(friendInfo.FriendGuid);
        // The invited marker and the invite button are mutually exclusive, so an already invited
        // friend cannot be invited again from this row.
        NGUITools.SetActive(statusSprite.gameObject, result);
        NGUITools.SetActive(inviteButton.gameObject, !result);
    }

    public void RefreshState()
    {
        // Relies on SetFriendItem having stored friendInfo first.
        bool result = SHJXCORE.Singleton<WeddingManager>.Instance.IsAlreadyInvited(friendInfo.FriendGuid);
        NGUITools.SetActive(statusSprite.gameObject, result);
        NGUITools.SetActive(inviteButton.gameObject, !result);
    }

    /// <summary>
    /// 设置进度条显示
    /// </summary>
    /// <param name="intimacy"></param>
    private void SetIntimacyFlagInfo(int intimacy)
    {
        // Finds the intimacy band containing the value. The band is the first threshold greater
        // than or equal to the value, or the entry before the first non-positive threshold after
        // index 0. The fill is the fraction of that band covered. For example, with thresholds
        // {100, 300, 600} and intimacy 150, the index is 1, the lower bound is 100, and the fill
        // is 50 / 200 = 0.25. If no case matches, the index stays 0 and the value is measured from
        // 0 against the first threshold.
        int length = Math.Min(FriendManager.Instance.IntimacyGroup.Length, FriendManager.Instance.IntimacyTitleArray.Length);

        //亲密度等级index
        int intimacyGradeIndex = 0;
        for (int i = 0; i < length; i++)
        {
            //获取所在读条位置
            if (intimacy <= FriendManager.Instance.IntimacyGroup[i])
            {
                intimacyGradeIndex = i;
                break;
            }
            else if (i > 0 && FriendManager.Instance.IntimacyGroup[i] <= 0)
            {
                //获取所在读条位置
                intimacyGradeIndex = i - 1;
                break;
            }
        }
        //所在读条位置的下限
        int lastIntimacy = intimacyGradeIndex == 0 ? 0 : FriendManager.Instance.IntimacyGroup[intimacyGradeIndex - 1];
        intimacyMarkSprite.fillAmount = (float)(intimacy - lastIntimacy) / (FriendManager.Instance.IntimacyGroup[intimacyGradeIndex] - lastIntimacy);
    }

    public selnero.message.Msg_FriendInfo GetFriendInfo()
    {
        return friendInfo;
    }

    public void SetClickHanedle(ItemClickHandle handle)
    {
        // Handlers accumulate with +=, so adding the same handler twice makes one click invoke it
        // twice.
        ClickHandle += handle;
    }

    private void OnInviteClick(GameObject button)
    {
        if (ClickHandle != null)
        {
            ClickHandle(this);
        }
    }
}
