/*
 * Shows a mission tip label on a timer. SetTips sets the text and cancels any pending timers, so
 * the latest call decides the timing. Type 1 shows the tip after one second and hides it a second
 * later. Type 2 shows it at once, fades it out over one second after a one-second wait, then hides
 * it.
 */
using UnityEngine;

public class MissionTipsPanel : PanelBase
{
    private const string mMissionTipLabel = "Label";

    public override void Init()
    {
        base.Init();

        AddSubObject<UILabel>(mMissionTipLabel);
    }

    public override void Show(bool active)
    {
        // Each show starts at 0.8 alpha and tweens to full opacity over 0.1 seconds.
        GetComponent<UIPanel>().alpha = 0.8f;
        TweenAlpha.Begin(gameObject, 0.1f, 1.0f);

        base.Show(active);
    }

    public void SetTips(string content, int type)
    {
        CancelInvoke("LateShow");
        CancelInvoke("LateHide");
        CancelInvoke("LateSet");

        UILabel label = FindSubObject<UILabel>(mMissionTipLabel);
        if (null != label)
        {
            label.text = content;
        }

        // Any type other than 1 or 2 only updates the text and leaves visibility unchanged.
        if (type == 1)
        {
            Invoke("LateShow", 1.0f);
        }
        else if (type == 2)
        {
            Show(true);
            Invoke("LateSet", 1.0f);
        }
    }

    private void LateShow()
    {
        Show(true);

        Invoke("LateHide", 1.0f);
    }

    private void LateSet()
    {
        TweenAlpha.Begin(gameObject, 1.0f, 0.0f);

        Invoke("LateHide", 1.0f);
    }

    private void LateHide()
    {
        Hide(true);
    }
}
