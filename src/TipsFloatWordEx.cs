/*
 * Uses the FloatWordTipPanel type under the panel name FloatWordExTipPanel and calls SetPosition
 * before SetTips; that panel must be found.
 */
using UnityEngine;

public class TipsFloatWordEx : TipsBase
{
    const string FloatWordExTipPanelName = "FloatWordExTipPanel";

    public override PanelBase SetTips(string content, Color color, float time)
    {

        FloatWordTipPanel mTipPanel = UIControl.GetPanel(FloatWordExTipPanelName) as FloatWordTipPanel;
        mTipPanel.SetPosition();
        mTipPanel.SetTips(content, color, time);
        return mTipPanel;
    }

}
