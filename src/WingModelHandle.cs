/*
 * Registers five wing message handlers and routes each one into WingManager state and the player
 * models. Activation and info replies store the wing data with SetWingData first, then equip the
 * local player's model on the model layer. Broadcasts choose the local player or another player by
 * PlayerId. Level-up replies pass level, experience and double count to OnWingRaiseup. Failed
 * activation and level-up replies show the game error text in red, while a failed info reply
 * changes nothing and shows nothing.
 */
using selnero.message;
using UnityEngine;

/// <summary>
/// Applies wing replies and broadcasts to the local player and to other players' models.
/// </summary>
public class WingModelHandle : BaseNetHandlel
{
    public static WingModelHandle instance = new WingModelHandle();

    public override void Init()
    {
        // The broadcast and level-up handlers are private, so this registration is the only route
        // by which they are reached.
        RegisterHandle(MessageID.GCBroadcastWing, GCBroadcastWingHandle);
        RegisterHandle(MessageID.GCActiveWingRet, GCActiveWingHanedle);
        RegisterHandle(MessageID.GCGetWingInfoRet, GCGetWingInfoRetHandle);
        RegisterHandle(MessageID.GCDeleteWing, GCDeleteWingHandle);
        RegisterHandle(MessageID.GCWingLevelUpOrEvolutionRet, GCWingLevelUpOrEvolutionRetHandle);
    }

    /// <summary>
    /// Sent for any player's wing; for the local player WingManager's shown wing is also updated
    /// before the model is changed.
    /// </summary>
    private void GCBroadcastWingHandle(Packet packet)
    {
        GCBroadcastWing msg = (packet.mObject as GCBroadcastWing);
        // Only UnityException is caught and logged; any other exception type thrown while
        // equipping passes out of this handler.
        try
        {
            int actorID = msg.PlayerId;
            SpritePlayer player = null;
            // Matching the local playerId keeps WingManager's shown wing tied to the local player
            // alone; other players only get their model changed.
            if (PersonControl.Instance.playerId == actorID)
            {
                player = PersonControl.Instance;
                SHJXCORE.Singleton<WingManager>.Instance.OnWingShowChanged(msg.TemplateId);
                // Both branches equip through the overload that takes the SpritePlayer, unlike the
                // activation and info replies, which pass the gameObject and player separately.
                WingManager.EquipWing(PersonControl.Instance, msg.TemplateId, LayerMask.NameToLayer(GameDefines.LayerModel));
            }
            else
            {
                player = SHJXCORE.Singleton<SpriteManager>.Instance.GetOtherPlayer(actorID);
                WingManager.EquipWing(player, msg.TemplateId, LayerMask.NameToLayer(GameDefines.LayerModel));
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    public void GCActiveWingHanedle(Packet packet)
    {
        GCActiveWingRet msg = packet.mObject as GCActiveWingRet;
        if (msg.RetCode == 0)
        {
            SHJXCORE.Singleton<WingManager>.Instance.SetWingData(msg.WingInfo);

            // The model uses WingShowId from the new wing data, set just before.
            WingManager.EquipWing(PersonControl.Instance.gameObject, msg.WingInfo.WingShowId,
                LayerMask.NameToLayer(GameDefines.LayerModel), PersonControl.Instance);

            // The tip's wing show is looked up by NewWingId, not by the WingShowId equipped above.
            WingShow wingShow = Config.GetWingShow(msg.NewWingId);
            // A wing show with negative activeTime gets tip 7004 with the wing name.
            if (wingShow.activeTime < 0)
            {
                string info = string.Format(Config.GetDictionary(7004)._CN, wingShow.wingName);
                TipsManager.SetTips(TipsSystemType.FloatWordTips, info, Color.white);
            }

            WingPanel panel = UIControl.GetPanel<WingPanel>(Panels.WingPanel);
            // The wing panel is refreshed only while it exists and is shown.
            if (null != panel && panel.IsShown)
            {
                panel.OnChangeWingShow();
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                NetModuleError.Instance.GetErrorInfo(msg.RetCode, NetModuleError.ErrorType.GameError),
                                Color.red);
        }
    }

    public void GCGetWingInfoRetHandle(Packet packet)
    {
        GCGetWingInfoRet msg = packet.mObject as GCGetWingInfoRet;
        if (msg.RetCode == 0)
        {
            // The same wing data is stored whether or not the guide is present; only the model
            // shown differs.
            SHJXCORE.Singleton<WingManager>.Instance.SetWingData(msg.WingInfo);

            // While the new-player guide exists, wing show 400 is equipped instead of the server's
            // WingShowId.
            if (null != NewPlayerGuideControl.Instance)
            {
                WingManager.EquipWing(PersonControl.Instance.gameObject, 400,
                    LayerMask.NameToLayer(GameDefines.LayerModel), PersonControl.Instance);
            }
            else
            {
                WingManager.EquipWing(PersonControl.Instance.gameObject, msg.WingInfo.WingShowId,
                    LayerMask.NameToLayer(GameDefines.LayerModel), PersonControl.Instance);
            }
        }
    }

    public void GCDeleteWingHandle(Packet packet)
    {
        GCDeleteWing msg = packet.mObject as GCDeleteWing;
        // Deleting goes through WingManager alone; this handler touches no model or panel itself.
        SHJXCORE.Singleton<WingManager>.Instance.OnDeleteWing(msg.WingId);
    }

    private void GCWingLevelUpOrEvolutionRetHandle(Packet packet)
    {
        GCWingLevelUpOrEvolutionRet msg = packet.mObject as GCWingLevelUpOrEvolutionRet;
        if (msg.RetCode == 0)
        {
            // Only the numbers in the reply are passed on; no tip or panel refresh is done here on
            // success.
            SHJXCORE.Singleton<WingManager>.Instance.OnWingRaiseup(msg.WingLevel, msg.WingExp, msg.DoubleCount);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                NetModuleError.Instance.GetErrorInfo(msg.RetCode, NetModuleError.ErrorType.GameError),
                                Color.red);
        }
    }
}
