/*
 * Base class for pop-up panels that puts a background layer behind the panel and tracks open
 * panels in a shared list, which decides whether the main UI is shown. Init must run exactly once
 * before HasOverLayer can toggle the layer. onActive and onSleep add the panel to
 * BaseUIStaticVars.list_openedPanel or remove it, then work out main UI visibility again.
 */
using UnityEngine;

/// <summary>
/// 弹出面板基类
/// </summary>

public abstract class BasePopPanel<T> : BaseUI<T>
{
    
    protected GameObject overLayer;
    protected GameObject btn_close;
    private bool hasInit = false;
    private bool hasOverLayer = true;

    /// <summary>
    /// 背景色块
    /// </summary>
    protected bool HasOverLayer
    {
        set
        {
            hasOverLayer = value;
            // The layer object does not exist before Init, so only the flag is stored here, and
            // Init applies it later.
            if (hasInit)
            {
                overLayer.SetActive(value);
            }
        }
        get { return hasOverLayer; }
    }

    public override void Init()
    {
        if (hasInit)
        {
            throw new System.Exception("BasePopPanel has arleady Init.");
        }
        base.Init(); 

        //load BG
        if (null == BaseUIStaticVars.prefab_overLayer)
        {
            // The prefab is loaded once and cached in the shared static, so later panels reuse it.
            BaseUIStaticVars.prefab_overLayer = Resources.Load("UI/Main/Pk/PopPanelBG") as GameObject;
        }
        //生成实例
        overLayer = Instantiate(BaseUIStaticVars.prefab_overLayer) as GameObject;
        overLayer.transform.parent = this.transform;
        overLayer.transform.localPosition = new Vector3(0, 0, -1);
        overLayer.transform.localScale = new Vector3(3, 3, 1);
        UISprite overLayerSprite = overLayer.GetComponent<UISprite>();
        overLayerSprite.depth = -100;
        // The sprite and the collider are sized at twice the screen, so a 1920x1080 screen gives
        // 3840x2160.
        overLayerSprite.width = Screen.width * 2;
        overLayerSprite.height = Screen.height * 2;
        //让整个背景能接收鼠标事件
        BoxCollider boxCollider = this.gameObject.GetComponent<BoxCollider>();
        if (boxCollider == null)
        {
            boxCollider = this.gameObject.AddComponent<BoxCollider>();
        }
        boxCollider.size = new Vector3(Screen.width * 2, Screen.height * 2, 1); ;
        hasInit = true;
        // Every pop panel asks for the main UI to be hidden while it is open.
        hideMainUI = true;
        // Assigning the property again after hasInit is set pushes the stored flag onto the new
        // layer.
        HasOverLayer = HasOverLayer;
        // 调整UIPanel层次
        UIPanel panel = this.GetComponent<UIPanel>();
        if (null == panel)
        {
            Logger.LogError("未绑定UIPanel组件", this);
        }
        else if (panel.depth < 2)
        {
            panel.depth = 2;
        }
    }

    protected virtual void btn_closeClickHandler(GameObject button)
    {
        Close();
    }

    public virtual void Open()
    {
        this.Show(true);
    }

    public virtual void Close()
    {
        Hide(true);
        
    }

    protected override void onActive()
    {
        base.onActive();
        // The IndexOf check stops the panel from being listed twice if it is activated again.
        if (BaseUIStaticVars.list_openedPanel.IndexOf(this) < 0)
        {
            BaseUIStaticVars.list_openedPanel.Add(this);
        }
        BasePopPanel<T>.checkShowMainUI();
    }

    protected override void onSleep()
    {
        base.onSleep();
        BaseUIStaticVars.list_openedPanel.Remove(this);
        BasePopPanel<T>.checkShowMainUI();
    }

    /// <summary>
    /// If any open panel has HideMainUI set, the main UI is switched off. If none does, including
    /// when the list is empty, it is switched back on.
    /// </summary>
    private static void checkShowMainUI()
    {
        foreach (IBaseUI ui in BaseUIStaticVars.list_openedPanel)
        {
            if (ui.HideMainUI)
            {
                UIUtility.SwitchUI(false, false);
                return;
            }
        }
        UIUtility.SwitchUI(true, false);
    }
}
