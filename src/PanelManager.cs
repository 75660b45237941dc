using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理器基类
/// Holds a stage's panels by name. Init(None) leaves the UI root, its camera at uiCameraPath and
/// the effect and higher-UI cameras in place; the stage's subclass then loads its own panels, and
/// every panel loaded after the stage Init (Init with another SecendLevelUIType) is a second-level
/// one, closed by HideAllSecendLevelUI.
/// </summary>
public abstract class PanelManager
{
    // since ui only support one camera, this string is used to set ui camera object
    protected const string uiCameraPath = "/UI Root/Camera";

    private const string uiRootName = "UI Root";
    private const string effectCameraName = "EffectCamera";
    private const string otherUICameraName = "OtherUICamera";

    private Dictionary<string, PanelBase> panels = new Dictionary<string, PanelBase>();

    // The names the stage Init loaded; the other names are second-level panels.
    private List<string> stagePanels = new List<string>();
    private bool stageInitDone = false;

    public virtual void Init(UIControl.SecendLevelUIType st = UIControl.SecendLevelUIType.None)
    {
        if (st != UIControl.SecendLevelUIType.None)
        {
            return;
        }

        GameObject uiCameraObj = GameObject.Find(uiCameraPath);
        if (null == uiCameraObj)
        {
            UIPanel rootPanel = NGUITools.CreateUI(false, LayerMask.NameToLayer(GameDefines.LayerNGUI));
            rootPanel.name = uiRootName;

            UIRoot uiRoot = rootPanel.gameObject.GetComponent<UIRoot>();
            uiRoot.scalingStyle = UIRoot.Scaling.FixedSizeOnMobiles;
            uiRoot.manualHeight = Screen.height > 640 ? 768 : 640;
            uiRoot.minimumHeight = Screen.height > 640 ? 768 : 640;
            uiRoot.maximumHeight = 768;

            uiCameraObj = GameObject.Find(uiCameraPath);
        }
        Transform rootTrans = uiCameraObj.transform.parent;

        // create effect camera
        Transform effectCameraTrans = rootTrans.Find(effectCameraName);
        if (null == effectCameraTrans)
        {
            GameObject effectCameraObj = new GameObject(effectCameraName);
            effectCameraObj.layer = LayerMask.NameToLayer(GameDefines.LayerNGUI);
            effectCameraObj.transform.parent = rootTrans;
            Camera effectCamera = effectCameraObj.AddComponent<Camera>();
            effectCamera.clearFlags = CameraClearFlags.Depth;
            effectCamera.cullingMask = 1 << LayerMask.NameToLayer(GameDefines.LayerEffect);
            effectCamera.orthographic = true;
            effectCamera.orthographicSize = 1f;
            effectCamera.nearClipPlane = -10;
            effectCamera.farClipPlane = 10;
            effectCamera.depth = 2f;

            GameObject lightPanel = Resources.Load<GameObject>("UI/LightPanel");
            if (null != lightPanel)
            {
                NGUITools.AddChild(effectCameraObj, lightPanel);
            }
            effectCameraTrans = effectCameraObj.transform;
        }

        // the higher ui camera, its events off until ShowHigherUICamera
        Transform otherUICameraTrans = rootTrans.Find(otherUICameraName);
        if (null == otherUICameraTrans)
        {
            GameObject otherUICameraObj = new GameObject(otherUICameraName);
            otherUICameraObj.layer = LayerMask.NameToLayer(GameDefines.LayerNGUI);
            otherUICameraObj.transform.parent = rootTrans;
            Camera otherCamera = otherUICameraObj.AddComponent<Camera>();
            otherCamera.clearFlags = CameraClearFlags.Depth;
            otherCamera.cullingMask = 1 << LayerMask.NameToLayer(GameDefines.LayerHigherUI);
            otherCamera.orthographic = true;
            otherCamera.orthographicSize = 1f;
            otherCamera.nearClipPlane = -10;
            otherCamera.farClipPlane = 10;
            otherCamera.depth = 3f;

            UICamera uiCamera = otherUICameraObj.AddComponent<UICamera>();
            uiCamera.enabled = false;
            otherUICameraTrans = otherUICameraObj.transform;
        }

        UIControl.CameraUI = uiCameraObj.GetComponent<Camera>();
        UIControl.CameraUIFx = effectCameraTrans.GetComponent<Camera>();
        UIControl.CameraHigherUI = otherUICameraTrans.GetComponent<Camera>();
        UIControl.CameraUI.clearFlags = CameraClearFlags.Depth;
    }

    /// <summary>
    /// Called by UIControl once the stage Init has returned: the panels loaded so far are the
    /// stage's own.
    /// </summary>
    public void EndStageInit()
    {
        stageInitDone = true;
    }

    /// <summary>
    /// Instantiates the prefab at path under parent (the UI camera when null), at local z, calls
    /// its panel's Init once and registers it as name; showPanelInit shows it. A name already
    /// loaded keeps its panel, which is only shown when showPanelInit is set.
    /// </summary>
    protected PanelBase LoadPanel(string path, string name, Transform parent = null, float z = 0f, bool showPanelInit = false)
    {
        PanelBase panel = GetPanel(name);
        if (null == panel)
        {
            if (null == parent)
            {
                parent = GameObject.Find(uiCameraPath).transform;
            }
            GameObject obj = NGUITools.AddChild(parent.gameObject, Resources.Load(path) as GameObject);
            obj.transform.localPosition = new Vector3(0f, 0f, z);

            panel = obj.GetComponent<PanelBase>();
            if (null == panel)
            {
                Debug.LogError("PanelManager.LoadPanel: " + path + " carries no panel");
                Object.Destroy(obj);
                return null;
            }
            panels[name] = panel;
            if (!stageInitDone && !stagePanels.Contains(name))
            {
                stagePanels.Add(name);
            }
            panel.Init();
        }

        if (showPanelInit)
        {
            panel.Show(true);
        }
        return panel;
    }

    public PanelBase GetPanel(string name)
    {
        PanelBase panel;
        if (null != name && panels.TryGetValue(name, out panel))
        {
            return panel;
        }
        return null;
    }

    public T GetPanel<T>(string name) where T : PanelBase
    {
        return GetPanel(name) as T;
    }

    public void HideAllPanel(bool disable)
    {
        foreach (PanelBase panel in new List<PanelBase>(panels.Values))
        {
            if (null != panel)
            {
                panel.Hide(disable);
            }
        }
    }

    /// <summary>
    /// Closes every second-level panel but the one named except: unloaded, or only hidden when
    /// unload is false.
    /// </summary>
    public void HideAllSecendLevelUI(bool unload = true, string except = "")
    {
        foreach (string name in new List<string>(panels.Keys))
        {
            if (stagePanels.Contains(name) || name == except)
            {
                continue;
            }
            if (unload)
            {
                UnLoadPanel(name, true);
            }
            else if (null != GetPanel(name))
            {
                GetPanel(name).Hide(true);
            }
        }
    }

    /// <summary>
    /// Removes the name; destroy also destroys its object, otherwise the panel is hidden. Nothing
    /// for a name not loaded.
    /// </summary>
    public void UnLoadPanel(string name, bool destroy)
    {
        PanelBase panel = GetPanel(name);
        if (!panels.Remove(name))
        {
            return;
        }
        if (null == panel)
        {
            return;
        }
        if (destroy)
        {
            panel.isShown = false;
            Object.Destroy(panel.gameObject);
        }
        else
        {
            panel.Hide(true);
        }
    }

    /// <summary>
    /// Unloads a panel so that the next Init of its type loads a new one.
    /// </summary>
    public void UnLoadMainPanel(string name)
    {
        UnLoadPanel(name, true);
    }

    /// <summary>
    /// Destroys every panel and empties the registry; the UI root stays.
    /// </summary>
    public virtual void Release()
    {
        foreach (PanelBase panel in panels.Values)
        {
            if (null != panel)
            {
                Object.Destroy(panel.gameObject);
            }
        }
        panels.Clear();
        stagePanels.Clear();
    }
}
