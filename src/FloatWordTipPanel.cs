/*
 * Shows small floating tips, at most two at once, and switches to the higher UI camera while
 * enabled and back to the normal one when disabled. Each SetTips pushes the oldest tip out when
 * two are showing, lifts the remaining one and adds the new tip at the bottom. A tip calls
 * DestoryFloatWordAtFirst when it has faded, which destroys the queue head.
 */
using System.Collections;
using UnityEngine;
using SHJXCORE;

public class FloatWordTipPanel : PanelBase
{
    private const string FloatWordTipTextPath = "UI/Main/Notice/FloatWordTipText";
    private const int tipsCount = 2;
    private const float yStartPos = 80;
    private const float yOffset = 38;
    private const float flyTime = 0.2f;
    private const string mTipsRoot = "Tip";

    private Transform tipsRoot;
    private GameObject tipObj;
    private GameObject tipPrefab;

    /// <summary>
    /// Tips currently on screen, oldest first.
    /// </summary>
    private Queue floatWordTextQueue = new Queue();
    // Stay end of the newest tip, so a newer tip never fades before an older one.
    private float lastTipEndTime;

    void OnEnable()
    {
        UIControl.Instance.ShowHigherUICamera();
        UIControl.Instance.SetHigherUILayer(this.gameObject, this.transform);
    }

    void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }

    public override void Init()
    {
        base.Init();
        tipsRoot = AddSubObject<Transform>(mTipsRoot);
    }

    public override void Show(bool active = true)
    {
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    /// <summary>
    /// Moves the panel to the root position the main panel gives for float tips.
    /// </summary>
    public void SetPosition()
    {
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        transform.position = mainPanel.GetFloatTipsRootPosition();
    }

    public void SetTips(string content, Color color, float time)
    {
        // The oldest tip leaves the queue here and flies to 80+114=194 while fading faster; it
        // destroys itself, since the panel no longer tracks it.
        if (floatWordTextQueue.Count == tipsCount)
        {
            tipObj = floatWordTextQueue.Dequeue() as GameObject;
            FloatWordTipText oldTipText = tipObj.GetComponent<FloatWordTipText>();

            oldTipText.SetDelayHide(yStartPos, 114, flyTime);
        }

        // At most one tip is left here; it moves to 80+(1+1)*38=156, above the new tip.
        for (int i = floatWordTextQueue.Count; i > 0; i--)
        {
            GameObject lastfloatWord = floatWordTextQueue.Dequeue() as GameObject;
            TweenPosition.Begin(lastfloatWord, flyTime, new Vector3(0f, yStartPos + (i + 1) * yOffset, 0f));
            floatWordTextQueue.Enqueue(lastfloatWord);
        }

        // The prefab is loaded on first use and reused.
        if (null == tipPrefab)
        {
            tipPrefab = Resources.Load(FloatWordTipTextPath) as GameObject;
        }

        GameObject floatWord = Object.Instantiate(tipPrefab) as GameObject;
        floatWord.transform.parent = tipsRoot;
        floatWord.transform.localScale = Vector3.one;
        floatWord.transform.localPosition = new Vector3(0f, yStartPos, 0f);

        FloatWordTipText floatWordTipText = floatWord.GetComponent<FloatWordTipText>();
        // The new tip flies from 80 to 80+38=118. A time of 0 is the tip's default stay of 1.5
        // seconds; the tips count their stay in real time.
        float stayTime = Mathf.Max(time != 0 ? time : 1.5f, lastTipEndTime - Time.realtimeSinceStartup);
        // Example: the previous tip ends 2 seconds from now and time is 0, so the stay is max(1.5,
        // 2) = 2 seconds.
        lastTipEndTime = Time.realtimeSinceStartup + stayTime;
        floatWordTipText.SetTips(content, color, stayTime, yStartPos, yOffset, flyTime, this);

        // 设置UI层级为最高
        UIControl.Instance.SetHigherUILayer(floatWord, floatWord.transform);

        floatWordTextQueue.Enqueue(floatWord);

        this.Show(true);
    }

    public void DestoryFloatWordAtFirst()
    {
        // Removes the head, which is the oldest tip still tracked and not necessarily the caller.
        GameObject floatWord = floatWordTextQueue.Dequeue() as GameObject;
        if (null != floatWord)
        {
            Object.Destroy(floatWord);
        }
    }
}
