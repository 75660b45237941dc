using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
using NetProto;

public class ChatInMain : PanelBase {
    private const string mSpeakerTrans = "Anim/SpeakerMsgBtn";
    private const string mSpeakerBtn = "Anim/SpeakerMsgBtn/1_SpeakerBtn";
    private const string mSpeakerLabelRoot = "Anim/SpeakerMsgBtn/2_SpeakerLabelRoot";
    private const string mChatBtn = "Anim/ChatMsgBtn/1_ChatBtn";
    private const string mChatBtnTips = "Anim/ChatMsgBtn/1_ChatBtn/tips";
    private const string mSettingBtn = "Anim/ChatMsgBtn/2_SettingBtn";
    private const string mChatLabel1 = "Anim/ChatMsgBtn/3_ChatLabel/0_Label";
    private const string mChatLabel2 = "Anim/ChatMsgBtn/3_ChatLabel/1_Label";
    private const string mChatLabel3 = "Anim/ChatMsgBtn/3_ChatLabel/2_Label";
    private const string mChatLabelBg = "Anim/ChatMsgBtn/3_ChatLabel/3_Bg";
    private const string mRecordChannelBtn = "Anim/RecordBtn/ChannelBtn";
    private const string mRecordFlag = "Anim/RecordBtn/RecordFlag";
    private const string mRecordGangBtn = "Anim/RecordBtn/ChannelBtn/0_Gang";
    private const string mRecordGangBtnBg = "Anim/RecordBtn/ChannelBtn/0_Gang/0_Bg";
    private const string mRecordGangBtnFore = "Anim/RecordBtn/ChannelBtn/0_Gang/1_Fore";
    private const string mRecordWorldBtn = "Anim/RecordBtn/ChannelBtn/1_World";
    private const string mRecordWorldBtnBg = "Anim/RecordBtn/ChannelBtn/1_World/0_Bg";
    private const string mRecordWorldBtnFore = "Anim/RecordBtn/ChannelBtn/1_World/1_Fore";
    private const string mRecordTeamBtn = "Anim/RecordBtn/ChannelBtn/2_Team";
    private const string mRecordTeamBtnBg = "Anim/RecordBtn/ChannelBtn/2_Team/0_Bg";
    private const string mRecordTeamBtnFore = "Anim/RecordBtn/ChannelBtn/2_Team/1_Fore";

    private const int chatDicStartIndex = 8900;
    private const int maxCount = 3;

    private Transform speakerTrans;
    private GameObject speakerObj;
    private UIButton speakerBtn;
    private Transform speakerLabelRoot;
    private UILabel speakerLabel;
    private UIButton chatBtn;
    private UISprite chatBtnTips;
    private UIButton settingBtn;
    private UILabel[] chatLabel;
    private UIGrid channelBtnGrid;
    private Transform recordFlag;
    private UIButton recordGangBtn;
    private UIButton recordWorldBtn;
    private UIButton recordTeamBtn;
    private List<ChatData> _chatDataList;
    private ChatData _speakerChatData;

    // 记录最新打开信息的频道类型
    private int channelType;
    private UIFont font;

    private List<chatInMain> chatQueue;
    private int curLineNum = 0;
    private bool bRefeshCollider = false;

    private float maxPixelPerLine = 375f;
    private float width = 0;

    void Awake() 
    {
        try
        {
            _chatDataList = new List<ChatData>(maxCount);
            _speakerChatData = new ChatData();
            chatQueue = new List<chatInMain>(maxCount);
            chatLabel = new UILabel[maxCount];
            Init();
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log("ChatInMain,Awake Error: " + ex.StackTrace);
        }
    }

    void OnEnable()
    {
        ShowRecordBtn();
    }

    public override void Init()
    {
        speakerTrans = AddSubObject<Transform>(mSpeakerTrans);
        speakerObj = speakerTrans.gameObject;
        speakerBtn = AddSubObject<UIButton>(mSpeakerBtn);
        speakerLabelRoot = AddSubObject<Transform>(mSpeakerLabelRoot);
        NGUITools.SetActive(speakerObj, false);

        chatBtn = AddSubObject<UIButton>(mChatBtn);
        chatBtnTips = AddSubObject<UISprite>(mChatBtnTips);
        NGUITools.SetActive(chatBtnTips.gameObject, false);
        settingBtn = AddSubObject<UIButton>(mSettingBtn);
        chatLabel[0] = AddSubObject<UILabel>(mChatLabel1);
        chatLabel[0].text = " ";
        chatLabel[1] = AddSubObject<UILabel>(mChatLabel2);
        chatLabel[1].text = " ";
        chatLabel[2] = AddSubObject<UILabel>(mChatLabel3);
        chatLabel[2].text = " ";
        font = chatLabel[0].bitmapFont;
        UIButton chatBg = AddSubObject<UIButton>(mChatLabelBg);
        // Tapping the background opens the full chat window. Tapping a label itself goes through
        // the link-aware handler set up in Start.
        EventDelegate.Add(chatBg.onClick, OnChatLabelBtnClick);
        channelBtnGrid = AddSubObject<UIGrid>(mRecordChannelBtn);
        recordFlag = AddSubObject<Transform>(mRecordFlag);

        recordGangBtn = AddSubObject<UIButton>(mRecordGangBtn);
        UIEventListener.Get(recordGangBtn.gameObject).onPress += OnRecordGangBtnClick;

        recordWorldBtn = AddSubObject<UIButton>(mRecordWorldBtn);
        UIEventListener.Get(recordWorldBtn.gameObject).onPress += OnRecordWorldBtnClick;

        recordTeamBtn = AddSubObject<UIButton>(mRecordTeamBtn);
        UIEventListener.Get(recordTeamBtn.gameObject).onPress += OnRecordTeamBtnClick;

        AddSubObject<UISprite>(mRecordGangBtnBg);
        AddSubObject<UISprite>(mRecordGangBtnFore);
        AddSubObject<UISprite>(mRecordWorldBtnBg);
        AddSubObject<UISprite>(mRecordWorldBtnFore);
        AddSubObject<UISprite>(mRecordTeamBtnBg);
        AddSubObject<UISprite>(mRecordTeamBtnFore);
    }
	
	void Start () 
    {
        try
        {
            if (null != speakerBtn)
            {
                UIEventListener.Get(speakerBtn.gameObject).onClick += OnSpeakerBtnClick;
            }
            if (null != settingBtn)
            {
                UIEventListener.Get(settingBtn.gameObject).onClick += OnSettingBtnClick;
            }
            if (null != chatBtn)
            {
                UIEventListener.Get(chatBtn.gameObject).onClick += OnChatBtnClick;
            }
            if (null != chatLabel[0])
            {
                UIEventListener.Get(chatLabel[0].gameObject).onClick += OnChatLabel1BtnClick;
            }
            if (null != chatLabel[1])
            {
                UIEventListener.Get(chatLabel[1].gameObject).onClick += OnChatLabel2BtnClick;
            }
            if (null != chatLabel[2])
            {
                UIEventListener.Get(chatLabel[2].gameObject).onClick += OnChatLabel3BtnClick;
            }
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log("ChatInMain,Start Error: " + ex.StackTrace);
        }
	}

    protected override void SelfUpdate()
    {
        base.SelfUpdate();
        refeshBoxCollider();
        refreshSpeakerMsgPos();
    }

    protected override void SelfUpdatePreSecond()
    {
        try
        {
            base.SelfUpdatePreSecond();
            if (null != chatBtnTips)
            {
                // The unread dot reacts to personal, team and guild messages. World messages do
                // not light it.
                if (Singleton<IChatManager>.Instance.bHasNotReadingPersonalMsg
                    || Singleton<IChatManager>.Instance.bHasNotReadingTeamMsg
                    || Singleton<IChatManager>.Instance.bHasNotReadingGangMsg)
                {
                    if (!chatBtnTips.gameObject.activeSelf)
                    {
                        NGUITools.SetActive(chatBtnTips.gameObject, true);
                    }
                }
                else
                {
                    if (chatBtnTips.gameObject.activeSelf)
                    {
                        NGUITools.SetActive(chatBtnTips.gameObject, false);
                    }
                }
            }
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log("ChatInMain,LateUpdate Error: " + ex.StackTrace);
        }
    }

    void OnSpeakerBtnClick(GameObject button)
    {
    }

    void OnSettingBtnClick(GameObject button)
    {
        if (null == UIControl.GetPanel(Panels.ChannelBlockPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ChannelBlockPanel);
            UIControl.Instance.PanelManager.GetPanel(Panels.ChannelBlockPanel).Show(true);
        }
    }

    void OnChatBtnClick(GameObject button)
    {
        ChatPanel chatPanel = Singleton<IChatManager>.Instance.InitChatPanel();
        chatPanel.Show(true);
    }

    public void RefeshChatMsgInMain(int channelType)
    {
        try
        {
            ChannelData data = Singleton<IChatManager>.Instance.channelData[channelType];
            if (data == null)
            {
                LogManager.Log("ChatPanel:ReceiveMessage, channelData is NULL");
                return;
            }
            this.channelType = channelType;

            ChatData chatData = new ChatData();
            if (data.bInCacheMsg)
            {
                // The message is taken from the unread cache when the channel marks it as cached,
                // otherwise from the read cache. In both cases the index is the channel's
                // startIndex plus its own cursor.
                chatData.Init(Singleton<IChatManager>.Instance.NotReadingMsg[data.startIndex + data.notReadingMsgIndex]);
            }
            else
            {
                chatData.Init(Singleton<IChatManager>.Instance.AlreadyReadingMsg[data.startIndex + data.alreadyReadingMsgIndex]);
            }

            // When the strip is full the oldest entry is evicted first, so there are never more
            // than maxCount entries. If this were skipped, refeshChatInMain would show only the
            // first three and the newest message would be hidden.
            if (chatQueue.Count == maxCount)
            {
                removeChatInMain(0);
            }
            chatInMain chatInMain = new chatInMain();
            int lineMaxCount = 0;
            // The channel name's dictionary key is 8900 plus the channel type number.
            string channel = "[" + Config.GetDictionary(chatDicStartIndex + chatData.channelType)._CN + "]";
            // Speaker broadcasts carry no player prefix. All other channels show the VIP tag and
            // the sender's name.
            string player = chatData.channelType == (int)selnero.message.Enum_ChatChannelType.SPEAKER ? string.Empty : Singleton<IChatManager>.Instance.GetVipLevelChatStr(chatData.fromPlayerVipLevel) + "【" + chatData.fromPlayerName + "】：";
            chatInMain.text = Singleton<IChatManager>.Instance.FillingChatCell(ref chatData, channel, player, chatData.chatContent, chatLabel[0].spacingX, chatLabel[0].fontSize, maxPixelPerLine, font, out lineMaxCount);
            // This timestamp is what ClearChatMsgInMain compares against for the 10-minute expiry.
            chatInMain.tickCount = System.Environment.TickCount;
            chatQueue.Add(chatInMain);

            _chatDataList.Add(chatData);

            // This only refreshes the label texts. The colliders and line counts follow on the
            // next SelfUpdate through bRefeshCollider.
            refeshChatInMain();
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log("ChatInMain,RefeshChatMsgInMain Error: " + ex.StackTrace);
        }
    }

    public void ClearChatMsgInMain()
    {
        try
        {
            // More than three lines are in use, so a wrapped message has pushed the strip past its
            // height, and the oldest entry is dropped. Because of the Count > 1 check, a single
            // long message is never removed by this branch.
            if (curLineNum > maxCount && chatQueue.Count > 1)
            {
                removeChatInMain(0);
                refeshChatInMain();
            }
            else
            {
                for (int i = 0; i < chatQueue.Count; i++)
                {
                    // Both values come from Environment.TickCount, so the int subtraction still
                    // gives the right elapsed time when the counter wraps. An entry is removed
                    // once it is 600000 ms (10 minutes) old. Only one entry is removed per call.
                    int time = System.Environment.TickCount - chatQueue[i].tickCount;
                    if (time >= IChatManager.ChatInMainStayTime)
                    {
                        removeChatInMain(i);
                        refeshChatInMain();
                        break;
                    }
                }
            }
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log("ChatInMain,ClearChatMsgInMain Error: " + ex.StackTrace);
        }
    }

    private void removeChatInMain(int index)
    {
        // curLineNum is lowered by this entry's share before removal. The entry's lineNum stays 0
        // until refeshBoxCollider has run.
        curLineNum -= chatQueue[index].lineNum;
        // chatQueue and _chatDataList hold entries in the same order and at the same indexes, so
        // both must be removed together. A label click uses its index to find the matching
        // ChatData.
        chatQueue.RemoveAt(index);
        _chatDataList.RemoveAt(index);
    }

    private void refeshChatInMain()
    {
        try
        {
            for (int i = 0; i < chatLabel.Length; i++)
            {
                if (i >= chatQueue.Count)
                {
                    // A single space is used instead of an empty string so that an unused label
                    // keeps its one-line layout.
                    chatLabel[i].text = " ";
                }
                else
                {
                    chatLabel[i].text = chatQueue[i].text;
                }
            }
            // This defers the collider resize to SelfUpdate, so it runs after the labels have
            // their new heights.
            bRefeshCollider = true;
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log("ChatInMain,refeshChatInMain Error: " + ex.StackTrace);
        }
    }

    private void refeshBoxCollider()
    {
        try
        {
            if (!bRefeshCollider) return;
            bRefeshCollider = false;

            // The line total is rebuilt from scratch here, one frame after the labels change. The
            // label heights are read only now, when the labels have laid out their new text.
            curLineNum = 0;
            for (int i = 0; i < chatLabel.Length; i++)
            {
                int lineCount = 1;
                if (i < chatQueue.Count)
                {
                    // Each chat line is treated as 30 pixels tall; the rendered label height is
                    // rounded up to whole lines. For example, a label 61 pixels tall counts as 3
                    // lines. The result is stored on the queue entry so that removeChatInMain can
                    // subtract it from curLineNum later.
                    lineCount = Mathf.CeilToInt(chatLabel[i].height / 30f);
                    chatQueue[i].lineNum = lineCount;
                    curLineNum += lineCount;
                }
                BoxCollider collider = chatLabel[i].GetComponent<BoxCollider>();
                // The collider grows downward from the label's top: its height is 30 per line and
                // its centre sits half that height below the pivot. For 2 lines that gives size 60
                // and centre -30.
                collider.size = new Vector3(collider.size.x, 30 * lineCount , 0f);
                collider.center = new Vector3(collider.center.x, -15f * lineCount, 0f);
            }
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log("ChatInMain,refeshBoxCollider Error: " + ex.StackTrace);
        }
    }

    void refreshSpeakerMsgPos()
    {
        if (null != speakerLabelRoot
            && null != speakerObj
            && Singleton<IChatManager>.Instance.speakerChatData != null
            && Singleton<IChatManager>.Instance.speakerChatData.chatData != null
            && Singleton<IChatManager>.Instance.speakerChatData.chatData.bVaild
            && speakerObj.activeSelf)
        {
            // The broadcast scrolls left at 50 units per second. Once it has moved past its own
            // printed width to the left of the origin, it restarts at x = 340, the same place it
            // is spawned.
            speakerLabel.transform.localPosition -= new Vector3(50f * Time.deltaTime,0,0);
            if (speakerLabel.transform.localPosition.x < 0)
            {
                if (Mathf.Abs(speakerLabel.transform.localPosition.x) > width)
                {
                    speakerLabel.transform.localPosition = new Vector3(340,6,0f);
                }
            }
        }
    }

    public void RefeshSpeakerMsgInMain()
    {
        try
        {
            if (null != speakerLabelRoot)
            {
                if (speakerLabelRoot.childCount > 0)
                {
                    // The reference is cleared before the old label is destroyed, so the scrolling
                    // code never moves an object that no longer exists. DestroyImmediate is used
                    // so that childCount is already 0 when the new label is added.
                    speakerLabel = null;
                    GameObject childObj = speakerLabelRoot.GetChild(0).gameObject;
                    GameObject.DestroyImmediate(childObj);
                }
                if (Singleton<IChatManager>.Instance.speakerChatData.chatData.bVaild)
                {
                    _speakerChatData.Init(Singleton<IChatManager>.Instance.speakerChatData.chatData);
                    NGUITools.SetActive(speakerObj, true);
                    SetRecordBtnPos(false);
                    GameObject msgObj = Resources.Load(Panels.SpeakerChatMsgInMain) as GameObject;
                    GameObject labelObj = NGUITools.AddChild(speakerLabelRoot.gameObject, msgObj);
                    if (null != labelObj)
                    {
                        labelObj.transform.localPosition = new Vector3(340f, 6f, 0f);
                        speakerLabel = labelObj.GetComponent<UILabel>();
                        if (null != speakerLabel)
                        {
                            int lineMaxCount = 0;
                            string channel = "[" + Config.GetDictionary(chatDicStartIndex + _speakerChatData.channelType)._CN + "]";
                            string player = Singleton<IChatManager>.Instance.GetVipLevelChatStr(_speakerChatData.fromPlayerVipLevel) + "【" + _speakerChatData.fromPlayerName + "】：";
                            speakerLabel.text
                                = Singleton<IChatManager>.Instance.FillingChatCell(
                                ref _speakerChatData,
                                channel,
                                player,
                                _speakerChatData.chatContent,
                                speakerLabel.spacingX,
                                speakerLabel.fontSize,
                                maxPixelPerLine,
                                font,
                                out lineMaxCount);
                            // The width of the full single-line text drives both the scroll reset
                            // distance and the collider. The collider is anchored at its left edge
                            // by centering it at width / 2.
                            width = NGUIText.CalculatePrintedSizeForChat(channel + player + _speakerChatData.chatContent, speakerLabel.spacingX, speakerLabel.fontSize, 30, font).x;
                            BoxCollider collider = speakerLabel.GetComponent<BoxCollider>();
                            if (null != collider)
                            {
                                collider.size = new Vector3(width, speakerLabel.fontSize + 1, 0f);
                                collider.center = new Vector3(width / 2, 0f, 0f);
                            }
                        }
                        UIButton btn = labelObj.GetComponent<UIButton>();
                        if (null != btn)
                        {
                            UIEventListener.Get(labelObj).onClick += OnSpeakerLabelBtnClick;
                        }
                    }
                }
                else
                {
                    if (speakerObj.activeSelf)
                    {
                        NGUITools.SetActive(speakerObj, false);
                        // The record buttons go back to their lower default position only when the
                        // broadcast strip is hidden. When a broadcast is shown, line 385 moves
                        // them to the origin.
                        SetRecordBtnPos(true);
                    }
                }
            }
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log("ChatInMain,RefeshSpeakerMsgInMain Error: " + ex.StackTrace);
        }
    }

    void OnChatLabel1BtnClick(GameObject button)
    {
        OnChatLabelBtnClick(0);
    }
    void OnChatLabel2BtnClick(GameObject button)
    {
        OnChatLabelBtnClick(1);
    }
    void OnChatLabel3BtnClick(GameObject button)
    {
        OnChatLabelBtnClick(2);
    }

    void OnChatLabelBtnClick()
    {
        ChatPanel chatPanel = Singleton<IChatManager>.Instance.InitChatPanel();
        chatPanel.Show(true);
    }

    void OnChatLabelBtnClick(int index)
    {
        try
        {
            // Clicking an empty label slot opens the full chat window.
            if (_chatDataList.Count > index)
            {
                // A message whose first link is an equipment link opens the chat window instead of
                // acting on the link from the strip.
                if (_chatDataList[index] != null
                    && _chatDataList[index].urlData != null
                    && _chatDataList[index].urlData[0] != null && _chatDataList[index].urlData[0].urLType == (int)selnero.message.Enum_ChatUrlType.URLEQUIP)
                {
                    ChatPanel chatPanel = Singleton<IChatManager>.Instance.InitChatPanel();
                    chatPanel.Show(true);
                }
                else
                {
                    // The link handler runs first. The chat window opens only when it reports that
                    // it did not handle the click.
                    if (_chatDataList[index] != null && Singleton<IChatManager>.Instance.OnChatUrlBtnClick(_chatDataList[index], chatLabel[index])) { }
                    else
                    {
                        ChatPanel chatPanel = Singleton<IChatManager>.Instance.InitChatPanel();
                        chatPanel.Show(true);
                    }
                }
            }
            else
            {
                ChatPanel chatPanel = Singleton<IChatManager>.Instance.InitChatPanel();
                chatPanel.Show(true);
            }

        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log("ChatInMain,OnChatLabelBtnClick Error: " + ex.StackTrace);
        }
    }

    void OnSpeakerLabelBtnClick(GameObject button)
    {
        if (_speakerChatData != null && Singleton<IChatManager>.Instance.OnChatUrlBtnClick(_speakerChatData, speakerLabel)) { }
    }

    private void SetRecordBtnPos(bool bDefault)
    {
        channelBtnGrid.transform.localPosition = bDefault ? new Vector3(0, -35, 0f) : Vector3.zero;
    }
    public void ShowRecordBtn()
    {
        // Each record button appears only when its channel is usable: world chat is open, the
        // player is in a guild, or the player is in a team. Reposition closes any gaps left by
        // hidden buttons.
        NGUITools.SetActive(recordWorldBtn.gameObject, Singleton<IChatManager>.Instance.IsGlobalChatOpen());
        NGUITools.SetActive(recordGangBtn.gameObject, null != PersonControl.Instance && PersonControl.Instance.gangId > 0);
        NGUITools.SetActive(recordTeamBtn.gameObject, null != Singleton<TeamModel>.Instance.TeamInfo && Singleton<TeamModel>.Instance.TeamInfo.TeamId > 0);
        channelBtnGrid.Reposition();
    }
    private void OnRecordGangBtnClick(GameObject btn, bool isPressed)
    {
        try
        {
            if (isPressed)
            {
                NGUITools.SetActive(recordFlag.gameObject, true);
                NGUITools.SetActive(FindSubObject<UISprite>(mRecordGangBtnFore).gameObject, true);
            }
            else
            {
                NGUITools.SetActive(recordFlag.gameObject, false);
                NGUITools.SetActive(FindSubObject<UISprite>(mRecordGangBtnFore).gameObject, false);

                long gangId = PersonControl.Instance.gangId;
            }
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    private void OnRecordWorldBtnClick(GameObject btn, bool isPressed)
    {
        try
        {
            if (isPressed)
            {
                // A positive tickCount on the world channel means its cooldown is running. The
                // shown value is the remaining cooldown in whole seconds, found from the cooldown
                // length minus the time elapsed since the channel's tick. The press is refused, so
                // the record flag never appears.
                if (Singleton<IChatManager>.Instance.chatInternalData[(int)selnero.message.Enum_ChatChannelType.WORLD].tickCount > 0)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(8922)._CN, Mathf.Abs(Singleton<IChatManager>.Instance.GlobalChatCd - System.Environment.TickCount + Singleton<IChatManager>.Instance.chatInternalData[1].tickCount) / 1000), Color.red);
                    return;
                }
                if (!Singleton<IChatManager>.Instance.IsGlobalChatOpen())
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8915)._CN, Color.red);
                    return;
                }
                NGUITools.SetActive(recordFlag.gameObject, true);
                NGUITools.SetActive(FindSubObject<UISprite>(mRecordWorldBtnFore).gameObject, true);
            }
            else
            {
                NGUITools.SetActive(recordFlag.gameObject, false);
                NGUITools.SetActive(FindSubObject<UISprite>(mRecordWorldBtnFore).gameObject, false);
            }
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    private void OnRecordTeamBtnClick(GameObject btn, bool isPressed)
    {
        try
        {
            if (isPressed)
            {
                NGUITools.SetActive(recordFlag.gameObject, true);
                NGUITools.SetActive(FindSubObject<UISprite>(mRecordTeamBtnFore).gameObject, true);
            }
            else
            {
                NGUITools.SetActive(recordFlag.gameObject, false);
                NGUITools.SetActive(FindSubObject<UISprite>(mRecordTeamBtnFore).gameObject, false);
            }
        }
        catch (UnityEngine.UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }



    /// <summary>
    /// One displayed strip entry: the formatted text, the time it was added, and the number of
    /// lines it last laid out to.
    /// </summary>
    class chatInMain
    {
        public string text;
        public int tickCount;
        public int lineNum;
    }
}
