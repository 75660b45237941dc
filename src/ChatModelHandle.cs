/*
 * Handles chat packets registered in Init. Chat text goes to IChatManager, while item and treasure
 * link payloads are deserialized into ItemData or TreasureData and opened through their cell click
 * handlers. World chat counts are stored on PersonControl.Instance, clamped at zero, and then the
 * chat manager refreshes its display.
 */
using UnityEngine;

using selnero.message;
using SHJXCORE;
using static GameDefines;

public class ChatModelHandle : BaseNetHandlel
{

    public static ChatModelHandle instance = new ChatModelHandle();

    public ChatModelHandle()
    {
       
    }

    public override void Init()
    {
        // 聊天消息回包
        RegisterHandle(MessageID.GCChatMessage, BackChatMessageHandle);
        // 聊天道具信息回包
        RegisterHandle(MessageID.GCChatItemUrl, BackChatItemUrlHandle);
        // 聊天宝物信息回包
        RegisterHandle(MessageID.GCChatTreasureUrl, BackChatTreasureUrlHandle);
        RegisterHandle(MessageID.GCWorldChatTimes, BackGCWorldChatTimesHandle);
    }

    /// <summary>
    /// 聊天消息回包
    /// </summary>
    /// <param name="packet"></param>
    public void BackChatMessageHandle(Packet packet)
    {
        GCChatMessage msg = packet.mObject as GCChatMessage;
        // RetCode 0 passes the message to the chat manager; any other code is shown as a red
        // floating tip.
        if (0 == msg.RetCode)
        {
            SHJXCORE.Singleton<IChatManager>.Instance.OnChatMessageHandle(msg.Msg);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    /// <summary>
    /// 聊天道具信息回包
    /// </summary>
    /// <param name="packet"></param>
    public void BackChatItemUrlHandle(Packet packet)
    {
        GCChatItemUrl msg = packet.mObject as GCChatItemUrl;
        ItemData item = new ItemData();
        // The item opens only when Init reports that it parsed the payload, and the click handler
        // is passed 1.
        if (item.Init(msg.ItemData))
        {
            SHJXCORE.Singleton<BagCellManager>.Instance.OnBagCellClickHandle(item, 1);
        }
    }

    /// <summary>
    /// 聊天宝物信息回包
    /// </summary>
    /// <param name="packet"></param>
    public void BackChatTreasureUrlHandle(Packet packet)
    {
        GCChatTreasureUrl msg = packet.mObject as GCChatTreasureUrl;
        TreasureData item = new TreasureData();
        // Only a parsed treasure is shown, using the Chat display type.
        if (item.Init(msg.TreasureData))
        {
            SHJXCORE.Singleton<XunXianCellManager>.Instance.OnCellClick(item, ItemDef.XunXianCellClickShowType.Chat);
        }
    }

    /// <summary>
    /// 在线广播可用次数
    /// </summary>
    /// <param name="packet"></param>
    public void BackGCWorldChatTimesHandle(Packet packet)
    {
        GCWorldChatTimes msg = packet.mObject as GCWorldChatTimes;
        if (null != PersonControl.Instance)
        {
            PersonControl.Instance.LeftWorldChatTimes = msg.Times;
            // Negative counts are clamped, so -3 is stored as 0.
            if(PersonControl.Instance.LeftWorldChatTimes < 0)
            {
                PersonControl.Instance.LeftWorldChatTimes = 0;
            }
        }
        // The chat manager refreshes even when PersonControl.Instance is null and no count was
        // stored.
        var chatMgr = SHJXCORE.Singleton<IChatManager>.Instance;
        chatMgr.RefreshGlobalChatTimes();
    }
}
