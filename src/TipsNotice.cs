/*
 * Pushes the text with type 1 to ScrollMSGPanel and returns null if that panel is not found.
 * TipsManager creates a new instance for each call, so the cached panel reference lasts only that
 * call.
 */
using UnityEngine;

public class TipsNotice : TipsBase
{
    const string ScrollMsgPanelName = "ScrollMSGPanel";

    private ScrollMSGPanel _ScrollMSGPanel;

    public override PanelBase SetTips(string content, Color color, float time)
    {
        if (null == _ScrollMSGPanel)
        {
            _ScrollMSGPanel = UIControl.Instance.PanelManager.GetPanel(ScrollMsgPanelName) as ScrollMSGPanel;
            if (null == _ScrollMSGPanel)
            {
                return null;
            }
        }
        _ScrollMSGPanel.PushMSG(content, 1, color);
        return _ScrollMSGPanel;
    }
}
