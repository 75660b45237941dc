/*
 * Handles the ingot shop replies. The item-list reply rebuilds IngotShopManager's limited-item
 * counts and server tick, and the buy reply shows a success or error tip. Init binds both reply
 * message IDs to these handlers.
 */
using SHJXCORE;

/// <summary>
/// 元宝商城NetMsg响应
/// </summary>
public class IngotShopModelHandle : BaseNetHandlel
{
    public static IngotShopModelHandle instance = new IngotShopModelHandle();

    public override void Init()
    {
        //请求刷新物品列表
        RegisterHandle(selnero.message.MessageID.GCAskIngotShopItemRet, BackAskIngotShopItemHandle);

        //购买物品
        RegisterHandle(selnero.message.MessageID.GCBuyIngotShopItemRet, BackBuyIngotShopItemHandle);
    }

    /// <summary>
    /// 请求刷新物品列表
    /// </summary>
    /// <param name="packet"></param>
    public void BackAskIngotShopItemHandle(Packet packet)
    {
        selnero.message.GCAskIngotShopItemRet cRet = (packet.mObject as selnero.message.GCAskIngotShopItemRet);
        // Clearing first means LimitItemList holds only the shop indices in this reply, each keyed
        // by ShopIndex with ItemCount as its value.
        SHJXCORE.Singleton<IngotShopManager>.Instance.LimitItemList.Clear();
        for (int i = 0; i < cRet.limitItemCount; i++)
        {
            SHJXCORE.Singleton<IngotShopManager>.Instance.LimitItemList.Add(cRet.limitItemList[i].ShopIndex, cRet.limitItemList[i].ItemCount);
        }
        // The tick count and the list are both stored before OnIngotShopItemHandle is called, so
        // that call sees both.
        SHJXCORE.Singleton<IngotShopManager>.Instance.ServerTickCount = cRet.ServerTickCount;
        SHJXCORE.Singleton<IngotShopManager>.Instance.OnIngotShopItemHandle();
    }

    /// <summary>
    /// 购买物品返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackBuyIngotShopItemHandle(Packet packet)
    {
        selnero.message.GCBuyIngotShopItemRet cRet = (packet.mObject as selnero.message.GCBuyIngotShopItemRet);
        if (cRet.RetCode == 0)
        {
            Item item = Config.GetItem(cRet.ItemId);
            // If ItemId has no config item, a successful purchase shows no tip at all.
            if (item != null)
            {
                // Dictionary entry 7507 is a format string, and the item's name fills its
                // placeholder.
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(7507)._CN, item.name), UnityEngine.Color.green);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(cRet.RetCode)._CN, UnityEngine.Color.red);
        }
    }

}
