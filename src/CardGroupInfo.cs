/*
 * Draws a compact card-group row for the card detail popup, in green when the group is Active and
 * gray otherwise. Clicking it, when the player has reached the open level for the deck type,
 * stores the target type and group id in CardManager. It then brings up CardPanel's group view on
 * that group and hides the detail panel.
 */
using UnityEngine;
using selnero.message;

public class CardGroupInfo:PanelBase
{
    private Msg_CardGroupItem item;
    private string mName = "Name";
    private string mInfo = "Info";

    public override void Init()
    {
        AddSubObject<UILabel>(mName);
        AddSubObject<UILabel>(mInfo);
    }

    public void SetInfo(Msg_CardGroupItem item)
    {
        this.item = item;
        CardDeck deck = Config.GetCardDeck(item.Id);
        if (deck == null)
        {
            return;
        }

        UILabel name = FindSubObject<UILabel>(mName);
        UILabel info = FindSubObject<UILabel>(mInfo);

        if (item.Status == (int)State.Active)
        {
            name.color = Color.green;
            info.color = Color.green;
        }
        else
        {
            name.color = Color.gray;
            info.color = Color.gray;
        }

        name.text = deck.name;
        info.text = CardManager.Instance._AddAttrByOneGroup(item);
    }

    void OnClick()
    {
        CardDeck deck = Config.GetCardDeck(item.Id);
        if (deck == null)
        {
            return;
        }

        // openLv is indexed by deckType - 1, so deck types start at 1.
        if (PersonControl.Instance.level < CardManager.Instance.openLv[deck.deckType - 1])
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301825)._CN, Color.red, 0);
            return;
        }

        CardPanel panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
        if (panel != null)
        {
            // CardGroupPanel.Show and RefreshCur read these values to pick the tab and scroll to
            // the group. RefreshCur resets curTargetGroupId to 0 after use.
            CardManager.Instance.curTargetGroupType = deck.deckType;
            CardManager.Instance.curTargetGroupId = deck.id;
            // If the group panel is already visible, it is refreshed in place. Otherwise the open
            // type is set to group and choseToggle switches the panel over, with refresh set so
            // the group panel rebuilds on its next Show.
            if (panel.groupPanel != null && panel.groupPanel.IsShown)
            {
                panel.groupPanel.refresh = true;
                panel.groupPanel.Show(true);
                if (panel.detailPanel != null) { panel.detailPanel.Hide(true); }
            }
            else
            {
                CardPanel.openType = cardOpenType.group;
                if (panel.groupPanel != null)
                {
                    panel.groupPanel.refresh = true;
                }
                panel.choseToggle();
                if (panel.detailPanel != null) { panel.detailPanel.Hide(true); }
            }
        }
    }
}
