/*
 * Shows the preview chosen by PreFunctionManager, plays an opening animation and then sends a
 * glowing dot to the main panel's preview button. InitData fills the labels, thumbnail and reward,
 * and enables the claim button. StartAnimation slides the two bars in, and each update of the
 * right bar's tween sets how much of the backgrounds is drawn. When that tween completes,
 * OnAnimDone fades the content in. Two flags decide what a close does: canClick blocks closing,
 * and isPlayingAnim makes a close play the scale-out instead of unloading. OnPanelScaleDone flies
 * the effect out, and OnDotEffectFlyDone clears isPlayingAnim so the timed close after it unloads
 * the panel.
 */
using UnityEngine;
using selnero.message;

/// <summary>
/// Upcoming-feature preview: opens with a bar animation, shows the reward, then flies an effect to
/// the main panel's button.
/// </summary>
public class PreFunctionPanel : PanelBase
{
    /********************************************
         *Path名字定义
         ********************************************/
    private const string mScreenBtn = "ScreenMask";
    /// <summary>
    /// Transform that carries the flying effect; OnPanelScaleDone attaches the effect under it and
    /// tweens this object, not the effect itself.
    /// </summary>
    private const string mDotEffect = "DotEffect";

    private const string mBgRoot = "BG";
    private const string mMainBgLeft = "BG/mainLeft";
    private const string mMainBgRight = "BG/mainRight";
    private const string mLeftBarBg = "BG/left";
    private const string mRightBarBg = "BG/right";

    private const string mContentRoot = "Content";
    private const string mCloseBtn = "Content/BackBtn";
    private const string mNameLabel = "Content/Name";
    private const string mThumbTex = "Content/Thumb";
    private const string mDescriptionLabel = "Content/Description";
    private const string mConditionLabel = "Content/Condition";
    private const string mRewardsPath = "Content/Rewards/0";
    private const string mRewardsIconPath = "Content/Rewards/0/Icon";
    private const string mRewardsForePath = "Content/Rewards/0/Fore";
    private const string mRewardsLabelPath = "Content/Rewards/0/CountLabel";
    private const string mRewardButton = "Content/RewardButton";

    private const string smallIconPath = "Textures/ItemIcon/";

    private const string grayTexturePath = "Textures/Widgets/xianxiabang";

    /// <summary>
    /// Set by InitData only when a current preview exists; while it is null, OnRewardButtonClick
    /// returns early and CanGetReawrd returns false.
    /// </summary>
    private PreFunction prefunctionTbl;

    /// <summary>
    /// The career's reward item; when it is null, IconClick shows no tips.
    /// </summary>
    private Item itemTbl;

    /// <summary>
    /// Corners of the square path that the flowing dot loops around, in the order 1, 2, 3, 4.
    /// </summary>
    private GameObject point1, point2, point3, point4;

    /// <summary>
    /// The looping dot that ShowFlowEffect creates; FinishUp through FinishLeft move this object.
    /// </summary>
    private GameObject flowEffect;

    /// <summary>
    /// Length in seconds of both bar MoveFrom tweens in StartAnimation.
    /// </summary>
    public float openUpTime = 1.0f;
    public float shrinkingTime = 0.5f;//右边黑条收起的时间

    /// <summary>
    /// Seconds the dot takes to reach the main panel's preview button.
    /// </summary>
    public float EffectFlyingTime = 0.5f;
    /// <summary>
    /// The right bar moves from x 12 to 325, a span of 313, which OnAnimUpdate uses to scale the
    /// fill.
    /// </summary>
    private const float rightBarBeginX = 12;
    private const float rightBarEndX = 325;

    private bool isPlayingAnim = false;
    /// <summary>
    /// True from StartAnimation until OnDotEffectFlyDone, so it also covers the fade-in and the
    /// flight of the dot.
    /// </summary>
    public bool IsPlayingAnimation { get { return isPlayingAnim; } }
    /// <summary>
    /// Stays false from StartAnimation until the content fade-in finishes, so clicks during the
    /// intro are ignored.
    /// </summary>
    private bool canClick = true;

    public void Awake()
    {
    }
    
    /// <summary>
    /// Registers each child by its path so that FindSubObject can fetch it later. A UnityException
    /// partway through is logged, and the children after that point stay unregistered.
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();
            AddSubObject<Transform>(mDotEffect);

            UIWidget bgRoot = AddSubObject<UIWidget>(mBgRoot);
            // The tweens are turned off here and only turned on when their animation is due.
            TweenScale tBgScale = bgRoot.gameObject.GetComponent<TweenScale>();
            tBgScale.enabled = false;

            AddSubObject<UISprite>(mMainBgLeft);
            AddSubObject<UISprite>(mMainBgRight);
            AddSubObject<UISprite>(mLeftBarBg);
            AddSubObject<UISprite>(mRightBarBg);

            UIWidget contentRoot = AddSubObject<UIWidget>(mContentRoot);
            TweenAlpha tContentAlpha = contentRoot.gameObject.GetComponent<TweenAlpha>();
            TweenScale tContentScale = contentRoot.gameObject.GetComponent<TweenScale>();
            tContentAlpha.enabled = false;
            tContentScale.enabled = false;

            UILabel nameLabel = AddSubObject<UILabel>(mNameLabel);
            UITexture thumb = AddSubObject<UITexture>(mThumbTex);
            UILabel descr = AddSubObject<UILabel>(mDescriptionLabel);
            UILabel condition = AddSubObject<UILabel>(mConditionLabel);

            UIButton closeBtn = AddSubObject<UIButton>(mCloseBtn);
            // The back button and the full-screen mask both go through OnCloseClick, so they
            // follow the same canClick and animation rules.
            UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseClick;
            UIWidget screenBtn = AddSubObject<UIWidget>(mScreenBtn);
            UIEventListener.Get(screenBtn.gameObject).onClick += OnCloseClick;

            UIButton rewardBtn = AddSubObject<UIButton>(mRewardButton);
            // The claim button stays off until InitData has checked whether the reward can be
            // claimed.
            rewardBtn.enabled = false;
            UIEventListener.Get(rewardBtn.gameObject).onClick += OnRewardButtonClick;
            AddSubObject<UISprite>(mRewardsForePath);
            AddSubObject<UITexture>(mRewardsIconPath);
            AddSubObject<UILabel>(mRewardsLabelPath);
            UIButton rewardsBtn = AddSubObject<UIButton>(mRewardsPath);
            // This uses = rather than +=, so it replaces any click handler that was already on the
            // reward slot.
            UIEventListener.Get(rewardsBtn.gameObject).onClick = IconClick;

            //流动光点
            point1 = this.transform.FindChild("Content/RewardButton/1").gameObject;
            point2 = this.transform.FindChild("Content/RewardButton/2").gameObject;
            point3 = this.transform.FindChild("Content/RewardButton/3").gameObject;
            point4 = this.transform.FindChild("Content/RewardButton/4").gameObject;
        }
        catch (UnityException error)
        {
            LogManager.Log(error.ToString(), LogType.Error);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
        base.ShowTweenScale(false);
        // The joystick stays off while the panel is shown; UnLoad decides whether to turn it back
        // on.
        MainCameraCtrl.SetJoyStickStatus(false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        ChatPanel chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
        // The joystick comes back unless the chat panel is open at its default position.
        if ((null == chatPanel) || (!chatPanel.IsShown) || (chatPanel.transform.localPosition != Vector3.zero))
        {
            MainCameraCtrl.SetJoyStickStatus(true);
        }
    }

    //接口：界面根据领取条件，调取数据更新(在背景动画开播前先调用，设置数据源。默认状态，是灰阶)
    public void InitData()
    {
        // The button is disabled first, so an early return for a missing preview leaves it off.
        UIButton rewardBtn = FindSubObject<UIButton>(mRewardButton);
        rewardBtn.enabled = false;

        PreFunction currentPreFunc = SHJXCORE.Singleton<PreFunctionManager>.Instance.GetCurrentPreviewFucntion();
        if (currentPreFunc == null)
        {
            return;
        }

        prefunctionTbl = currentPreFunc;

        // [b] is an NGUI bold tag placed before the name.
        FindSubObject<UILabel>(mNameLabel).text = "[b]" + prefunctionTbl.name;
        FindSubObject<UILabel>(mDescriptionLabel).text = prefunctionTbl.description;
        FindSubObject<UILabel>(mConditionLabel).text = prefunctionTbl.detail;

        UITexture thumb = FindSubObject<UITexture>(mThumbTex);
        UISprite fore = FindSubObject<UISprite>(mRewardsForePath);
        UITexture icon = FindSubObject<UITexture>(mRewardsIconPath);
        UILabel label = FindSubObject<UILabel>(mRewardsLabelPath);

        // The reward arrays are indexed by career, starting from careerId 1 at index 0.
        int index = PersonControl.Instance.careerId - 1;
        // careerId must be 1 or more and within the length of the reward array, or this index is
        // out of range; rewardCount below uses the same index.
        itemTbl = Config.GetItem(prefunctionTbl.reward[index]);
        if (itemTbl == null)
        {
            icon.mainTexture = null;
            label.text = string.Empty;
        }
        else
        {
            icon.mainTexture = ItemHelper.GetIconTexture(itemTbl);
            fore.color = UIUtility.GetQualityColor(itemTbl.quality);
            // Items of type 2 show no count label.
            if (itemTbl.type == 2)
            {
                label.text = string.Empty;
            }
            else
            {
                // Appending string.Empty turns the count into label text.
                label.text = prefunctionTbl.rewardCount[index] + string.Empty;
            }
        }

        // Resources.Load gives null when nothing is found at that path, which leaves the thumbnail
        // blank.
        thumb.mainTexture = Resources.Load<Texture2D>(prefunctionTbl.funcPicture);


        // This sets isEnabled, unlike the enabled field set above, and it is the only check on
        // claimability before OnRewardButtonClick sends a claim.
        rewardBtn.isEnabled = SHJXCORE.Singleton<PreFunctionManager>.Instance.CanGetReawrd(prefunctionTbl);
    }

    /// <summary>
    /// Runs the claim check again and only then loads resource 1212 asynchronously; the effect
    /// loops around the reward button.
    /// </summary>
    public void ShowFlowEffect()
    {
        if (SHJXCORE.Singleton<PreFunctionManager>.Instance.CanGetReawrd(prefunctionTbl))
        {
            Transform rewardBtnTrans = FindSubObject<UIButton>(mRewardButton).transform;
            // The effect may load after the panel is closed; in that case it is destroyed instead
            // of attached.
            SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(
                1212,
                delegate(int tblId, UnityEngine.Object obj, object param)
                {
                    if (null != obj)
                    {
                        // The panel or the button may be gone by the time the load finishes.
                        PanelBase panel = UIControl.GetPanel(Panels.PreFunctionPanel);
                        if (null != panel && null != rewardBtnTrans)
                        {
                            flowEffect = obj as GameObject;
                            flowEffect.transform.parent = rewardBtnTrans;
                            // The dot starts at point1 and loops through points 2, 3, 4 and back
                            // to 1 with chained iTween callbacks.
                            flowEffect.transform.localPosition = new Vector3(point1.transform.localPosition.x, point1.transform.localPosition.y, point1.transform.localPosition.z);
                            flowEffect.transform.localScale = Vector3.one;
                            // Starts the first leg of the loop, toward point2.
                            FinishUp();
                        }
                        else
                        {
                            UnityEngine.Object.Destroy(obj);
                        }
                    }
                },
                null,
                rewardBtnTrans);
        }
    }

    /// <summary>
    /// A version of OnCloseClick with no parameters, for GameTimer, which calls it 5 seconds after
    /// the fade-in.
    /// </summary>
    private void ClosePanel()
    {
        OnCloseClick(null);
    }

    /// <summary>
    /// Closing works in three stages. During the intro, canClick is false and nothing happens.
    /// After the fade-in, both flags are true and the scale-out plays. After OnDotEffectFlyDone,
    /// isPlayingAnim is false, so the panel unloads.
    /// </summary>
    void OnCloseClick(GameObject btn)
    {
        // While the intro is still playing, closing plays the scale-out tween instead of unloading
        // at once.
        if (canClick && isPlayingAnim)
        {
            TweenScale tBgScale = FindSubObject<UIWidget>(mBgRoot).gameObject.GetComponent<TweenScale>();
            tBgScale.enabled = true;
            tBgScale.PlayForward();
            TweenScale tContentScale = FindSubObject<UIWidget>(mContentRoot).gameObject.GetComponent<TweenScale>();
            tContentScale.enabled = true;
            tContentScale.PlayForward();
        }
        else if (canClick)
        {
            UnLoad(Panels.PreFunctionPanel);
        }
    }

    void OnRewardButtonClick(GameObject btn)
    {
        if (null == prefunctionTbl)
        {
            return;
        }
        if (canClick)
        {
            CGOpenFuncAward req = new CGOpenFuncAward();
            // FuncId is the id of the preview being claimed, unlike the -1 that the data request
            // sends.
            req.FuncId = prefunctionTbl.id;
            req.FuncType = 0;//领取奖励
            SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(req);

            // The panel closes right after the claim is sent, without waiting for the server
            // reply.
            UnLoad(Panels.PreFunctionPanel);
        }
    }

    void IconClick(GameObject button)
    {
        if ((null != itemTbl) && canClick)
        {
            // Shows the tips for the reward item once the intro has ended.
            SHJXCORE.Singleton<BagTipsManager>.Instance.OnAwardItemShow(itemTbl);
        }
    }

    /// <summary>
    /// Each leg uses speed rather than time, so its length in time grows with the distance between
    /// points. Without islocal, the world positions of the points are the targets.
    /// </summary>
    void FinishUp()
    {
        // The iTween callbacks are found by method name on this GameObject, so renaming them
        // breaks the loop.
        iTween.MoveTo(flowEffect, iTween.Hash(
               "x", point2.transform.position.x,
                "y", point2.transform.position.y,
               "easeType", iTween.EaseType.linear,
               "speed", 0.5f,
               "oncomplete", "FinishRight",
               "oncompletetarget", base.gameObject));
    }

    void FinishRight()
    {
        // Second leg, toward point3; when it completes, FinishDown runs.
        iTween.MoveTo(flowEffect, iTween.Hash(
   "x", point3.transform.position.x,
                "y", point3.transform.position.y,
   "easeType", iTween.EaseType.linear,
   "speed", 0.5f,
   "oncomplete", "FinishDown",
   "oncompletetarget", base.gameObject));
    }

    void FinishDown()
    {
        // Third leg, toward point4; when it completes, FinishLeft runs.
        iTween.MoveTo(flowEffect, iTween.Hash(
   "x", point4.transform.position.x,
                "y", point4.transform.position.y,
   "easeType", iTween.EaseType.linear,
   "speed", 0.5f,
   "oncomplete", "FinishLeft",
   "oncompletetarget", base.gameObject));
    }

    void FinishLeft()
    {
        // Last leg, back to point1; when it completes, FinishUp runs again, so the loop never ends
        // on its own.
        iTween.MoveTo(flowEffect, iTween.Hash(
   "x", point1.transform.position.x,
                "y", point1.transform.position.y,
   "easeType", iTween.EaseType.linear,
   "speed", 0.5f,
   "oncomplete", "FinishUp",
   "oncompletetarget", base.gameObject));
    }

    //播放动画
    public void StartAnimation()
    {
        //如果玩家已经寻路，则清掉玩家内存中的所有自动行为
        QuestTool.ClearPlayerAllAutoStatus();
        // OnContentFadeInDone sets canClick back to true, and OnDotEffectFlyDone clears
        // isPlayingAnim.
        isPlayingAnim = true;
        canClick = false;
        // The content is hidden until OnAnimDone fades it in.
        FindSubObject<UIWidget>(mContentRoot).alpha = 0;
        UISprite mainLeft = FindSubObject<UISprite>(mMainBgLeft);
        UISprite mainRight = FindSubObject<UISprite>(mMainBgRight);
        UISprite leftBar = FindSubObject<UISprite>(mLeftBarBg);
        UISprite rightBar = FindSubObject<UISprite>(mRightBarBg);

        // The bars and backgrounds start invisible; the first OnAnimUpdate makes them white.
        mainLeft.color = Color.clear;
        mainRight.color = Color.clear;
        leftBar.color = Color.clear;
        rightBar.color = Color.clear;

        // MoveFrom starts the bars at their offset and eases them back to their scene positions
        // over openUpTime.
        iTween.MoveFrom(
                leftBar.gameObject,
                iTween.Hash(
                    "islocal", true,
                    "x", -rightBarBeginX,

                    "easeType", iTween.EaseType.linear, "time", openUpTime));

        // Only the right bar's tween has callbacks, so it drives the fill updates and the end of
        // the intro.
        iTween.MoveFrom(
                rightBar.gameObject,
                iTween.Hash(
                    "islocal", true,
                    "x", rightBarBeginX,
                    "easeType", iTween.EaseType.linear, "time", openUpTime,
                 "oncomplete", "OnAnimDone",
                 "oncompletetarget", base.gameObject,
                 "onupdate", "OnAnimUpdate",
                 "onupdatetarget", base.gameObject));


        UITexture thumb = FindSubObject<UITexture>(mThumbTex);
        // The grey picture replaces the thumbnail that InitData set.
        thumb.mainTexture = Resources.Load<Texture2D>(grayTexturePath);
    }

    /// <summary>
    /// Sets the fill straight to 1, so the backgrounds end fully drawn whatever the last update
    /// computed.
    /// </summary>
    void OnAnimDone()
    {
        UISprite mainLeft = FindSubObject<UISprite>(mMainBgLeft);
        UISprite mainRight = FindSubObject<UISprite>(mMainBgRight);
        mainLeft.fillAmount = 1;
        mainRight.fillAmount = 1;

        UIWidget contentRoot = FindSubObject<UIWidget>(mContentRoot);
        TweenAlpha tween = contentRoot.gameObject.GetComponent<TweenAlpha>();
        // Playing the alpha tween reveals the content that StartAnimation set to alpha 0.
        tween.enabled = true;
        tween.PlayForward();
    }

    void OnAnimUpdate()
    {
        UISprite mainLeft = FindSubObject<UISprite>(mMainBgLeft);
        UISprite mainRight = FindSubObject<UISprite>(mMainBgRight);
        UISprite leftBar = FindSubObject<UISprite>(mLeftBarBg);
        UISprite rightBar = FindSubObject<UISprite>(mRightBarBg);

        // Fill goes from 0 to 1 as the bar covers its 313-unit span; e.g. x 168.5 gives a fill of
        // 0.5.
        mainLeft.fillAmount = (rightBar.transform.localPosition.x - rightBarBeginX) / 313f;
        mainRight.fillAmount = (rightBar.transform.localPosition.x - rightBarBeginX) / 313f;

        // Setting the colours to white on every update is what makes the sprites visible from the
        // first frame of the tween.
        mainLeft.color = Color.white;
        mainRight.color = Color.white;
        leftBar.color = Color.white;
        rightBar.color = Color.white;
    }

    public void OnContentFadeInDone()
    {
        // Clicks are accepted from here on, but isPlayingAnim is still true, so a close now plays
        // the scale-out rather than unloading.
        canClick = true;

        // Once the content is shown, the panel closes itself after 5 seconds.
        GameTimer.GetMe().AddTimer(ClosePanel, 5, 1);
    }

    /// <summary>
    /// Loads the same resource 1212 as the looping dot and places it at the origin of the dot
    /// transform.
    /// </summary>
    public void OnPanelScaleDone()
    {
        Transform dot = FindSubObject<Transform>(mDotEffect);
        SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(
            1212,
            delegate(int tblId, UnityEngine.Object obj, object param)
            {
                if (null != obj)
                {
                    PanelBase panel = UIControl.GetPanel(Panels.PreFunctionPanel);
                    // The panel may have closed while the load was running.
                    if (null != panel && null != dot)
                    {
                        GameObject go = obj as GameObject;
                        go.transform.parent = dot;
                        go.transform.localPosition = Vector3.zero;
                        go.transform.localScale = Vector3.one;

                        // If the main panel is missing, the effect stays in place and no flight
                        // starts.
                        MainPanel mPanel = UIControl.Instance.PanelManager.GetPanel(Panels.MainPanel) as MainPanel;
                        if (mPanel != null)
                        {
                            // A world position, because the MoveTo below has no islocal setting.
                            Vector3 targetPos = mPanel.GetPrefuncBtnPosition();
                            // The parent dot moves, carrying the effect with it, to the preview
                            // button on the main panel.
                            iTween.MoveTo(dot.gameObject, iTween.Hash(
                                           "position", targetPos,
                                            "easeType", iTween.EaseType.linear,
                                           "time", EffectFlyingTime,
                                           "oncomplete", "OnDotEffectFlyDone",
                                            "oncompletetarget", base.gameObject));
                        }
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            },
            null,
            dot);
    }

    private void OnDotEffectFlyDone()
    {
        // Clearing this first makes OnCloseClick in DestroyThisPanel unload the panel instead of
        // replaying the scale-out.
        isPlayingAnim = false;
        // The main panel's button effect starts as the dot arrives, and DestroyThisPanel stops it.
        MainPanel mPanel = UIControl.Instance.PanelManager.GetPanel(Panels.MainPanel) as MainPanel;
        if (mPanel != null)
        {
            mPanel.PlayPreFuncBtnEffect();
        }

        // Resumes mission tracing after StartAnimation cleared the player's automatic actions.
        QuestManager.Instance.ContinueMissionTracing();
        // Waits 0.5 seconds before closing, so the button effect is visible first.
        GameTimer.GetMe().AddTimer(DestroyThisPanel, 0.5f, 1);
    }

    /// <summary>
    /// With isPlayingAnim cleared and canClick true, OnCloseClick unloads the panel here.
    /// </summary>
    private void DestroyThisPanel()
    {
        OnCloseClick(null);
        MainPanel mPanel = UIControl.Instance.PanelManager.GetPanel(Panels.MainPanel) as MainPanel;
        if (mPanel != null)
        {
            mPanel.StopPreFuncBtnEffect();
        }
    }

}
