/*
 * Handles server replies and broadcasts for fashion items: the owned list, purchase, wearing,
 * gaining, removing and a player's worn fashion. Init registers each message ID with its handler.
 * The owned list lives in FashionManager: the list reply clears and refills it, while the gain and
 * remove messages add or drop a single entry. After each of those changes, and after wearing,
 * RefreshFashionPanel redraws the fashion panel if it exists; only the full-list reply also jumps
 * to the category being worn.
 */
using selnero.message;
using SHJXCORE;
using UnityEngine;
using System.Collections;
using AppDto;
using System.Collections.Generic;


/// <summary>
/// 时装消息回应逻辑
/// </summary>
public class FashionModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Single shared instance on which Init registers the handlers.
    /// </summary>
    public static FashionModelHandle instance = new FashionModelHandle();

    public override void Init()
    {
        //时装列表包―――――――――――――――――
        this.RegisterHandle(MessageID.GCAskFashionListRet, BackFashionListHandle);

        //购买时装―――――――――――――――――
        this.RegisterHandle(MessageID.GCBuyFashionRet, BackBuyFashionHandle);

        //使用时装―――――――――――――――――
        this.RegisterHandle(MessageID.GCPutOnFashionRet, BackPutOnFashionHandle);

        //获得时装-----------------------------
        this.RegisterHandle(MessageID.GCGetNewFashion, RecvGetNewFashionHandle);

        //时装穿戴信息广播---------------------
        this.RegisterHandle(MessageID.GCFashionState, RecvFashionStateHandle);

        //删除时装----------------------
        this.RegisterHandle(MessageID.GCRemoveFashion, RecvRemoveFashionHandle);
    }


    //后台传回来的时装包――――――――――――――――
    public void BackFashionListHandle(Packet packet)
    {
        GCAskFashionListRet msg = packet.mObject as GCAskFashionListRet;

        if (msg.RetCode == 0)
        {
            IList<Msg_FashionData> fashionsList = msg.fashionsList;
            // The list is cleared before refilling, so the reply replaces the whole owned set, and
            // an empty list leaves nothing owned.
            SHJXCORE.Singleton<FashionManager>.Instance.FashionDataList.Clear();
            for (int i = 0; i < fashionsList.Count; ++i)
            {
                SHJXCORE.Singleton<FashionManager>.Instance.AddFashion(fashionsList[i]);
            }

            //刷新时装界面
            RefreshFashionPanel(true);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    //后台传回来的购买时装――――――――――――――――
    public void BackBuyFashionHandle(Packet packet)
    {
        GCBuyFashionRet msg = packet.mObject as GCBuyFashionRet;

        // A successful purchase changes no state in this handler; only failures show a tip.
        if (msg.RetCode == 0)
        {
            
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    //后台传回来的使用时装――――――――――――――――
    public void BackPutOnFashionHandle(Packet packet)
    {
        GCPutOnFashionRet msg = packet.mObject as GCPutOnFashionRet;
        if (msg.RetCode == 0)
        {
            // The worn ID is stored as received, and a FashionId of zero or less is stored the
            // same way. Both branches below show the same dictionary tip.
            PersonControl.Instance.fashionId = msg.FashionId;

            if (msg.FashionId > 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523210)._CN, Color.green);
               
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523210)._CN, Color.green);
            }

            //刷新时装界面
            RefreshFashionPanel();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }

    //时装穿戴状态消息广播
    public void RecvFashionStateHandle(Packet packet)
    {
        try
        {
            GCFashionState msg = packet.mObject as GCFashionState;
            // The player is looked up by player object type and ID, and a missing player is
            // skipped. Both Unity and general exceptions are logged instead of propagating.
            SpritePlayer player = SHJXCORE.Singleton<SpriteManager>.Instance.GetCharObjControl((int)Enum_ObjType.OBT_PLAYER, msg.PlayerId);

            if (null != player)
            {
                player.fashionId = msg.FashionId;

                SHJXCORE.Singleton<FashionManager>.Instance.RefreshBodyFashion(player);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
        catch (System.Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }

       
    }

    public void RecvGetNewFashionHandle(Packet packet)
    {
        GCGetNewFashion msg = packet.mObject as GCGetNewFashion;
        // The new fashion is added before the tip, and the tip takes its name from the fashion's
        // config row via TblId.
        SHJXCORE.Singleton<FashionManager>.Instance.AddFashion(msg.Fashion);

        Fashion fa = Config.GetFashion(msg.Fashion.TblId);
        TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(523202)._CN, fa.name), Color.green);

        //刷新时装界面
        RefreshFashionPanel();
    }

    public void RecvRemoveFashionHandle(Packet packet)
    {
        GCRemoveFashion msg = packet.mObject as GCRemoveFashion;
        // FashionId is used both to remove the entry from the manager and to look up the name
        // shown in the tip.
        SHJXCORE.Singleton<FashionManager>.Instance.RemoveFashion(msg.FashionId);

        Fashion fa = Config.GetFashion(msg.FashionId);
        TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(523203)._CN, fa.name), Color.green);

        //刷新时装界面
        RefreshFashionPanel();
    }

    /// <summary>
    /// 刷新时装面板
    /// </summary>
    /// <param name="redirectCategory">是否跳转到穿戴中的分类</param>
    private void RefreshFashionPanel(bool redirectCategory=false)
    {
        // A missing fashion panel is skipped; Refresh always runs before the optional redirect to
        // the worn category.
        FashionPanel panel = (FashionPanel)UIControl.GetPanel(Panels.FashionPanel);
        if (null != panel)
        {
            panel.Refresh();
            if (redirectCategory)
            {
                panel.RedirectWearingCat();
            }
        }
    }
}
