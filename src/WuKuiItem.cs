/*
 * A copy scene list toggle: the first time it is selected it creates a PK panel under the root
 * given to InitCopyItem, and later selections reuse that panel. It shows the panel on selection
 * and hides it on deselection.
 */
using UnityEngine;
using SHJXCORE;

/// <summary>
/// 无救 界面item
/// </summary>

public class WuKuiItem : MonoBehaviour
{
    GameObject panelRoot;
    PanelBase copyPanelBase;
    UIToggle toggleButton;

    void Awake()
    {
        toggleButton = GetComponent<UIToggle>();
        EventDelegate.Add(toggleButton.onChange, OnToggleStatusChanged);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="root"></param>
    public void InitCopyItem(GameObject root)
    {
        panelRoot = root;
    }

    /// <summary>
    /// InitCopyItem must run before the first selection, since the panel is created as a child of
    /// panelRoot. UIToggle.current is the toggle that fired the change.
    /// </summary>
    public void OnToggleStatusChanged()
    {
        if (UIToggle.current.value)
        {
            if (copyPanelBase == null)
            {
                UnityEngine.GameObject prefab = Resources.Load("UI/Main/CopyScene/WuKuiPKPanel") as UnityEngine.GameObject;
                UnityEngine.GameObject newObj = NGUITools.AddChild(panelRoot, prefab);
                copyPanelBase = newObj.GetComponent<PanelBase>();
            }
        
            if (copyPanelBase != null)
            {
                copyPanelBase.Show(true);
            }

        }
        else
        {
            if (copyPanelBase != null)
            {
                copyPanelBase.Hide(true);
            }
        }
    }
}
