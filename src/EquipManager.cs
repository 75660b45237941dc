/*
 * Builds equipment requests for the game server. Each Send method fills one message object from
 * its arguments and passes it to NetManager's singleton for sending. The class is itself a
 * singleton through its Singleton base. Only disassembly keeps any state: it stores its price in a
 * public field. No method here reads a reply.
 */
using System;
using System.Collections.Generic;
using selnero.message;
using SHJXCORE;

public class EquipManager : Singleton<EquipManager>
{
    /// <summary>
    /// Starts at 0 and is overwritten by every SendEquipDisassembleMsg call; nothing in this class
    /// reads it.
    /// </summary>
    public int price = 0;

    public void SendEquipDisassembleMsg(long itemId, int price)
    {
        // The price is recorded here but not sent; only the item id goes into the message.
        this.price = price;
        selnero.message.CGEquipDisassemble disassMsg = new CGEquipDisassemble();
        disassMsg.ItemId = itemId;
        NetManager.Instance.SendToGameServer(disassMsg);
    }

    public void SendAskEquipStrengthMsg()
    {
        selnero.message.CGAskEquipStrength askEquipstrengthMsg = new CGAskEquipStrength();
        NetManager.Instance.SendToGameServer(askEquipstrengthMsg);
    }

    public void SendEquipStrengthMsg(long itemId, int strengthCount, int autoMoney)
    {
        selnero.message.CGEquipStrength strengthMsg = new CGEquipStrength();
        strengthMsg.ItemId = itemId;
        // strengthCount and autoMoney pass through unchecked, so zero or negative values are sent
        // as given.
        strengthMsg.StrengthCount = strengthCount;
        strengthMsg.AutoMoney = autoMoney;
        NetManager.Instance.SendToGameServer(strengthMsg);
    }

    public void SendEquipRefineMsg(long itemId, int autoMoney)
    {
        selnero.message.CGEquipStar refineMsg = new CGEquipStar();
        refineMsg.ItemId = itemId;
        refineMsg.AutoMoney = autoMoney;
        NetManager.Instance.SendToGameServer(refineMsg);
    }

    public void SendEquipInheritMsg(long itemIdOrigin, long itemIdTarget, int type)
    {
        selnero.message.CGEquipInherit inheritMsg = new CGEquipInherit();
        inheritMsg.OriginItemId = itemIdOrigin;
        inheritMsg.TargetItemId = itemIdTarget;
        // The inherit type is sent without any range check.
        inheritMsg.InheritType = type;
        NetManager.Instance.SendToGameServer(inheritMsg);
    }

    public void SendEquipResolveMsg(List<long> list)
    {
        selnero.message.CGEquipResolve resolveMsg = new CGEquipResolve();
        // Copies the ids in list order, so an empty list sends a message with no ids. A null list
        // throws before anything is sent.
        for (int i = 0; i < list.Count;i++ )
        {
            resolveMsg.AddResolveIdList(list[i]);
        }
        NetManager.Instance.SendToGameServer(resolveMsg);
    }

    public void SendEquipAuthenMsg(long guid)
    {
        selnero.message.CGEquipAuthen authenMsg = new CGEquipAuthen();
        authenMsg.Guid = guid;
        NetManager.Instance.SendToGameServer(authenMsg);
    }

    public void SendEquipWashMsg(long guid,int lockState)
    {
        selnero.message.CGEquipWash washMsg = new CGEquipWash();
        washMsg.Guid = guid;
        washMsg.LockState = lockState;
        NetManager.Instance.SendToGameServer(washMsg);
    }

}
