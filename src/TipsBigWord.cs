/*
 * Shows a timed coloured message on the panel named BigWordTipPanel; that panel must be found,
 * since a null result would throw at the SetTips call.
 */
using UnityEngine;

public class TipsBigWord : TipsBase
{
    const string BigWordTipPanelName = "BigWordTipPanel";
    
    public override PanelBase SetTips(string content, Color color, float time)
    {
        BigWordTipPanel mBigWordTipPanel = UIControl.GetPanel(BigWordTipPanelName) as BigWordTipPanel;
        mBigWordTipPanel.SetTips(content, color, time);
        return mBigWordTipPanel;
    }
}
