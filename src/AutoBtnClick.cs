/*
 * Schedules one delayed call through Unity's Invoke to every callback added so far, passing each a
 * null GameObject.
 */
using System;
using UnityEngine;

public class AutoBtnClick : MonoBehaviour
{

    private event Action<GameObject> EventHandle;
    /// <summary>
    /// 按钮点击方法
    /// </summary>
    /// <param name="handle">点击执行的回调方法</param>
    /// <param name="delay">多少秒执行一次点击</param>
    public void AutoWorking(Action<GameObject> handle = null, float delay = 3f)
    {
        EventHandle += handle;
        // Invoke finds Doing by its name string, so renaming that method stops the call.
        Invoke("Doing", delay);
    }

    /// <summary>
    /// 执行
    /// </summary>
    private void Doing()
    {
        if (EventHandle != null)
            EventHandle((GameObject)null);
    }
}
