/*
 * Registers six auction house reply handlers through the shared base class and passes successful
 * payloads to the AuctionManager singleton. Any nonzero RetCode is shown instead as a red floating
 * tip, using the dictionary text for that code. The put-on-sale reply also resets a button on
 * AuctionPutOnPanel after every reply, whether it succeeded or not. Browse and search replies go
 * to one AuctionManager method and differ only in a boolean flag. Handlers take effect only after
 * Init has registered them.
 */
using SHJXCORE;
using SHJX_CORE.net;
using SHJX_CORE.net.SocketLogic;
using UnityEngine;
using selnero.message;
using SHJX_CORE;

/// <summary>
/// Registers and handles auction house replies, passing successful results to AuctionManager.
/// </summary>
public class AuctionModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Shared instance; its Init must be called for any of these replies to be handled here.
    /// </summary>
    public static AuctionModelHandle instance = new AuctionModelHandle();

    public override void Init()
    {
        RegisterHandle(MessageID.GCPutOnSaleListRet, BackPutOnSaleListHandle);

        RegisterHandle(MessageID.GCPutOnSaleRet, BackPutOnSaleHandle);

        RegisterHandle(MessageID.GCPutOffSaleRet, BackPutOffSaleHandle);

        RegisterHandle(MessageID.GCBuyAuctionItemRet, BackBuyAuctionItemHandle);

        RegisterHandle(MessageID.GCAskAuctionSaleListRet, BackAskAuctionSaleListHandle);

        RegisterHandle(MessageID.GCSearchAuctionListRet, BackSearchAuctionListHandle);

    }


	/// <summary>
    /// 返回自己物品上架列表
	/// </summary>
    public void BackPutOnSaleListHandle(Packet packet)
    {
        GCPutOnSaleListRet _gotMsg = packet.mObject as GCPutOnSaleListRet;
        if(_gotMsg.RetCode == 0)
        {
            // Only the list of the player's own listings is passed on; the manager decides how to
            // show it.
            SHJXCORE.Singleton<AuctionManager>.Instance.OnPutOnSaleListHandle(_gotMsg.putOnSaleListList);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
    }
	/// <summary>
    /// 物品是否上架
	/// </summary>
    public void BackPutOnSaleHandle(Packet packet)
    {
        GCPutOnSaleRet _gotMsg = packet.mObject as GCPutOnSaleRet;
        if (_gotMsg.RetCode == 0)
        {
            // Only the single listed item is passed, so the manager updates its data from that one
            // entry.
            SHJXCORE.Singleton<AuctionManager>.Instance.OnPutOnSaleHandle(_gotMsg.PutOnSaleItem);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
        // The put-on button is reset whether or not the listing succeeded, so it is usable again
        // after any reply.
        AuctionPutOnPanel _panel = UIControl.GetPanel(Panels.AuctionPutOnPanel) as AuctionPutOnPanel;
        // GetPanel gives null when the panel is not available, and in that case the reset is
        // skipped.
        if (null != _panel)
        {
            _panel.ResetPutOnSaleBtn();
        }
    }

	/// <summary>
    /// 返回中断上架物品
	/// </summary>
    public void BackPutOffSaleHandle(Packet packet)
    {
        GCPutOffSaleRet _gotMsg = packet.mObject as GCPutOffSaleRet;

        if(_gotMsg.RetCode == 0)
        {
            // The item GUID and the server's reason code are passed so the manager can remove the
            // right listing and react to why it was removed.
            SHJXCORE.Singleton<AuctionManager>.Instance.OnPutOffSaleHandle(_gotMsg.ItemGuid, _gotMsg.PutOffReason);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
    }

    public void BackBuyAuctionItemHandle(Packet packet)
    {
        GCBuyAuctionItemRet _gotMsg = packet.mObject as GCBuyAuctionItemRet;

        if (_gotMsg.RetCode == 0)
        {
            // No payload is passed on success; the manager reacts to the purchase without data
            // from this reply.
            SHJXCORE.Singleton<AuctionManager>.Instance.OnBuyAuctionItemHandle();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
    }
	/// <summary>
    /// 返回拍卖物品信息
	/// </summary>
    public void BackAskAuctionSaleListHandle(Packet packet)
    {
        GCAskAuctionSaleListRet _gotMsg = packet.mObject as GCAskAuctionSaleListRet;
        if (_gotMsg.RetCode == 0)
        {

            // Browse and search replies share one handler; the final argument marks search
            // results.
            SHJXCORE.Singleton<AuctionManager>.Instance.OnAskAuctionSaleListHandle(_gotMsg.saleItemListList, _gotMsg.MaxItemCount, _gotMsg.StartIndex,false);
        }
        else
        {

            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
    }
    /// <summary>
    /// 返回查询拍卖物品信息
    /// </summary>
    public void BackSearchAuctionListHandle(Packet packet)
    {
        GCSearchAuctionListRet _gotMsg = packet.mObject as GCSearchAuctionListRet;
        if (_gotMsg.RetCode == 0)
        {

            // True marks these as search results rather than a plain list page.
            SHJXCORE.Singleton<AuctionManager>.Instance.OnAskAuctionSaleListHandle(_gotMsg.saleItemListList, _gotMsg.MaxItemCount, _gotMsg.StartIndex, true);
        }
        else
        {

            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(_gotMsg.RetCode)._CN, Color.red, 0f);
        }
    }

}
