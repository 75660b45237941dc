/*
 * Drives the guild tree panel, where points are raised by using a bag item, by a timed prayer or
 * by pour mode, which brings clickable bubbles. Nearly all state lives in GangManager.Instance,
 * and requests go out through GangModel.instance; the public Refresh, bubble, point-full and
 * timeout methods redraw the view from that state. bInPray covers the three-second prayer wait and
 * blocks closing, item training and pouring until it ends. Awake must create the bubble array
 * before Init fills it, and Init must run before Start, which hooks the buttons found there.
 */
using System;

using UnityEngine;
using SHJXCORE;

public class GangTreePanel : PanelBase
{
    private const string closeButtonPath = "1_CloseBtn";

    private const string itemTrainButtonPath = "2_ItemTrainBtn";
    private const string itemTrainCountLabelPath = "2_ItemTrainBtn/CountLabel";

    private const string prayTrainButtonPath = "3_PrayTrainBtn";
    private const string prayTrainCountLabelPath = "3_PrayTrainBtn/CountLabel";
    private const string prayTrainCDLabelPath = "3_PrayTrainBtn/CDLabel";

    private const string autoPreyPath = "4_ProgressBar/0_AutoPrey";
    private const string trainSliderPath = "4_ProgressBar/1_ProgressBar/1_Bar";
    private const string effectTargetPath = "4_ProgressBar/1_ProgressBar/1_Bar/1_Thumb";
    private const string awardSpritePath = "4_ProgressBar/1_ProgressBar/2_Award";
    private const string awardTipSpritePath = "4_ProgressBar/1_ProgressBar/4_AwardTip";
    private const string trainLabelPath = "4_ProgressBar/1_ProgressBar/3_Label";
    private const string awardLabelTransPath = "4_ProgressBar/1_ProgressBar/5_AwardInfo";
    private const string expAwardLabelPath = "4_ProgressBar/1_ProgressBar/5_AwardInfo/ExpLabel";
    private const string gangAwardLabelPath = "4_ProgressBar/1_ProgressBar/5_AwardInfo/GangLabel";

    private const string pourButtonPath = "5_PourBtn";

    /// <summary>
    /// Init appends the slot index, so the children must be named 0 to 9 under this path.
    /// </summary>
    private const string bubblePath = "6_Bubble/";

    private const string textRoot1Path = "7_TextRoot";
    private const string textRoot2Path = "8_TextRoot";
    private const string textRoot3Path = "9_TextRoot";

    private UIButton closeButton;

    private UIButton itemTrainButton;
    private UILabel itemTrainCountLabel;

    private UIButton prayTrainButton;
    private UILabel prayTrainCountLabel;
    private UILabel prayTrainCDLabel;

    private AutoPathFindPanel autoPrey;
    private UISlider trainSlider;
    private Transform effectTarget;
    private UISprite awardSprite;
    private UISprite awardTipsSprite;
    private UILabel trainLabel;
    private Transform awardLabelTrans;
    private UILabel expAwardLabel;
    private UILabel gangAwardLabel;

    private UIButton pourButton;

    /// <summary>
    /// Static so the static GetTextRootPos can read them; each Init overwrites them with the newest
    /// panel's roots.
    /// </summary>
    private static Transform textRoot1;
    private static Transform textRoot2;
    private static Transform textRoot3;

    /// <summary>
    /// Local copy of GangManager.Instance.IsGangTreePourStart, flipped by the pour button and
    /// copied back from the manager by RefreshGangTreePanel.
    /// </summary>
    private bool isGangTreePourStart = false;

    private GangTreeBubble[] gangTreeBubbleArr;

    private int itemCount;

    private bool bInPray = false;
    /// <summary>
    /// Keeps GangTreeTimeOut from running more than once until Init clears it.
    /// </summary>
    private bool bInTimeOut = false;
    private bool bUnloadOnly = false;

    void Awake()
    {
        // The array length fixes the number of bubble slots at 10, which Init and ShowTreeBubble
        // both rely on.
        gangTreeBubbleArr = new GangTreeBubble[10];
    }

    public override void Init()
    {
        try
        {
			base.Init();
			
			closeButton = AddSubObject<UIButton>(closeButtonPath);

			itemTrainButton = AddSubObject<UIButton>(itemTrainButtonPath);
			itemTrainCountLabel = AddSubObject<UILabel>(itemTrainCountLabelPath);

			prayTrainButton = AddSubObject<UIButton>(prayTrainButtonPath);
			prayTrainCountLabel = AddSubObject<UILabel>(prayTrainCountLabelPath);
			prayTrainCDLabel = AddSubObject<UILabel>(prayTrainCDLabelPath);


			autoPrey = AddSubObject<AutoPathFindPanel>(autoPreyPath);
			autoPrey.Init();
			trainSlider = AddSubObject<UISlider>(trainSliderPath);
			effectTarget = AddSubObject<Transform>(effectTargetPath);
			awardSprite = AddSubObject<UISprite>(awardSpritePath);
			awardTipsSprite = AddSubObject<UISprite>(awardTipSpritePath);
			// The full-points tip starts hidden and is only switched on by RefreshGangTreePoint.
			NGUITools.SetActive(awardTipsSprite.gameObject, false);
			trainLabel = AddSubObject<UILabel>(trainLabelPath);
			awardLabelTrans = AddSubObject<Transform>(awardLabelTransPath);
			expAwardLabel = AddSubObject<UILabel>(expAwardLabelPath);
			gangAwardLabel = AddSubObject<UILabel>(gangAwardLabelPath);
			// The award info is shown only while the award sprite is held down.
			NGUITools.SetActive(awardLabelTrans.gameObject, false);

			pourButton = AddSubObject<UIButton>(pourButtonPath);

			textRoot1 = AddSubObject<Transform>(textRoot1Path);
			textRoot2 = AddSubObject<Transform>(textRoot2Path);
			textRoot3 = AddSubObject<Transform>(textRoot3Path);

			for (int i = 0; i < gangTreeBubbleArr.Length; ++i)
			{
				gangTreeBubbleArr[i] = AddSubObject<GangTreeBubble>(bubblePath + i);
			}

            bInTimeOut = false;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.DebugLog);
        }
    }

    public override void Show(bool enable)
    {
        try
        {
            // SwitchUI(false, false) here is paired with SwitchUI(false, true) in UnLoad.
            base.Show(enable);

            ShowTweenScale(false);

            UIUtility.SwitchUI(false, false);

            FloatWordTipPanel floatWordTipPanel = UIControl.Instance.PanelManager.GetPanel("FloatWordTipPanel") as FloatWordTipPanel;
            if (null != floatWordTipPanel)
            {
                floatWordTipPanel.Show(true);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Clearing bInPray and deleting the timer keeps OnPrayFinish from sending a prayer after the
    /// panel closes; an active pour is stopped on the manager and with a 0 request.
    /// </summary>
    public override void UnLoad(string panelName)
    {
        try
        {
            this.bInPray = false;
            GameTimer.GetMe().DelTimer(this.OnPrayFinish);

            if (GangManager.Instance.IsGangTreePourStart)
            {
                GangManager.Instance.IsGangTreePourStart = false;
                GangModel.instance.ReqCGAskStartPourGangTree(0);
            }

            base.UnLoad(panelName);

            UIUtility.SwitchUI(false, true);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    private void Start()
    {
        // Assigning with = replaces any handler already set on these listeners.
        UIEventListener.Get(closeButton.gameObject).onClick = OnCancleClickHandle;

        UIEventListener.Get(itemTrainButton.gameObject).onClick = OnItemTrainClickHandle;

        UIEventListener.Get(prayTrainButton.gameObject).onClick = OnPrayTrainClickHandle;

        UIEventListener.Get(pourButton.gameObject).onClick = OnPourClickHandle;

        UIEventListener.Get(awardSprite.gameObject).onPress = OnAwardBtnPressHandle;
    }

    /// <summary>
    /// The label is rewritten each frame while the cooldown is above 0 and is not cleared here;
    /// HideGangTreePrayCD blanks it.
    /// </summary>
    private void Update()
    {
        if (GangManager.Instance.GangTreePrayCD > 0)
        {
            prayTrainCDLabel.text = Config.GetDictionary(522787)._CN + GangManager.Instance.GangTreePrayCD + "s";
        }
    }

    private void OnCancleClickHandle(GameObject button)
    {
        if (bInPray)
        {
            return;
        }

        UnLoad(Panels.GangTreePanel);
    }

    private void OnItemTrainClickHandle(GameObject button)
    {
        if (bInPray)
        {
            return;
        }

        // Full points block item training; the same check guards praying and pouring.
        if (GangManager.Instance.MyGangTreePoint >= GangManager.Instance.GangTreeMaxPoint)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500076)._CN, Color.red);
            return;
        }
        else
        {
            long itemGuid = 0;

            // The first Item1 slot wins at once, while Item2 slots keep overwriting itemGuid as
            // the scan continues: bag [Item2 A, Item2 B, Item1 C] gives C, and [Item2 A, Item2 B]
            // gives B.
            for (int i = 0; i < Singleton<BagManager>.Instance.BagList.Length; i++)
            {
                if (Singleton<BagManager>.Instance.BagList[i] == null)
                {
                    continue;
                }

                if (Singleton<BagManager>.Instance.BagList[i].templateId == GangManager.Instance.GangTreeItem1Id)
                {
                    itemGuid = Singleton<BagManager>.Instance.BagList[i].itemId;
                    break;
                }
                else if (Singleton<BagManager>.Instance.BagList[i].templateId == GangManager.Instance.GangTreeItem2Id)
                {
                    itemGuid = Singleton<BagManager>.Instance.BagList[i].itemId;
                }
            }

            // itemGuid stays 0 when neither item is in the bag.
            if (itemGuid > 0)
            {
                // The train request with the captured itemGuid is sent only when the player
                // confirms.
                TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, string.Format(Config.GetDictionary(7079)._CN, GangManager.Instance.GangTreeItemPoint), ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    GangModel.instance.ReqCGAskTrainGangTree(itemGuid);
                },

                null);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500077)._CN, Color.red);
            }
        }
    }

    private void OnPrayTrainClickHandle(GameObject button)
    {
        if (GangManager.Instance.MyGangTreePoint >= GangManager.Instance.GangTreeMaxPoint)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500076)._CN, Color.red);
            return;
        }

        // Checks run in order (full points, pour active, cooldown, count), and the first failure
        // shows its tip and stops.
        if (GangManager.Instance.IsGangTreePourStart)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500078)._CN, Color.red);
            return;
        }

        if (GangManager.Instance.GangTreePrayCD > 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500079)._CN, Color.red);
            return;
        }

        // With a count of 3 or more no further prayer is allowed.
        if (GangManager.Instance.GangTreePrayCount >= 3)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500080)._CN, Color.red);
            return;
        }

        // The request is sent only when the three-second timer reaches OnPrayFinish.
        autoPrey.Show(true);
        bInPray = true;
        GameTimer.GetMe().AddTimer(OnPrayFinish, 3, 1);
    }

    private void OnPrayFinish()
    {
        // The bInPray check turns the callback into a no-op when UnLoad or GangTreeTimeOut has
        // already cancelled the prayer.
        if (bInPray)
        {
            bInPray = false;

            autoPrey.Hide(true);

            GangModel.instance.ReqCGAskPrayGangTree();
        }
    }

    private void OnPourClickHandle(GameObject button)
    {
        if (bInPray)
        {
            return;
        }

        if (GangManager.Instance.MyGangTreePoint >= GangManager.Instance.GangTreeMaxPoint)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500076)._CN, Color.red);
            return;
        }

        // Sends 1 to start and 0 to stop; only a stop updates the manager flag and hides the
        // bubbles right away, while on start the manager flag is left unchanged here.
        isGangTreePourStart = !isGangTreePourStart;

        GangModel.instance.ReqCGAskStartPourGangTree(isGangTreePourStart ? 1 : 0);

        if (!isGangTreePourStart)
        {
            GangManager.Instance.IsGangTreePourStart = isGangTreePourStart;

            for (int i = 0; i < gangTreeBubbleArr.Length; ++i)
            {
                gangTreeBubbleArr[i].Hide();
            }
        }
    }

    private void OnAwardBtnPressHandle(GameObject button, bool bPress)
    {
        if (bPress)
        {
            NGUITools.SetActive(awardLabelTrans.gameObject, true);
            gangAwardLabel.text = Config.GetDictionary(522788)._CN + "x" + GangManager.Instance.GangGongAward;

            // Exp shown is the floor of ExpAwardRatio times the level's baseExp: ratio 0.5 and
            // baseExp 1001 give 500.
            int lvExp = Config.GetExp(PersonControl.Instance.level).baseExp;
            expAwardLabel.text = Config.GetDictionary(3129)._CN + "x" + Mathf.FloorToInt(GangManager.Instance.ExpAwardRatio * lvExp);
        }
        else
        {
            NGUITools.SetActive(awardLabelTrans.gameObject, false);
        }
    }

    public void RefreshGangTreePoint()
    {
        trainLabel.text = string.Format(Config.GetDictionary(522789)._CN, GangManager.Instance.MyGangTreePoint + "/" + GangManager.Instance.GangTreeMaxPoint);
        // The float casts avoid integer division, which would give 0 below the maximum: 30 of 120
        // points sets 0.25. With a maximum of 0 the float division gives infinity or NaN instead
        // of throwing.
        trainSlider.value = (float)GangManager.Instance.MyGangTreePoint / (float)GangManager.Instance.GangTreeMaxPoint;
        if (GangManager.Instance.MyGangTreePoint >= GangManager.Instance.GangTreeMaxPoint)
        {
            NGUITools.SetActive(awardTipsSprite.gameObject, true);
        }
    }

    public void HideGangTreePrayCD()
    {
        // Zeroing the cooldown also stops Update from rewriting the label.
        GangManager.Instance.GangTreePrayCD = 0;
        prayTrainCDLabel.text = string.Empty;
    }

    public void RefreshGangTreePanel()
    {
        isGangTreePourStart = GangManager.Instance.IsGangTreePourStart;
        pourButton.GetComponent<UISprite>().spriteName = isGangTreePourStart ? "banghuiUI04_lingshu_jg_02" : "banghuiUI04_lingshu_jg_01";

        // Remaining prayers are the maximum minus those used, shown only when positive: max 3 and
        // 1 used give "2", and 3 used leaves the label empty.
        int curPrayCount = GangManager.Instance.GangTreeMaxPrayCount - GangManager.Instance.GangTreePrayCount;
        prayTrainCountLabel.text = curPrayCount > 0 ? (curPrayCount + string.Empty) : string.Empty;

        // The item button's count is the sum of both training item templates.
        itemCount = ItemHelper.GetItemCount(GangManager.Instance.GangTreeItem1Id, true) + ItemHelper.GetItemCount(GangManager.Instance.GangTreeItem2Id, true);

        itemTrainCountLabel.text = itemCount + string.Empty;

        // At full points no prayer is possible, so the cooldown text is cleared.
        if (GangManager.Instance.MyGangTreePoint >= GangManager.Instance.GangTreeMaxPoint)
        {
            HideGangTreePrayCD();
        }
    }

    /// <summary>
    /// Starts at a random slot and walks forward with wrap-around to the first bubble with bVaild
    /// false; with the start at 8, slots 8 and 9 busy and slot 0 free, slot 0 is used. After at
    /// most Length + 1 (11) tries with every slot busy, the bubble is dropped.
    /// </summary>
    public void ShowTreeBubble(int index, int bubbleType)
    {
        int trynum = 0;
        bool bNeedGenerate = true;
        int randomIndex = UnityEngine.Random.Range(0, gangTreeBubbleArr.Length);

        do
        {
            if (gangTreeBubbleArr[randomIndex].GetVaild() == false)
            {
                // Init is called before Show, so the bubble has this panel for its click effect.
                gangTreeBubbleArr[randomIndex].Init(this);
                gangTreeBubbleArr[randomIndex].Show(index, bubbleType);

                bNeedGenerate = false;
            }

            if (bNeedGenerate)
            {
                randomIndex = (++randomIndex) % gangTreeBubbleArr.Length;
            }

            ++trynum;

        } while (bNeedGenerate && trynum < (gangTreeBubbleArr.Length + 1));
    }

    public void GangTreePointFull()
    {
        // Clears both the local and the manager pour flag, then hides every bubble and redraws the
        // buttons and the bar.
        isGangTreePourStart = GangManager.Instance.IsGangTreePourStart = false;

        for (int i = 0; i < gangTreeBubbleArr.Length; ++i)
        {
            gangTreeBubbleArr[i].Hide();
        }

        RefreshGangTreePanel();
        RefreshGangTreePoint();
    }

    /// <summary>
    /// Runs once per Init: it reuses the point-full reset, drops any prayer in progress and shows
    /// an OK dialog that unloads the panel.
    /// </summary>
    public void GangTreeTimeOut()
    {
        if (bInTimeOut == false)
        {
            bInTimeOut = true;

            GangTreePointFull();

            // Any prayer timer still pending does nothing, because OnPrayFinish checks bInPray.
            this.bInPray = false;
            autoPrey.Hide(true);

            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(6625)._CN, ConfirmTipsType.Ok_Button, () =>
            {
                UnLoad(Panels.GangTreePanel);
            }, null);

            // Hands OnCancleClickHandle and 5 seconds to an added AutoBtnClick; with bInPray
            // already false, that close is not blocked.
            this.gameObject.AddComponent<AutoBtnClick>().AutoWorking(OnCancleClickHandle, 5f);
        }
    }

    /// <summary>
    /// World position of the slider thumb, used by each bubble as its effect's tween destination.
    /// </summary>
    public Vector3 GetEffectTargetPos()
    {
        return effectTarget.position;
    }

    public static Vector3 GetTextRootPos()
    {
        // The integer overload of Random.Range excludes the upper bound, so index is 1, 2 or 3
        // with equal chance.
        int index = UnityEngine.Random.Range(1, 4);

        switch (index)
        {
            case 1:
                return textRoot1.position;

            case 2:
                return textRoot2.position;

            case 3:
                return textRoot3.position;

            default:
                {
                    break;
                }
        }

        // Unreachable with the range above; it gives a value on every path. All three roots come
        // from the latest Init, so they are null if no Init has run.
        return textRoot1.position;
    }
}
