/*
 * Handles the server's gem replies. The query reply rebuilds GemManager's body-gem slots, and the
 * inlay, remove, recommend-inlay and level-up replies show a float tip and pass success on to
 * GemManager. Init must run before any reply arrives, because it binds each reply message ID to
 * its handler through RegisterHandle. A RetCode of 0 means success, and any other RetCode is
 * itself used as the dictionary key for the red error text.
 */
using UnityEngine;

/// <summary>
/// 宝石NetMsg响应
/// </summary>
public class GemModelHandle : BaseNetHandlel
{
    /// <summary>
    /// This single shared handler instance is the one whose Init binds the message IDs below.
    /// </summary>
    public static GemModelHandle instance = new GemModelHandle();

    public override void Init()
    {
        //查询宝石信息返回
        RegisterHandle(selnero.message.MessageID.GCAskGemRet, BackGemHandle);

        //镶嵌宝石返回
        RegisterHandle(selnero.message.MessageID.GCGemInlayRet, BackGemInlayHandle);

        //拆卸宝石返回
        RegisterHandle(selnero.message.MessageID.GCGemRemoveRet, BackGemRemoveHandle);

        //推荐镶嵌宝石返回
        RegisterHandle(selnero.message.MessageID.GCGemRecommendInlayRet, BackGemRecommendInlayHandle);

        //宝石合成返回
        RegisterHandle(selnero.message.MessageID.GCGemLevelUpRet, BackGemLevelUpHandle);
    }

    /// <summary>
    /// 查询宝石信息返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackGemHandle(Packet packet)
    {
        selnero.message.GCAskGemRet cRet = (packet.mObject as selnero.message.GCAskGemRet);

        // The body gem slots are reset first so that gems missing from this reply do not keep data
        // from an earlier query.
        SHJXCORE.Singleton<GemManager>.Instance.InitBodyGemList();
        for (int i = 0; i < cRet.BodyGemData.itemsCount; i++)
        {
            selnero.message.Msg_GemData bodyItem = cRet.BodyGemData.GetItems(i);
            // Entries whose TemplateId has no config item are skipped, and their slot stays as
            // InitBodyGemList left it.
            Item item = Config.GetItem(bodyItem.TemplateId);
            if (item == null)
                continue;

            // GemIndex is used directly as the slot index, so it must fall inside the list that
            // InitBodyGemList built.
            SHJXCORE.Singleton<GemManager>.Instance.BodyGemList[bodyItem.GemIndex].Init(bodyItem);
        }

        // GemManager is notified only after every slot in the reply has been filled.
        SHJXCORE.Singleton<GemManager>.Instance.OnAskGemHandle();
    }

    /// <summary>
    /// 镶嵌宝石返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackGemInlayHandle(Packet packet)
    {
        // The busy flag is cleared before the result is read, so both success and failure release
        // it for the next inlay request.
        SHJXCORE.Singleton<GemManager>.Instance.isOnInlay = false;
        selnero.message.GCGemInlayRet cRet = (packet.mObject as selnero.message.GCGemInlayRet);
        if (cRet.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8822)._CN, Color.green);
            // The returned gem data is passed on only on success, and GemManager state is left
            // untouched on failure.
            SHJXCORE.Singleton<GemManager>.Instance.OnGemInlayHandle(cRet.GemData);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(cRet.RetCode)._CN, Color.red);
        }
    }

    /// <summary>
    /// 拆卸宝石返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackGemRemoveHandle(Packet packet)
    {
        selnero.message.GCGemRemoveRet cRet = (packet.mObject as selnero.message.GCGemRemoveRet);
        if (cRet.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8832)._CN, Color.green);
            SHJXCORE.Singleton<GemManager>.Instance.OnGemRemoveHandle(cRet.GemIndex);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(cRet.RetCode)._CN, Color.red);
        }
    }

    /// <summary>
    /// 推荐镶嵌宝石返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackGemRecommendInlayHandle(Packet packet)
    {
        selnero.message.GCGemRecommendInlayRet cRet = (packet.mObject as selnero.message.GCGemRecommendInlayRet);
        // The recommend-inlay reply only shows a tip here, and no GemManager state is updated by
        // it.
        if (cRet.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8833)._CN, Color.green);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(cRet.RetCode)._CN, Color.red);
        }
    }

    /// <summary>
    /// 宝石合成返回
    /// </summary>
    /// <param name="packet"></param>
    public void BackGemLevelUpHandle(Packet packet)
    {
        selnero.message.GCGemLevelUpRet cRet = (packet.mObject as selnero.message.GCGemLevelUpRet);
        // As with inlay, the level-up busy flag is released whatever the result. Success shows no
        // tip in this handler and only calls OnGemLevelUpHandle.
        SHJXCORE.Singleton<GemManager>.Instance.isOnLevelUp = false;
        if (cRet.RetCode == 0)
        {
            SHJXCORE.Singleton<GemManager>.Instance.OnGemLevelUpHandle();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(cRet.RetCode)._CN, Color.red);
        }
    }

}
