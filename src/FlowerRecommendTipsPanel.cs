/*
 * A confirm dialog that offers to add a player as a friend. setInfo stores the target guid and
 * name and sets the message text, so it must come after Init, which finds the label and hooks up
 * the OK and Cancel buttons. OK sends the friend request and then unloads the panel; Cancel only
 * unloads it.
 */
using UnityEngine;
using selnero.message;

public class FlowerRecommendTipsPanel : PanelBase
{
    const string mContentLabel = "Anchor_Center/ContentLabel";
    const string mOkButton = "Anchor_Bottom/0_OKButton";
    const string mCancelButton = "Anchor_Bottom/1_CancelButton";
    const string mButtonGrid = "Anchor_Bottom";

    UILabel content;
    /// <summary>
    /// Zero means no target has been set.
    /// </summary>
    long guid = 0;
    string name = string.Empty;
    public override void Init()
    {
        base.Init();
        content = AddSubObject<UILabel>(mContentLabel);
        UIEventListener.Get(AddSubObject<UIImageButton>(mOkButton).gameObject).onClick = OnBtnOkClick;
        UIEventListener.Get(AddSubObject<UIImageButton>(mCancelButton).gameObject).onClick = OnBtnCancelClick;
    }

    public void setInfo(long guid, string name, string str)
    {
        this.guid = guid;
        this.name = name;
        content.text = str;
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        // SwitchUI(true, false) is called only when GetPanel returns no RandListPanel for the rank
        // list panel.
        RandListPanel randPanel=UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel) as RandListPanel;
        if(randPanel!=null)
        {
            return;
        }
        UIUtility.SwitchUI(true, false);
    }

    void OnBtnOkClick(GameObject button)
    {
        // With no guid set, OK does nothing and the dialog stays open.
        if (guid == 0)
        {
            return;
        }
        FriendManager.Instance.AddFriend(guid, name, Enum_FriendType.ft_friend,Enum_FriendSubType.fst_normal, true);
        UnLoad(Panels.FlowerRecommendTipsPanel);
    }
    void OnBtnCancelClick(GameObject button)
    {
        UnLoad(Panels.FlowerRecommendTipsPanel);
    }
}
