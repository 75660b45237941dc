/*
 * Base for tip handlers, in which every method does nothing and each SetTips returns null. A
 * subclass overrides only the overloads it supports, and the other overloads show nothing.
 */
using UnityEngine;
using System;


public class TipsBase
{
    public virtual PanelBase SetTips(string content, Color color, float time)
    {
        return null;
    }

    public virtual PanelBase SetTips(string title, string content, ConfirmTipsType type, Action sureHandle = null, Action cancelHandle = null)
    {
        return null;
    }

    public virtual void OnOKButtonClick(GameObject button)
    {
    }

    public virtual void OnCancelButtonClick(GameObject button)
    {
    }
}
