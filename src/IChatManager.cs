/*
 * Keeps a client-side chat history, paces per-channel sending, drives the speaker banner and
 * formats chat lines with NGUI color tags, all as one singleton. Incoming server messages enter
 * through OnChatMessageHandle, which queues speaker messages, drops masked senders and calls
 * InsertChatMessage to write into fixed ring buffers before notifying the main panel and the chat
 * panel. Init must run before messages are stored; until then they are parked in
 * PersonControl.chatMsgList, and Release tears the buffers down and clears the init flag. OnTick
 * is meant to be called repeatedly and advances the banner, send cooldowns, main-panel clearing
 * and a periodic tip posted as a system message. Outgoing messages and link clicks are packaged as
 * network requests through NetManager.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using selnero.message;
using SHJXCORE;
using LANVAFENLogic;


//聊天管理类,处理聊天信息
public class IChatManager : SHJXCORE.Singleton<IChatManager>
{
    #region 聊天数据定义
    public const int MAX_URL_NUM = 2;
    public const int Max_Char_Num = 80;  // 每行最大显示数量
    public const int Max_Speaker_Char_Num = 46;
    /// <summary>
    /// Number of channel slots; the per-channel arrays below are created with this length and
    /// indexed directly by chatChannel value.
    /// </summary>
    public const int Channel_Num = (int)chatChannel.chatChannelMax;
    /// <summary>
    /// The one speaker message currently shown as a banner; OnSpeakerMsgTick fills it from
    /// SpeakerQueue and empties it after its display time.
    /// </summary>
    public SpeakerChatData speakerChatData;

    //扬声改为在聊天框中缓存数据后,不延迟显示
    private const int Max_Chat_Msg_Num = 140; //maxchatMsgCountInGlobalChat+maxchatMsgCountInPersonalChat+
                                             //maxchatMsgCountInAroundChat+maxchatMsgCountInTeamChat+
                                             //maxchatMsgCountInGangChat+maxchatMsgCountInCampChat+
                                             //maxChatMsgCountInRecruitChat+maxChatMsgCountInSystemChat
    public const int ChatInMainStayTime = 600000;  //10分钟
    private int ChatInMainTickCount;

    /// <summary>
    /// Banner display times in milliseconds: the shorter one applies while more speaker messages
    /// are waiting, the longer one when the queue is empty.
    /// </summary>
    private const int SpeakerChatMsgStayTime1 = 10000;  //10秒图片停留时间
    private const int SpeakerChatMsgStayTime2 = 20000;  //20秒图片停留时间

    /// <summary>
    /// Ring sizes per channel. Their sum, 20+30+10+20+30+0+15+15 = 140, equals Max_Chat_Msg_Num,
    /// because Init packs all channel rings back to back into the shared 140-slot arrays.
    /// </summary>
    private const int Max_Global_Chat_Msg = 20;
    private const int Max_Personal_Chat_Msg = 30;
    private const int Max_Around_Chat_Msg = 10;
    private const int Max_Team_Chat_Msg = 20;
    private const int Max_Gang_Chat_Msg = 30;
    private const int Max_Camp_Chat_Msg = 0;
    private const int Max_Recruit_Chat_Msg = 15;
    private const int Max_System_Chat_Msg = 15;
    #endregion

    #region 聊天监听数据
    /// <summary>
    /// OnChatMessageHandle raises these when a message lands in the matching channel; this class
    /// only ever sets them to true.
    /// </summary>
    public bool bHasNotReadingPersonalMsg = false; //有没有私聊消息未读
    public bool bHasNotReadingTeamMsg = false;  //有没有队伍消息未读
    public bool bHasNotReadingGangMsg = false;  //有没有帮派消息未读
    #endregion

    //是否已初始化
    private bool bChatManagerInit;


    //缓存的各种聊天室的时间间隔
    #region 缓存聊天数据
    public int GlobalChatOpenLevel = 25;
    public int GlobalChatOpenVipLevel = 1;

    /// <summary>
    /// Thresholds for free global chat; either the player level or the VIP level reaching its value
    /// is enough. Init replaces these defaults from the chat_cfg constant when it exists.
    /// </summary>
    public int GlobalChatFreeLevel = 40;
    public int GlobalChatFreeVipLevel = 3;

    /// <summary>
    /// The default stays 20, while Init writes the configured value times 1000, so after Init with
    /// chat_cfg present the value is in milliseconds.
    /// </summary>
    public int GlobalChatCd = 20;

    /// <summary>
    /// Send cooldown per channel in milliseconds, indexed by channel value as labelled; Init copies
    /// each into chatInternalData and OnChatInternalTick ends a channel's cooldown once this much
    /// time has passed.
    /// </summary>
    public int[] timeInternal = new int[] {
            -1,     /*INVAILD*/
            1000*20,     /*GLOBAL*/
            1000*1,     /*PERSONAL*/
            1000*15,     /*AROUND*/
            1000*1,     /*TEAM*/
            1000*1,     /*GANG*/
            1000*60,     /*CAMP*/
            1000*60,     /*RECRUIT*/
            1000*0       /*SYSTEM*/
        };
    /// <summary>
    /// Per-channel cooldown state; tickCount 0 means no cooldown is running, any other value is the
    /// TickCount of the player's last own message in that channel.
    /// </summary>
    public ChatInternalData[] chatInternalData = new ChatInternalData[(int)chatChannel.chatChannelMax];

    //缓存的各种聊天室的聊天记录条数
    public int[] maxChatMsgCount = new int[]{
          -1,                   /*INVAILD*/
          Max_Global_Chat_Msg,   /*GLOBAL*/
          Max_Personal_Chat_Msg,   /*PERSONAL*/
          Max_Around_Chat_Msg,   /*AROUND*/
          Max_Team_Chat_Msg,     /*TEAM*/
          Max_Gang_Chat_Msg,    /*GANG*/
          Max_Camp_Chat_Msg,   /*CAMP*/
          Max_Recruit_Chat_Msg,   /*RECRUIT*/
          Max_System_Chat_Msg    /*SYSTEM*/
        };
    //缓存各种聊天室的信息
    public ChannelData[] channelData = new ChannelData[(int)chatChannel.chatChannelMax];
    //未读聊天缓存
    public ChatData[] NotReadingMsg = new ChatData[Max_Chat_Msg_Num];
    //已读聊天缓存
    public ChatData[] AlreadyReadingMsg = new ChatData[Max_Chat_Msg_Num];

    //各频道是否在主界面屏蔽
    public int[] ChannelBlock = new int[(int)chatChannel.chatChannelMax];
    /// <summary>
    /// Storage keys for each channel's block flag, index-aligned with ChannelBlock; a nonzero flag
    /// stops new messages in that channel from refreshing the main-panel chat.
    /// </summary>
    public string[] ChannelBlockKeyStr = new string[] {
            "ChatBlockInvalid",
            "ChatBlockGlobal",
            "ChatBlockPersonal",
            "ChatBlockAround",
            "ChatBlockTeam",
            "ChatBlockGang",
            "ChatBlockCamp",
            "ChatBlockRecruit",
            "ChatBlockSystem"
        };

    //初始化
    public void Init()
    {
        try
        {
            // Guarded so a repeated Init keeps the existing history; only Release clears the flag.
            if (!bChatManagerInit)
            {
                // Every slot of both pools is created up front, so InsertChatMessage and the
                // transfer step only re-initialise existing objects and never allocate.
                for (int i = 0; i < Max_Chat_Msg_Num; i++)
                {
                    NotReadingMsg[i] = new ChatData();
                    NotReadingMsg[i].Init();
                    AlreadyReadingMsg[i] = new ChatData();
                    AlreadyReadingMsg[i].Init();
                }

                // Each channel receives a contiguous slice starting at the running offset. With
                // the sizes in the labelled order, Global starts at 0, Personal at 20, Around at
                // 50, Team at 60, Gang at 80, Camp and Recruit both at 110 (Camp has no slots),
                // and System at 125, ending exactly at 140.
                int startIndex = 0;
                for (int i = (int)chatChannel.chatChannelGlobal; i < (int)chatChannel.chatChannelMax; i++)
                {
                    channelData[i] = new ChannelData();
                    channelData[i].Init(maxChatMsgCount[i], startIndex);
                    startIndex += maxChatMsgCount[i];
                    chatInternalData[i] = new ChatInternalData();
                    chatInternalData[i].timeInternal = timeInternal[i];
                    chatInternalData[i].tickCount = 0;
                    // A flag that cannot be read from storage counts as not blocked.
                    if(false == DataStorage.GetInstance.GetPlayerInfo(ChannelBlockKeyStr[i], ref ChannelBlock[i]))
                    {
                        ChannelBlock[i] = 0;
                    }
                }
                speakerChatData = new SpeakerChatData();
                speakerChatData.chatData = new ChatData();
                speakerChatData.chatData.Init();
                // constant7 is read at positions 0, 1, 3, 4 and 6; without the constant the field
                // defaults stay in effect.
                Constant chatConstant = Config.GetConstant("chat_cfg");
                if (null != chatConstant)
                {
                    GlobalChatOpenLevel = chatConstant.constant7[0];
                    GlobalChatOpenVipLevel = chatConstant.constant7[1];

                    GlobalChatFreeLevel = chatConstant.constant7[3];
                    GlobalChatFreeVipLevel = chatConstant.constant7[4];

                    GlobalChatCd = chatConstant.constant7[6] * 1000;
                }
                // Set last, so if any step above throws, the manager stays uninitialised and
                // incoming messages keep being parked.
                bChatManagerInit = true;
           }
        }
        catch (Exception e)
        {
            LogManager.Log("IChatManager:Init," + e.StackTrace, LogType.Error);
        }    
    }

    //每次加载都必须释放缓存
    public override void Release()
    {
        try
        {
            // Array.Clear nulls the pooled objects and zeroes the block flags, so the next Init
            // has to rebuild everything before any message is stored.
            base.Release();
            Array.Clear(AlreadyReadingMsg, 0, Max_Chat_Msg_Num);
            Array.Clear(NotReadingMsg, 0, Max_Chat_Msg_Num);
            Array.Clear(channelData, 0, (int)chatChannel.chatChannelMax);
            Array.Clear(chatInternalData, 0, (int)chatChannel.chatChannelMax);
            Array.Clear(ChannelBlock, 0, (int)chatChannel.chatChannelMax);
            speakerChatData = null;
            SpeakerQueue.Clear();
        }
        catch (Exception e)
        {
            LogManager.Log("IChatManager:Release," + e.StackTrace, LogType.Error);
        }
        finally
        {
            // In finally so the flag drops even when clearing throws, letting the next Init run
            // its full setup.
            bChatManagerInit = false;
        }        
    }
    #endregion


    #region 聊天消息处理
    /// <summary>
    /// Routes one incoming message: speaker messages are queued for the banner and then stored as
    /// global chat; the local player's own messages start that channel's cooldown; masked senders
    /// are dropped; the rest go into the ring buffers, after which the unread flags, the main-panel
    /// chat and a visible chat panel are updated. fromYunvaId and toYunvaId are only passed on into
    /// ChatData. The msg object is changed in place when its channel is rewritten.
    /// </summary>
    public void OnChatMessageHandle(Msg_FullChatMessage msg, int fromYunvaId = -1, int toYunvaId = -1)
    {
        try
        {
           if (null == msg)
           {
                LogManager.Log("IChatManager:OnChatMessageHandle, msg is NULL", LogType.DebugType);
                return;
           }
           if (!bChatManagerInit)
           {
               // Parked before Init; this method does not replay the list itself.
               PersonControl.chatMsgList.Add(msg);
               return;
           }
           //自己发的消息限制发送时间
           int channelType = msg.ChannelType;
           if (channelType == (int)chatChannel.chatChannelSpeaker)
           {
               // Each speaker message gets its own ChatData, so the queue holds independent
               // entries while the banner slot is reused.
               SpeakerChatData speakerData = new SpeakerChatData();
               speakerData.chatData = new ChatData();
               speakerData.chatData.Init(msg, fromYunvaId, toYunvaId);
               SpeakerQueue.Enqueue(speakerData);
           }
           if(msg.ChannelType != (int)chatChannel.chatChannelSystem
               && msg.ChannelType != (int)chatChannel.chatChannelSpeaker
               && PersonControl.Instance.playerId == msg.FromPlayerId)
           {
               // Stamps the start of the send cooldown for the local player's own message. Speaker
               // and system messages do not start it, which also covers the local tips from
               // CreateSystemMsg that carry the player's own id.
               IChatManager.Instance.chatInternalData[msg.ChannelType].tickCount = System.Environment.TickCount;
           }

           if (channelType == (int)chatChannel.chatChannelSpeaker)
           {
               // From here on a speaker message is treated as a global one, so it is stored in and
               // displayed with the global channel history.
               msg.ChannelType = (int)chatChannel.chatChannelGlobal;
           }

           // 如果来自被屏蔽玩家则不显示( 传闻/系统 不受控制 )
           if (msg.ChannelType != (int)chatChannel.chatChannelSystem
               && msg.ChannelType != (int)chatChannel.chatChannelSpeaker
               && CheckMaskState(msg.FromPlayerGuid))
           {
               // By this point a speaker message already carries the global channel, so a masked
               // sender's speaker text is dropped from the history here, while its queued banner
               // copy stays.
               return;
           }

           // InsertChatMessage returns the invalid channel on failure, which the range check below
           // turns into an early return before any UI is touched.
           channelType = InsertChatMessage(msg, fromYunvaId, toYunvaId);
           if (channelType <= (int)chatChannel.chatChannelInvaild 
               || channelType >= (int)chatChannel.chatChannelMax)
           {
               return;
           }
           if (channelType == (int)chatChannel.chatChannelPersonal)
           {
               bHasNotReadingPersonalMsg = true;
           }
           
           if (channelType == (int)chatChannel.chatChannelTeam)
           {
               bHasNotReadingTeamMsg = true;
           }
           if (channelType == (int)chatChannel.chatChannelGang)
           {
               bHasNotReadingGangMsg = true;
           }
           // Blocked channels still store the message and still reach the chat panel; only the
           // main-panel refresh is skipped.
           if (msg.ChannelType != (int)chatChannel.chatChannelSpeaker
               && ChannelBlock[channelType] == 0)
           {
               ChatInMainTickCount = System.Environment.TickCount;

               MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
               if (null != mainPanel)
               {
                   ChatInMain chatMainPanel = mainPanel.GetChatInMain();
                   chatMainPanel.RefeshChatMsgInMain(channelType);
               }
           }
           // Only a chat panel that is currently shown is notified here.
           ChatPanel chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
           if (null != chatPanel && chatPanel.IsShown)
           {
               chatPanel.ReceiveMessage(channelType);
           }

           // For the local player's own recruit post, the third comma-separated field of
           // ToPlayerName is the copy name. This follows the "copyId,level,copyName" format built
           // in OneKeyRecruit, and a shorter string shows no tip.
           if(channelType == (int)chatChannel.chatChannelRecruit
                && msg.FromPlayerId == PersonControl.Instance.playerId
                && msg.ToPlayerName.Split(',').Length > 2)
           {
               TipsManager.SetTips(TipsSystemType.FloatWordTips,
                       string.Format(Config.GetDictionary(8921)._CN, msg.ToPlayerName.Split(',')[2]), UnityEngine.Color.green);
           }
        }
        catch(UnityException e)
        {
            // Only UnityException is caught here, so other exception types propagate to the
            // caller.
            LogManager.Log("OnChatMessageHandle Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Callers pass the sender guid, which is matched against FriendGuid with a linear search of
    /// FriendManager's mask list.
    /// </summary>
    private bool CheckMaskState(long playerId)
    {
        var maskInfo = FriendManager.Instance.MaskPlayerList.Find((info) => { return info.FriendGuid == playerId; });
        if (maskInfo != null) return true;
        return false;
    }

    //将消息添加进消息池中,返回是哪个频道的消息
    private int InsertChatMessage(Msg_FullChatMessage msg, int fromYunvaId = -1, int toYunvaId = -1)
    {
        try
        {
            int channelType = msg.ChannelType;
            // Speaker messages return their channel without being stored anywhere.
            if (channelType == (int)chatChannel.chatChannelSpeaker)
            {
                return channelType;
            }
            ChannelData channel = channelData[channelType];
            // bInCacheMsg selects the ring: while it is set, new messages go to the unread pool
            // and are counted; otherwise they go straight into the read pool.
            if (channel.bInCacheMsg)
            {
                if (channel.notReadingMsgIndex > channel.maxChatMsgCount)
                {
                    LogManager.Log("IChatMessage:InsertChatMessage, msg count is bigger than maxCount!", LogType.Error);
                    return (int)chatChannel.chatChannelInvaild;
                }
                // The index is advanced before writing and wrapped by the ring size, so it always
                // names the newest slot. Example with 20 slots: index 19 becomes 20 % 20 = 0 and
                // the oldest message at startIndex + 0 is overwritten. notReadingMsgCount is not
                // wrapped, so it counts every unread message since the last transfer, even beyond
                // capacity.
                channel.notReadingMsgCount++;
                channel.notReadingMsgIndex++;
                channel.notReadingMsgIndex %= channel.maxChatMsgCount;
                NotReadingMsg[channel.startIndex + channel.notReadingMsgIndex].Init(msg, fromYunvaId, toYunvaId);
            }
            else
            {
                if (channel.alreadyReadingMsgIndex > channel.maxChatMsgCount)
                {
                    LogManager.Log("IChatMessage:InsertChatMessage, msg count is bigger than maxCount!", LogType.Error);
                    return (int)chatChannel.chatChannelInvaild;
                }
                // Same wrap-around write for the read ring; once it is full, each new message
                // replaces the oldest.
                channel.alreadyReadingMsgIndex++;
                channel.alreadyReadingMsgIndex %= channel.maxChatMsgCount;
                AlreadyReadingMsg[channel.startIndex + channel.alreadyReadingMsgIndex].Init(msg, fromYunvaId, toYunvaId);
            }
            return channelType;
        }
        catch (Exception e)
        {
            LogManager.Log("IChatMessage:InsertChatMessage, " + e.StackTrace, LogType.Error);
            // Any failure, including a channel value outside the arrays, yields the invalid
            // channel.
            return (int)chatChannel.chatChannelInvaild;
        }
    }

    //将未读消息转移到已读消息中
    public void ChangeNotReadingToReading()
    {
        // Applies the transfer to every stored channel in enum order.
        for (int i = (int)chatChannel.chatChannelGlobal; i < (int)chatChannel.chatChannelMax; i++)
        {
            ChanageNotReadingToReading(i);
        }
    }
    //将某个频道的未读消息转移到已读消息中
    public void ChanageNotReadingToReading(int channelType)
    {
        try
        {
            ChannelData channel = channelData[channelType];
            if (!channel.bInCacheMsg)
            {
                return;
            }
            if (channel.notReadingMsgCount <= 0)
            {
                return;
            }
            if (channel.notReadingMsgIndex > channel.maxChatMsgCount)
            {
                LogManager.Log("IChatMessage:ChanageNotReadingToReading, msg count is bigger than maxCount!", LogType.Error);
                return;
            }
            // Starts one slot after the newest unread entry, which is the oldest one once the ring
            // has wrapped, and walks the whole ring so entries move in arrival order. Example:
            // startIndex 20, 30 slots, newest at index 5: i runs from 26 to 55, and values from 50
            // on wrap back to 20..25, ending at the newest slot 25.
            int index = channel.startIndex + channel.notReadingMsgIndex + 1;
            for (int i = index; i < index + channel.maxChatMsgCount; i++)
            {
                int actualIndex = i;
                if (i >= channel.startIndex + channel.maxChatMsgCount)
                {
                    actualIndex = i - channel.maxChatMsgCount;
                }
                // Empty slots are skipped, so a ring that never filled moves only its written
                // entries; each moved slot is reset, leaving the unread pool empty afterwards.
                if (NotReadingMsg[actualIndex].bVaild)
                {
                    channel.alreadyReadingMsgIndex++;
                    channel.alreadyReadingMsgIndex %= channel.maxChatMsgCount;
                    AlreadyReadingMsg[channel.startIndex + channel.alreadyReadingMsgIndex].Init(NotReadingMsg[actualIndex]);
                    NotReadingMsg[actualIndex].Init();
                }
            }
            // Clearing bInCacheMsg sends later messages straight to the read ring, and index 0
            // means the next unread write lands in slot 1.
            channel.bInCacheMsg = false;
            channel.notReadingMsgCount = 0;
            channel.notReadingMsgIndex = 0;
        }
        catch (Exception e)
        {
            LogManager.Log("IChatMessage:ChanageNotReadingToReading, " + e.StackTrace, LogType.Error);
        }
    }
    #endregion


    #region 聊天界面控制
    /// <summary>
    /// Meant to be called every frame or tick; one catch wraps all four steps, so an exception in
    /// an earlier step skips the later ones for that call.
    /// </summary>
    public void OnTick()
    {
        try
        {
            OnSpeakerMsgTick();
            OnChatInternalTick();
            OnChatInMainTick();
            OnSystemMsgTick();
        }
        catch(Exception e)
        {
            LogManager.Log("IChatMessage:OnTick, " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Pending speaker messages in arrival order; OnChatMessageHandle enqueues, OnSpeakerMsgTick
    /// dequeues one at a time, and Release empties it.
    /// </summary>
    public Queue<SpeakerChatData> SpeakerQueue = new Queue<SpeakerChatData>();
    private void OnSpeakerMsgTick()
    {
        // Null before Init and after Release, so the banner does nothing then.
        if (null == speakerChatData || null == speakerChatData.chatData)
        {
            return;
        }
        // An invalid banner slot means nothing is on display: the next queued message, if any, is
        // loaded and timed, and both panels are refreshed. This branch refreshes the panels on
        // every call while the slot stays empty.
        if (!speakerChatData.chatData.bVaild)
        {
            if (SpeakerQueue.Count > 0)
            {
                speakerChatData.chatData.Init(SpeakerQueue.Dequeue().chatData);
                speakerChatData.tickCount = System.Environment.TickCount;
            }
            MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
            if (null != mainPanel)
            {
                ChatInMain chatMainPanel = mainPanel.GetChatInMain();
                chatMainPanel.RefeshSpeakerMsgInMain();
            }
            ChatPanel chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
            if (null != chatPanel)
            {
                chatPanel.ReveiveSpeakerMsg();
            }
        }
        else
        {
            bool bClear = false;
            if (SpeakerQueue.Count > 0)
            {
                // Elapsed milliseconds since the banner appeared; with others waiting it is
                // cleared after 10 s, otherwise after 20 s. Mathf.Abs compares only the size of
                // the difference.
                if (Mathf.Abs(System.Environment.TickCount - speakerChatData.tickCount) >= SpeakerChatMsgStayTime1)
                {
                    bClear = true;
                }
            }
            else
            {
                if (Mathf.Abs(System.Environment.TickCount - speakerChatData.tickCount) >= SpeakerChatMsgStayTime2)
                {
                    bClear = true;
                }
            }
            if (bClear)
            {
                // Emptying the slot lets the next call take the following queued message.
                speakerChatData.chatData.Init();
                speakerChatData.tickCount = 0;
            }
        }
    }

    /// <summary>
    /// Ends each running cooldown once more than its interval has passed, by resetting tickCount to
    /// 0. Example: a global message stamped at 100000 stays on cooldown until TickCount passes
    /// 120000. The system entry, with interval 0, is released on the first tick with any elapsed
    /// time.
    /// </summary>
    private void OnChatInternalTick()
    {
        
        for (int i = (int)chatChannel.chatChannelGlobal; i < (int)chatChannel.chatChannelMax; i++)
        {
            if (chatInternalData[i].tickCount == 0)
            {
                continue;
            }
            if (Mathf.Abs(System.Environment.TickCount - chatInternalData[i].tickCount) > chatInternalData[i].timeInternal)
            {
                chatInternalData[i].tickCount = 0;
            }
        }
    }

    /// <summary>
    /// Calls ClearChatMsgInMain on every tick whenever the main panel exists; this method holds no
    /// timer of its own.
    /// </summary>
    private void OnChatInMainTick()
    {
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel)
        {
            ChatInMain chatMainPanel = mainPanel.GetChatInMain();
            chatMainPanel.ClearChatMsgInMain();
        }
    }


    /// <summary>
    /// Tip interval in milliseconds (ten minutes) and the TickCount of the last tip.
    /// </summary>
    private int sendInternal = 600000;
    private int lastSendTime = 0;
    private void OnSystemMsgTick()
    {
        // Because lastSendTime starts at 0, the first tip appears as soon as TickCount is ten
        // minutes or more away from 0.
        if (Mathf.Abs(System.Environment.TickCount - lastSendTime) < sendInternal)
        {
            return;
        }
        lastSendTime = System.Environment.TickCount;
        //显示小提示TIps
        int kangStart = 97000;
        // Random.Range with int bounds excludes the upper one, so index is 0 to 4 and the tip text
        // comes from dictionary entries 97000 to 97004; the tip is posted locally as a system chat
        // message.
        int index = UnityEngine.Random.Range(0, 5);
        CreateSystemMsg(Config.GetDictionary(kangStart + index)._CN);

    }
    #endregion


    #region 聊天显示控制

    /// <summary>
    /// NGUI color tag placed before the sender name; FillingChatCell closes it with [-], and its
    /// length also sets the index shift applied to URLs.
    /// </summary>
    public string nameColor = "[FFFF00]";
    //玩家 绿色 队伍 [7DC7BA]
    private string[] contentColor = new string[]{"[FFFFFF]", "[F0F8FF]", "[ff73bd]", "[f2f2e2]", "[00ff00]", 
            "[2BDFFF]", "[c092fe]", "[f5ffa4]", "[eff2b7]", "[ff0006]"};

    //文字在主界面Panel里面显示的颜色
    private string[] contentInMainColor = new string[]{"[55BD44]", "[F0FFFF]","[ff73bd]", "[f2f2e2]", "[00ff00]", 
            "[2BDFFF]", "[c092fe]", "[f5ffa4]", "[eff2b7]", "[ff0006]"};

    /// <summary>
    /// Link colors for team, gang-apply and red-packet links and for player links; item, equip and
    /// treasure links take their color from quality instead.
    /// </summary>
    private string applyEncodeColor = "[FF0000]";
    private string playerEncodeColor = "[FFFF00]";

    /// <summary>
    /// Builds the NGUI-tagged text for one chat line and returns it, with lineNum set to the number
    /// of line breaks recorded. The plain string channel+name+content is measured character by
    /// character to find wrap points (only when chatPosType is 1), newlines are inserted while
    /// keeping emoticon and record tags whole and URL ranges in step, and the result is rebuilt
    /// with the name color, per-channel content colors and per-URL colors. chatData.urlData is
    /// changed in place, so filling the same ChatData twice shifts it again. Returns an empty
    /// string on null input or on any exception.
    /// </summary>
    public string FillingChatCell(ref ChatData chatData, string channelStr, string nameStr, string contentStr, int spacingX, int fontSize, float maxPixelPerLine, UIFont font, out int lineNum, int chatPosType = 1)
    {
        try
        {
            lineNum = 0;
           if (null == chatData)
           {
               return string.Empty;
           }
           // Concatenating with string.Empty turns null arguments into empty strings, so the
           // length arithmetic below never sees null.
           channelStr = string.Empty + channelStr;
           nameStr = string.Empty + nameStr;
           contentStr = string.Empty + contentStr;

           int channelLen = channelStr.Length;
           int nameLen = nameStr.Length;
           int contentLen = contentStr.Length;

           string msgStr = channelStr + nameStr + contentStr;
           int msgLen = msgStr.Length;
           // URL start indices arrive relative to the content; adding channel and name length
           // makes them positions in msgStr.
           ChangeUrlDataStartIndexByChannel(ref chatData, channelLen + nameLen);

           System.Text.StringBuilder sbu = new System.Text.StringBuilder();
            //应该实现一个类似于textblock Text自动折行的功能,查找并插入换行符;但需要处理的额外事项太多,
            //暂时还是采用自己截取字符串，自动折行的方法
            bool isContainUrl = false;
            
            int lineNumber = 0;
            // Up to five wrap positions; -1 marks unused entries, and overflows beyond five are
            // not recorded.
            int[] changeLinePosition = new int[5];  // 在第几个字之后添加换行符 

            for (int i = 0; i < changeLinePosition.Length; i++)
            {
                changeLinePosition[i] = -1;
            }
            float perTextWidth = 0;
            float textWidth = 0;
            float offset = 0;
            string[] urlStr = new string[] { string.Empty, string.Empty };
			int perHeight = 30; 		// 以下4项参数(CalculatePrintedSizeForChat函数调用)是由于评估存在误差故加入次参数进行修正
			int upOffsetHeight = 7;
			string tagendColor = "[-]";
			// Extra characters added by wrapping a run in a color tag plus [-]: 8 + 3 = 11 with
			// eight-character tags; ChangeUrlDataStartIndex shifts URL indices by multiples of it.
			int namelen = nameColor.Length + tagendColor.Length;
            if (chatPosType == 1)
            {
               for (int cnt = 0; cnt < msgLen; cnt++)
               {
                       sbu.Append(msgStr[cnt]);
                       // Measures the growing prefix and subtracts offset, the width used by
                       // earlier lines, to get the width of the current line.
                       textWidth = NGUIText.CalculatePrintedSizeForChat(sbu.ToString(), spacingX, fontSize, perHeight, font).x - offset;
                       if (textWidth > maxPixelPerLine && lineNumber < changeLinePosition.Length)
                       {
                           // Adding lineNumber accounts for the newlines that earlier breaks will
                           // insert before this one. Example: if characters 0..39 fit and
                           // character 40 overflows, the first break is 40; a second overflow at
                           // character 85 is recorded as 86.
                           changeLinePosition[lineNumber] = cnt + lineNumber;
                           lineNumber++;
                           offset += perTextWidth;//这样判定新起始行的文字长度总是比实际高。啊啊，貌似计算Text折行对文字的尺寸计算函数有一定误差
                       }
                       perTextWidth = textWidth;
               }
            }
            // Picks one color tag per URL slot into urlStr, which has two entries, matching
            // MAX_URL_NUM.
            if (chatData.urlData != null)
            {
                for (int i = 0; i < chatData.urlData.Length; i++)
                {
                    if (chatData.urlData[i] != null)
                    {
                        isContainUrl = true;
                        // A known type sets isContainUrl and an unknown one clears it, so the flag
                        // reflects the last non-null slot.
                        switch (chatData.urlData[i].urLType)
                        {
                            case (int)Enum_ChatUrlType.URLITEM:
                            case (int)Enum_ChatUrlType.URLEQUIP:
                                {
                                    Item item = Config.GetItem(chatData.urlData[i].urlId);
                                    if (item != null)
                                    {
                                        // Item and equip links take the quality color of the
                                        // configured item; an unknown id leaves the tag empty, so
                                        // the link is shown without a color of its own.
                                        urlStr[i] = UIUtility.GetEncodeColor(item.quality);
                                    }
                                }
                                break;
                            case (int)Enum_ChatUrlType.URLTEAM:
                                urlStr[i] = applyEncodeColor;
                                break;
                            case (int)Enum_ChatUrlType.URLPLAYER:
                                urlStr[i] = playerEncodeColor;
                                break;
                            case (int)Enum_ChatUrlType.URLGANGAPPLY:
                                urlStr[i] = applyEncodeColor;
                                break;
                            case (int)Enum_ChatUrlType.URLTREASURE:
                                {
                                    Treasure treasure = Config.GetTreasure(chatData.urlData[i].urlId);
                                    if (treasure != null)
                                    {
                                        urlStr[i] = UIUtility.GetEncodeColor(treasure.treasureQuality);
                                    }
                                }
                                break;
                            case (int)Enum_ChatUrlType.URLREDPACKET:
                                urlStr[i] = applyEncodeColor;
                                break;
                            default:
                                isContainUrl = false;
                                break;
                        }
                    }
                }
            }

            for (int i = 0; i < changeLinePosition.Length; i++)
            {
                // Only recorded positions greater than 0 are applied; -1 entries are skipped.
                if (changeLinePosition[i] > 0)
                {
					int lenme = "[record播放]".Length;
					// For positions past 7, a break that would fall inside an emoticon tag
					// starting with [em= within the preceding 7 characters, or inside the
					// [record播放] marker within its length, is moved to the start of that tag so
					// the tag stays on one line. Example: a break at 50 with [em= found at 46
					// satisfies 50 > 46 and 50 <= 53, so the newline goes in at 46.
					if (changeLinePosition[i] - upOffsetHeight > 0 || changeLinePosition[i] - lenme > 0)
					{
						int positionme = msgStr.IndexOf("[em=", changeLinePosition[i] - upOffsetHeight);
						int positionmem = msgStr.IndexOf("[record播放]", changeLinePosition[i] - lenme);
						if (changeLinePosition[i] > positionme && changeLinePosition[i] <= positionme + upOffsetHeight)
						{
							msgStr = msgStr.Insert(positionme, "\n");
						}
						else if (changeLinePosition[i] > positionmem && changeLinePosition[i] <= positionmem + lenme)
						{
							msgStr = msgStr.Insert(positionmem, "\n");
						}
						else
						{
							msgStr = msgStr.Insert(changeLinePosition[i], "\n");
						}
					}
					else
					{
						// Positions of 7 or less are inserted as measured, without the tag check.
						msgStr = msgStr.Insert(changeLinePosition[i], "\n");
					}
                    // Keeps URL ranges matched to msgStr: a break at or before a link's start
                    // moves that start by one, and a break inside the link text gets its own
                    // newline in urLContent at the same relative spot.
                    if (isContainUrl)
                    {
                        for (int j = 0; j < chatData.urlData.Length; j++)
                        {
                            if (chatData.urlData[j] != null)
                            {
                                if (changeLinePosition[i] <= chatData.urlData[j].urLStartIndex)
                                {
                                    chatData.urlData[j].urLStartIndex += 1;
                                }
                                else if (changeLinePosition[i] > chatData.urlData[j].urLStartIndex
                                        && changeLinePosition[i] < (chatData.urlData[j].urLStartIndex + chatData.urlData[j].urLContent.Length))
                                {
                                    chatData.urlData[j].urLContent = chatData.urlData[j].urLContent.Insert(changeLinePosition[i] - chatData.urlData[j].urLStartIndex, "\n");
                                }
                            }
                        }
                    }
                }
            }

            // msgLen now includes the inserted newlines, and the builder is emptied for reuse as
            // the tagged output.
            msgLen = msgStr.Length;
            sbu.Length = 0;
            // Channel text is copied without a color tag; the name, if present, is wrapped in
            // nameColor and [-].
            if (channelLen > 0)
            {
                sbu.Append(channelStr);
            }
            if (nameLen > 0)
            {
                sbu.Append(nameColor);
                sbu.Append(nameStr);
                sbu.Append(tagendColor);
            }
            
            // currMsgLen walks msgStr from the end of channel and name; a link whose start lies
            // behind it is not emitted, so links are expected in ascending start order.
            int currMsgLen = channelLen + nameLen;
            if (isContainUrl)
            {
                for (int cnt = 0; cnt < chatData.urlData.Length; cnt++)
                {
                    if (chatData.urlData[cnt] != null)
                    {
                        if (currMsgLen < chatData.urlData[cnt].urLStartIndex)
                        {
                            // Text before a link is colored by channel: contentColor for the chat
                            // panel (chatPosType 1), contentInMainColor otherwise, both indexed by
                            // chatData.channelType.
                            sbu.Append(chatPosType == 1 ? contentColor[chatData.channelType] : contentInMainColor[chatData.channelType]);
                            sbu.Append(msgStr.Substring(currMsgLen, chatData.urlData[cnt].urLStartIndex - currMsgLen));
                            sbu.Append(tagendColor);
                            currMsgLen = chatData.urlData[cnt].urLStartIndex;
                        }
                        if (currMsgLen == chatData.urlData[cnt].urLStartIndex)
                        {
                            sbu.Append(urlStr[cnt]);
                            sbu.Append(chatData.urlData[cnt].urLContent);
                            sbu.Append(tagendColor);
                            currMsgLen = currMsgLen + chatData.urlData[cnt].urLContent.Length;
                            // The stored link text now carries its color tags, and
                            // OnChatUrlBtnClick measures the clickable range with this tagged
                            // length.
                            chatData.urlData[cnt].urLContent = urlStr[cnt] + chatData.urlData[cnt].urLContent + "[-]";
                        }
                    }
                }
                // Any text after the last link gets the channel color.
                if (currMsgLen < msgLen)
                {
                    sbu.Append(chatPosType == 1 ? contentColor[chatData.channelType] : contentInMainColor[chatData.channelType]);
                    sbu.Append(msgStr.Substring(currMsgLen));
                    sbu.Append(tagendColor);
                }
                // Converts URL starts from positions in msgStr into positions in the tagged
                // output.
                ChangeUrlDataStartIndex(ref chatData, namelen, nameLen > 0, channelLen + nameLen);
            }
            else
            {
                // Without links, everything after channel and name is one colored run.
                sbu.Append(chatPosType == 1 ? contentColor[chatData.channelType] : contentInMainColor[chatData.channelType]);
                sbu.Append(msgStr.Substring(channelLen + nameLen));
                sbu.Append(tagendColor);
            }

            // Zero whenever chatPosType is not 1, since no wrapping is measured then.
            lineNum = lineNumber;
           return sbu.ToString();
        }
        catch (Exception e)
        {
            LogManager.Log("IChatManager:FillingChatCell, " + e.StackTrace, LogType.Error);
            lineNum = 0;
            return string.Empty;
        }
    }

    //UrlData 里面的 urLStartIndex 都是基于聊天内容的index,所以需要跳过频道
    private void ChangeUrlDataStartIndexByChannel(ref ChatData chatData, int offset)
    {
        // Shifts every non-null URL start by the channel plus name length; nothing happens when
        // that length is 0 or there are no URLs.
        if (offset == 0)
        {
            return;
        }
        if (chatData.urlData == null)
        {
            return;
        }
        for (int i = 0; i < chatData.urlData.Length; i++)
        {
            if (chatData.urlData[i] != null)
            {
                chatData.urlData[i].urLStartIndex += offset;
            }
        }
    }
    /// <summary>
    /// Adds the tag lengths FillingChatCell inserted ahead of each URL. A URL not at startIndex
    /// (the end of channel and name) gets offset + offset * mul * i, where mul counts the URLs
    /// shifted so far starting at 1; each URL gets one more offset when the name was wrapped.
    /// Example with offset 11, a name and two URLs both preceded by text: the first moves by 11 +
    /// 11 = 22, the second by 11 + 11*2*1 + 11 = 44.
    /// </summary>
    private void ChangeUrlDataStartIndex(ref ChatData chatData, int offset, bool bHaveNameColor, int startIndex)
    {
        if (offset == 0)
        {
            return;
        }
        if (chatData.urlData == null)
        {
            return;
        }
        int mul = 1;
        for (int i = 0; i < chatData.urlData.Length; i++)
        {
            if (chatData.urlData[i] != null)
            {
                if (chatData.urlData[i].urLStartIndex != startIndex)
                {
                    chatData.urlData[i].urLStartIndex += offset + offset * mul * i;
                    mul++;
                }
                if (bHaveNameColor)
                {
                    chatData.urlData[i].urLStartIndex += offset;
                }
            }
        }
    }

    /// <summary>
    /// 聊天URL按钮回调
    /// </summary>
    /// <param name="chatData">聊天数据</param>
    /// <param name="chatLabel">按钮</param>
    /// <returns> 是否拦截鼠标点击消息 </returns>
    public bool OnChatUrlBtnClick(ChatData chatData, UILabel chatLabel)
    {
        try
        {
            if (chatData.urlData == null || null == chatLabel)
            {
                return false;
            }
            for (int i = 0; i < chatData.urlData.Length; i++)
            {
                if (chatData.urlData[i] == null)
                {
                    continue;
                }
               if (null != chatLabel && !string.IsNullOrEmpty(chatLabel.text))
               {
                   // The character under the last UICamera hit is tested against each link range
                   // [urLStartIndex, urLStartIndex + urLContent.Length); the first link containing
                   // it is handled and true is returned so the click is consumed.
                   int charIndex = chatLabel.GetCharacterIndexAtPosition(UICamera.lastHit.point);
                   if (charIndex >= 0 && charIndex >= chatData.urlData[i].urLStartIndex
                        && charIndex < chatData.urlData[i].urLStartIndex + chatData.urlData[i].urLContent.Length)
                   {
                       switch (chatData.urlData[i].urLType)
                       {
                           case (int)Enum_ChatUrlType.URLITEM:
                               {
                                   // Item, equip and treasure links ask the server for details,
                                   // passing the sender guid with the link type, id and guid.
                                   IChatManager.Instance.SendChatUrl(chatData.fromPlayerGuid, chatData.urlData[i].urLType, chatData.urlData[i].urlId, chatData.urlData[i].urLGuid);
                               }
                               return true;
                           case (int)Enum_ChatUrlType.URLEQUIP:
                               {
                                   IChatManager.Instance.SendChatUrl(chatData.fromPlayerGuid, chatData.urlData[i].urLType, chatData.urlData[i].urlId, chatData.urlData[i].urLGuid);
                               }
                               return true;
                           case (int)Enum_ChatUrlType.URLTEAM:
                               {
                                   if (TeamModel.Instance.IsInTeam)
                                   {
                                       TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                           Config.GetDictionary(8918)._CN, UnityEngine.Color.red);
                                   }
                                   else
                                   {

                                        // toPlayerName carries copyId,level,copyName as written by
                                        // OneKeyRecruit; fewer than three fields returns false and
                                        // the click is not consumed. Numbers that fail to parse
                                        // stay 0.
                                        string[] str = chatData.toPlayerName.Split(',');
                                        if (str == null || str.Length < 3) return false;
                                        int actGuid = 0;
                                        int.TryParse(str[0], out actGuid);
                                        int level = 0;
                                        int.TryParse(str[1], out level);
                                        CommonActivityReference car = Config.GetCommonActivityReference(actGuid);
                                        if (car != null)
                                        {
                                            // Below the activity's open level only a tip is shown.
                                            if (PersonControl.Instance.level < car.openLevel)
                                            {
                                                TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                           Config.GetDictionary(8919)._CN, UnityEngine.Color.red);
                                            }
                                            else
                                            {
                                                // The callback runs later, but the method returns
                                                // right after, so the captured loop index i still
                                                // names this link. Confirming sends the request with
                                                // a link guid of 0.
                                                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示",
                                                string.Format(Config.GetDictionary(7811)._CN, chatData.fromPlayerName, level, car.name),
                                                ConfirmTipsType.Cancel_Ok_Button,
                                                () => { IChatManager.Instance.SendChatUrl(chatData.fromPlayerGuid, chatData.urlData[i].urLType, chatData.urlData[i].urlId, 0); });
                                            }
                                        }
                                    }
                               }
                               return true;
                           case (int)Enum_ChatUrlType.URLPLAYER:
                               {
                                   // Clicking one's own name does nothing but still consumes the
                                   // click.
                                   if (PersonControl.Instance.guid != chatData.urlData[i].urLGuid)
                                   {
                                       SpriteManager.Instance.AskOtherPlayerInfoInClient(chatData.urlData[i].urLGuid);
                                   }
                               }
                               return true;
                           case (int)Enum_ChatUrlType.URLGANGAPPLY:
                               {
                                   GangModel.instance.ReqJoinGang(chatData.urlData[i].urLGuid, chatData.urlData[i].extraParam);
                               }
                               return true;
                           case (int)Enum_ChatUrlType.URLTREASURE:
                               {
                                   IChatManager.Instance.SendChatUrl(chatData.fromPlayerGuid, chatData.urlData[i].urLType, chatData.urlData[i].urlId, chatData.urlData[i].urLGuid);
                               }
                               return true;
                           // Record links are consumed without any action here.
                           case (int)Enum_ChatUrlType.URLRECORD:
                               return true;
                            // Unknown types fall through to the next link instead of returning.
                            default:
                               break;
                           case (int)Enum_ChatUrlType.URLREDPACKET:
                               {
                                   // 抢红包  0 ，1 
                                   if (chatData.urlData[i].extraParam.Equals("1"))
                                   {
                                       // extraParam "1" selects mode 1; any other value sends mode
                                       // 0.
                                       GangModel.instance.ReqCGRobRedpacket(1, chatData.urlData[i].urlId, chatData.urlData[i].urLGuid);
                                   }
                                   else
                                   {
                                       GangModel.instance.ReqCGRobRedpacket(0, chatData.urlData[i].urlId, chatData.urlData[i].urLGuid);
                                   }
                               }
                               return true;
                       }
                   }
               }
            }
        }
        catch (Exception e)
        {
            LogManager.Log("ChatUrl Error: " + e.StackTrace, LogType.Error);
        }

        // Reached when no link contains the clicked character or an exception was logged.
        return false;
    }

    /// <summary>
    /// Posts a recruit message whose trailing link text opens the team-join flow. toPlayerName
    /// carries copyId,level,copyName, which OnChatUrlBtnClick parses and OnChatMessageHandle reads
    /// to show the copy-name tip when the post comes back.
    /// </summary>
    public void OneKeyRecruit(string copyName, int copyId)
    {
        ChatData chatData = new ChatData();
        chatData.Init();
        chatData.channelType = (int)chatChannel.chatChannelRecruit;
        chatData.chatContent = string.Format(Config.GetDictionary(8916)._CN,
                PersonControl.Instance.name,
                TeamModel.Instance.startLv + "-" + TeamModel.Instance.endLv   
                , copyName, Config.GetDictionary(8917)._CN);
        chatData.toPlayerName = copyId +"," + PersonControl.Instance.level + "," + copyName;

        URLData urlData = new URLData();
        urlData.urLContent = Config.GetDictionary(8917)._CN;
        urlData.urLGuid = 0;
        urlData.urlId = 0;

        // The link is placed at the end of the content, which matches only if the 8916 template
        // ends with the link placeholder. Example: 40-character content ending in a 4-character
        // link gives start 36.
        urlData.urLStartIndex = chatData.chatContent.Length - urlData.urLContent.Length;
        urlData.urLType = (int)Enum_ChatUrlType.URLTEAM;

        // Stored in URL slot 0.
        chatData.SetUrlData(urlData, 0);

        SendChatMessage(chatData);
    }

    //数据封装
    public void SendChatMessage(ChatData data)
    {
        // Copies the ChatData fields and every non-null URL slot into a network message and sends
        // it to the game server. lastSendString and lastSendSuccessTime are updated when the
        // request is handed over, before any reply arrives.
        CGChatMessage chatMsg = new CGChatMessage();
        Msg_ChatMessage sendmsg = new Msg_ChatMessage();
        sendmsg.ToPlayerGuid = data.toPlayerGuid;
        sendmsg.ToPlayerName = data.toPlayerName;
        sendmsg.ChannelType = data.channelType;
        sendmsg.ChatContent = data.chatContent;
        if (data.urlData != null)
        {
            for (int i = 0; i < data.urlData.Length; i++)
            {
                if (data.urlData[i] != null)
                {
                    Msg_ChatUrlMessage urlmsg = new Msg_ChatUrlMessage();
                    urlmsg.UrlType = data.urlData[i].urLType;
                    urlmsg.UrlContent = data.urlData[i].urLContent;
                    urlmsg.UrlStartIndex = data.urlData[i].urLStartIndex;
                    urlmsg.UrlGuid = data.urlData[i].urLGuid;
                    urlmsg.UrlId = data.urlData[i].urlId;
                    sendmsg.AddUrlMsg(urlmsg);
                }
            }
        }
        lastSendString = data.chatContent;
        lastSendSuccessTime = System.Environment.TickCount;

        chatMsg.SetMsg(sendmsg);
        NetManager.Instance.SendToGameServer(chatMsg);
    }

    public void SendChatUrl(long guid, int urlType, int urlId, long urlGuid)
    {
        // Packages a link-detail request for the server; OnChatUrlBtnClick uses it for item,
        // equip, treasure and team links.
        CGChatUrl urlMsg = new CGChatUrl();
        Msg_ChatUrlInfo urlInfo = new Msg_ChatUrlInfo();
        urlInfo.PlayerGuid = guid;
        urlInfo.UrlType = urlType;
        urlInfo.UrlId = urlId;
        urlInfo.UrlGuid = urlGuid;
        urlMsg.CharurlInfo = urlInfo;
        NetManager.Instance.SendToGameServer(urlMsg);
    }

    public void CreateSystemMsg(string content)
    {
        // Builds a system-channel message locally and feeds it straight to OnChatMessageHandle, so
        // it is stored and shown without going to the server. Guid 0 and the system channel keep
        // it out of the mask check and the send cooldown.
        Msg_FullChatMessage poster = new Msg_FullChatMessage();
        poster.FromPlayerGuid = 0;
        poster.FromPlayerId = PersonControl.Instance.playerId;
        poster.FromPlayerName = string.Empty;
        poster.FromPlayerCareerId = 0;      //前端写死 系统msg不会用到
        poster.ToPlayerGuid = 0;
        poster.ToPlayerName = string.Empty;
        poster.ChannelType = (int)chatChannel.chatChannelSystem;
        poster.ChatContent = content;

        IChatManager.Instance.OnChatMessageHandle(poster);
    }

    /// <summary>
    /// 请求世界频道发言次数
    /// </summary>
    public void SendAskWorldChatTimesMsg()
    {
        CGWorldChatTimes chatMsg = new CGWorldChatTimes();
        NetManager.Instance.SendToGameServer(chatMsg);
    }

    public string GetVipLevelChatStr(int vipLevel)
    {
        string str = string.Empty;
        // VIP 0 or below gives an empty string; VIP 3 gives [bugv3].
        if (vipLevel > 0)
        {
            str = "[bugv" + vipLevel + "]";
        }
        return str;
    }
    #endregion
    public ChatPanel InitChatPanel()
    { 
        // Creates the chat panel through UIControl when it does not exist yet, then looks it up
        // again; callers still check the result for null.
        ChatPanel chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
        if (null == chatPanel)
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ChatPanel);
        }
        
        chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
        return chatPanel;

    }

    /// <summary>
    /// Opens the chat panel on the private channel, with the given player as the target.
    /// </summary>
    public static void ShowPersonChatChannel(long playerGuid, string playerName)
    {
        ChatPanel chatPanel = Instance.InitChatPanel();
        if (null != chatPanel)
        {
            // Shows the panel and switches it to private chat with the given guid and name.
            chatPanel.Show(true);
            chatPanel.OnPersonalState(playerGuid, -1, playerName, true);
        }
    }

    /// <summary>
    /// 世界发言是否开放
    /// </summary>
    /// <returns></returns>
    public bool IsGlobalChatOpen()
    {
        if (null == PersonControl.Instance)
        {
            return false;
        }
        // Level or VIP alone is enough. Example with defaults 25 and VIP 1: a level 20 player with
        // VIP 1 may speak, a level 20 player with VIP 0 may not.
        if (PersonControl.Instance.level >= IChatManager.Instance.GlobalChatOpenLevel ||
            PersonControl.Instance.VipLevel >= IChatManager.Instance.GlobalChatOpenVipLevel)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 世界发言是否免费
    /// </summary>
    /// <returns></returns>
    public bool IsGlobalChatFree()
    {
        if (null == PersonControl.Instance)
        {
            return false;
        }
        // Same rule as IsGlobalChatOpen with the free thresholds, by default level 40 or VIP 3.
        if (PersonControl.Instance.level >= IChatManager.Instance.GlobalChatFreeLevel  || 
            PersonControl.Instance.VipLevel >= IChatManager.Instance.GlobalChatFreeVipLevel)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 刷新世界聊天次数
    /// </summary>
    public void RefreshGlobalChatTimes()
    {
        // Only an existing panel is refreshed; none is created here.
        ChatPanel chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
        if (null != chatPanel)
        {
            chatPanel.RefreshWorldChatTimes();
        }
    }

    //上次发送的内容
    private string lastSendString = string.Empty;

    /// <summary>
    /// Content of the most recent SendChatMessage call, empty before the first.
    /// </summary>
    public string GetLastSendString()
    {
        return lastSendString;
    }

    private int lastSendSuccessTime = 0;
    /// <summary>
    /// TickCount at the most recent SendChatMessage call, 0 before the first.
    /// </summary>
    public int GetLastSendSuccessTime()
    {
        return lastSendSuccessTime;
    }
}
