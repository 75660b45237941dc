/*
 * Card type filter tab: Init names the GameObject after the type, sets its sprite from
 * cardTypeNames indexed by type, and hooks the toggle. Turning the toggle on makes the card info
 * panel show that type.
 */
using UnityEngine;
using selnero.message;

public class CardTypeItem : PanelBase {
    public int Type { get; set; }
    private UIToggle toggle;

    private string mBg = "Bg";

    public void Init(int type) {
        Type = type;
        var bg = AddSubObject<UISprite>(mBg);

        name = type + "";
        bg.spriteName = CardManager.Instance.cardTypeNames[type];

        toggle = GetComponent<UIToggle>();
        EventDelegate.Add(toggle.onChange, OnToggleChange);
    }

    private void OnToggleChange() {
        if (toggle.value) {
            var cardPanel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
            if (cardPanel != null && cardPanel.infoPanel != null) {
                cardPanel.infoPanel.RefreshCur(Type);
            }
        }

    }
}
