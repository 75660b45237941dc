/*
 * Passes server drop pushes to SceneManager, and the return code of pickup replies to ItemHelper,
 * through the two handlers that Init registers.
 */
using ProtoBuf;
using selnero.message;
using SHJXCORE;
/// <summary>
/// 掉落物品相关的协议处理handle
/// </summary>
public class DropModelHandle : BaseNetHandlel
{
    public static DropModelHandle instance = new DropModelHandle();
    public override void Init()
    {
        RegisterHandle(MessageID.GCItemDrop, BackDropItemHandle);                    //掉落物品推送
        RegisterHandle(MessageID.GCDropPickUpRet, BackPickItemHandle);
    }
    //掉落物品推送
    public void BackDropItemHandle(Packet packet)
    {
        GCItemDrop sweepdropItemInfo = packet.mObject as GCItemDrop;
        SceneManager.Instance.DropItems(sweepdropItemInfo);
    }

    //拾取物品
    public void BackPickItemHandle(Packet packet)
    {
        GCDropPickUpRet pickupRet = packet.mObject as GCDropPickUpRet;
        // Only RetCode is forwarded; no other field of the reply is read.
        ItemHelper.PickUpItemsRet(pickupRet.RetCode);
    }
}
