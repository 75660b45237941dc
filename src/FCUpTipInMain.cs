/*
 * Plays a combat-power increase popup. SetCombatPowerLabel shows the old value and the difference,
 * and half a second later a GameTimer callback lets Update count the label up by seven per frame.
 * When the count reaches the new value, or after two seconds, EndShow sets the final number, adds
 * a scale tween, and schedules FinishShow two seconds later. FinishShow hides the numbers and, if
 * the main panel is shown, loads an effect that flies to the main panel's combat-power label.
 * Reset cancels pending timers, the invoke and the tween so that a new call can restart the
 * sequence.
 */
using UnityEngine;

public class FCUpTipInMain : PanelBase
{
    private const string mCombatPowerLabel = "InfoParent/CombatPowerLabel";
    private const string mValueLabel = "InfoParent/ValueLabel";
    private const string mInfoParent = "InfoParent";
    private const string mEffectParent = "EffectParent";

    private const float MaxShowTime = 2.0f;

    private const int ChangeNumPerFrame = 30;

    private const int ChangeNumSpeed = 7;
    //战斗力Label
    private UILabel combatPowerLabel;
    //差值Label
    private UILabel valueLabel;
    //之前战斗力数量
    private int lastCombatPower;
    //现在战斗力数量
    private int currentCombatPower;

    private bool bInit = false;

    private TweenScale tw;

    private Transform infoParent;
    private Transform effectParent;

    GameObject effectObj;
    bool bCreateEffect = false;

    void Awake()
    {
        try
        {
            Transform child = transform.FindChild(mCombatPowerLabel);
            if (null != child)
            {
                combatPowerLabel = child.GetComponent<UILabel>();
            }
            child = transform.FindChild(mValueLabel);
            if (null != child)
            {
                valueLabel = child.GetComponent<UILabel>();
            }

            infoParent = transform.FindChild(mInfoParent);
            effectParent = transform.FindChild(mEffectParent);

            // The panel is moved left by 90 and down by 192 on screens at least 640 pixels tall,
            // and down by 160 on shorter ones.
            float offsetHeight = Screen.height >= 640 ? 192 : 160;

            transform.localPosition -= new Vector3(90, offsetHeight, 0);

            HideEx();
        }
        catch (UnityException err)
        {
            LogManager.Log("FCUpTipInMain,Awake Error: " + err.StackTrace, LogType.Error);
        }
    }

    void Update()
    {
        try
        {
            if (bInit)
            {
                // Counting by 7 can overshoot: from 100 toward 110 the label shows 107, then 114,
                // and on the next frame EndShow corrects it to 110. The Reset inside EndShow
                // clears bInit, so this branch ends after one call.
                if (currentCombatPower > lastCombatPower)
                {
                    lastCombatPower += ChangeNumSpeed;
                    if (null != combatPowerLabel)
                    {
                        combatPowerLabel.text = lastCombatPower + string.Empty;
                    }
                }
                //数值上涨到正确值
                else
                {
                    EndShow();
                }
            }
        }
        catch (UnityException err)
        {
            LogManager.Log("FCUpTipInMain,Update Error: " + err.StackTrace, LogType.Error);
        }
    }

    public override void Hide(bool disable)
    {

    }

    //设置初始化战斗力数值
    public void SetCombatPowerLabel(int lastCombatPower, int currentCombatPower)
    {
        try
        {
            NGUITools.SetActive(effectParent.gameObject, false);
            NGUITools.SetActive(infoParent.gameObject, true);

            this.lastCombatPower = lastCombatPower;
            this.currentCombatPower = currentCombatPower;

            if (null != combatPowerLabel)
            {
                combatPowerLabel.text = lastCombatPower + string.Empty;
            }

            if (null != valueLabel)
            {
                //物品使用前后的战斗力差值
                valueLabel.text = (currentCombatPower - lastCombatPower).ToString();
            }

            // The start delay is registered with GameTimer, and Reset removes it by the same
            // delegate, so a refresh during the delay drops the old start.
            GameTimer.GetMe().AddTimer(StartShow, 0.5f, -1);
            bCreateEffect = true;
        }
        catch (UnityException err)
        {
            LogManager.Log("FCUpTipInMain,SetCombatPowerLabel Error: " + err.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Used while a show may be running: Reset stops the count, the time-limit invoke, the pending
    /// timers and the tween before the new values restart the sequence.
    /// </summary>
    public void RefeshCombatPowerLabel(int lastCombatPower, int currentCombatPower)
    {
        //首先停止当前战斗力变化特效
        Reset();
        //重新初始化战斗力数值
        SetCombatPowerLabel(lastCombatPower, currentCombatPower);
    }

    //开始
    void StartShow()
    {
        // From here Update counts every frame. The MaxShowTime invoke stops a large gap from being
        // animated to the end, because EndShow then jumps straight to the final value.
        bInit = true;
        //最大时长
        Invoke("EndShow", MaxShowTime);
    }

    //正常结束
    void EndShow()
    {
        try
        {
            // Reset cancels the pending time-limit invoke, so EndShow does not run a second time
            // after Update has already called it.
            Reset();
            
            //负数不正常情况
            if (lastCombatPower != currentCombatPower)
            {
                lastCombatPower = currentCombatPower;
                if (null != combatPowerLabel)
                {
                    combatPowerLabel.text = lastCombatPower + string.Empty;
                }
            }

            // The tween grows the label to 1.2 times its size over 0.3 seconds. FinishScale then
            // rewinds it and changes its target to normal size and its duration to 0.1 seconds.
            tw = combatPowerLabel.gameObject.AddComponent<TweenScale>();
            tw.to = Vector3.one * 1.2f;
            tw.duration = 0.3f;
            EventDelegate.Add(tw.onFinished, FinishScale);

            GameTimer.GetMe().AddTimer(FinishShow, 2, -1);
        }
        catch (UnityException err)
        {
            LogManager.Log("FCUpTipInMain,EndShow Error: " + err.StackTrace, LogType.Error);
        }
    }

    void FinishScale()
    {
        if (null != tw)
        {
            tw.ResetToBeginning();
            tw.to = Vector3.one;
            tw.duration = 0.1f;
        }
    }

    /// <summary>.
    /// 动画结束
    /// </summary>
    void FinishShow()
    {
        Reset();
        NGUITools.SetActive(infoParent.gameObject, false);
        MainPanel mPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        //MainPanel是显示状态
        if (null != mPanel && mPanel.IsShown)
        {
            // The effect holder is created only when none exists, so a second FinishShow while one
            // is in flight adds no extra effect.
            if (null == effectObj)
            {
                effectObj = new GameObject("FCUpeffectObj");
                effectObj.transform.parent = effectParent.transform;
                effectObj.transform.localPosition = Vector3.zero;
                effectObj.transform.localScale = Vector3.one;
                NGUITools.SetActive(effectParent.gameObject, true);

                ResourceManager.Instance.CreateGameObjectAsync(1212,
                    (tblId, obj, param) =>
                    {
                        // The load is asynchronous. If FinishEffect has already destroyed the
                        // holder when the asset arrives, the loaded object is destroyed instead of
                        // attached.
                        if (null != obj)
                        {
                            if (null != effectObj)
                            {
                                GameObject go = obj as GameObject;
                                go.transform.parent = effectObj.transform;
                                go.transform.localPosition = Vector3.zero;
                                go.transform.localScale = Vector3.one;

                                NGUITools.SetLayer(go, LayerMask.NameToLayer(GameDefines.LayerEffect));

                                //跳跃到主界面战斗力标签位置播放移动动画
                                iTween.MoveTo(effectObj, iTween.Hash("position", mPanel.GetFightLabelObj().transform.position,
                                    "easetype", iTween.EaseType.easeInQuad, "time", 0.5f));

                                // The move lasts 0.5 seconds, and this timer destroys the holder
                                // together with its child effect at about the time the move ends.
                                GameTimer.GetMe().AddTimer(FinishEffect, 0.5f, 1);
                            }
                            else
                            {
                                Object.Destroy(obj);
                            }
                        }
                    },
                    null, transform);
            }
        }
        else
        {
            // When the main panel is not shown, any leftover effect holder is removed instead.
            FinishEffect();
        }
    }

    void FinishEffect()
    {
        if (null != effectObj)
        {
            Object.Destroy(effectObj);
        }
    }
    /// <summary>
    /// 隐藏
    /// </summary>
    void HideEx()
    {
        // Hide is overridden to do nothing, so this is the path that actually hides the popup;
        // Awake calls it at start-up.
        isShown = false;
        transform.gameObject.SetActive(false);
        bCreateEffect = false;
    }

    //清空战斗力变化信息
    void Reset()
    {
        try
        {
            bInit = false;

            GameTimer.GetMe().DelTimer(StartShow);
            GameTimer.GetMe().DelTimer(FinishShow);
            CancelInvoke("EndShow");

            // Destroying the tween mid-animation would leave the label scaled, so its scale is
            // restored as well.
            if (null != tw)
            {
                EventDelegate.Remove(tw.onFinished, FinishScale);
                DestroyImmediate(tw);
                tw = null;
                combatPowerLabel.transform.localScale = Vector3.one;
            }
        }
        catch (UnityException err)
        {
            LogManager.Log("FCUpTipInMain,Reset Error: " + err.StackTrace, LogType.Error);
        }
    }
}
