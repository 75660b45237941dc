/*
 * Shows large tips one at a time. SetTips creates a tip at once when none is showing and queues it
 * otherwise; each tip calls ShowNextBigWordTip when it has faded out, which creates the next
 * queued tip or clears the showing flag. Hide destroys every tip object and clears that flag.
 */
using System;
using System.Collections;
using UnityEngine;

public class BigWordTipPanel : PanelBase
{
    private const string BigWordTipTextPath = "UI/Main/Notice/BigWordTipText";
    private const int tipsCount = 2;
    private const float yStartPos = 140;
    private const string mTipsRoot = "Tip";

    /// <summary>
    /// True from creating a tip until ShowNextBigWordTip finds the queue empty or Hide runs.
    /// </summary>
    private bool IsShowingATip = false;

    private Transform tipsRoot;
    private GameObject tipObj;
    private GameObject tipPrefab;

    private Queue bigWordTextQueue = new Queue();

    public override void Init()
    {
        base.Init();
        tipsRoot = AddSubObject<Transform>(mTipsRoot);
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
        ClearTipItems();
    }

    private void ClearTipItems()
    {
        IsShowingATip = false;
        for (int num = tipsRoot.childCount - 1; num >= 0; num--)
        {
            NGUITools.Destroy(tipsRoot.GetChild(num).gameObject);
        }
    }

    public void SetTips(string content, Color color, float time)
    {
        if (IsShowingATip == false)
        {
            CreateTip(content, color, time);
        }
        else
        {
            BigWordData bwd = new BigWordData();
            bwd.content = content;
            bwd.color = color;
            bwd.time = time;
            bigWordTextQueue.Enqueue(bwd);
        }

        // The panel is shown for queued texts too.
        this.Show(true);
    }

    /// <summary>
    /// 创建类型大ZI
    /// </summary>
    private void CreateTip(string content, Color color, float time)
    {
        if (null == tipPrefab)
        {
            // The prefab is loaded on first use and kept for later tips.
            tipPrefab = Resources.Load(BigWordTipTextPath) as GameObject;
        }

        GameObject go = UnityEngine.Object.Instantiate(tipPrefab) as GameObject;
        go.transform.parent = tipsRoot;
        go.transform.localScale = Vector3.one;
        // Every tip starts at local y 140 under the tip root.
        go.transform.localPosition = new Vector3(0f, yStartPos, 0f);

        BigWordTipText bigWordTipText = go.GetComponent<BigWordTipText>();
        bigWordTipText.SetTips(content, color, time);

        IsShowingATip = true;
    }

    public void ShowNextBigWordTip()
    {
        // Nothing is waiting, so the next SetTips creates its tip immediately.
        if (bigWordTextQueue.Count == 0)
        {
            IsShowingATip = false;
            return;
        }

        BigWordData bwd = bigWordTextQueue.Dequeue() as BigWordData;
        // A queue entry that is not a BigWordData is dropped without showing anything.
        if (bwd != null)
        {
            CreateTip(bwd.content, bwd.color, bwd.time);
        }
    }

    private class BigWordData
    {
        public string content;
        public Color color;
        public float time;
    }
}
