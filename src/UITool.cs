/*
 * Two groups of helpers. Extension methods find a child by name through
 * BlackTechnology.SearchChild and then set a UILabel text or UISprite name, attach click handlers,
 * or reparent an object. Static helpers wrap UIControl.Instance.PanelManager to get, open, hide or
 * fill panels and to toggle the WaitLoadingPanel overlay.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using PathologicalGames;

public static class UITool
{
    /// <summary>
    /// Throws if the child or its UILabel is missing, or if text is null, because text.ToString()
    /// is called on it.
    /// </summary>
    public static void SetUILabel(this MonoBehaviour obj, string childName, object text)
    {
        obj.SearchChild(childName).GetComponent<UILabel>().text = text.ToString();
    }
    public static void SetSpriteName(this MonoBehaviour obj, string childName, string spriteName)
    {
        obj.SearchChild(childName).GetComponent<UISprite>().spriteName = spriteName;
    }

    public static UIEventListener getUIEventListener(this GameObject go)
    {
        return UIEventListener.Get(go);
    }
    public static UIEventListener getUIEventListener(this Component component)
    {
        return component.gameObject.getUIEventListener();
    }


    /// <summary>
    /// Uses +=, so each call adds another handler. Calling it twice makes one click run the handler
    /// twice.
    /// </summary>
    public static void AddButtonClick(this MonoBehaviour obj, string childName, UIEventListener.VoidDelegate handler)
    {
        GameObject btn = obj.SearchChild(childName).gameObject;
        UIEventListener.Get(btn).onClick += handler;
    }

    /// <summary>
    /// Unlike SetUILabel, a missing child returns null instead of throwing. The depth value is
    /// passed through to BlackTechnology.SearchChild unchanged.
    /// </summary>
    public static T GetChildComponent<T>(this MonoBehaviour obj, string childName, int recursivelyDepth = -1) where T : Component
    {
        GameObject childObject = obj.SearchChild(childName, recursivelyDepth);
        if (null == childObject)
        {
            return null;
        }

        return childObject.GetComponent<T>();
    }
    public static GameObject SearchChild(this GameObject obj, string childName, int recursivelyDepth = -1)
    {
        var tfChild = BlackTechnology.SearchChild(obj.transform, childName, recursivelyDepth);
        // Converts the found Transform to its GameObject and returns null when no child matched.
        return tfChild == null ? null : tfChild.gameObject;
    }
    /// <summary>
    /// Resets local position and scale but leaves rotation unchanged. In contrast,
    /// UIUtility.AddUIChild also resets rotation.
    /// </summary>
    public static void AddChild(this GameObject parent, GameObject child, bool resetTransform = true)
    {
        var tf = child.transform;
        tf.parent = parent.transform;
        if (resetTransform)
        {
            //设置为1
            tf.localPosition = Vector3.zero;
            tf.localScale = Vector3.one;
        }

        //设置启用
        child.BroadcastMessage("CheckEnable", SendMessageOptions.DontRequireReceiver);
    }

    public static GameObject SearchChild(this MonoBehaviour obj, string childName, int recursivelyDepth = -1)
    {
        return obj.gameObject.SearchChild(childName, recursivelyDepth);
    }

    /// <summary>
    /// 获得panel
    /// </summary>
    /// <param name="panelName"></param>
    public static PanelBase GetPanel(string panelName)
    {
        return UIControl.Instance.PanelManager.GetPanel(panelName);
    }

    /// <summary>
    /// 打开UI面板
    /// </summary>
    /// <param name="panelName"></param>
    public static PanelBase OpenPanel(string panelName, bool closeOther=true)
    {
        // With closeOther set, every panel is hidden first, and only then is the requested panel
        // shown. The result of GetPanel is used without a null check.
        if (closeOther)
        {
            CloseAllPanel();
        }

        PanelBase pl = GetPanel(panelName);
        pl.Show(true);

        return pl;
    }

    /// <summary>
    /// 打开UI面板并设置数据
    /// </summary>
    /// <param name="panelName"></param>
    public static PanelBase OpenPanelWithData(string panelName,object data=null, bool closeOther = true)
    {
        // Data is passed before OpenPanel runs, so it is already set when Show is called. A panel
        // that does not implement IBaseUI receives no data and gives no warning.
        IBaseUI bui = GetPanel(panelName) as IBaseUI;
        if (bui != null)
            bui.SetData(data);
        return OpenPanel(panelName, closeOther);
    }

    /// <summary>
    /// 关闭UI面板
    /// </summary>
    public static void ClosePanel(string panelName)
    {
        UIControl.Instance.PanelManager.GetPanel(panelName).Hide(true);
    }

    /// <summary>
    /// 关闭所有UI面板
    /// </summary>
    public static void CloseAllPanel()
    {
        UIControl.Instance.PanelManager.HideAllPanel(true);
    }

    /// <summary>
    /// 给按钮添加监听事件
    /// </summary>
    /// <param name="button"></param>
    /// <param name="e"></param>
    public static void AddButtonEvent(MonoBehaviour button, UIEventListener.VoidDelegate e)
    {
        // Unlike AddButtonClick, a null button is logged as an error instead of throwing.
        if (button == null)
        {
            LogManager.Log("Add Event Button Is Null!", LogType.Error);
            return;
        }

        UIEventListener.Get(button.gameObject).onClick += e;
    }


    /// <summary>
    /// 进入场景后打开一个缓冲层，缓冲层才可以操作
    /// </summary>
    public static void EnterSceneReady(bool isEnter)
    {
        PanelBase loadingPanel = UIControl.Instance.PanelManager.GetPanel("WaitLoadingPanel");
        if (loadingPanel != null)
        {
            // Entering shows the overlay only when it is not already shown. Leaving hides it
            // unconditionally. A missing overlay panel makes both cases do nothing.
            if (isEnter)
            {
                if (!loadingPanel.IsShown)
                {
                    loadingPanel.Show(true);
                }
            }
            else
            {
                loadingPanel.Hide(true);
            }
        }
    }
}
