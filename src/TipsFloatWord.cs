/*
 * Shows a timed coloured message on the panel named FloatWordTipPanel; a missing panel would throw
 * at the SetTips call.
 */
using UnityEngine;

/// <summary>
/// 浮动确认栏
/// </summary>
public class TipsFloatWord : TipsBase
{
    const string FloatWordTipPanelName = "FloatWordTipPanel";

    public override PanelBase SetTips(string content, Color color, float time)
    {
        FloatWordTipPanel mTipPanel = UIControl.GetPanel(FloatWordTipPanelName) as FloatWordTipPanel;
        mTipPanel.SetTips(content, color, time);
        return mTipPanel;
    }
}
