/*
 * Animates one small floating tip: it waits out its stay time, fades the label and background,
 * then calls back the panel that created it. A tip pushed out by a newer one takes the delay-hide
 * path instead and destroys itself.
 */
using System;
using UnityEngine;

public class FloatWordTipText : MonoBehaviour
{
    public delegate void LifeFinish();
    private LifeFinish onLifeFinish;
    private UILabel label;
    private UISprite bg;

    private int generateTick;
    private int stayTickCount = 1500;
    private bool delayHide = false;

    private void Awake()
    {
        label = transform.Find("Label").GetComponent<UILabel>();
        bg = transform.Find("Bg").GetComponent<UISprite>();
        generateTick = Environment.TickCount;
    }

    void LateUpdate()
    {
        if (Mathf.Abs(Environment.TickCount - generateTick) >= stayTickCount)
        {
            // One alpha unit per second; a delay-hidden tip loses 1.5 more, so 2.5 per second once
            // both apply.
            label.alpha -= Time.deltaTime;
            bg.alpha -= Time.deltaTime;
        }

        if (delayHide)
        {
            label.alpha -= 1.5f * Time.deltaTime;
            bg.alpha -= 1.5f * Time.deltaTime;
        }

        if (label.alpha <= 0f)
        {
            // A delay-hidden tip has left the panel's queue, so calling back would destroy another
            // tip.
            if (delayHide)
            {
                DestroyImmediate(this.gameObject);
                return;
            }

            onLifeFinish();
        }
    }

    public void SetTips(string text, Color color, float time, float startPos, float offsetPos, float flytime, FloatWordTipPanel tipPanel)
    {
        onLifeFinish = tipPanel.DestoryFloatWordAtFirst;
        label.text = text;
        label.color = color;
        if (time != 0)
        {
            // The multiply comes before the cast, so 1.9 seconds gives 1900 ms.
            stayTickCount = (int)(time * 1000);
        }
        TweenPosition.Begin(this.gameObject, flytime, new Vector3(0f, startPos + offsetPos, 0f));

        //临时解决方案，战斗开启时，设置tip文字后自动开始战斗
        if (text == "战斗将在3秒后开始！！")
        {
            // For that one fixed message, the main panel's auto button is switched on if it is
            // off, then its click handler runs.
            MainPanel mp = UIControl.GetPanel("MainPanel") as MainPanel;
            
            if (mp.autoBtn.value == false)
            {
                mp.autoBtn.SendMessage("OnClick");
            }

            mp.AutoBtnClick(mp.AutoBtn.gameObject);
        }
    }

    public void SetDelayHide(float startPos, float offsetPos, float flytime)
    {
        delayHide = true;
        TweenPosition.Begin(this.gameObject, flytime, new Vector3(0f, startPos + offsetPos, 0f));
    }
}
