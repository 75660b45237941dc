/*
 * Shows large floating tips, at most two on screen at once. SetTips queues the text, and CreateTip
 * places a new tip whenever a slot is free, lifting any tip already shown. Each tip calls
 * DestoryFloatWordAtFirst when it has faded, which destroys the oldest tip and lets the next
 * queued text in.
 */
using System.Collections;
using UnityEngine;

public class BigFloatWordTipPanel : PanelBase
{
    private const string FloatWordTipTextPath = "UI/Main/Notice/BigFloatWordTipText";
    private const int tipsCount = 2;
    private const float yStartPos = 40;
    private const float yOffset = 40;
    private const float flyTime = 0.2f;
    private const string mTipsRoot = "Tip";
    private Transform tipsRoot;
    private GameObject tipObj;
    private GameObject floatWordTipPrefab;
    /// <summary>
    /// Tips on screen, oldest first; floatWordTextQueue holds texts waiting for a free slot.
    /// </summary>
    private Queue floatTextObjQueue = new Queue();
    private Queue floatWordTextQueue = new Queue();
    // Stay end of the newest tip, so a newer tip never fades before an older one.
    private float lastTipEndTime;

    private class TextContentData
    {
        public string content;
        public Color color;
        public float time;
    }

    public override void Init()
    {
        base.Init();
        tipsRoot = AddSubObject<Transform>(mTipsRoot);
        floatWordTipPrefab = Resources.Load(FloatWordTipTextPath) as GameObject;
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public void SetTips(string content, Color color, float time)
    {
        TextContentData data = new TextContentData();
        data.content = content;
        data.color = color;
        data.time = time;
        floatWordTextQueue.Enqueue(data);

        CreateTip();
    }

    private void CreateTip()
    {
        // With two tips showing, the text stays queued until a faded tip frees a slot.
        if (floatWordTextQueue.Count == 0 || floatTextObjQueue.Count == tipsCount)
        {
            return;
        }

        TextContentData data = floatWordTextQueue.Dequeue() as TextContentData;

        // Rotates through the on-screen tips once, keeping their order; at most one is present
        // here, and it rises to 40+1*40=80, above the new one.
        for (int i = floatTextObjQueue.Count; i > 0; i--)
        {
            GameObject lastfloatWord = floatTextObjQueue.Dequeue() as GameObject;
            TweenPosition.Begin(lastfloatWord, flyTime, new Vector3(0f, yStartPos + i * yOffset, 0f));
            floatTextObjQueue.Enqueue(lastfloatWord);
        }

        GameObject floatWord = NGUITools.AddChild(tipsRoot.gameObject, floatWordTipPrefab);
        BigFloatWordTipText floatWordTipText = floatWord.GetComponent<BigFloatWordTipText>();
        // The new tip flies from local y 0 to 0+40=40. A time of 0 is the tip's default stay of 2.5
        // seconds; the tips count their stay in real time.
        float stayTime = Mathf.Max(data.time != 0 ? data.time : 2.5f, lastTipEndTime - Time.realtimeSinceStartup);
        // Example: the previous tip ends 3 seconds from now and this one asks for 1, so it stays 3
        // seconds.
        lastTipEndTime = Time.realtimeSinceStartup + stayTime;
        floatWordTipText.SetTips(data.content, data.color, stayTime, 0f, yOffset, flyTime);

        floatTextObjQueue.Enqueue(floatWord);
        this.Show(true);
    }

    public void DestoryFloatWordAtFirst()
    {
        // Removes the queue head, which is the oldest tip and not necessarily the one calling.
        GameObject floatWord = floatTextObjQueue.Dequeue() as GameObject;
        if (null != floatWord)
        {
            Object.Destroy(floatWord);
            CreateTip();
        }
    }
}
