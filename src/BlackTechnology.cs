/*
 * Reflection helpers that fill a script's GameObject and Component fields from child objects with
 * the same names, plus a depth-limited child search over Transforms. bindResource walks every
 * instance field, public or not, and finds a child through UITool.SearchChild. For a field named
 * X, it hooks a method named XClickHandler to that child's onClick.
 */
using UnityEngine;
using System;
using System.Reflection;

/// <summary>
/// 扩展黑科技
/// </summary>
public static class BlackTechnology
{
    static readonly Type tp_GameObject = typeof(GameObject);
    static readonly Type tp_Component = typeof(Component);
    static readonly BindingFlags bindFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    /// <summary>
    /// 绑定对象所对应的Unity对象
    /// </summary>
    public static void bindResource(this object target, GameObject source, int recursivelyDepth = 2)
    {
        Type tp = target.GetType();
        //绑定该脚本所有成员
        foreach (FieldInfo fi in tp.GetFields(bindFlags))
        {
            //跳过已有的
            object _v = fi.GetValue(target);
            // Fields that already hold a value are skipped. The "null" string test also catches
            // destroyed Unity objects, whose ToString returns "null".
            if (_v != null && _v.ToString() != "null") continue;

            Type m_fp = fi.FieldType;
            string m_name = fi.Name;

            //检查是否是支持绑定的类型
            if (m_fp == tp_GameObject || m_fp.IsSubclassOf(tp_Component))
            {
                //查找对应名称的游戏对象
                GameObject target_go = UITool.SearchChild(source, m_name, recursivelyDepth);
                if (null != target_go)
                {
                    if (m_fp == tp_GameObject)
                    {
                        fi.SetValue(target, target_go);
                    }
                    else
                    {
                        // The child must carry a component of the field's type. If it has none,
                        // the field stays empty, but the click handler is still attached.
                        Component target_c = target_go.GetComponent(m_fp);
                        if (target_c != null)
                        {
                            fi.SetValue(target, target_c);
                        }
                    }
                    //成员名称
                    MethodInfo cb_mi = tp.GetMethod(m_name + "ClickHandler", bindFlags);
                    if (cb_mi != null)
                    {
                        // Because throwOnBindFailure is false, a method whose signature does not
                        // match VoidDelegate gives null instead of throwing, and the else branch
                        // logs it.
                        UIEventListener.VoidDelegate _delegate = (UIEventListener.VoidDelegate)Delegate.CreateDelegate(typeof(UIEventListener.VoidDelegate), target, cb_mi, false);
                        if (_delegate != null)
                        {
                            UIEventListener.Get(target_go).onClick += _delegate;
                        }
                        else
                        {
                            Logger.LogWarning(target, "绑定回调[" + cb_mi.Name + "]失败");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 搜索子节点
    /// </summary>
    public static Transform SearchChild(this Transform obj, string childName, int recursivelyDepth = -1)
    {
        if (string.IsNullOrEmpty(childName)) { return null; }
        return doSearchChild(obj, childName, recursivelyDepth);
    }

    private static Transform doSearchChild(Transform obj, string childName, int recursivelyDepth)
    {
        // A direct child with the name is returned before any deeper search.
        Transform _g = obj.FindChild(childName);
        if (null != _g) { return _g; }

        // Depth 0 stops here. A negative depth never reaches 0, so it searches the whole subtree.
        // Depth 2 checks children, then grandchildren at depth 1, then great-grandchildren at
        // depth 0.
        if (recursivelyDepth != 0)
        {
            if (recursivelyDepth > 0) recursivelyDepth--;
            foreach (Transform t in obj.transform)
            {
                //遍历子物体
                _g = doSearchChild(t, childName, recursivelyDepth);
                if (_g != null) return _g;
            }
        }

        return null;
    }
}
