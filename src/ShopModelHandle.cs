/*
 * Handles shop replies: buy results, sale-item buy results, limited-item counts, sell results and
 * the list that fills BuyBackList. Successful buys call ShopManager.OnBackBackItemHandle, and
 * failures show the return code's dictionary text as a red tip. The two list replies rebuild
 * ShopManager's collections from the reply first and call the matching ShopManager callback only
 * after that.
 */
using SHJXCORE;
using selnero.message;


public class ShopModelHandle : BaseNetHandlel
{

    public ShopModelHandle()
    {
    }


    public static ShopModelHandle instance = new ShopModelHandle();

    public override void Init()
    {
        this.RegisterHandle(MessageID.GCRetBuyItem, BackBuyItemHandle);
        this.RegisterHandle(MessageID.GCRetBuySaleItem, BackBuySaleItemHandle);
        this.RegisterHandle(MessageID.GCRetShopItem, BackRetShopItemHandle);
        this.RegisterHandle(MessageID.GCSaleItemRet, BackSaleItemHandle);
        this.RegisterHandle(MessageID.GCRetBuySaleItemShop, BackBuyItemListHandle);

    }

    public void BackSaleItemHandle(Packet packet)
    {
        GCSaleItemRet ret = packet.mObject as GCSaleItemRet;
        // A successful sell changes nothing on the client here; only a failure shows a tip.
        if(ret.RetCode == 0)
        {

        }
        else
        {

            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
        }
    }


    public void BackBuyItemHandle(Packet packet)
    {
        GCRetBuyItem ret = packet.mObject as GCRetBuyItem;
        if (ret.RetCode == 0)
        {
            ShopManager.Instance.OnBackBackItemHandle();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);

        }


    }
    public void BackBuySaleItemHandle(Packet packet)
    {
        GCRetBuySaleItem ret = packet.mObject as GCRetBuySaleItem;
        if (ret.RetCode == 0)
        {
            // Both buy replies share OnBackBackItemHandle, and this one also shows a fixed green
            // success tip.
            ShopManager.Instance.OnBackBackItemHandle();
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9731)._CN, UnityEngine.Color.green, 0f);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
        }
    }

    public void BackRetShopItemHandle(Packet packet)
    {
        GCRetShopItem ret = packet.mObject as GCRetShopItem;

        // The limit list is cleared, then filled from indexes 0 to limitItemCount - 1, with each
        // ShopIndex mapped to its ItemCount. OnBackShopItemHandle runs after that.
        ShopManager.Instance.LimitItemList.Clear();
        for (int i = 0; i < ret.limitItemCount; i++)
        {
            ShopManager.Instance.LimitItemList.Add(ret.limitItemList[i].ShopIndex, ret.limitItemList[i].ItemCount);
        }


        ShopManager.Instance.OnBackShopItemHandle();
    }

    public void BackBuyItemListHandle(Packet packet)
    {
        GCRetBuySaleItemShop ret =packet.mObject as GCRetBuySaleItemShop;

        // ResetBuyBackList runs first, then slots 0 to buyItemCount - 1 are overwritten in place.
        // BuyBackList must therefore already hold at least buyItemCount entries. For example,
        // buyItemCount = 3 fills slots 0–2 and sets CurrentBuyBackItemCount to 3.
        ShopManager.Instance.ResetBuyBackList();

        for(int i=0;i< ret.buyItemCount;i++)
        {
            ShopManager.Instance.BuyBackList[i].itemId = ret.buyItemList[i].ShopIndex;
            ShopManager.Instance.BuyBackList[i].itemCount = ret.buyItemList[i].ItemCount;
        }
        ShopManager.Instance.CurrentBuyBackItemCount = ret.buyItemCount;
        ShopManager.Instance.OnBackBuyItemListHandle();
    }
}
