/*
 * Holds one auction listing, which is either one of the player's own sales or another seller's
 * offer. It is filled by one of three Init overloads and cleared by Reset. bVaild marks whether
 * the slot holds a listing, and callers test it before they read the other fields. Every Init
 * overload returns true.
 */
using UnityEngine;

public class AuctionData
{
    #region Init

    public bool bVaild;

    public long playerGuid;

    public long playerAccountId;

    public string playerName;

    /// <summary>
    /// 道具唯一ID,上架道具时传入该ID
    /// </summary>
    public long itemGuid;

    /// <summary>
    /// 道具ID
    /// </summary>
    public int itemId;

    /// <summary>
    /// 上架价格或购买价格
    /// </summary>
    public int price;

    /// <summary>
    /// 上架数量或购买数量
    /// </summary>
    public int stackCount;

    /// <summary>
    /// 剩余拍卖时间(单位：时)
    /// </summary>
    public int proTime;

    #endregion

    #region Init

    /// <summary>
    /// Copies each field from another instance, so this copy stays independent when the source is
    /// later reset.
    /// </summary>
    public bool Init(AuctionData data)
    {
        bVaild = true;

        playerGuid = data.playerGuid;
        playerAccountId = data.playerAccountId;

        playerName = data.playerName;
        itemGuid = data.itemGuid;
        itemId = data.itemId;
        price = data.price;
        stackCount = data.stackCount;
        proTime = data.proTime;

        return true;
    }

    public bool Init(selnero.message.Msg_PutOnSaleItem data)
    {
        bVaild = true;

        playerGuid = 0;
        playerAccountId = 0;

        playerName = PersonControl.Instance.name;
        itemGuid = data.ItemGuid;
        itemId = data.ItemId;
        price = data.Price;
        stackCount = data.StackCount;
        // ProTime is divided by 3,600,000, the number of milliseconds in an hour, and rounded up.
        // For example, 5,400,000 gives 1.5, which becomes 2, so any part of an hour counts as a
        // full hour.
        proTime = Mathf.CeilToInt(data.ProTime / (60f * 60f * 1000f));

        return true;
    }

    public bool Init(selnero.message.Msg_SaleItemInfo data)
    {
        bVaild = true;

        playerGuid = data.PlayerGuid;
        playerAccountId = data.PlayerAccountId;

        playerName = data.PlayerName;
        itemGuid = data.ItemGuid;
        itemId = data.ItemId;
        price = data.Price;
        stackCount = data.StackCount;

        // Uses -1 because the fields read from this message carry no remaining time, and -1 keeps
        // this case apart from the 0 that Reset sets.
        proTime = -1;

        return true;
    }
    #endregion

    #region Reset

    public void Reset()
    {
        bVaild = false;

        playerGuid = 0;
        playerAccountId = 0;

        playerName = string.Empty;
        itemGuid = 0;
        itemId = 0;
        price = 0;
        stackCount = 0;
        proTime = 0;
    }
    #endregion
}
