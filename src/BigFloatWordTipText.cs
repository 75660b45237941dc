/*
 * Drives one large floating tip: after its stay time it fades the label and background, and once
 * the label is invisible it asks the panel to remove the oldest tip.
 */
using System;
using UnityEngine;

public class BigFloatWordTipText : MonoBehaviour
{
    public delegate void LifeFinish();
    private LifeFinish onLifeFinish;
    private UILabel label;
    private UISprite bg;

    private int generateTick;
    /// <summary>
    /// Stay time in milliseconds; 2500 unless SetTips gets a non-zero time.
    /// </summary>
    private int stayTickCount = 2500;

    private void Awake()
    {
        label = transform.Find("Label").GetComponent<UILabel>();
        bg = transform.Find("Bg").GetComponent<UISprite>();
        // The stay is measured from creation, so it includes the fly-in.
        generateTick = Environment.TickCount;
    }

    private void Start()
    {
        BigFloatWordTipPanel panel = (UIControl.GetPanel("BigFloatWordTipPanel") as BigFloatWordTipPanel);
        onLifeFinish += panel.DestoryFloatWordAtFirst;
    }

    void LateUpdate()
    {
        if (Mathf.Abs(Environment.TickCount - generateTick) >= stayTickCount)
        {
            // Alpha drops by one per second of frame time, so a fully opaque tip fades out in
            // about a second.
            label.alpha -= Time.deltaTime;
            bg.alpha -= Time.deltaTime;
        }

        if (label.alpha <= 0f)
        {
            onLifeFinish();
        }
    }

    public void SetTips(string text, Color color, float time, float startPos, float offsetPos, float flytime)
    {
        label.text = text;
        label.color = color;
        if (time != 0)
        {
            // The multiply applies before the cast, so 2.7 seconds becomes 2700 ms.
            stayTickCount = (int)(time * 1000);
        }
        TweenPosition.Begin(this.gameObject, flytime, new Vector3(0f, startPos + offsetPos, 0f));
    }
}
