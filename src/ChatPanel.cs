/*
 * Runs the in-game chat window on NGUI widgets. Init resolves child widgets by path and Start
 * wires their events; switching channel then rebuilds the message list from the chat manager's
 * per-channel ring of read messages. Outgoing text is checked for prefix commands, emptiness,
 * repeats, version gates and cooldowns before it goes to the chat manager as a ChatData, and a
 * separate speaker panel sends broadcast messages that need an inventory item. Incoming messages
 * come through ReceiveMessage and are added one frame later, or only counted as unread while the
 * user has dragged away from the bottom. A private-chat target is kept as a "/name " prefix in the
 * input box and copied to the last* fields, so reselecting the personal channel restores it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using SHJXCORE;
using SHJXNC;
using System.Text;
using selnero.message;

/// <summary>
/// Hide does not deactivate the GameObject; it parks the panel at offsetPos, and Show slides it
/// back in, so Unity runs Start only once and the event handlers it attaches stay attached across
/// openings.
/// </summary>
public class ChatPanel : PanelBase
{
    /// <summary>
    /// Child paths relative to this panel, resolved once by AddSubObject in Init and looked up
    /// again by FindSubObject; the numeric prefixes are part of the object names, so a renamed
    /// prefab child needs its constant changed too.
    /// </summary>
    private const string mBg = "0_Bg/4_Bg";
    private const string mLabel = "0_Bg/Label";
    private const string mSettingBtn = "1_SettingBtn";
    private const string mCloseBtn = "2_CloseBtn";
    /// <summary>
    /// The eight channel buttons are stored in channelToggle slots 1 to 8 in Init, and Show indexes
    /// that array with currentChannelType.
    /// </summary>
    private const string mGlobalBtn = "3_ChannelBtn/1_GlobalBtn";
    private const string mPersonalBtn = "3_ChannelBtn/2_PersonalBtn";
    /// <summary>
    /// Red-dot sprites under the personal, team and gang buttons, driven by the chat manager's
    /// unread flags in SelfUpdatePreSecond.
    /// </summary>
    private const string mPersonalBtnTips = "3_ChannelBtn/2_PersonalBtn/tips";
    private const string mAroundBtn = "3_ChannelBtn/5_AroundBtn";
    private const string mTeamBtn = "3_ChannelBtn/3_TeamBtn";
    private const string mTeamBtnTips = "3_ChannelBtn/3_TeamBtn/tips";
    private const string mGangBtn = "3_ChannelBtn/4_GangBtn";
    private const string mGangBtnTips = "3_ChannelBtn/4_GangBtn/tips";
    private const string mCampBtn = "3_ChannelBtn/6_CampBtn";
    private const string mRecruitBtn = "3_ChannelBtn/7_RecruitBtn";
    private const string mSystemBtn = "3_ChannelBtn/8_SystemBtn";
    private const string mEmotionBtn = "4_EmotionBtn";
    /// <summary>
    /// RecordBtn only reveals the two record sub-buttons below; Start hides them and the back
    /// button or a release hides them again.
    /// </summary>
    private const string mRecordBtn = "12_RecordBtn";
    private const string mSubRecordBtn = "13_RecordPanel/RecordBtn";
    private const string mSubBackBtn = "13_RecordPanel/BackBtn";

    private const string mSpeakerBtn = "5_SpeakerBtn";
    private const string mSendBtn = "6_SendBtn";
    private const string mSpeakerRoot = "7_SpeakerPanel";
    private const string mSpeakerChatMsgRoot = "7_SpeakerPanel/MsgRoot";
    private const string mInputPanel = "8_SendPanel";
    private const string mInput = "8_SendPanel/InputLabel";
    private const string mChatScrollView = "9_ChatContentPanel/ScrollView";
    private const string mChatGrid = "9_ChatContentPanel/ScrollView/UIGrid";
    private const string mChatScrollBar = "9_ChatContentPanel/ScrollBar";
    private const string mNotReadingBtn = "9_ChatContentPanel/NotReadingBtn";
    private const string mNotReadingLabel = "9_ChatContentPanel/NotReadingBtn/NotReadingLabel";
    private const string mPersonalBtnGrid = "9_ChatContentPanel/PersonalBtn/UIGrid";
    private const string mPersonalBtnSelectBtn = "9_ChatContentPanel/PersonalBtn/SelectBtn";

    /// <summary>
    /// Broadcast ("speaker") input panel, separate from the normal input and with its own 46-byte
    /// limit, send button and item counter label.
    /// </summary>
    private const string mSpeakerPanel = "10_SpeakerPanel";
    private const string mSpeakerPanelCloseBtn = "10_SpeakerPanel/2_CloseBtn";
    private const string mSpeakerPanelLimitLabel = "10_SpeakerPanel/3_LimitLabel";
    private const string mSpeakerPanelInputLabel = "10_SpeakerPanel/4_InputLabel";
    private const string mSpeakerPanelEmotionBtn = "10_SpeakerPanel/5_EmotionBtn";
    private const string mSpeakerPanelSendBtn = "10_SpeakerPanel/6_SendBtn";
    private const string mSpeakerPanelSendBtnLabel = "10_SpeakerPanel/6_SendBtn/label";
    private const string mSpeakerPanelSpeakNum = "10_SpeakerPanel/SpeakerNum";
    private const string mEmotionPanel = "11_EmotionPanel";
    private const string mQuickPanel = "14_QuickPanel";

    /// <summary>
    /// Toggle for quickPanel; it is hidden together with the input on read-only channels.
    /// </summary>
    private const string mQuickBtn = "15_QuickBtn";
    /// <summary>
    /// Remaining world-chat count label, refreshed by RefreshWorldChatTimes on each channel switch.
    /// </summary>
    private const string mGlobalTimesLabel = "16_GlobalTimes";

    //提示组件
    private Vector3 selfChatMsgPos = new Vector3(-293.10001f, 0f, 0f);
    /// <summary>
    /// Cached in Init so the once-per-second update need not search the hierarchy.
    /// </summary>
    private UISprite personBtnTips;
    private UISprite teamBtnTips;
    private UISprite gangBtnTips;

    //聊天控件
    private int MaxChatID = 10000;
    /// <summary>
    /// -1 means no channel chosen yet, and Start then picks WORLD. The value is also used directly
    /// as an index into channelToggle, the manager's channelData and chatInternalData, so the
    /// enum's values must match the slots filled in Init.
    /// </summary>
    private int currentChannelType = -1;
    private UnityEngine.Transform inputTrans;
    private UIInput inputLabel;
    private UIScrollView scrollView;
    private UIGridForChat grid;
    private UIScrollBar scrollBar;
    private UIButton notReadingBtn;
    private UnityEngine.Transform speakerRoot;
    private UIInput speakerInputLabel;
    private UnityEngine.Transform speakerPanel;

    //聊天（界面）数据
    private ChatData chatData;
    /// <summary>
    /// Pending data for the speaker panel: created by SetDefaultData with the SPEAKER channel, set
    /// to null again by closing or sending, and Show reopens the speaker panel only while it is
    /// non-null.
    /// </summary>
    private ChatData speakerChatData;
    /// <summary>
    /// Message cells in display order, oldest at the head. RefeshChatPanel drops the head once the
    /// count reaches the channel's maxChatMsgCount, and a channel switch destroys all of them.
    /// </summary>
    private Queue<GameObject> chatMsgQueue = new Queue<GameObject>();

    //当前私聊目标数据
    private long toPlayerGuid;
    /// <summary>
    /// Current private target. toPlayerNameStr is the input prefix built from the name, e.g. "Ann"
    /// gives "/Ann "; an empty toPlayerNameStr means no target, and OnSendBtnClick strips exactly
    /// its length from the message.
    /// </summary>
    private string toPlayerName = string.Empty;
    private string toPlayerNameStr = string.Empty;
    /// <summary>
    /// Set with the target by OnPersonalState and replaced alone by SetYunvaId; Reset leaves it
    /// untouched.
    /// </summary>
    private int toYunvaId;
    //频道按钮
    private UIButton[] channelToggle = new UIButton[9];
    //表情面板
    private EmotionPanel emotionPanel;
    /// <summary>
    /// Both sub-panels receive this panel through their Init calls and start hidden.
    /// </summary>
    private QuickPanel quickPanel;
    private UIToggle quickBtn;

    //界面偏移
    public Vector3 offsetPos = new Vector3(-2500, 0, 0);

    /// <summary>
    /// Set only at the end of Start. Until then Show skips reapplying the channel, because
    /// currentChannelType may still be -1 and indexing channelToggle with it would fail.
    /// </summary>
    private bool bInit = false;//防止Init到Show一段时间找不到控件，暂时标记一下

    static List<string> cmds = new List<string>() { "!!levelup 20", "!!openallfunc", "!!giveitem 100002 999999", "!!giveitem 200000 1",
    "!!giveitem 200001 1","!!giveitem 200002 1","!!giveitem 200003 1","!!money 999999","!!activefabao" ,"!!clearactivitytimes", "!!giveitem 602001 1","!!giveitem 606004 1","!!hp 99999999","!!magic 99999999","!!soulpower 9999"};

    //上一次发给谁的状态
    private long lastToPlayerGuid;
    /// <summary>
    /// Copy of the latest private target, written only by OnPersonalState and never cleared by
    /// Reset, so _OnChannelBtnClick can refill the input when the personal channel is selected
    /// again.
    /// </summary>
    private string lastToPlayerName;
    private string lastToPlayerNameStr;
    private int lastToYunvaId;

    /// <summary>
    /// LaBaID is the item counted by _SpeakerNum; YuanBaoShapLaBaID is passed to the ingot shop
    /// when that count is zero.
    /// </summary>
    int LaBaID = 605000;
    int YuanBaoShapLaBaID = 1000;

    /// <summary>
    /// Input starting with this prefix is sent unchanged by OnSendBtnClick without the usual
    /// checks; CheckGmCommend treats the text after it as a local command.
    /// </summary>
    string prefix = "@@";

    /// <summary>
    /// Resolves each child once and keeps the references that later code needs in fields;
    /// channelToggle slot 0 stays empty. Only UnityException is caught, so other exception types
    /// raised here reach the caller.
    /// </summary>
    public override void Init()
    {
        base.Init();
        try
        {
            AddSubObject<Transform>(mBg);
            AddSubObject<Transform>(mLabel);
            AddSubObject<UIButton>(mSettingBtn);
            AddSubObject<UIButton>(mCloseBtn);
            channelToggle[1] = AddSubObject<UIButton>(mGlobalBtn);
            channelToggle[2] = AddSubObject<UIButton>(mPersonalBtn);
            personBtnTips = AddSubObject<UISprite>(mPersonalBtnTips);
            teamBtnTips = AddSubObject<UISprite>(mTeamBtnTips);
            gangBtnTips = AddSubObject<UISprite>(mGangBtnTips);
            channelToggle[3] = AddSubObject<UIButton>(mAroundBtn);
            channelToggle[4] = AddSubObject<UIButton>(mTeamBtn);
            channelToggle[5] = AddSubObject<UIButton>(mGangBtn);
            channelToggle[6] = AddSubObject<UIButton>(mCampBtn);
            channelToggle[7] = AddSubObject<UIButton>(mRecruitBtn);
            channelToggle[8] = AddSubObject<UIButton>(mSystemBtn);
            AddSubObject<UIButton>(mEmotionBtn);
            AddSubObject<UIButton>(mRecordBtn);
            AddSubObject<UIButton>(mSubRecordBtn);
            AddSubObject<UIButton>(mSubBackBtn);
            AddSubObject<UIButton>(mSpeakerBtn);
            AddSubObject<UIImageButton>(mSendBtn);
            speakerRoot = AddSubObject<Transform>(mSpeakerRoot);
            AddSubObject<Transform>(mSpeakerChatMsgRoot);
            inputTrans = AddSubObject<Transform>(mInputPanel);
            inputLabel = AddSubObject<UIInput>(mInput);
            // characterLimit counts characters, while OnValueChange also caps the text at 80 bytes
            // of Encoding.Default, so with multi-byte text the byte cap can apply first.
            inputLabel.characterLimit = 80;
            scrollView = AddSubObject<UIScrollView>(mChatScrollView);
            grid = AddSubObject<UIGridForChat>(mChatGrid);
            scrollBar = AddSubObject<UIScrollBar>(mChatScrollBar);
            notReadingBtn = AddSubObject<UIButton>(mNotReadingBtn);
            AddSubObject<UILabel>(mNotReadingLabel);
            AddSubObject<UIGrid>(mPersonalBtnGrid);
            AddSubObject<UIButton>(mPersonalBtnSelectBtn);
            speakerPanel = AddSubObject<Transform>(mSpeakerPanel);
            // The speaker panel starts hidden; Show opens it only when speakerChatData is set, and
            // OnSpeakerBtnClick opens it on request.
            if (null != speakerPanel)
            {
                NGUITools.SetActive(speakerPanel.gameObject, false);
            }
            AddSubObject<UIButton>(mSpeakerPanelCloseBtn);
            AddSubObject<UILabel>(mSpeakerPanelLimitLabel);
            speakerInputLabel = AddSubObject<UIInput>(mSpeakerPanelInputLabel);
            // 46 matches the byte cap in OnSpeakerValueChange and is twice the 23 shown in the
            // limit label.
            speakerInputLabel.characterLimit = 46;
            AddSubObject<UIButton>(mSpeakerPanelEmotionBtn);
            AddSubObject<UIImageButton>(mSpeakerPanelSendBtn);
            AddSubObject<UILabel>(mSpeakerPanelSendBtnLabel);
            AddSubObject<UILabel>(mSpeakerPanelSpeakNum);
            // Both sub-panels are initialised with this panel and then hidden; emotionPanel is
            // reopened by OnEmotionBtnClick from either input.
            emotionPanel = AddSubObject<EmotionPanel>(mEmotionPanel);
            emotionPanel.Init(this);
            NGUITools.SetActive(emotionPanel.gameObject, false);
            quickPanel = AddSubObject<QuickPanel>(mQuickPanel);
            quickPanel.Init(this);
            NGUITools.SetActive(quickPanel.gameObject, false);
            quickBtn = AddSubObject<UIToggle>(mQuickBtn);
            AddSubObject<UILabel>(mGlobalTimesLabel);
        }
        catch (UnityException ex)
        {
            LogManager.Log("ChatPanel,Init Error: " + ex.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Each opening asks the chat manager for world-chat times, hides the main panel and slides in
    /// over 0.3 s. It then copies any pending link text into the matching inputs, reopens the
    /// speaker panel if speaker data is pending, and, once Start has run, reapplies the current
    /// channel with bReset false so a private target and the input text survive.
    /// </summary>
    public override void Show(bool enable)
    {
        try
        {
            base.Show(enable);
            IChatManager chatManager = Singleton<IChatManager>.Instance;
            chatManager.SendAskWorldChatTimesMsg();
            // The move to zero before hiding the main panel is overridden by the start position
            // set two steps later; only x is animated, so the panel goes from (-600, 50) to (0,
            // 50).
            transform.localPosition = Vector3.zero;
            MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
            if (null != mainPanel)
            {
                mainPanel.HideMainPanelEx();
            }
            transform.localPosition = new Vector3(-600, 50, 0);
            // The tween is named so OnShowAnimFinish can stop it by name when the oncomplete
            // callback fires.
            iTween.MoveTo(gameObject, iTween.Hash("x", 0, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "OnShowAnimFinish", "name", "ShowMe"));

            // Only slot 0 of urlData is read or written anywhere in this class.
            if (chatData != null && chatData.urlData != null && chatData.urlData[0] != null)
            {
                inputLabel.value = chatData.urlData[0].urLContent;
            }
            if (speakerChatData != null)
            {
                if (speakerChatData.urlData != null && speakerChatData.urlData[0] != null)
                {
                    speakerInputLabel.value = speakerChatData.urlData[0].urLContent;
                }
                // A broadcast prepared through SetDefaultData with the SPEAKER channel brings the
                // speaker panel up as the chat window opens.
                if (!speakerPanel.gameObject.activeSelf)
                {
                    OnSpeakerPanelShow();
                }
            }

            if (bInit)
            {
                // bReset false keeps toPlayerNameStr and the current input text, unlike a manual
                // channel switch.
                OnChannelBtnClick(channelToggle[currentChannelType].gameObject, false);
            }

            // The item count may have changed while the window was hidden, so the counter and
            // send-button label are recomputed.
            if (speakerPanel.gameObject.activeSelf)
            {
                RefashSpeakerNum();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("ChatPanel,Show Error: " + ex.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// 使某个面板隐藏
    /// </summary>
    public override void Hide(bool disable)
    {
        // Parks the panel off-screen at once, with no slide and no call to restore the main panel,
        // unlike the Leave path through OnUnloadAnimFinish.
        isShown = false;
        transform.localPosition = offsetPos;
    }

    /// <summary>
    /// Parks the panel off-screen and then shows the player panel if one exists, or otherwise the
    /// gang panel if GangManager has one.
    /// </summary>
    public override void UnLoad(string panelName)
    {
        try
        {
            transform.localPosition = offsetPos;
            if (null != UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel))
            {
                PlayerPanel playerPanel = UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) as PlayerPanel;
                playerPanel.Show(true);
            }
            else if (GangManager.Instance.GetGangPanel() != null)
            {
                GangManager.Instance.GetGangPanel().Show(true);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("ChatPanel,UnLoad Error: " + ex.StackTrace, LogType.Error);
        }
    }

    private void OnShowAnimFinish()
    {
        // Stops the "ShowMe" tween started in Show.
        iTween.StopByName(gameObject, "ShowMe");
    }

    /// <summary>
    /// oncomplete target of the "HideMe" tween started by Leave: marks the panel hidden, parks it
    /// at offsetPos and has the main panel show itself, the counterpart of HideMainPanelEx in Show.
    /// </summary>
    private void OnUnloadAnimFinish()
    {
        isShown = false;
        transform.localPosition = offsetPos;
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel)
        {
            mainPanel.HandleMainPanelShow();
        }

        iTween.StopByName(gameObject, "HideMe");
    }

    //聊天相关
    //==========================================================================
    public void SetDefaultData(URLData urlData, int channelType = 0)
    {
        // Builds a fresh ChatData holding urlData in slot 0 for the speaker panel or for the main
        // input; any earlier pending data for that input is replaced, and Show later copies
        // urLContent into the input.
        if (channelType == (int)Enum_ChatChannelType.SPEAKER)
        {
            speakerChatData = new ChatData();
            speakerChatData.Init();
            speakerChatData.SetUrlData(urlData, 0);
        }
        else
        {
            chatData = new ChatData();
            chatData.Init();
            chatData.SetUrlData(urlData, 0);
        }
    }

    /// <summary>
    /// Appends the emotion string to whichever input is in use: the speaker input while the speaker
    /// panel is visible, otherwise the main input.
    /// </summary>
    public void SetEmotionData(String emotionStr)
    {
        try
        {
            if (speakerPanel.gameObject.activeSelf)
            {
                speakerInputLabel.value += emotionStr;
            }
            else
            {
                inputLabel.value += emotionStr;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("ChatPanel,SetEmotionData Error: " + ex.StackTrace, LogType.DebugInfo);
        }
    }

    /// <summary>
    /// Clears only the current target; the last* copies and toYunvaId are kept so the personal
    /// channel can restore the target later.
    /// </summary>
    private void Reset()
    {
        toPlayerGuid = 0;
        toPlayerName = string.Empty;
        toPlayerNameStr = string.Empty;
    }

    /// <summary>
    /// Runs once after Init: attaches click, press and change handlers, hides the record
    /// sub-buttons, the speaker root and the red dots, selects WORLD if no channel was chosen,
    /// shows the current broadcast, plays the open sound and sets bInit.
    /// </summary>
    private void Start()
    {
        try
        {
            UIButton xButton = FindSubObject<UIButton>(mCloseBtn);
            if (null != xButton)
            {
                UIEventListener.Get(xButton.gameObject).onClick += this.OnCloseBtnClick;
            }

            UIButton globalBtn = FindSubObject<UIButton>(mGlobalBtn);
            if (null != globalBtn)
            {
                UIEventListener.Get(globalBtn.gameObject).onClick += this.OnGlobalChatBtnClick;
            }

            UIButton personalBtn = FindSubObject<UIButton>(mPersonalBtn);
            if (null != personalBtn)
            {
                UIEventListener.Get(personalBtn.gameObject).onClick += this.OnPersonalChatBtnClick;
            }

            UIButton aroundBtn = FindSubObject<UIButton>(mAroundBtn);
            if (null != aroundBtn)
            {
                UIEventListener.Get(aroundBtn.gameObject).onClick += this.OnAroundChatBtnClick;
            }

            UIButton teamBtn = FindSubObject<UIButton>(mTeamBtn);
            if (null != teamBtn)
            {
                UIEventListener.Get(teamBtn.gameObject).onClick += this.OnTeamChatBtnClick;
            }
            UIButton gangBtn = FindSubObject<UIButton>(mGangBtn);
            if (null != gangBtn)
            {
                UIEventListener.Get(gangBtn.gameObject).onClick += this.OnGangChatBtnClick;
            }

            UIButton campBtn = FindSubObject<UIButton>(mCampBtn);
            if (null != campBtn)
            {
                UIEventListener.Get(campBtn.gameObject).onClick += this.OnCampChatBtnClick;
            }

            UIButton recruitBtn = FindSubObject<UIButton>(mRecruitBtn);
            if (null != recruitBtn)
            {
                UIEventListener.Get(recruitBtn.gameObject).onClick += this.OnRecruitChatBtnClick;
            }

            UIButton systemBtn = FindSubObject<UIButton>(mSystemBtn);
            if (null != systemBtn)
            {
                UIEventListener.Get(systemBtn.gameObject).onClick += this.OnSystemChatBtnClick;
            }

            if (null != notReadingBtn)
            {
                UIEventListener.Get(notReadingBtn.gameObject).onClick += this.OnNotReadingBtnClick;
            }

            UIButton emotionBtn = FindSubObject<UIButton>(mEmotionBtn);
            if (null != emotionBtn)
            {
                UIEventListener.Get(emotionBtn.gameObject).onClick += this.OnEmotionBtnClick;
            }

            UIButton recordBtn = FindSubObject<UIButton>(mRecordBtn);
            // Click handlers are added with +=, which gives exactly one handler because Start runs
            // once per component.
            UIEventListener.Get(recordBtn.gameObject).onClick += this.OnSpeakBtnClick;

            UIButton recordSubBtn = FindSubObject<UIButton>(mSubRecordBtn);
            UIButton recordSubBackBtn = FindSubObject<UIButton>(mSubBackBtn);
            // onPress is assigned with =, replacing any press handler already on these two
            // objects.
            UIEventListener.Get(recordSubBtn.gameObject).onPress = this.OnRecordBtnPress;
            UIEventListener.Get(recordSubBackBtn.gameObject).onPress = this.OnRecordBackBtnRelease;

            NGUITools.SetActive(recordSubBtn.gameObject, false);
            NGUITools.SetActive(recordSubBackBtn.gameObject, false);

            UIButton speakerBtn = FindSubObject<UIButton>(mSpeakerBtn);
            if (null != speakerBtn)
            {
                UIEventListener.Get(speakerBtn.gameObject).onClick += this.OnSpeakerBtnClick;
            }

            UIImageButton sendBtn = FindSubObject<UIImageButton>(mSendBtn);
            if (null != sendBtn)
            {
                UIEventListener.Get(sendBtn.gameObject).onClick += this.OnSendBtnClick;
            }

            UIButton settingBtn = FindSubObject<UIButton>(mSettingBtn);
            if (null != settingBtn)
            {
                UIEventListener.Get(settingBtn.gameObject).onClick += this.OnSettingBtnClick;
            }

            //喇叭专用
            UIButton speakerEmotionBtn = FindSubObject<UIButton>(mSpeakerPanelEmotionBtn);
            if (null != speakerEmotionBtn)
            {
                UIEventListener.Get(speakerEmotionBtn.gameObject).onClick += this.OnEmotionBtnClick;
            }

            UIButton speakerCloseBtn = FindSubObject<UIButton>(mSpeakerPanelCloseBtn);
            if (null != speakerCloseBtn)
            {
                UIEventListener.Get(speakerCloseBtn.gameObject).onClick += this.OnSpeakerCloseBtnClick;
            }

            UIImageButton speakerSendBtn = FindSubObject<UIImageButton>(mSpeakerPanelSendBtn);
            if (null != speakerSendBtn)
            {
                UIEventListener.Get(speakerSendBtn.gameObject).onClick += this.OnSpeakerSendBtnClick;
            }

            if (null != inputLabel)
            {
                // Speaker input edits go to OnSpeakerValueChange, which applies the 46-byte cap
                // and updates the limit label.
                EventDelegate.Add(speakerInputLabel.onChange, this.OnSpeakerValueChange);
            }
            // The broadcast strip stays hidden until ReveiveSpeakerMsg finds a valid broadcast in
            // the chat manager.
            NGUITools.SetActive(speakerRoot.gameObject, false);

            //提示
            NGUITools.SetActive(personBtnTips.gameObject, false);
            NGUITools.SetActive(teamBtnTips.gameObject, false);
            NGUITools.SetActive(gangBtnTips.gameObject, false);

            // Main input edits go to OnValueChange, which applies the 80-byte cap, keeps the link
            // index in sync and drops the target when its prefix is edited away.
            if (null != inputLabel)
            {
                EventDelegate.Add(inputLabel.onChange, this.OnValueChange);
            }
            // Dragging the message list decides in OnDragFinished whether new messages are
            // appended or only counted as unread.
            scrollView.onDragFinished = this.OnDragFinished;

            // If a channel was already set before Start, for example by OnPersonalState with
            // bClickBtn false, this branch is skipped and the list is not built here.
            if (currentChannelType == -1)
            {
                currentChannelType = (int)Enum_ChatChannelType.WORLD;
                // currentChannelType is assigned before the call because the rebuild reads it to
                // pick the channel data.
                OnChannelBtnClick(FindSubObject<UIButton>(mGlobalBtn).gameObject, true);
            }

            ReveiveSpeakerMsg();
            GetComponent<UIPlaySound>().Play();
            bInit = true;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.DebugInfo);
        }
    }

    /// <summary>
    /// Once per second, copies the chat manager's three unread flags to the red-dot sprites,
    /// calling SetActive only when the visible state differs from the flag.
    /// </summary>
    protected override void SelfUpdatePreSecond()
    {
        try
        {
            base.SelfUpdatePreSecond();
            IChatManager chatManager = Singleton<IChatManager>.Instance;
            if (null != personBtnTips)
            {
                if (chatManager.bHasNotReadingPersonalMsg)
                {
                    if (!personBtnTips.gameObject.activeSelf)
                    {
                        NGUITools.SetActive(personBtnTips.gameObject, true);
                    }
                }
                else
                {
                    if (personBtnTips.gameObject.activeSelf)
                    {
                        NGUITools.SetActive(personBtnTips.gameObject, false);
                    }
                }
            }
            if (null != teamBtnTips)
            {
                if (chatManager.bHasNotReadingTeamMsg)
                {
                    if (!teamBtnTips.gameObject.activeSelf)
                    {
                        NGUITools.SetActive(teamBtnTips.gameObject, true);
                    }
                }
                else
                {
                    if (teamBtnTips.gameObject.activeSelf)
                    {
                        NGUITools.SetActive(teamBtnTips.gameObject, false);
                    }
                }
            }
            if (null != gangBtnTips)
            {
                if (chatManager.bHasNotReadingGangMsg)
                {
                    if (!gangBtnTips.gameObject.activeSelf)
                    {
                        NGUITools.SetActive(gangBtnTips.gameObject, true);
                    }
                }
                else
                {
                    if (gangBtnTips.gameObject.activeSelf)
                    {
                        NGUITools.SetActive(gangBtnTips.gameObject, false);
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("ChatPanel,LateUpdate Error: " + ex.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Clicking the channel that is already selected does nothing, so the list is not rebuilt; on a
    /// switch currentChannelType is set first because the rebuild reads it.
    /// </summary>
    public void OnGlobalChatBtnClick(GameObject button)
    {
        if (currentChannelType != (int)Enum_ChatChannelType.WORLD)
        {
            currentChannelType = (int)Enum_ChatChannelType.WORLD;
            OnChannelBtnClick(button, true);
        }
    }

    public void OnPersonalChatBtnClick(GameObject button)
    {
        if (currentChannelType != (int)Enum_ChatChannelType.PERSON)
        {
            currentChannelType = (int)Enum_ChatChannelType.PERSON;
            // Opening the personal tab counts as reading it, so its red dot goes off on the next
            // per-second update.
            Singleton<IChatManager>.Instance.bHasNotReadingPersonalMsg = false;
            OnChannelBtnClick(button, true);
        }
    }

    public void OnAroundChatBtnClick(GameObject button)
    {
        if (currentChannelType != (int)Enum_ChatChannelType.AROUND)
        {
            currentChannelType = (int)Enum_ChatChannelType.AROUND;
            OnChannelBtnClick(button, true);
        }
    }

    public void OnTeamChatBtnClick(GameObject button)
    {
        if (currentChannelType != (int)Enum_ChatChannelType.TEAM)
        {
            currentChannelType = (int)Enum_ChatChannelType.TEAM;
            Singleton<IChatManager>.Instance.bHasNotReadingTeamMsg = false;
            OnChannelBtnClick(button, true);
        }
    }

    public void OnGangChatBtnClick(GameObject button)
    {
        if (currentChannelType != (int)Enum_ChatChannelType.GANG)
        {
            currentChannelType = (int)Enum_ChatChannelType.GANG;
            Singleton<IChatManager>.Instance.bHasNotReadingGangMsg = false;
            OnChannelBtnClick(button, true);
        }
    }

    public void OnCampChatBtnClick(GameObject button)
    {
        if (currentChannelType != (int)Enum_ChatChannelType.CAMP)
        {
            currentChannelType = (int)Enum_ChatChannelType.CAMP;
            OnChannelBtnClick(button, true);
        }
    }

    public void OnRecruitChatBtnClick(GameObject button)
    {
        if (currentChannelType != (int)Enum_ChatChannelType.RECRUIT)
        {
            currentChannelType = (int)Enum_ChatChannelType.RECRUIT;
            OnChannelBtnClick(button, true);
        }
    }

    public void OnSystemChatBtnClick(GameObject button)
    {
        if (currentChannelType != (int)Enum_ChatChannelType.SYSTEM)
        {
            currentChannelType = (int)Enum_ChatChannelType.SYSTEM;
            OnChannelBtnClick(button, true);
        }
    }

    /// <summary>
    /// Rebuilds the current channel from the stored messages with bReset false, which keeps the
    /// private target, and clears the unread flag for the personal, team or gang channel.
    /// </summary>
    public void OnNotReadingBtnClick(GameObject button)
    {
        OnChannelBtnClick(button, false);
        switch (currentChannelType)
        {
            case (int)Enum_ChatChannelType.PERSON:
                {
                    Singleton<IChatManager>.Instance.bHasNotReadingPersonalMsg = false;
                }
                break;
            case (int)Enum_ChatChannelType.TEAM:
                {
                    Singleton<IChatManager>.Instance.bHasNotReadingTeamMsg = false;
                }
                break;
            case (int)Enum_ChatChannelType.GANG:
                {
                    Singleton<IChatManager>.Instance.bHasNotReadingGangMsg = false;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Marks the clicked tab's UIToggle as selected when the button has one, then rebuilds; a null
    /// button is allowed, as OnDragFinished passes one.
    /// </summary>
    private void OnChannelBtnClick(GameObject button, bool bReset = true)
    {
        try
        {
            if (null != button)
            {
                UIToggle buttonToggle = button.GetComponent<UIToggle>();
                if (null != buttonToggle)
                {
                    buttonToggle.value = true;
                }
            }
            _OnChannelBtnClick(bReset);
        }
        catch (Exception ex)
        {
            LogManager.Log("ChatPanel:OnChannelBtnClick, " + ex.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Rebuild order: hide the unread button, show or hide the input widgets for the channel,
    /// refresh the world-chat count, mark the manager's unread messages as read, destroy the old
    /// cells, schedule the new list, and for PERSON restore the last target into the input.
    /// </summary>
    private void _OnChannelBtnClick(bool bReset = true)
    {
        try
        {
            // Cell names start again at 10000 after each rebuild, because every earlier cell is
            // destroyed below.
            MaxChatID = 10000;
            // A private target is dropped only when one exists and the caller asked for a reset;
            // Show and the unread button pass false.
            if (!string.IsNullOrEmpty(toPlayerNameStr) && bReset)
            {
                inputLabel.value = string.Empty;
                Reset();
            }
            NGUITools.SetActive(notReadingBtn.gameObject, false);

            // RECRUIT and SYSTEM are read-only here: input, send, emotion, voice and quick
            // controls are hidden, and mLabel replaces the mBg background.
            if (currentChannelType == (int)Enum_ChatChannelType.RECRUIT ||
                currentChannelType == (int)Enum_ChatChannelType.SYSTEM)//招募频道和系统频道
            {
                NGUITools.SetActive(inputTrans.gameObject, false);
                NGUITools.SetActive(FindSubObject<UIImageButton>(mSendBtn).gameObject, false);
                NGUITools.SetActive(FindSubObject<UIButton>(mEmotionBtn).gameObject, false);
                NGUITools.SetActive(FindSubObject<UIButton>(mRecordBtn).gameObject, false);//Voice
                NGUITools.SetActive(quickBtn.gameObject, false);
                NGUITools.SetActive(FindSubObject<Transform>(mBg).gameObject, false);
                NGUITools.SetActive(FindSubObject<Transform>(mLabel).gameObject, true);
            }
            else
            {
                NGUITools.SetActive(inputTrans.gameObject, true);
                NGUITools.SetActive(FindSubObject<UIImageButton>(mSendBtn).gameObject, true);
                NGUITools.SetActive(FindSubObject<UIButton>(mEmotionBtn).gameObject, true);
                NGUITools.SetActive(FindSubObject<UIButton>(mRecordBtn).gameObject, true);//Voice
                NGUITools.SetActive(quickBtn.gameObject, true);
                NGUITools.SetActive(FindSubObject<Transform>(mBg).gameObject, true);
                NGUITools.SetActive(FindSubObject<Transform>(mLabel).gameObject, false);
            }
            RefreshWorldChatTimes();
            Singleton<IChatManager>.Instance.ChangeNotReadingToReading();

            // DestroyImmediate removes the old cells at once, so the delayed AddChatMsg
            // repositions a grid that holds only the new cells.
            while (chatMsgQueue.Count > 0)
            {
                GameObject.DestroyImmediate(chatMsgQueue.Dequeue());
            }
            InitChatMsgPanel();

            // Reset above may have cleared the target; this refills it from the last* copies, e.g.
            // switching from WORLD to PERSON after chatting with "Ann" puts "/Ann " back into the
            // input.
            if (currentChannelType == (int)Enum_ChatChannelType.PERSON)
            {
                if (lastToPlayerGuid > 0)
                {
                    toPlayerGuid = lastToPlayerGuid;
                    toPlayerName = lastToPlayerName;
                    toPlayerNameStr = lastToPlayerNameStr;
                    toYunvaId = lastToYunvaId;
                    inputLabel.value = toPlayerNameStr;
                }
            }
        }
        catch (Exception ex)
        {
            LogManager.Log("ChatPanel:_OnChannelBtnClick, " + ex.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// One emotion panel serves both inputs; SetEmotionData picks the target by whether the speaker
    /// panel is visible.
    /// </summary>
    public void OnEmotionBtnClick(GameObject button)
    {
        if (null != emotionPanel)
        {
            NGUITools.SetActive(emotionPanel.gameObject, true);
        }
    }

    /// <summary>
    /// Shows the press-to-record button and its back button.
    /// </summary>
    public void OnSpeakBtnClick(GameObject btn)
    {
        try
        {
            Debug.Log("OnSpeakBtnClick");
            NGUITools.SetActive(FindSubObject<UIButton>(mSubRecordBtn).gameObject, true);
            NGUITools.SetActive(FindSubObject<UIButton>(mSubBackBtn).gameObject, true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.DebugInfo);
        }

    }

    /// <summary>
    /// Voice is limited to the gang, personal, team and world channels, and other channels get a
    /// tip. On press, a running channel cooldown or a closed world chat stops it with a tip; on
    /// release both record sub-buttons are hidden.
    /// </summary>
    public void OnRecordBtnPress(GameObject btn, bool isPressed)
    {
        try
        {
            if (currentChannelType == (int)Enum_ChatChannelType.GANG
                || currentChannelType == (int)Enum_ChatChannelType.PERSON
                || currentChannelType == (int)Enum_ChatChannelType.TEAM
                || currentChannelType == (int)Enum_ChatChannelType.WORLD)
            {
                Debug.Log("OnRecordBtnPress" + isPressed);
                if (isPressed)
                {
                    //不能发的条件
                    if (Singleton<IChatManager>.Instance.chatInternalData[currentChannelType].tickCount > 0)
                    {
                        //世界频道的提示
                        if (currentChannelType == (int)Enum_ChatChannelType.WORLD)//世界
                        {
                            // Remaining cooldown in seconds is |GlobalChatCd − now + tickCount| /
                            // 1000; e.g. a cooldown of 30000 ms started at tick 100000 and checked
                            // at 110000 gives |30000 − 110000 + 100000| / 1000 = 20.
                            TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                    string.Format(Config.GetDictionary(8922)._CN,
                                    Mathf.Abs(Singleton<IChatManager>.Instance.GlobalChatCd - System.Environment.TickCount + Singleton<IChatManager>.Instance.chatInternalData[currentChannelType].tickCount) / 1000), Color.red);
                        }
                        return;
                    }
                    else if (!Singleton<IChatManager>.Instance.IsGlobalChatOpen() && currentChannelType == (int)Enum_ChatChannelType.WORLD)//世界
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8915)._CN, Color.red);
                        return;
                    }
                }
                else
                {
                    NGUITools.SetActive(FindSubObject<UIButton>(mSubRecordBtn).gameObject, false);
                    NGUITools.SetActive(FindSubObject<UIButton>(mSubBackBtn).gameObject, false);
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4033)._CN, Color.red);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.DebugInfo);
        }

    }

    /// <summary>
    /// Any press or release on the back button hides both record sub-buttons.
    /// </summary>
    public void OnRecordBackBtnRelease(GameObject btn, bool isPressed)
    {
        try
        {
            Debug.Log("OnRecordBackBtnRelease: " + isPressed);
            NGUITools.SetActive(FindSubObject<UIButton>(mSubRecordBtn).gameObject, false);
            NGUITools.SetActive(FindSubObject<UIButton>(mSubBackBtn).gameObject, false);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.DebugInfo);
        }
    }

    public void OnSpeakerBtnClick(GameObject button)
    {
        OnSpeakerPanelShow();
    }
    
    /// <summary>
    /// Shows the speaker panel and fills the limit label with 23 and half the byte length of the
    /// current text, using integer division; a 46-byte text, the cap, shows 23.
    /// </summary>
    public void OnSpeakerPanelShow()
    {
        if (null != speakerPanel)
        {
            NGUITools.SetActive(speakerPanel.gameObject, true);
            byte[] buffer = Encoding.Default.GetBytes(speakerInputLabel.value);
            FindSubObject<UILabel>(mSpeakerPanelLimitLabel).text = string.Format(Config.GetDictionary(8911)._CN, 23, Mathf.FloorToInt(buffer.Length / 2));
            RefashSpeakerNum();
        }
    }

    /// <summary>
    /// Green count and a "发送" (send) label when at least one item is held; otherwise red with "获取"
    /// (get), and OnSpeakerSendBtnClick then opens the shop.
    /// </summary>
    private void RefashSpeakerNum()
    {
        int number = _SpeakerNum();
        UILabel nameLabel = FindSubObject<UILabel>(mSpeakerPanelSpeakNum);
        UILabel btnLabel = FindSubObject<UILabel>(mSpeakerPanelSendBtnLabel);

        if (number > 0)
        {
            nameLabel.color = Color.green;
            btnLabel.text = "发送";
        }
        else
        {
            nameLabel.color = Color.red;
            btnLabel.text = "获取";
        }
        nameLabel.text = "传音喇叭 * " + number;
    }

    private int _SpeakerNum()
    {
        return ItemHelper.GetItemCount(LaBaID, true);
    }

    /// <summary>
    /// Text starting with prefix is sent as it is. Any other text must pass, in this order: not
    /// RECRUIT, non-empty, not a recent repeat, the version gate, channel cooldown and world-chat
    /// open. It is then packed into chatData, stripped of the target prefix and sent unless
    /// CheckGmCommend handles it. The finally block resets the input on every exit.
    /// </summary>
    public void OnSendBtnClick(GameObject button)
    {
        try
        {
            string content = inputLabel.value;

            // This branch skips the emptiness, repeat, version and cooldown checks and never runs
            // CheckGmCommend.
            if (content != null && content.StartsWith(prefix))
            {
                if (chatData == null) chatData = new ChatData();
                chatData.toPlayerGuid = this.toPlayerGuid;
                chatData.toPlayerName = this.toPlayerName;
                chatData.channelType = this.currentChannelType;
                chatData.chatContent = content;

                Singleton<IChatManager>.Instance.SendChatMessage(chatData);
            }
            else
            {
                if (currentChannelType == (int)Enum_ChatChannelType.RECRUIT)
                {
                    // Nothing is sent on RECRUIT, but the finally block still clears the input.
                    return;
                }
                // An input that holds only the "/name " prefix counts as empty.
                if (string.IsNullOrEmpty(inputLabel.value) || inputLabel.value.Equals(toPlayerNameStr))
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8912)._CN, Color.red);
                    return;
                }
                else if (content.Equals(Singleton<IChatManager>.Instance.GetLastSendString())
                    && System.Environment.TickCount - Singleton<IChatManager>.Instance.GetLastSendSuccessTime() < 1000 * 30)//30秒
                {
                    // The same text as the last successful send within 30000 ms is refused; e.g.
                    // last success at tick 100000 and now 120000 gives 20000 < 30000, so it is
                    // blocked.
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, "连续发送同一内容过于频繁！", Color.red);
                    return;
                }
                // Version gates apply only to WORLD: normal needs VipLevel 11 or more, pelvotro
                // needs level 50 or more, and telbebex has no gate.
                if (VersionManager.vt == versionType.normal)
                {
                    if (PersonControl.Instance.VipLevel < 11 && currentChannelType == (int)Enum_ChatChannelType.WORLD)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, "世界聊天需要至尊VIP1开启", Color.red);
                        return;
                    }
                }
                else if(VersionManager.vt == versionType.pelvotro)
                {
                    // In this build the level 50 gate applies only to world chat.
                    if (PersonControl.Instance.level < 50 && currentChannelType == (int)Enum_ChatChannelType.WORLD)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, "世界聊天50级开启", Color.red);
                        return;
                    }
                }
				else if (VersionManager.vt == versionType.telbebex)
				{
				}

                // A positive tickCount means the channel is cooling down; world chat shows the
                // seconds left, computed as in OnRecordBtnPress, and other channels show a fixed
                // tip.
                if (Singleton<IChatManager>.Instance.chatInternalData[currentChannelType].tickCount > 0)
                {
                    //世界频道的提示
                    if (currentChannelType == (int)Enum_ChatChannelType.WORLD)//世界
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                string.Format(Config.GetDictionary(8922)._CN,
                                Mathf.Abs(Singleton<IChatManager>.Instance.GlobalChatCd - System.Environment.TickCount + Singleton<IChatManager>.Instance.chatInternalData[currentChannelType].tickCount) / 1000), Color.red);
                    }
                    else
                    { TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8913)._CN, Color.red); }

                    return;
                }
                else if (!Singleton<IChatManager>.Instance.IsGlobalChatOpen() && currentChannelType == (int)Enum_ChatChannelType.WORLD)//世界
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8915)._CN, Color.red);
                    return;
                }
                // chatData is reused rather than replaced, so link data set by SetDefaultData and
                // kept in sync by OnInputValueChange goes out with the message.
                if (chatData == null) chatData = new ChatData();
                chatData.toPlayerGuid = this.toPlayerGuid;
                chatData.toPlayerName = this.toPlayerName;
                chatData.channelType = this.currentChannelType;
                // On the personal tab with no target the message goes out as AROUND and is checked
                // against AROUND's cooldown instead.
                if (currentChannelType == (int)Enum_ChatChannelType.PERSON && toPlayerGuid == 0)
                {
                    chatData.channelType = (int)Enum_ChatChannelType.AROUND;
                    if (Singleton<IChatManager>.Instance.chatInternalData[(int)Enum_ChatChannelType.AROUND].tickCount > 0)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8913)._CN, Color.red);
                        return;
                    }
                }
                // OnValueChange calls Reset whenever the prefix is not at index 0, so a non-empty
                // prefix here starts the text; e.g. "/Ann hello" minus the 5-character "/Ann "
                // gives "hello", and the link start index is moved back by 5 to stay relative to
                // it.
                if (!string.IsNullOrEmpty(toPlayerNameStr))
                {
                    chatData.chatContent = inputLabel.value.Substring(toPlayerNameStr.Length);
                    if (chatData.urlData != null && chatData.urlData[0] != null)
                    {
                        chatData.urlData[0].urLStartIndex -= toPlayerNameStr.Length;
                    }
                }
                else
                {
                    chatData.chatContent = inputLabel.value;
                }
                // Only the stripped content is checked, so a command is reached here when it
                // follows the target prefix, e.g. "/Ann @@cc"; a matched command is not sent.
                if (!CheckGmCommend(chatData.chatContent))
                {
                    Singleton<IChatManager>.Instance.SendChatMessage(chatData);
                }
                CheckAdmin(chatData);

            }
        }
        catch (Exception ex)
        {
            LogManager.Log("ChatPanel:OnSendBtnClick, " + ex.StackTrace, LogType.Error);
        }
        finally
        {
            // Runs after every return above as well: the personal channel keeps "/name " ready for
            // the next message, and any other channel clears the input and the target.
            if (currentChannelType == (int)Enum_ChatChannelType.PERSON)
            {
                inputLabel.value = toPlayerNameStr;
            }
            else
            {
                inputLabel.value = string.Empty;
                Reset();
            }
        }
    }


    /// <summary>
    /// 检测权限
    /// </summary>
    private bool CheckAdmin(ChatData data)
    {
        return true;
    }

    System.Collections.IEnumerator GetAdmin(ChatData data)
    {
        yield break;
    }

    /// <summary>
    /// Marks unread messages as read and slides the panel to x = -600 over 0.3 s;
    /// OnUnloadAnimFinish then parks it and restores the main panel.
    /// </summary>
    public void Leave()
    {
        Singleton<IChatManager>.Instance.ChangeNotReadingToReading();
        iTween.MoveTo(gameObject, iTween.Hash("x", -600, "easeType", iTween.EaseType.linear, "time", 0.3f, "islocal", true, "oncomplete", "OnUnloadAnimFinish", "name", "HideMe"));
    }

    private void OnCloseBtnClick(GameObject button)
    {
        Leave();
    }

    private void OnSettingBtnClick(GameObject button)
    {
        // Opens the channel-block panel only if it is not already present, so repeated clicks do
        // not create it twice.
        if (UIControl.GetPanel(Panels.ChannelBlockPanel) == null)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ChannelBlockPanel);
            UIControl.Instance.PanelManager.GetPanel(Panels.ChannelBlockPanel).Show(true);
        }
    }

    /// <summary>
    /// Checks the channel data and then runs AddChatMsg 0.01 s later through Invoke by method name,
    /// so renaming AddChatMsg breaks the call without a compile error.
    /// </summary>
    private void InitChatMsgPanel()
    {
        ChannelData channelData = Singleton<IChatManager>.Instance.channelData[currentChannelType];
        if (channelData == null)
        {
            LogManager.Log("ChatPanel:InitChatMsgPanel, channelData is NULL", LogType.Error);
            return;
        }

        Invoke("AddChatMsg", 0.01f);
    }

    /// <summary>
    /// Walks the channel's ring once, oldest first, and adds a cell for each valid message. With
    /// startIndex 100, maxChatMsgCount 50 and alreadyReadingMsgIndex 9, i goes 110..159; values of
    /// 150 and above wrap to 100..109, so the order is slots 110..149 then 100..109, ending at the
    /// newest slot 109.
    /// </summary>
    private void AddChatMsg()
    {
        // Checked again because the channel can change during the Invoke delay.
        ChannelData channelData = Singleton<IChatManager>.Instance.channelData[currentChannelType];
        if (channelData == null)
        {
            LogManager.Log("ChatPanel:InitChatMsgPanel, channelData is NULL", LogType.Error);
            return;
        }
        // Prefabs are loaded once per rebuild and shared by every AddChatCell call in the loop.
        GameObject selfChatPerfabObj = Resources.Load(Panels.SelfChatMsgPanel) as GameObject;
        GameObject otherChatPerfabObj = Resources.Load(Panels.OtherChatMsgPanel) as GameObject;
        GameObject systemChatPerfabObj = Resources.Load(Panels.SystemChatMsgPanel) as GameObject;
        for (int i = channelData.startIndex + channelData.alreadyReadingMsgIndex + 1; i < channelData.startIndex + channelData.alreadyReadingMsgIndex + 1 + channelData.maxChatMsgCount; i++)
        {
            int x = i;
            if (i >= channelData.startIndex + channelData.maxChatMsgCount)
            {
                x = i - channelData.maxChatMsgCount;
            }

            ChatData chatData = Singleton<IChatManager>.Instance.AlreadyReadingMsg[x];
            // Unused or cleared ring slots are skipped, so a channel with few messages still walks
            // all maxChatMsgCount slots.
            if (!chatData.bVaild) continue;

            AddChatCell(chatData, selfChatPerfabObj, otherChatPerfabObj, systemChatPerfabObj);
        }
        // barSize below 0.99 means the content is taller than the view, so the bar is moved to the
        // bottom (value 1); otherwise it is set to float.Epsilon.
        if (chatMsgQueue.Count > 0)
        {
            grid.Reposition();
            scrollView.ResetPosition();
            if (scrollBar.barSize < 0.99f)
            {
                scrollBar.value = 1;
            }
            else
            {
                scrollBar.value = float.Epsilon;
            }
        }
    }

    /// <summary>
    /// Messages for other channels are ignored here; their unread state is left to the chat
    /// manager's flags.
    /// </summary>
    public void ReceiveMessage(int channelType)
    {
        if (channelType != currentChannelType)
            return;

        ChannelData channelData = Singleton<IChatManager>.Instance.channelData[currentChannelType];
        if (channelData == null)
        {
            LogManager.Log("ChatPanel:ReceiveMessage, channelData is NULL", LogType.Error);
            return;
        }
        StartCoroutine(RefeshChatPanel(channelData));
    }

    /// <summary>
    /// Waits one frame before touching the list. If the user has scrolled up (bInCacheMsg), it only
    /// shows the unread button with the count; otherwise it appends the newest slot, clears that
    /// channel's unread flag, drops the oldest cell when the limit is reached and scrolls to the
    /// bottom.
    /// </summary>
    private IEnumerator RefeshChatPanel(ChannelData channelData)
    {
        yield return null;

        if (channelData.bInCacheMsg)
        {
            if (!notReadingBtn.gameObject.activeSelf)
            {
                NGUITools.SetActive(notReadingBtn.gameObject, true);
            }
            FindSubObject<UILabel>(mNotReadingLabel).text = string.Format(Config.GetDictionary(8914)._CN, channelData.notReadingMsgCount);
        }
        else
        {
            // startIndex + alreadyReadingMsgIndex is the newest written slot, the same slot
            // AddChatMsg ends on.
            ChatData chatData = Singleton<IChatManager>.Instance.AlreadyReadingMsg[channelData.startIndex + channelData.alreadyReadingMsgIndex];
            if (chatData.bVaild)
            {
                if(chatData.channelType == (int)Enum_ChatChannelType.PERSON)
                {
                    Singleton<IChatManager>.Instance.bHasNotReadingPersonalMsg = false;
                }
                if(chatData.channelType == (int)Enum_ChatChannelType.TEAM)
                {
                    Singleton<IChatManager>.Instance.bHasNotReadingTeamMsg = false;
                }
                if (chatData.channelType == (int)Enum_ChatChannelType.GANG)
                {
                    Singleton<IChatManager>.Instance.bHasNotReadingGangMsg = false;
                }

                // Keeps at most maxChatMsgCount cells; e.g. with a limit of 50 and 50 cells, the
                // oldest is destroyed before the 51st is added.
                if (chatMsgQueue.Count >= channelData.maxChatMsgCount)
                {
                    GameObject.DestroyImmediate(chatMsgQueue.Dequeue());
                }

                GameObject selfChatPerfabObj = Resources.Load(Panels.SelfChatMsgPanel) as GameObject;
                GameObject otherChatPerfabObj = Resources.Load(Panels.OtherChatMsgPanel) as GameObject;
                GameObject systemChatPerfabObj = Resources.Load(Panels.SystemChatMsgPanel) as GameObject;
                AddChatCell(chatData, selfChatPerfabObj, otherChatPerfabObj, systemChatPerfabObj);
                grid.Reposition();

                scrollView.ResetPosition();
                if (scrollBar.barSize < 0.99f)
                {
                    scrollBar.value = 1;
                }
                else
                {
                    scrollBar.value = float.Epsilon;
                }
            }
        }
    }

    /// <summary>
    /// Picks the system prefab for SYSTEM messages, and otherwise the self or other prefab by
    /// comparing fromPlayerId with the local player's id. It names the cell from MaxChatID, moves
    /// self cells by selfChatMsgPos, initialises ChatCell with the matching type and enqueues the
    /// cell.
    /// </summary>
    private void AddChatCell(ChatData chatData,
                                GameObject selfChatPerfabObj,
                                GameObject otherChatPerfabObj,
                                GameObject systemChatPerfabObj)
    {
        GameObject detailRect = null;
        if (chatData.channelType == (int)Enum_ChatChannelType.SYSTEM)
        {
            detailRect = NGUITools.AddChild(grid.gameObject, systemChatPerfabObj);
        }
        else
        {
            detailRect = NGUITools.AddChild(grid.gameObject, chatData.fromPlayerId == PersonControl.Instance.playerId ? selfChatPerfabObj : otherChatPerfabObj);
        }

        if (null != detailRect)
        {
            // Names rise from 10000 since the last rebuild, e.g. 10000, 10001, 10002.
            detailRect.name = MaxChatID + string.Empty;
            MaxChatID++;
            if (chatData.channelType != (int)Enum_ChatChannelType.SYSTEM)
            {
                // Own messages are moved by selfChatMsgPos (x −293.1) from the grid slot; system
                // and other cells stay where the grid places them.
                detailRect.transform.localPosition += chatData.fromPlayerId == PersonControl.Instance.playerId ? selfChatMsgPos : Vector3.zero;
            }
            ChatCell chatCell = detailRect.GetComponent<ChatCell>();
            if (null != chatCell)
            {
                if (chatData.channelType == (int)Enum_ChatChannelType.SYSTEM)
                {
                    chatCell.Init(chatData, (int)ChatCell.ChatMsgType.System);
                }
                else
                {
                    chatCell.Init(chatData, chatData.fromPlayerId == PersonControl.Instance.playerId ? (int)ChatCell.ChatMsgType.Self :
                        (int)ChatCell.ChatMsgType.Other);
                }
                // Only cells with a ChatCell component are enqueued, so only those count toward
                // the limit and are destroyed by a rebuild.
                chatMsgQueue.Enqueue(detailRect);
            }
        }
    }

    /// <summary>
    /// The current broadcast cell, if any, loses its head-icon buttons, slides up to y 110 and is
    /// destroyed after 1.5 s. A valid broadcast in the manager gets a new cell that starts at y
    /// −110 and slides to 0; otherwise the whole strip is hidden.
    /// </summary>
    public void ReveiveSpeakerMsg()
    {
        Transform speakerChatMsgRoot = FindSubObject<Transform>(mSpeakerChatMsgRoot);
        if (null != speakerChatMsgRoot)
        {
            if (speakerChatMsgRoot.childCount > 0)
            {
                // Only child 0 is retired, so one new broadcast replaces one old cell.
                GameObject speakerChatMsgObj = speakerChatMsgRoot.GetChild(0).gameObject;
                HeadIconBtns head = speakerChatMsgObj.GetComponentInChildren<HeadIconBtns>();
                if(null != head)
                {
                    NGUITools.DestroyImmediate(head.gameObject);
                }
                iTween.MoveTo(speakerChatMsgObj, iTween.Hash("y", 110f, "easeType", iTween.EaseType.linear, "time ", 1f, "islocal", true));
                GameObject.Destroy(speakerChatMsgObj, 1.5f);
            }
            if (Singleton<IChatManager>.Instance.speakerChatData.chatData.bVaild)
            {
                GameObject speakerChatMsgObj = Resources.Load(Panels.SpeakerChatMsgPanel) as GameObject;
                GameObject speakerChatMsg = NGUITools.AddChild(speakerChatMsgRoot.gameObject, speakerChatMsgObj);
                if (null != speakerChatMsg)
                {
                    speakerChatMsg.transform.localPosition = new Vector3(0, -110f, 0);
                    ChatCell chatCell = speakerChatMsg.GetComponent<ChatCell>();
                    if (null != chatCell)
                    {
                        chatCell.Init(Singleton<IChatManager>.Instance.speakerChatData.chatData,
                            (int)ChatCell.ChatMsgType.Speaker);
                    }
                }
                iTween.MoveTo(speakerChatMsg, iTween.Hash("y", 0f, "easeType", iTween.EaseType.linear, "time ", 1f, "islocal", true));
                NGUITools.SetActive(speakerRoot.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(speakerRoot.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Enforces the 80-byte cap by dropping one trailing character per change event, then keeps the
    /// link data in sync and drops the private target when its prefix no longer starts the text.
    /// </summary>
    public void OnValueChange()
    {
        byte[] buffer = Encoding.Default.GetBytes(inputLabel.value);
        if (buffer.Length > 80)
        {
            // A paste that goes several bytes over loses only its last character in this call.
            inputLabel.value = inputLabel.value.Substring(0, inputLabel.value.Length - 1);
        }
        OnInputValueChange(chatData,inputLabel);
        if (!string.IsNullOrEmpty(toPlayerNameStr))
        {
            // e.g. deleting the "/" of "/Ann hi" gives index −1, so Reset runs and a send from the
            // personal tab then goes out as AROUND.
            int index = inputLabel.value.IndexOf(toPlayerNameStr);
            if (index != 0)
            {
                Reset();
            }
        }
    }

    /// <summary>
    /// Same trimming as OnValueChange but with a 46-byte cap, and it also refreshes the limit label
    /// with 23 and half the byte count.
    /// </summary>
    public void OnSpeakerValueChange()
    {
        byte[] buffer = Encoding.Default.GetBytes(speakerInputLabel.value);
        if (buffer.Length > 46)
        {
            speakerInputLabel.value = speakerInputLabel.value.Substring(0, speakerInputLabel.value.Length - 1);
        }
        OnInputValueChange(speakerChatData, speakerInputLabel);
        FindSubObject<UILabel>(mSpeakerPanelLimitLabel).text = string.Format(Config.GetDictionary(8911)._CN, 23, Mathf.FloorToInt(buffer.Length / 2));
    }

    /// <summary>
    /// Copies the input into data.chatContent and finds the link text in it: if the link was edited
    /// away the link data is dropped, otherwise its start index is updated, e.g. "[Sword]" in "buy
    /// [Sword]" gives 4. It does nothing when there is no data or no link.
    /// </summary>
    private void OnInputValueChange(ChatData data, UIInput input)
    {
        if (data == null) return;
        if (data.urlData == null) return;
        data.chatContent = input.value;
        int index = data.chatContent.IndexOf(data.urlData[0].urLContent);
        if (index < 0)
        {
            data.urlData = null;
        }
        else
        {
            data.urlData[0].urLStartIndex = index;
        }
    }

    /// <summary>
    /// Any drag that ends away from the bottom (value ≠ 1) turns on caching, so new messages are
    /// only counted. A drag that ends above 0.98 with cached unread messages rebuilds the list with
    /// bReset true, which also clears a private target.
    /// </summary>
    private void OnDragFinished()
    {
        if (null != scrollBar)
        {
            if (scrollBar.value != 1f)
            {
                ChannelData channelData = Singleton<IChatManager>.Instance.channelData[currentChannelType];
                if (channelData != null)
                {
                    channelData.bInCacheMsg = true;
                }
            }
            if (scrollBar.value > 0.98f)
            {
                ChannelData channelData = Singleton<IChatManager>.Instance.channelData[currentChannelType];
                if (channelData != null
                    && channelData.bInCacheMsg
                    && channelData.notReadingMsgCount > 0)
                {
                    OnChannelBtnClick(null,true);
                }
            }
        }
    }

    /// <summary>
    /// Sets the quick toggle's state from outside the panel.
    /// </summary>
    public void SetQuickToggle(bool tg)
    {
        quickBtn.value = tg;
    }

    /// <summary>
    /// Returns true when the text after prefix matches a local command, and OnSendBtnClick then
    /// does not send it; false when there is no prefix, nothing after it, or no match. Commands are
    /// matched with StartsWith, first match wins, and a bad numeric argument still returns true
    /// with no effect.
    /// </summary>
    private bool CheckGmCommend(string strContent)
    {
        if (strContent == null || !strContent.StartsWith(prefix)) return false;

        bool rst = true;

        string strCommand = strContent.Substring(prefix.Length);

        if (strCommand == null || strCommand.Length == 0)
        {
            rst = false;
        }
        else if (strCommand.StartsWith("cc"))
        {
            // cc: clears the bundle cache and logs the call.
            BundleResource.GetMe().CleanAllCache(false);
            LogManager.Log("已执行函数: BundleResource.GetMe().CleanAllCache();");
        }
        else if (strCommand.StartsWith("closeui"))
        {
            // closeui: deactivates the whole "UI Root" object.
            var root = GameObject.Find("UI Root");
            if (null != root)
            {
                root.SetActive(false);
            }
        }
        else if(strCommand.StartsWith("mss "))
        {
            // mss: two integers after "mss ", e.g. "mss 3 1" sets setting 3 to 1; fewer or
            // non-numeric parts do nothing.
            string md_str = strCommand.Substring(4);
            string[] sArray=md_str.Split(' ');
            int iMd = 0;
            int value = 0;
            if (sArray.Length >= 2 && int.TryParse(sArray[0],out iMd) && int.TryParse(sArray[1], out value))
            {
                RuntimeSettings.ModifySingleSetting((RuntimeSettings.SettingID)iMd,value);
            }
        }
        else if(strCommand.StartsWith("mgs "))
        {
            int iL = 0;
            if (int.TryParse(strCommand.Substring(4), out iL))
            {
                // mgs: the number is cast to a global quality level.
                RuntimeSettings.ModifyGlobalSetting((RuntimeSettings.GlobalQualityLevel)iL);
            }
        }
        else if(strCommand.StartsWith("rss"))
        {
            // rss saves and rsl loads the runtime settings.
            RuntimeSettings.Save();
        }
        else if (strCommand.StartsWith("rsl"))
        {
            RuntimeSettings.Load();
        }
        else if(strCommand.StartsWith("showui "))
        {
            int i_show = 0;
            if(int.TryParse(strCommand.Substring(7), out i_show))
            {
                //一般情况
                UnityEngine.Transform tran;
                // showui: 0 hides these objects and any other number shows them; the chat module
                // and the StretchObj children whose names contain "Chat" stay visible either way.
                List<string> uiNames = new List<string>() { "HUDPanel", "MapModule", "HUDRoot", "FixedObj", "MainPanel/AnchorTop", "MainPanel/ExpModule", "MainPanel/HeadModule", "MainPanel/SkillModule" };
                bool bs = (i_show == 0) ? false : true;
                GameObject objRoot = GameObject.Find("UI Root/Camera/");
                for (int n = 0; n < uiNames.Count; ++n)
                {
                    tran = objRoot.transform.Find(uiNames[n]);
                    if (tran) tran.gameObject.SetActive(bs);
                }
                // 聊天部分
                tran = objRoot.transform.Find("MainPanel/ChatModule");
                if (tran) tran.gameObject.SetActive(true);                
                tran = objRoot.transform.Find("StretchObj");
                if (tran)
                {
                    tran.gameObject.SetActive(true);
                    for (int n = 0; n < tran.childCount; ++n)
                    {
                        var go = tran.GetChild(n).gameObject;
                        go.SetActive(go.name.Contains("Chat"));
                    }
                }

                ValvaLor.ValvaLorTools.DelayInvoke(() => //不延迟的话，onDisable里就会关掉UI_ROOT
                {
                    tran = objRoot.transform.Find("MapModule");
                    if (tran) tran.gameObject.SetActive(bs);
                }, 5F);
            }
        }
        else if(strCommand.StartsWith("qs "))
        {
            int i_qs = 0;
            if(int.TryParse(strCommand.Substring(3), out i_qs))
            {
                // qs: sets Unity's quality level by index; the true argument also applies changes
                // that are costly to switch.
                QualitySettings.SetQualityLevel(i_qs, true);
            }
        }
        else if(strCommand.StartsWith("qstx "))
        {
            int i_qstx = -1;
            if(int.TryParse(strCommand.Substring(5), out i_qstx))
            {
                // qstx: sets Unity's master texture limit, where 0 is full resolution and each
                // step halves it.
                QualitySettings.masterTextureLimit = i_qstx;
            }
        }
		else if (strCommand.StartsWith("kqdz")
            || strCommand.StartsWith("kqbh")
            || strCommand.StartsWith("kqmr")
            || strCommand.StartsWith("kqhd")
            || strCommand.Equals("openallfunc") 
            || strCommand.StartsWith("admin")
            )
        {
            // These names do nothing locally; returning true only keeps them from being sent.
            return true;
        }
        else if (strCommand.StartsWith("duplicate "))
        {
            int number = 0;
            // 10 is the length of "duplicate ", so "duplicate 3" clones the player and fabaoObj
            // three times where they stand.
            if (int.TryParse(strCommand.Substring(10), out number))
            {
                for (int i = 0; i < number; ++i)
                {
                    UnityEngine.Object.Instantiate(PersonControl.Instance.gameObject, PersonControl.Instance.transform.position, PersonControl.Instance.transform.rotation);
                    UnityEngine.Object.Instantiate(PersonControl.Instance.fabaoObj, PersonControl.Instance.fabaoObj.transform.position, PersonControl.Instance.fabaoObj.transform.rotation);
                }
            }
        }
        else if (strCommand.StartsWith("duplicate2 "))
        {
            int number = 0;
            // 11 is the length of "duplicate2 "; it works like "duplicate" but turns off particle
            // emission on every clone.
            if (int.TryParse(strCommand.Substring(11), out number))
            {
                for (int i = 0; i < number; ++i)
                {
                    GameObject player = UnityEngine.Object.Instantiate(PersonControl.Instance.gameObject, PersonControl.Instance.transform.position, PersonControl.Instance.transform.rotation) as GameObject;
                    GameObject fabao = UnityEngine.Object.Instantiate(PersonControl.Instance.fabaoObj, PersonControl.Instance.fabaoObj.transform.position, PersonControl.Instance.fabaoObj.transform.rotation) as GameObject;
                    foreach (var v in player.GetComponentsInChildren<ParticleSystem>())
                    {
                        v.enableEmission = false;
                    }
                    foreach (var v in fabao.GetComponentsInChildren<ParticleSystem>())
                    {
                        v.enableEmission = false;
                    }
                    
                }
            }
        }
        else if (strCommand.StartsWith("profiletest0"))
        {
            // profiletest0: gives every other player's sprite object to the sequence manager.
            var enumerator = Singleton<SpriteManager>.Instance.GetOtherPlayerEnumerator();
            while (enumerator.MoveNext())
            {
                ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.SetPlayer(enumerator.Current.Value.gSpritePlayer.gameObject);
            }
        }
        else
        {
            rst = false;
        }

        return rst;
    }

    /// <summary>
    /// Hides the speaker panel and drops its pending data, so Show no longer reopens it.
    /// </summary>
    public void OnSpeakerCloseBtnClick(GameObject button)
    {
        if (null != speakerPanel)
        {
            NGUITools.SetActive(speakerPanel.gameObject, false);
            speakerChatData = null;
        }
    }

    /// <summary>
    /// With no item it opens the shop on YuanBaoShapLaBaID and returns, leaving the text as it is.
    /// pelvotro needs level 50, and empty text gets a tip. Otherwise the text is sent on the
    /// SPEAKER channel and the panel hidden. The paths that do not return clear the input, the
    /// pending data and the private target.
    /// </summary>
    public void OnSpeakerSendBtnClick(GameObject button)
    {
        int number = _SpeakerNum();
        if (number == 0)
        {//打开商店购买
            Singleton<IngotShopManager>.Instance.OpenIngotShopByItem(YuanBaoShapLaBaID);
            return;
        }
        else if (VersionManager.vt == versionType.pelvotro && PersonControl.Instance.level < 50)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, "小喇叭50级开启", Color.red);
            return;
        }
        else if (string.IsNullOrEmpty(speakerInputLabel.value))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8912)._CN, Color.red);
        }
        else
        {
            if (speakerChatData == null) speakerChatData = new ChatData();
            speakerChatData.toPlayerGuid = this.toPlayerGuid;
            speakerChatData.toPlayerName = this.toPlayerName;
            speakerChatData.channelType = (int)Enum_ChatChannelType.SPEAKER;
            speakerChatData.chatContent = speakerInputLabel.value;
            Singleton<IChatManager>.Instance.SendChatMessage(speakerChatData);

            if (null != speakerPanel)
            {
                NGUITools.SetActive(speakerPanel.gameObject, false);
            }
        }
        speakerInputLabel.value = string.Empty;
        speakerChatData = null;
        Reset();
    }

    /// <summary>
    /// bClickBtn switches tabs through the personal button handler, which rebuilds the list only
    /// when another channel was selected; otherwise only the channel value changes and nothing is
    /// redrawn. The target is then written to both the current and last* fields, and the input
    /// becomes the prefix plus any pending link text.
    /// </summary>
    public void OnPersonalState(long toPlayerGuid,int toYunvaId, string toPlayerName, bool bClickBtn = false)
    {
        try
        {
            if (bClickBtn)//如果是从界面点击私聊，刷新界面
            {
                OnPersonalChatBtnClick(FindSubObject<UIButton>(mPersonalBtn).gameObject);
            }
            else
            {
                currentChannelType = (int)Enum_ChatChannelType.PERSON;
            }

            // Assigned after the tab switch, whose rebuild restores the previous last* target, so
            // the new target overwrites it.
            this.toPlayerGuid = toPlayerGuid;
            lastToPlayerGuid = toPlayerGuid;
            this.toPlayerName = toPlayerName;
            lastToPlayerName = toPlayerName;
            toPlayerNameStr = "/" + toPlayerName + " ";
            lastToPlayerNameStr = toPlayerNameStr;
            this.toYunvaId = toYunvaId;
            lastToYunvaId = toYunvaId;

            if (chatData != null && chatData.urlData != null)
            {
                // e.g. target "Ann" with pending link "[Ring]" gives "/Ann [Ring]"; the link start
                // index is kept in sync by the OnValueChange handler attached in Start.
                inputLabel.value = toPlayerNameStr + chatData.urlData[0].urLContent;
            }
            else
            {
                inputLabel.value = toPlayerNameStr;
            }
        }
        catch (Exception ex)
        {
            LogManager.Log("ChatPane:OnPersonalState, " + ex.StackTrace, LogType.Error);
        }
    }

    public void SetYunvaId(long playerGuid, int yunvaId)
    {
        // Replaces only toYunvaId; lastToYunvaId keeps the value from OnPersonalState.
        this.toYunvaId = yunvaId;
    }

    /// <summary>
    /// The count label is shown only on the world tab while world chat is open and not free; its
    /// text is updated even when it stays hidden.
    /// </summary>
    public void RefreshWorldChatTimes()
    {
        bool isShow = Singleton<IChatManager>.Instance.IsGlobalChatOpen() && !Singleton<IChatManager>.Instance.IsGlobalChatFree()
            && currentChannelType == (int)Enum_ChatChannelType.WORLD;
        NGUITools.SetActive(FindSubObject<UILabel>(mGlobalTimesLabel).gameObject, isShow);
        FindSubObject<UILabel>(mGlobalTimesLabel).text = string.Format(Config.GetDictionary(8923)._CN, PersonControl.Instance.LeftWorldChatTimes);
    }

}
