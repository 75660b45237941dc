/*
 * Shows one chat message in an NGUI cell and holds the plain data types behind it. On Awake,
 * ChatCell creates its own ChatData and registers its child widgets by path. Start then hooks the
 * link, head and voice buttons to click handlers. The owner calls Init(data, type), which copies
 * the data into that private ChatData and fills the content label, channel-and-name label, head
 * sprite and clickable collider in one of four layouts. ChatData is filled from a server chat
 * message or by copying another ChatData, and keeps up to two links as URLData objects in a fixed
 * two-slot array.
 */
using SHJXCORE;
using System;
using UnityEngine;

/// <summary>
/// 聊天项，用于显示一条聊天信息
/// </summary>
public class ChatCell : PanelBase
{
    /// <summary>
    /// How Init shows a message (the cases of Init): 1 own chat, 2 another player's chat, 3 the
    /// popup line with channel and name that the speaker message uses, 4 a system message with a
    /// popup link.
    /// </summary>
    public enum ChatMsgType
    {
        Self = 1,
        Other = 2,
        Speaker = 3,
        System = 4
    }

    #region 面板名

    /// <summary>
    /// These strings are child paths used as keys: Init registers each one with AddSubObject, and
    /// later code looks it up with FindSubObject using the same string, so the two must stay in
    /// step.
    /// </summary>
    const string mHeadIcon = "HeadIconBtn/HeadIcon";//头像
    const string mHeadBtn = "HeadIconBtn";//头像
    const string mChannelAndNameLabel = "TitleLabel/ChannelAndNameLabel";//x频道 [桃林镇] 某某某玩家名
    const string mContentLabel = "ChatBtn/ContentLabel";//内容
    const string mUrlBtn = "ChatBtn/BackGround";//发送的【消息】
    const string mYuyinRoot = "ChatBtn/YuYin";//含有语音的界面
    const string mVoiceBtn = "ChatBtn/YuYin/VoiceBtn";//语音按钮
    const string mTimeLast = "ChatBtn/YuYin/Label";//当前语音播放时间
    #endregion

    /// <summary>
    /// 聊天字典开始索引
    /// </summary>
    const int chatDicStartIndex = 8900;
    
    /// <summary>
    /// 聊天数据
    /// </summary>
    private ChatData _chatData;
    
    /// <summary>
    /// 聊天界面显示类型
    /// </summary>
    private int chatUIShowType = 0;

    /// <summary>
    /// Bitmap font of the content label, taken in Init and passed to FillingChatCell so wrapping is
    /// measured with the font that draws the text; stays null if the content label is missing.
    /// </summary>
    private UIFont font;

    /// <summary>
    /// Set to true only by the own-chat layout of Init; no shown code sets it back to false.
    /// </summary>
    public bool bSelf;


    /// <summary>
    /// Box collider on the link button's GameObject; Init grows or moves it to match the laid-out
    /// text.
    /// </summary>
    private BoxCollider chatContentCollider;

    //最大长度
    private float maxPixelPerLine = 264;
    //每行高度
    private float perLineHight = 29;

    public ChatCell()
    { }

    /// <summary>
    /// Registers every child widget by path and caches the content font and the link collider;
    /// Awake calls it once, and Start and Init(data, type) rely on it having run.
    /// </summary>
    public override void Init()
    {
        base.Init();

        this.AddSubObject<UISprite>(mHeadIcon);
        this.AddSubObject<UIButton>(mHeadBtn);
        this.AddSubObject<UILabel>(mChannelAndNameLabel);
        UILabel mLabel = this.AddSubObject<UILabel>(mContentLabel);
        if (null != (mLabel))
        {
            font = mLabel.bitmapFont;
        }

        UIButton mUrl = this.AddSubObject<UIButton>(mUrlBtn);
        chatContentCollider = mUrl.GetComponent<BoxCollider>();
        this.AddSubObject<Transform>(mYuyinRoot);
        this.AddSubObject<UIButton>(mVoiceBtn);
        this.AddSubObject<UILabel>(mTimeLast);
    }


    /// <summary>
    /// Creates the private ChatData before Init so that Init(data, type) has an object to copy
    /// into. Only UnityException is caught here, so other exception types, such as a null
    /// reference, leave Awake uncaught.
    /// </summary>
    void Awake()
    {
        try
        {
            _chatData = new ChatData();

            Init();

        }
        catch (UnityException err)
        {
            LogManager.Log("ChatCell,Awake Error: " + err.StackTrace, LogType.Error);
        }
    }

    // Use this for initialization
    void Start()
    {
        // Handlers are attached with +=, so every call adds one more subscriber; the buttons
        // looked up here are the ones Awake registered.
        try
        {
            //聊天链接按钮
            UIButton mUrl = FindSubObject<UIButton>(mUrlBtn);
           if (null != (mUrl)) UIEventListener.Get(mUrl.gameObject).onClick += OnChatUrlBtnClick;

            //头像点击按钮
            UIButton mHead = FindSubObject<UIButton>(mHeadBtn);
            if (null != (mHead)) UIEventListener.Get(mHead.gameObject).onClick += OnHeadBtnBtnClick;

            //语音按钮
            UIButton mVoice = FindSubObject<UIButton>(mVoiceBtn);
            if (null != (mVoice)) UIEventListener.Get(mVoice.gameObject).onClick += OnVoiceBtnClick;
        }
        catch (UnityException err)
        {
            LogManager.Log("ChatCell,Start Error: " + err.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// 初始化聊天类型数据
    /// </summary>
    public void Init(ChatData data, int chatUIShowType)
    {
        // The data is copied into the cell's own ChatData, including new URLData objects, so later
        // changes to the caller's object don't reach the cell. Any exception is caught and logged,
        // and widgets set before it keep their new values.
        try
        {
            //聊天数据
            _chatData.Init(data);

            //show type
            this.chatUIShowType = chatUIShowType;

            string mFromPlayerVipLevel = SHJXCORE.Singleton<IChatManager>.Instance.GetVipLevelChatStr(data.fromPlayerVipLevel);
            //结尾的vip等级
            string mToPlayerVipLevel = SHJXCORE.Singleton<IChatManager>.Instance.GetVipLevelChatStr(data.toPlayerVipLevel);

            // FillingChatCell reports lineCount; the layouts treat lineCount > 0 as multi-line
            // text, and each unit adds perLineHight (29) to the bubble height.
            int lineCount = 0;
            // Cases match the ChatMsgType values; any other value leaves every widget unchanged,
            // though the data has already been copied.
            switch (chatUIShowType)
            {
                case 1://聊天显示
                    //头像
                    //部颜色，VIP标识
                    //频道，自己名
                    bSelf = true;
                    // Wrapping is measured against maxPixelPerLine (264) with the content label's
                    // spacing and font size; _chatData is passed by ref, so FillingChatCell can
                    // change the stored copy.
                    FindSubObject<UILabel>(mContentLabel).text = SHJXCORE.Singleton<IChatManager>.Instance.FillingChatCell(ref _chatData, string.Empty, string.Empty, _chatData.chatContent, FindSubObject<UILabel>(mContentLabel).spacingX, FindSubObject<UILabel>(mContentLabel).fontSize, maxPixelPerLine, font, out lineCount, 1);
                    // The head sprite comes from a table indexed first by career id, then by sex
                    // id.
                    FindSubObject<UISprite>(mHeadIcon).spriteName = GameDefines.ProfessionHeadIcon[_chatData.fromPlayerCareerId, _chatData.fromPlayerSexId];
                    // A private chat shows the receiver through dictionary entry 8910 used as a
                    // format string. Other channels show the channel name from entry
                    // chatDicStartIndex + channelType (channelType 2 gives 8902) and the fixed
                    // sender text 【我】.
                    if (_chatData.channelType == (int)selnero.message.Enum_ChatChannelType.PERSON )
                    {
                        //私聊,显示私聊对象，这里的数据特殊处理，颜色，某某某
                        FindSubObject<UILabel>(mChannelAndNameLabel).text = string.Format(Config.GetDictionary(8910)._CN, mToPlayerVipLevel + SHJXCORE.Singleton<IChatManager>.Instance.nameColor + "【" + _chatData.toPlayerName + "】[-]");
                    }
                    else
                    {
                        //[桃林镇] vip5 【角色名】[-]
                        FindSubObject<UILabel>(mChannelAndNameLabel).text = "[" + Config.GetDictionary(chatDicStartIndex + data.channelType)._CN + "] " + mFromPlayerVipLevel + SHJXCORE.Singleton<IChatManager>.Instance.nameColor + "【我】[-]";
                    }

                    // Multi-line text is pivoted at its top-left corner instead of the label's
                    // prefab pivot.
                    if (lineCount > 0)
                    {
                        //多行，对齐方式改为 topleft
                        FindSubObject<UILabel>(mContentLabel).pivot = UIWidget.Pivot.TopLeft;

                    }

                    // Height is added to the collider's current size rather than set, so the
                    // result depends on the size it had before Init; for example, lineCount 2 adds
                    // 2 * 29 = 58.
                    if (null != chatContentCollider)
                    {
                        //聊天气泡的大小设置
                        chatContentCollider.size += new Vector3(0, lineCount * perLineHight);

                        //聊天气泡的位移设置
                        if (lineCount > 0)
                        {
                            // For multi-line text, centre x is half the width, so the collider's
                            // left edge sits at local x 0.
                            chatContentCollider.center = new Vector3(chatContentCollider.size.x * 0.5f, 0, 0);
                        }
                        else
                        {
                            // For a single line, the right edge is placed 14 past the label width.
                            // For example, width 300 and label width 100 give centre -150 + 114 =
                            // -36, so the right edge is at -36 + 150 = 114. The y centre is kept.
                            chatContentCollider.center = new Vector3(-chatContentCollider.size.x * 0.5f + FindSubObject<UILabel>(mContentLabel).width + 14, chatContentCollider.center.y, 0);
                        }
                    }
                    // Both chat layouts finish by choosing the bubble sprite and text colour from
                    // the first link slot.
                    ChangeChatCellBg();

                    break;
                case 2:
                    //聊天窗口显示，聊天列表中显示
                    FindSubObject<UILabel>(mContentLabel).text = SHJXCORE.Singleton<IChatManager>.Instance.FillingChatCell(ref _chatData, string.Empty, string.Empty, _chatData.chatContent, FindSubObject<UILabel>(mContentLabel).spacingX, FindSubObject<UILabel>(mContentLabel).fontSize, maxPixelPerLine, font, out lineCount, 1);
                    // A career id of 0 gets a fixed sprite instead of the table lookup;
                    // OnHeadBtnBtnClick also ignores clicks on such senders.
                    FindSubObject<UISprite>(mHeadIcon).spriteName = _chatData.fromPlayerCareerId == 0 ? "banghuizongguan" : GameDefines.ProfessionHeadIcon[_chatData.fromPlayerCareerId, _chatData.fromPlayerSexId];
                    // The channel name is wrapped in the NGUI colour tag [F8F8FF]…[-], and the
                    // sender's own name is shown instead of 【我】.
                    FindSubObject<UILabel>(mChannelAndNameLabel).text = "[F8F8FF][" + Config.GetDictionary(chatDicStartIndex + data.channelType)._CN + "][-] " + mFromPlayerVipLevel + SHJXCORE.Singleton<IChatManager>.Instance.nameColor + "【" + _chatData.fromPlayerName + "】[-]";

                    // Unlike layout 1, the collider here grows only when lineCount > 0 and is
                    // never re-centred, and the label pivot is left alone.
                    if (null != chatContentCollider && lineCount > 0)
                    {
                        chatContentCollider.size += new Vector3(0, lineCount * perLineHight);
                    }
                    ChangeChatCellBg();
                    break;
                // For speaker messages, the channel and sender name are passed to FillingChatCell
                // as prefix strings, so they end up inside the content label itself. The
                // channel-and-name label, collider and background are left untouched.
                case 3: 
                    //聊天工具提示界面显示
                    string mChatChannel = "[" + Config.GetDictionary(chatDicStartIndex + _chatData.channelType)._CN + "] ";
                    string mChatplayerName = SHJXCORE.Singleton<IChatManager>.Instance.GetVipLevelChatStr(_chatData.fromPlayerVipLevel) + "【" + _chatData.fromPlayerName + "】：";
                    FindSubObject<UILabel>(mContentLabel).text = SHJXCORE.Singleton<IChatManager>.Instance.FillingChatCell(ref _chatData, mChatChannel, mChatplayerName, _chatData.chatContent, FindSubObject<UILabel>(mContentLabel).spacingX, FindSubObject<UILabel>(mContentLabel).fontSize, maxPixelPerLine, font, out lineCount, 0);
                    FindSubObject<UISprite>(mHeadIcon).spriteName = GameDefines.ProfessionHeadIcon[_chatData.fromPlayerCareerId, _chatData.fromPlayerSexId];

                    break;
                case 4://系统弹出（URL 需要弹出信息）
                    // For system messages, the text goes to a label on the link button itself and
                    // is measured with that label's own font and spacing. If the button has no
                    // UILabel, the next line throws and the catch logs it.
                    UILabel mUrlLab = FindSubObject<UIButton>(mUrlBtn).GetComponent<UILabel>();
                    mUrlLab.text = SHJXCORE.Singleton<IChatManager>.Instance.FillingChatCell(ref _chatData, "[bug08]", string.Empty, _chatData.chatContent, mUrlLab.spacingX, mUrlLab.fontSize, maxPixelPerLine, mUrlLab.bitmapFont, out lineCount, -1);

                    if (null != chatContentCollider)
                        {
                        // The collider is set, not grown, to the label's height and centred at
                        // (width / 2, -height / 2), putting its top-left corner at the local
                        // origin. The division is integer division, so a height of 61 gives a
                        // centre y of -30.
                        chatContentCollider.size = new Vector3(chatContentCollider.size.x, mUrlLab.height, 0);
                        chatContentCollider.center = new Vector3(chatContentCollider.size.x / 2, -mUrlLab.height / 2, 0);
                    }
                    break;
                default:
                    break;
            }

        }
        catch (Exception err)
        {
            LogManager.Log("ChatCell:Init," + err.StackTrace, LogType.Error);
        }
        }


    /// <summary>
    /// 聊天界面文字链接【面板】
    /// </summary>
    void OnChatUrlBtnClick(GameObject button)
    {
        // Uses a label on the link button when one exists, as the system layout does, and
        // otherwise the content label; the manager receives the cell's copy of the data.
        UILabel mlab = FindSubObject<UIButton>(mUrlBtn).GetComponent<UILabel>();
        if (null != (mlab))
        {
            SHJXCORE.Singleton<IChatManager>.Instance.OnChatUrlBtnClick(_chatData, mlab);
        }
        else
        {
            SHJXCORE.Singleton<IChatManager>.Instance.OnChatUrlBtnClick(_chatData, FindSubObject<UILabel>(mContentLabel));
        }
    }

    /// <summary>
    /// 头像被点击事件
    /// </summary>
    void OnHeadBtnBtnClick(GameObject button)
    {
        // Clicks are ignored on the player's own messages, on layout-4 cells and on senders with
        // career id 0. Otherwise the head-button prefab is spawned as a child of this cell.
        try
        { 
        //自己发送的聊天，点击头像不处理
        if (_chatData.fromPlayerId == PersonControl.Instance.playerId) return;

            if (chatUIShowType == 4) return;

            //职业为0表示系统信息
            if (_chatData.fromPlayerCareerId == 0) return;

            GameObject mTemPrefab = Resources.Load(Panels.HeadIconBtns) as GameObject;
        // Every accepted click adds another instance under this cell; the method itself never
        // removes earlier ones.
        GameObject go = NGUITools.AddChild(gameObject, mTemPrefab);

        if (go != null)
        {
            switch (chatUIShowType)
            {
                case 2:
                        // In layout 2 the popup is placed by the clicked button's world y: above 0
                        // it goes to local y -20, otherwise to 110, both at x -137.
                        go.transform.localPosition = new Vector3(-137, button.transform.position.y > 0 ? -20 : 110, 0);
                    break;

                case 3:
                    go.transform.localPosition = new Vector3(-117, 25, 0);
                    break;

                default:
                    break;
            }

            HeadIconBtns mHeadIconBtns = go.GetComponent<HeadIconBtns>();

            if (null != mHeadIconBtns)
            {
                //这里很关键，item的yunvaid是0,应该从聊天消息体中获得
                _chatData.fromYunvaId = 0;
                mHeadIconBtns.Init(_chatData.fromPlayerGuid, _chatData.fromYunvaId, _chatData.fromPlayerName);
            }
        }
        }
        catch (Exception err)
        {
            LogManager.Log("ChatCell:OnHeadBtnBtnClick," + err.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// 语音被点击
    /// </summary>
    /// <param name="button"></param>
    void OnVoiceBtnClick(GameObject button)
    {
    }

    /// <summary>
    /// Only link slot 0 decides the look: a type of 7 gives the "baidi" sprite with black text, and
    /// anything else gives "msg_bg" with white text.
    /// </summary>
    void ChangeChatCellBg()
    {
        try
        {
            // The null checks send cells with no link array, or with slot 0 empty, to the default
            // look.
            if (_chatData.urlData != null && _chatData.urlData[0] != null && _chatData.urlData[0].urLType == 7)
            {
                //战报信息
                FindSubObject<UIButton>(mUrlBtn).GetComponent<UISprite>().spriteName = "baidi";
                FindSubObject<UILabel>(mContentLabel).color = Color.black;
            }
            else
            {
                FindSubObject<UIButton>(mUrlBtn).GetComponent<UISprite>().spriteName = "msg_bg";
                FindSubObject<UILabel>(mContentLabel).color = Color.white;
            }
        }
        catch (Exception err)
        {
            LogManager.Log("ChatCell:ChangeChatCellBg," + err.StackTrace, LogType.Error);
        }
    }
}

//聊天数据
public class ChatData
{
    /// <summary>
    /// Set to false by Init(), true by the server-message Init, and copied unchanged by
    /// Init(ChatData).
    /// </summary>
    public bool bVaild;
    public long fromPlayerGuid;//聊天信息发送来自者的guid
    public int fromPlayerId;//聊天信息发送来自者的 j角色id，不是guid
    public string fromPlayerName;//发送者的昵称
    public int fromPlayerCareerId;//发送者的职业类型
    public int fromPlayerVipLevel;//发送者的vip等级
    public int fromPlayerSexId;//发送者的性别id
    public int fromYunvaId;//yunva id
    public long toPlayerGuid;//聊天信息接受者的 guid
    public string toPlayerName;//接受者的昵称
    public int toPlayerVipLevel;//接受者的vip等级
    public int toYunvaId;//接受者的YuanvaID
    public int channelType;//聊天信息类型
    public string chatContent;//聊天内容
    /// <summary>
    /// Every Init overload gives this a fresh two-slot array; a slot stays null when it holds no
    /// link.
    /// </summary>
    public URLData[] urlData;//链接数据：如战报链接、聊天超链接

    public ChatData()
    {
    }

    /// <summary>
    /// Resets to an empty message: ids and levels become 0, the sex id becomes -1, the strings
    /// become empty, and the links get two empty slots. Always returns true.
    /// </summary>
    public bool Init()
    {
        try
        {
            bVaild = false;
            fromPlayerId = 0;
            fromPlayerGuid = 0;
            fromPlayerName = string.Empty;
            toPlayerName = string.Empty;
            toPlayerGuid = 0;
            toPlayerVipLevel = 0;
            fromPlayerCareerId = 0;
            fromPlayerVipLevel = 0;
            fromPlayerSexId = -1;
            channelType = 0;
            chatContent = string.Empty;
            fromYunvaId = 0;
            toYunvaId = 0;
            urlData = new URLData[2];
        }
        catch (UnityException err)
        {
            LogManager.Log("ChatData,Init Error: " + err.StackTrace, LogType.Error);
        }

        return true;
    }

    /// <summary>
    /// 获取服务器消息，用于初始化ChatData数据
    /// </summary>
    public bool Init(selnero.message.Msg_FullChatMessage msg, int fromYunvaId, int toYunvaId)
    {
        // Always returns true, even when a UnityException stopped the copy part way; other
        // exception types propagate to the caller.
        try
        {
            bVaild = true;
            fromPlayerId = msg.FromPlayerId;
            fromPlayerGuid = msg.FromPlayerGuid;
            fromPlayerName = msg.FromPlayerName;
            toPlayerName = msg.ToPlayerName;
            toPlayerGuid = msg.ToPlayerGuid;
            toPlayerVipLevel = msg.ToPlayerVipLevel;
            fromPlayerCareerId = msg.FromPlayerCareerId;
            fromPlayerVipLevel = msg.FromPlayerVipLevel;
            fromPlayerSexId = msg.FromPlayerSexId;
            channelType = msg.ChannelType;
            chatContent = msg.ChatContent;
            this.fromYunvaId = fromYunvaId;
            this.toYunvaId = toYunvaId;
            // There are always two link slots. If the message has more than two links, only the
            // first two are kept. Entries that are null or have a type of 0
            // or less leave their slot null.
            urlData = new URLData[2];
            for (int i = 0; i < msg.urlMsgCount && i < urlData.Length; i++)
            {
                if (msg.urlMsgList[i] != null && msg.urlMsgList[i].UrlType > 0)
                {
                    SetUrlData(msg.urlMsgList[i], i);
                }
            }
        }
        catch (UnityException err)
        {
            LogManager.Log("ChatData,Init Error: " + err.StackTrace, LogType.Error);
        }
        return true;
    }
    /// <summary>
    /// 复制另一条聊天数据，用于初始化ChatData数据
    /// </summary>
    public bool Init(ChatData data)
    {
        // Fields are copied over, but fromYunvaId and toYunvaId keep this object's own values.
        // Each link gets a new URLData, so the two ChatData objects share no URLData instances.
        try
        {
            bVaild = data.bVaild;
            fromPlayerId = data.fromPlayerId;
            fromPlayerGuid = data.fromPlayerGuid;
            fromPlayerName = data.fromPlayerName;
            toPlayerName = data.toPlayerName;
            toPlayerGuid = data.toPlayerGuid;
            toPlayerVipLevel = data.toPlayerVipLevel;
            fromPlayerCareerId = data.fromPlayerCareerId;
            fromPlayerVipLevel = data.fromPlayerVipLevel;
            fromPlayerSexId = data.fromPlayerSexId;
            channelType = data.channelType;
            chatContent = data.chatContent;
            urlData = new URLData[2];
            if (data.urlData != null)
            {
                // The loop follows the source's length and writes to the same index here, so a
                // link in source slot 1 stays in slot 1 even when slot 0 is empty; sources built
                // by these Init methods also have two slots.
                for (int i = 0; i < data.urlData.Length; i++)
                {
                    if (data.urlData[i] != null && data.urlData[i].urLType > 0)
                    {
                        SetUrlData(data.urlData[i], i);
                    }
                }
            }
        }
        catch (UnityException err)
        {
            LogManager.Log("ChatData,Init Error: " + err.StackTrace, LogType.Error);
        }
        return true;
    }

    /// <summary>
    /// 设置链接的数据，如战报链接，聊天超链接
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public bool SetUrlData(selnero.message.Msg_ChatUrlMessage msg, int index)
    {
        // Creates the slot's URLData on first use and overwrites its fields on later calls; index
        // must lie within urlData, which is 0 or 1 for arrays built by Init.
        if (urlData[index] == null)
        {
            urlData[index] = new URLData();
        }
        return urlData[index].SetUrlData(msg);
    }
    public bool SetUrlData(URLData data, int index)
    {
        if (urlData[index] == null)
        {
            urlData[index] = new URLData();
        }
        return urlData[index].SetUrlData(data);
    }
}

//聊天链接数据
public class URLData
{
    /// <summary>
    /// A type of 0 or less means no link: both ChatData loaders skip such entries and leave the
    /// slot null.
    /// </summary>
    public int urLType;
    public string urLContent;
    /// <summary>
    /// Init() sets this to -1, but a URLData made with new and never initialised holds 0, because
    /// the constructor sets nothing.
    /// </summary>
    public int urLStartIndex;
    public long urLGuid;
    public int urlId;
    public string extraParam;//额外参数

    public URLData()
    {
    }

    /// <summary>
    /// Resets to an empty link with start index -1; always returns true.
    /// </summary>
    public bool Init()
    {
        urLType = 0;
        urLContent = string.Empty;
        urLStartIndex = -1;
        urLGuid = 0;
        urlId = 0;
        extraParam = string.Empty;
        return true;
    }

    /// <summary>
    /// 获取服务器消息，用于初始化URLData的数据
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public bool SetUrlData(selnero.message.Msg_ChatUrlMessage msg)
    {
        urLType = msg.UrlType;
        urLContent = msg.UrlContent;
        urLStartIndex = msg.UrlStartIndex;
        urLGuid = msg.UrlGuid;
        urlId = msg.UrlId;
        extraParam = msg.ExtraParam;
        return true;
    }
    /// <summary>
    /// 复制另一条链接数据，用于初始化URLData的数据
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public bool SetUrlData(URLData data)
    {
        // A field-by-field copy, so later changes to either URLData don't affect the other's
        // fields.
        urLType = data.urLType;
        urLContent = data.urLContent;
        urLStartIndex = data.urLStartIndex;
        urLGuid = data.urLGuid;
        urlId = data.urlId;
        extraParam = data.extraParam;
        return true;
    }
}

/// <summary>
/// Per-channel read counters. Init clears the three counters and the cache flag, and stores the
/// capacity and start index it is given.
/// </summary>
public class ChannelData
{
    public bool bInCacheMsg;
    public int alreadyReadingMsgIndex;//当已前读的msg索引
    public int notReadingMsgIndex;//未前读的索引，位于已前读索引之后
    public int notReadingMsgCount;//个数
    public int maxChatMsgCount;//该频道最大信息数量
    public int startIndex;//保留起始索引

    public ChannelData()
    {

    }

    public bool Init(int maxChatMsgCount, int startIndex)
    {
        bInCacheMsg = false;
        alreadyReadingMsgIndex = 0;
        notReadingMsgIndex = 0;
        notReadingMsgCount = 0;
        this.maxChatMsgCount = maxChatMsgCount;
        this.startIndex = startIndex;
        return true;
    }
}

/// <summary>
/// 系统小喇叭聊天数据
/// </summary>
public class SpeakerChatData
{
    //实时计数
    public int tickCount;
    /// <summary>
    /// The message this speaker entry shows, kept alongside the tick counter above.
    /// </summary>
    public ChatData chatData;
}
/// <summary>
/// 聊天记录中数据结构体
/// </summary>
public class ChatInternalData
{
    public int tickCount;//tick计数，实时的
    public int timeInternal;//chatinterval计数
}
