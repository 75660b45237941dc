/*
 * Drives the confirm dialog on TipsPanel. SetTips stores the latest sure and cancel callbacks,
 * fills in the panel and shows it if it is not already visible. The OK and cancel handlers hide
 * the panel and then run the stored callback. Those handlers must run on the same instance that
 * stored the callbacks, which TipsManager ensures by sending both through one static instance.
 */
using System;
using UnityEngine;

public class TipsConfirm : TipsBase
{
    private event Action sureEventHandle;
    private event Action cancelEventHandle;
    const string TipsPanelName = "TipsPanel";

    public override PanelBase SetTips(string title, string content, ConfirmTipsType type, Action sureHandle = null, Action cancelHandle = null)
    {
        // Resetting before adding makes only the latest call's callbacks fire; a null argument
        // leaves that side empty. The callbacks are stored even when the panel lookup below fails.
        sureEventHandle = null;
        if (null != sureHandle)
        {
            sureEventHandle += sureHandle;
        }

        cancelEventHandle = null;
        if (null != cancelHandle)
        {
            cancelEventHandle += cancelHandle;
        }

        TipsPanel Tp = UIControl.GetPanel(TipsPanelName) as TipsPanel;
        if (Tp == null)
        {
            return null;
        }

        if (Tp.IsShown)
        {
            Tp.SetTipsUI(title, content, type);
            return Tp;
        }

        Tp.SetTipsUI(title, content,type);

        Tp.Show(true);
        return Tp;
    }

    public override void OnOKButtonClick(GameObject button)
    {
        TipsPanel Tp = UIControl.GetPanel(TipsPanelName) as TipsPanel;
        if (null != Tp)
        {
            Tp.HideEx();
        }

        if (sureEventHandle != null)
        {
            sureEventHandle();
        }
    }

    public override void OnCancelButtonClick(GameObject button)
    {
        TipsPanel Tp = UIControl.GetPanel(TipsPanelName) as TipsPanel;
        if (null != Tp)
        {
            Tp.HideEx();
        }

        if (cancelEventHandle != null)
        {
            cancelEventHandle();
        }
    }
}
