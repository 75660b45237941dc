/*
 * Animates one large tip: SetTips fades it in, LateUpdate starts the fade-out once the stay time
 * has passed, and when fully transparent it destroys itself and tells the panel to show the next
 * tip.
 */
using System;
using UnityEngine;

public class BigWordTipText : MonoBehaviour
{
    public float fadeInTime = 1f;       //接近1秒
    public float fadeOutTime = 1f;      //继续接近1秒
    public float stayTime = 5.5f;       //停留时间
    public delegate void LifeFinish();

    private int generateTick;
    private int stayTickCount = 1500;
    private LifeFinish onLifeFinish;
    private UILabel label;

    private void Awake()
    {
        label = GetComponent<UILabel>();
        generateTick = Environment.TickCount;
        // With the default stayTime of 5.5 this is 5500 ms, replacing the 1500 initializer.
        stayTickCount = (int)(stayTime * 1000f);
    }

    private void Start()
    {
        BigWordTipPanel panel = (UIControl.GetPanel("BigWordTipPanel") as BigWordTipPanel);
        onLifeFinish += panel.ShowNextBigWordTip;
    }

    private void LateUpdate()
    {
        if (Mathf.Abs(Environment.TickCount - generateTick) >= stayTickCount)
        {
            // Waiting for full opacity means the fade-out starts only after the fade-in ends, and
            // only once, since alpha then falls below 1.
            if (label.alpha >= 1f)
            {
                TweenAlpha.Begin(this.gameObject, fadeOutTime, 0f);
            }
        }

        if (label.alpha <= 0f)
        {
            DestroyImmediate(this.gameObject);
            onLifeFinish();
        }
    }

    public void SetTips(string text, Color color, float stayTime)
    {
        label.text = text;

        if (stayTime != 0)
        {
            stayTickCount = (int)stayTime * 1000;
        }
        label.alpha = 0f;
        TweenAlpha.Begin(this.gameObject, fadeInTime, 1f);
    }
}
