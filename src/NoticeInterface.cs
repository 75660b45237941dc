/*
 * Static helpers that forward item gains, system messages, scrolling messages, batch requests and
 * text prompts to UI panels found by name. Each panel is looked up through
 * UIControl.Instance.PanelManager on first use and kept in a static field for later calls. If the
 * lookup fails, the call is dropped without feedback and the lookup is tried again on the next
 * call. The overloads without a colour use white, and BatchPanelShow without parameters passes
 * null.
 */
using UnityEngine;

public class NoticeInterface
{
    /// <summary>
    /// These caches are shared by all callers and are set only after a successful lookup.
    /// </summary>
    static GotItemPanel _GotItemPanel = null;
    static SysMSGPanel _SysMSGPanel;
    static BatchPanel _BatchPanel;
    static ScrollMSGPanel _ScrollMSGPanel;
    static UserInputPanel _UserInputPanel;
    public static void GotNewItemShow(int ItemID)
    {
        if (null == _GotItemPanel)
        {
            _GotItemPanel = UIControl.Instance.PanelManager.GetPanel("GotItemPanel") as GotItemPanel;
            if (null == _GotItemPanel)
            {
                return;
            }
        }
        
        _GotItemPanel.ShowItem(ItemID);
    }

    public static void SystemMSGShow(string MSG)
    {
        SystemMSGShow(MSG, UnityEngine.Color.white);
    }

    public static void SystemMSGShow(string MSG, Color Colour)
    {
        if (null == _SysMSGPanel)
        {
            _SysMSGPanel = UIControl.Instance.PanelManager.GetPanel("SysMSGPanel") as SysMSGPanel;
            if (null == _SysMSGPanel)
            {
                return;
            }
        }
        _SysMSGPanel.PushMSG(MSG, Colour);
    }

    public static void ScrollMSGShow(string MSG, int type)
    {
        ScrollMSGShow(MSG, type, UnityEngine.Color.white);
    }

    /// <summary>
    /// type is passed on unchanged; TipsNotice pushes to the same ScrollMSGPanel with type 1.
    /// </summary>
    public static void ScrollMSGShow(string MSG, int type, UnityEngine.Color Colour)
    {
        if (null == _ScrollMSGPanel)
        {
            _ScrollMSGPanel = UIControl.Instance.PanelManager.GetPanel("ScrollMSGPanel") as ScrollMSGPanel;
            if (null == _ScrollMSGPanel)
            {
                return;
            }
        }

        _ScrollMSGPanel.PushMSG(MSG, type, Colour);
    }

    public static void BatchPanelShow(BatchPanel.BatchCallBack cb)
    {
        BatchPanelShow(cb, null);
    }

    public static void BatchPanelShow(BatchPanel.BatchCallBack cb, BatchPanel.BatchPanelParam Param)
    {
        if (null == _BatchPanel)
        {
            _BatchPanel = UIControl.Instance.PanelManager.GetPanel("BatchPanel") as BatchPanel;
            if (null == _BatchPanel)
            {
                return;
            }
        }

        _BatchPanel.ShowMe(cb, Param);
    }

    public static void UserInputShow(string MSG, UserInputPanel.OnClickCallback onClickOk, UserInputPanel.OnClickCallback onClickCancle)
    {
        if (null == _UserInputPanel)
        {
            _UserInputPanel = UIControl.Instance.PanelManager.GetPanel("UserInputPanel") as UserInputPanel;
            if (null == _UserInputPanel)
            {
                return;
            }
        }

        _UserInputPanel.SetInputPanel(MSG, onClickOk,onClickCancle);
    }
}
