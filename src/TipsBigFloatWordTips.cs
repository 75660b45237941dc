/*
 * Shows a timed coloured message on the panel named BigFloatWordTipPanel; that panel must be
 * found, since a null result would throw at the SetTips call.
 */
using UnityEngine;

public class TipsBigFloatWordTips : TipsBase
{
    const string FloatWordTipPanelName = "BigFloatWordTipPanel";

    public override PanelBase SetTips(string content, Color color, float time)
    {
        BigFloatWordTipPanel mTipPanel = UIControl.GetPanel(FloatWordTipPanelName) as BigFloatWordTipPanel;
        mTipPanel.SetTips(content, color, time);
        return mTipPanel;
    }
}
