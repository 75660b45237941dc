/*
 * Handles the game server's replies about treasures and XunXian, and updates the XunXianManager
 * singleton from them. Init ties each reply message ID to one handler. Each handler casts the
 * packet payload to its message type. It then either refreshes the manager's lists, equipped slots
 * and XunXian position, or shows a floating tip. Almost every handler follows the same result
 * rule: on RET_SUCCESS it changes state or shows a green or white tip, and for any other code it
 * uses RetCode itself as the dictionary ID for a red error tip.
 */
using UnityEngine;

public class XunXianModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Single shared instance whose Init registers the handlers below.
    /// </summary>
    public static XunXianModelHandle instance = new XunXianModelHandle();

    /// <summary>
    /// Registers fourteen message IDs, one handler each. A reply arriving before this has run has
    /// no handler here.
    /// </summary>
    public override void Init()
    {
        RegisterHandle(selnero.message.MessageID.GCAskBagTreasureRet, BackAskBagHandle);
        RegisterHandle(selnero.message.MessageID.GCAskBodyTreasureRet, BackAskBodyHandle);
        RegisterHandle(selnero.message.MessageID.GCEquipTreasure, BackPutOnHandle);
        RegisterHandle(selnero.message.MessageID.GCTakeOffTreasure, BackTakeOffHandle);
        RegisterHandle(selnero.message.MessageID.GCLockTreasureRet, BackLockHandle);
        RegisterHandle(selnero.message.MessageID.GCLevelUpTreasureRet, BackLevelUpHandle);
        RegisterHandle(selnero.message.MessageID.GCOnKeyLevelUpTreasureRet, BackOneKeyLevelUpHandle);
        RegisterHandle(selnero.message.MessageID.GCExchangeTreasureRet, BackExchangeTreasureHandle);
        RegisterHandle(selnero.message.MessageID.GCAskXunXianPosRet, BackAskXunXianPosHandle);
        RegisterHandle(selnero.message.MessageID.GCAskXunXianRet, BackAskXunXianHandle);
        RegisterHandle(selnero.message.MessageID.GCAskOneKeyXunXianRet, BackAskOneKeyXunXianHandle);
        RegisterHandle(selnero.message.MessageID.GCAskAdvanceXunXianRet, BackAskAdvanceXunXianHandle);
        RegisterHandle(selnero.message.MessageID.Msg_TreasureData, BackNewTreasureHandle);
        RegisterHandle(selnero.message.MessageID.GCDecomposTreasureRet, DecomposTreasureRetHandle);
    }

    public void BackNewTreasureHandle( Packet packet )
    {
        selnero.message.Msg_TreasureData newTreasure = packet.mObject as selnero.message.Msg_TreasureData;
        TreasureData newTreasureData = new TreasureData();
        newTreasureData.Init(newTreasure);
        // List and count are passed by ref so the insert can change both manager fields, and the
        // bag UI is refreshed afterwards.
        TreasureUtility.InsertIntoBagList(newTreasureData, ref SHJXCORE.Singleton<XunXianManager>.Instance.TreasureList, ref SHJXCORE.Singleton<XunXianManager>.Instance.CurrentTreasureNum);
        SHJXCORE.Singleton<XunXianManager>.Instance.RefreshBagUI();
        // Treasures marked ByXunXian == 1 get no tip here, because the XunXian reply handlers
        // build their own found-treasure tip from the same dictionary entry 307024.
        if (newTreasure.ByXunXian != 1)
        {
            Treasure tTreasure = Config.GetTreasure(newTreasure.TemplateId);
            // The treasure name sits between the quality colour prefix and the closing "[-]", so
            // only the name is coloured inside the formatted text.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(307024)._CN, TreasureUtility.GetEncodeColor(tTreasure.treasureQuality) + tTreasure.treasureName + "[-]"), Color.white);
        }
    }

    public void BackAskBagHandle(Packet packet)
    {
        selnero.message.GCAskBagTreasureRet bagInfo = packet.mObject as selnero.message.GCAskBagTreasureRet;
        // The count is stored before InitBagList. The loop then fills TreasureList entries 0 to
        // itemsCount−1 in message order, so after InitBagList the list must hold at least
        // itemsCount entries.
        SHJXCORE.Singleton<XunXianManager>.Instance.CurrentTreasureNum = bagInfo.BagData.itemsCount;
        SHJXCORE.Singleton<XunXianManager>.Instance.InitBagList();
        for ( int i = 0; i < bagInfo.BagData.itemsCount; i++)
        {
            SHJXCORE.Singleton<XunXianManager>.Instance.TreasureList[i].Init(bagInfo.BagData.GetItems(i));
        }
        SHJXCORE.Singleton<XunXianManager>.Instance.OnAskBagRetHandle();
    }

    public void BackAskBodyHandle(Packet packet)
    {
        selnero.message.GCAskBodyTreasureRet bodyInfo = packet.mObject as selnero.message.GCAskBodyTreasureRet;
        // Equipped slots are indexed by each item's Pos, not by message order. Every Pos must be a
        // valid index into Wear_EquipList, and slots missing from the message keep whatever
        // InitBodyList left in them.
        SHJXCORE.Singleton<XunXianManager>.Instance.InitBodyList();
        for (int i = 0; i < bodyInfo.BodyData.itemsCount; i++ )
        {
            selnero.message.Msg_TreasureData tTreasure = bodyInfo.BodyData.GetItems(i);
            SHJXCORE.Singleton<XunXianManager>.Instance.Wear_EquipList[tTreasure.Pos].Init(tTreasure);
        }
        SHJXCORE.Singleton<XunXianManager>.Instance.OnAskBodyRetHandle();
    }

    public void BackPutOnHandle(Packet packet)
    {
        selnero.message.GCEquipTreasure hmsg = packet.mObject as selnero.message.GCEquipTreasure;
        if (hmsg.RetCode == (int)MessageRetCode.RET_SUCCESS) 
        {
            SHJXCORE.Singleton<XunXianManager>.Instance.OnPutOnHandle(hmsg.TreasureGuid, hmsg.Pos);
        }
        else 
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(hmsg.RetCode)._CN, Color.red);
        }
    }

    public void BackTakeOffHandle(Packet packet)
    {
        selnero.message.GCTakeOffTreasure hmsg = packet.mObject as selnero.message.GCTakeOffTreasure;
        if (hmsg.RetCode == (int)MessageRetCode.RET_SUCCESS) 
        {
            SHJXCORE.Singleton<XunXianManager>.Instance.OnTakeOffHandle(hmsg.TreasureGuid);
        }
        else 
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(hmsg.RetCode)._CN, Color.red);
        }
    }

    public void BackLockHandle(Packet packet)
    {
        selnero.message.GCLockTreasureRet hmsg = packet.mObject as selnero.message.GCLockTreasureRet;
        // A successful lock has no client-side effect here. Only a failure produces a tip.
        if (hmsg.RetCode == (int)MessageRetCode.RET_SUCCESS) 
        {

        }
        else 
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(hmsg.RetCode)._CN, Color.red);
        }
    }

    public void BackLevelUpHandle(Packet packet)
    {
        selnero.message.GCLevelUpTreasureRet hmsg = packet.mObject as selnero.message.GCLevelUpTreasureRet;
        if (hmsg.RetCode == (int)MessageRetCode.RET_SUCCESS) 
        {
            // The tip starts with the exp text. When NewLevel > 0, the level text is added after a
            // full-width comma. For example, ExpAdded 50 and NewLevel 3 give "<307015 with
            // 50>，<307016 with 3>".
            string tipStr = string.Format(Config.GetDictionary(307015)._CN, hmsg.ExpAdded);
            if ( hmsg.NewLevel > 0 )
            {
                tipStr += "，" + string.Format(Config.GetDictionary(307016)._CN, hmsg.NewLevel);
                XunXianLevelUpPanel panel = UIControl.GetPanel(Panels.XunXianLevelUpPanel) as XunXianLevelUpPanel;
                if (null != panel) 
                {
                    panel.Show(true);
                    // The panel is shown first, then pointed at the upgraded treasure's NewGuid.
                    // If the manager cannot find that guid, the panel keeps its old
                    // TargetTreasureData object with only the guid changed.
                    panel.TargetTreasureData.guid = hmsg.NewGuid;
                    TreasureData sTreasureData = SHJXCORE.Singleton<XunXianManager>.Instance.FindTreasure(panel.TargetTreasureData.guid);
                    if ( sTreasureData != null ) 
                    {
                        panel.TargetTreasureData = sTreasureData;
                    }
                }
            }
            TipsManager.SetTips(TipsSystemType.FloatWordTips, tipStr, Color.green);
        }
        else 
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(hmsg.RetCode)._CN, Color.red);
        }
    }

    public void BackOneKeyLevelUpHandle(Packet packet)
    {
        selnero.message.GCOnKeyLevelUpTreasureRet hmsg = packet.mObject as selnero.message.GCOnKeyLevelUpTreasureRet;
        // Success needs no client action here. Only failure shows a tip.
        if (hmsg.RetCode == (int)MessageRetCode.RET_SUCCESS) 
        {

        }
        else 
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(hmsg.RetCode)._CN, Color.red);
        }
    }

    public void BackExchangeTreasureHandle(Packet packet)
    {
        selnero.message.GCExchangeTreasureRet hmsg = packet.mObject as selnero.message.GCExchangeTreasureRet;
        if (hmsg.RetCode == (int)MessageRetCode.RET_SUCCESS)
        {
            // The cost is negated before it is passed to AttrUtility.getStr, so the success tip
            // shows it as a deduction.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(307022)._CN + ", " + AttrUtility.getStr(100011, -hmsg.XianYuanCost), Color.green);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(hmsg.RetCode)._CN, Color.red);
        }
    }

    public void BackAskXunXianPosHandle(Packet packet)
    {
        selnero.message.GCAskXunXianPosRet hmsg = packet.mObject as selnero.message.GCAskXunXianPosRet;
        // A plain position query passes false, while the search replies below pass true after a
        // successful search.
        SHJXCORE.Singleton<XunXianManager>.Instance.OnXunXianPosition(hmsg.XunXianPos, false);
    }

    public void BackAskXunXianHandle(Packet packet)
    {
        selnero.message.GCAskXunXianRet hmsg = packet.mObject as selnero.message.GCAskXunXianRet;
        if (hmsg.RetCode == (int)MessageRetCode.RET_SUCCESS)
        {
            Treasure targetTreasure = Config.GetTreasure(hmsg.TreasureId);
            // currentXunXianPosition is read before OnXunXianPosition is called at the end, so
            // this compares the new position with the old one. Example: current 2, reply 3 gives
            // the 307023 tip naming the treasure and the new location; a reply of 2 or lower gives
            // the 307024 tip. If the position rose but either config lookup returned null, no tip
            // is shown.
            if ( hmsg.XunXianPos > SHJXCORE.Singleton<XunXianManager>.Instance.currentXunXianPosition )
            {
                XunXian tXunXian = Config.GetXunXian(hmsg.XunXianPos);
                if (null != tXunXian && null != targetTreasure)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(307023)._CN,
                        TreasureUtility.GetEncodeColor(targetTreasure.treasureQuality) + targetTreasure.treasureName + "[-]", tXunXian.name), Color.white);
                }
            }
            else if ( null != targetTreasure)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(307024)._CN, TreasureUtility.GetEncodeColor(targetTreasure.treasureQuality) + targetTreasure.treasureName + "[-]"), Color.white);
            }
            // The flag is set before the position update runs.
            SHJXCORE.Singleton<XunXianManager>.Instance.bAlreadyShowTips = true;
            SHJXCORE.Singleton<XunXianManager>.Instance.OnXunXianPosition(hmsg.XunXianPos, true);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(hmsg.RetCode)._CN, Color.red);
        }
    }

    public void BackAskOneKeyXunXianHandle(Packet packet)
    {
        selnero.message.GCAskOneKeyXunXianRet hmsg = packet.mObject as selnero.message.GCAskOneKeyXunXianRet;
        // Success is handled exactly as for a single search. Failure also ends the automatic
        // search.
        if (hmsg.RetCode == (int)MessageRetCode.RET_SUCCESS)
        {
            Treasure targetTreasure = Config.GetTreasure(hmsg.TreasureId);
            if (hmsg.XunXianPos > SHJXCORE.Singleton<XunXianManager>.Instance.currentXunXianPosition)
            {
                XunXian tXunXian = Config.GetXunXian(hmsg.XunXianPos);
                if (null != tXunXian && null != targetTreasure)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(307023)._CN,
                        TreasureUtility.GetEncodeColor(targetTreasure.treasureQuality) + targetTreasure.treasureName + "[-]", tXunXian.name), Color.white);
                }
            }
            else if (null != targetTreasure)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(307024)._CN, TreasureUtility.GetEncodeColor(targetTreasure.treasureQuality) + targetTreasure.treasureName + "[-]"), Color.white);
            }
            SHJXCORE.Singleton<XunXianManager>.Instance.bAlreadyShowTips = true;
            SHJXCORE.Singleton<XunXianManager>.Instance.OnXunXianPosition(hmsg.XunXianPos, true);
        }
        else
        {
            // Any failure stops the automatic search and clears the panel's one-key flag before
            // the error tip is shown. The panel step is skipped when the panel is not available.
            SHJXCORE.Singleton<XunXianManager>.Instance.StopAutoXunXian();
            XunXianPanel panel = UIControl.GetPanel(Panels.XunXianPanel) as XunXianPanel;
            if (null != panel)
            {
                panel.SetIsDoingOneKeyXunXian(false);
            }
            // Code 307025 fills its text with element 1 of constant7 from the "onekey_xunxian"
            // constant. If that constant is missing, no tip appears at all.
            if ( hmsg.RetCode == 307025 )
            {
                Constant tConstant = Config.GetConstant("onekey_xunxian");
                if ( null != tConstant )
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(hmsg.RetCode)._CN, tConstant.constant7[1]), Color.red);
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(hmsg.RetCode)._CN, Color.red);
            }
        }
    }

    public void BackAskAdvanceXunXianHandle(Packet packet)
    {
        selnero.message.GCAskAdvanceXunXianRet hmsg = packet.mObject as selnero.message.GCAskAdvanceXunXianRet;
        if (hmsg.RetCode == (int)MessageRetCode.RET_SUCCESS)
        {
            // A successful advance only moves the position, with no tip.
            SHJXCORE.Singleton<XunXianManager>.Instance.OnXunXianPosition(hmsg.XunXianPos, true);
        }
        else if (hmsg.RetCode == 307030)
        {
            Constant tConstant = Config.GetConstant("advance_xunxian");
            if (null != tConstant)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(hmsg.RetCode)._CN, tConstant.constant7[3]), Color.red);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(hmsg.RetCode)._CN, Color.red);
        }
    }

    public void DecomposTreasureRetHandle(Packet packet)
    {
        selnero.message.GCDecomposTreasureRet hmsg = packet.mObject as selnero.message.GCDecomposTreasureRet;
        if (hmsg.RetCode == (int)MessageRetCode.RET_SUCCESS)
        {
            // On success the manager gets only the decomposed treasure's guid.
            SHJXCORE.Singleton<XunXianManager>.Instance.OnDecomposTreasureHandle(hmsg.TreasureGuid);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(hmsg.RetCode)._CN, Color.red);
        }
    }
}
