/*
 * Base class for UI panels that bind their child controls by field name in Awake and pass Unity
 * lifecycle callbacks to overridable hooks. The isEnabled flag guards OnEnable and OnDisable so
 * that onActive and onSleep alternate, and setting Data triggers onData.
 */
using System;
using UnityEngine;


/// <summary>
/// 带数据绑定的UI基类
/// </summary>
/// 
public abstract class BaseUI<T> : PanelBase, IBaseUI
{
    public bool HideMainUI
    {
        get { return hideMainUI; }
    }

    protected bool hideMainUI = false;
    protected bool isBindComplete;
    public void Awake()
    {

        bind();
    }
    bool isEnabled = false;
    public void OnEnable()
    {
        // Only a panel under a root named "UI Root" activates, and CheckEnable runs this same
        // check again on demand.
        if (isEnabled || transform.root.name != "UI Root") return;
        isEnabled = true;
        onActive();
    }
	public void CheckEnable()
	{
		OnEnable ();
	}
    public void OnDisable()
    {
        if (!isEnabled) return;
        isEnabled = false;
        onSleep();
    }
    public void OnDestroy()
    {
        onDispose();
    }
    bool binded = false;
    public bool Binded
    {
        get{return binded;}
    }
    /// <summary>
    /// 绑定自身控件
    /// </summary>
    public void bind(GameObject source = null)
    {
        // Binding is one-time, so a second call throws.
        if (binded)
        {
            throw new Exception(ToString() + "已经绑定过资源");
        }
        if (source == null)
        {
            source = gameObject;
        }
        // Searches up to two levels below the source for children named after this object's
        // fields.
        this.bindResource(source, 2);
        binded = true;
        onBindComplete();
    }

    private T data;
    public T Data
    {
        get { return data; }
        set
        {
            data = value;
            onData();
        }
    }
    /// <summary>
    /// Casts the untyped value to T, so a value of another type throws InvalidCastException.
    /// </summary>
    public void SetData(object data)
    {
        Data = (T)data;
    }

    protected virtual void onBindComplete()
    {
        isBindComplete = true;
    }

    protected virtual void onData()
    {
    }

    protected virtual void onActive()
    {
    }

    protected virtual void onSleep()
    {
    }

    protected virtual void onDispose()
    {
        isBindComplete = false;
    }

}
public interface IBaseUI
{
    void SetData(object data);
    void bind(GameObject source = null);
    void CheckEnable();
    bool HideMainUI { get; }
}
