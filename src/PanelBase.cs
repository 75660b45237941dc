using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every panel. PanelManager.LoadPanel (or LoadPanel&lt;T&gt; for a sub-panel) calls Init
/// once; Init binds the child widgets with AddSubObject, and later code finds them again by the same
/// path with FindSubObject. The Unity messages stay private, so that panels may declare their own
/// Awake, Start or OnEnable.
/// </summary>
public abstract class PanelBase : MonoBehaviour
{
    /// <summary>
    /// 面板是否显示
    /// </summary>
    public bool isShown = false;

    public bool IsShown
    {
        get { return isShown; }
    }

    // The widgets added by AddSubObject, by path; one path may hold several components.
    private Dictionary<string, List<Component>> subObjects = new Dictionary<string, List<Component>>();

    // Game time gathered towards the next SelfUpdatePreSecond.
    private float secondTimer = 0f;

    private const float tweenScaleTime = 0.2f;

    /// <summary>
    /// Finds the child at the relative path, gets its T (for Transform, the child itself) and
    /// registers it under the path. Null when the child or the component is missing.
    /// </summary>
    public T AddSubObject<T>(string path) where T : Component
    {
        Transform child = transform.Find(path);
        if (null == child)
        {
            return null;
        }

        T comp = child.GetComponent<T>();
        if (null == comp)
        {
            return null;
        }

        List<Component> list;
        if (!subObjects.TryGetValue(path, out list))
        {
            list = new List<Component>();
            subObjects.Add(path, list);
        }
        if (!list.Contains(comp))
        {
            list.Add(comp);
        }
        return comp;
    }

    /// <summary>
    /// Only finds what AddSubObject registered under the path; null otherwise.
    /// </summary>
    public T FindSubObject<T>(string path) where T : Component
    {
        List<Component> list;
        if (!subObjects.TryGetValue(path, out list))
        {
            return null;
        }
        for (int i = 0; i < list.Count; i++)
        {
            T comp = list[i] as T;
            if (null != comp)
            {
                return comp;
            }
        }
        // A path added under another type: the T on the same object (MainPanel's AutoBtn is added as
        // a UIToggle and found as its UIButton).
        return list.Count > 0 ? list[0].GetComponent<T>() : null;
    }

    public virtual void Init()
    {
        secondTimer = 0f;
    }

    public virtual void Show(bool active = true)
    {
        isShown = active;
        gameObject.SetActive(active);
    }

    /// <summary>
    /// disable false only clears the flag and leaves the object active (MainPanel hides that way).
    /// </summary>
    public virtual void Hide(bool disable = true)
    {
        isShown = false;
        if (disable)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Closes the panel registered under panelName: destroyed and removed from the manager.
    /// </summary>
    public virtual void UnLoad(string panelName)
    {
        UIControl.Instance.PanelManager.UnLoadPanel(panelName, true);
    }

    /// <summary>
    /// Scales the panel in from nothing; OnFinishTweenScale runs when the tween ends. Every caller
    /// passes false, and what true would change is not known.
    /// </summary>
    protected void ShowTweenScale(bool p)
    {
        TweenScale tween = UITweener.Begin<TweenScale>(gameObject, tweenScaleTime);
        tween.from = Vector3.zero;
        tween.to = Vector3.one;
        EventDelegate.Set(tween.onFinished, OnFinishTweenScale);
    }

    public virtual void OnFinishTweenScale()
    {
    }

    /// <summary>
    /// 每帧更新
    /// </summary>
    protected virtual void SelfUpdate()
    {
    }

    /// <summary>
    /// 每秒更新
    /// </summary>
    protected virtual void SelfUpdatePreSecond()
    {
    }

    protected virtual void SelfLateUpdate()
    {
    }

    /// <summary>
    /// Instantiates the prefab under parent and returns its T after Init; the caller shows it.
    /// </summary>
    public T LoadPanel<T>(GameObject parent, string prefabPath) where T : PanelBase
    {
        GameObject obj = NGUITools.AddChild(parent, Resources.Load(prefabPath) as GameObject);
        T panel = obj.GetComponent<T>();
        panel.Init();
        return panel;
    }

    void Update()
    {
        SelfUpdate();

        secondTimer += Time.deltaTime;
        if (secondTimer >= 1f)
        {
            secondTimer -= 1f;
            SelfUpdatePreSecond();
        }
    }

    void LateUpdate()
    {
        SelfLateUpdate();
    }
}
