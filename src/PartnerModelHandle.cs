/*
 * Keeps the client's mount data and riding state in step with server replies, for the local player
 * and for other players. Init hands each of six mount message IDs and its handler method to the
 * base class's RegisterHandle. Each handler casts packet.mObject to its message type and reads or
 * changes PersonControl.Instance.BeastsObtained and DefaultBeast, or another player's copies,
 * through RideManager. It then shows a tip or refreshes the partner or player panel. The server's
 * indexes point into BeastsObtained, so deleting or merging entries changes which slot a later
 * message refers to.
 */
using System;
using System.Collections.Generic;
using SHJXCORE;

public class PartnerModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Created once when the type is first used; one handler object is shared by every caller.
    /// </summary>
    public static PartnerModelHandle instance = new PartnerModelHandle();

    public override void Init()
    {
        RegisterHandle(selnero.message.MessageID.GCActiveRideRet, new System.Action<Packet>(GCActiveRideRetHandle));
        RegisterHandle(selnero.message.MessageID.GCDeleteRideRet, new System.Action<Packet>(GCDeleteRideRetHandle));
        RegisterHandle(selnero.message.MessageID.GCSetRideDefRet, new System.Action<Packet>(GCSetRideDefRetHandle));
        RegisterHandle(selnero.message.MessageID.GCRideLevelUpRet, new System.Action<Packet>(GCRideLevelUpRetHandle));
        RegisterHandle(selnero.message.MessageID.GCRetRideData, new System.Action<Packet>(GCRetRideDataHandle));
        RegisterHandle(selnero.message.MessageID.GCBroadcastRide, new System.Action<Packet>(GCBroadcastRideHandle));
    }

    /// <summary>
    /// Reply to a mount activation request. A zero RetCode means success: a negative Index means
    /// dismount, any other Index is a slot in the local mount list. A nonzero RetCode is passed
    /// straight to Config.GetDictionary as the key for the error tip text.
    /// </summary>
    public void GCActiveRideRetHandle(Packet packet)
    {
        try
        {
            selnero.message.GCActiveRideRet gcActiveRideRet = packet.mObject as selnero.message.GCActiveRideRet;
            if (0 == gcActiveRideRet.RetCode)
            {
                if (gcActiveRideRet.Index < 0)
                {
                    // Dismounting also shows a tip, but only inside a copy instance scene.
                    RideManager.UnRide(PersonControl.Instance, false);
					if(CopySceneManager.Instance.IsCopyInstanceScene())
						TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301316)._CN, UnityEngine.Color.red, 0);
                    // This runs before bDelayRide is cleared further down, so the pending delayed
                    // ride is cancelled through toggleRide first.
                    if (RideManager.bDelayRide)
                    {
                        RideManager.toggleRide(false);
                    }
                }
                else
                {
                    // The local entry is changed in place: it is marked as ridden, and its
                    // template is used both to mount and as the player's partnerId. Auto attack is
                    // stopped after mounting.
                    selnero.message.Msg_RideInfo beast = PersonControl.Instance.BeastsObtained[gcActiveRideRet.Index];
                    beast.RideFlag = 1;
                    RideManager.Ride(beast.TempleteId, PersonControl.Instance, false);
					
					PersonControl.Instance.partnerId = beast.TempleteId;
					
					SHJXCORE.Singleton<HeroSkillManager>.Instance.EndAutoAttack();
                }

                PanelBase panel = UIControl.GetPanel(Panels.PartnerPanel);
                if (null != panel && panel.IsShown)
                {
                    PartnerPanel parterPanel = panel as PartnerPanel;
                    BeastPanel beastPanel = parterPanel.GetBeastPanel();
                    // Passes true after mounting and false after dismounting, so the ride button
                    // matches the new state.
                    beastPanel.RefreshRideBtn(gcActiveRideRet.Index >= 0);
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(gcActiveRideRet.RetCode)._CN, UnityEngine.Color.red, 0);
            }
            // This is reached on both success and failure, so a delayed ride request never stays
            // pending after a reply.
            if (RideManager.bDelayRide)
            {
                RideManager.bDelayRide = false;
            }
        }
        catch (UnityEngine.UnityException e)
        {
            // Only UnityEngine.UnityException is caught and logged; by C# rules any other
            // exception type leaves the handler.
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Reply to deleting a mount; Index is the deleted slot in the local list.
    /// </summary>
    public void GCDeleteRideRetHandle(Packet packet)
    {
        try
        {
            selnero.message.GCDeleteRideRet gcDeleteRideRet = packet.mObject as selnero.message.GCDeleteRideRet;
            // DefaultBeast is reassigned before RemoveAt. Deleting the last remaining mount leaves
            // -1 (none); otherwise the default falls to slot 0. Deleting a lower index moves
            // DefaultBeast down by one; any other deletion keeps it as it was.
            if (PersonControl.Instance.DefaultBeast == gcDeleteRideRet.Index)
            {
                RideManager.UnRide(PersonControl.Instance, false);
                // Count still includes the mount being deleted, so a count of 1 means the list
                // will be empty afterwards.
                if (PersonControl.Instance.BeastsObtained.Count == 1)
                {
                    PersonControl.Instance.DefaultBeast = -1;
                }
                else
                {
                    PersonControl.Instance.DefaultBeast = 0;
                }
            }
            else if (PersonControl.Instance.DefaultBeast > gcDeleteRideRet.Index)
            {
                // Example: with mounts [A, B, C], DefaultBeast 2 and slot 0 deleted, DefaultBeast
                // becomes 1, so it still points at C in [B, C].
                PersonControl.Instance.DefaultBeast--;
            }
            // The removal comes after the index adjustment, because the checks above compare
            // against indexes from before the removal.
            PersonControl.Instance.BeastsObtained.RemoveAt(gcDeleteRideRet.Index);
            // Refreshes the mount list after the removal.
            BeastPanel.OnHandleBeastList();
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Reply to setting the default mount. Only an ActiveResult of 0 changes anything; any other
    /// result is ignored without a tip.
    /// </summary>
    public void GCSetRideDefRetHandle(Packet packet)
    {
        try
        {
            selnero.message.GCSetRideDefRet gcSetRideDefRet = packet.mObject as selnero.message.GCSetRideDefRet;
            if (0 == gcSetRideDefRet.ActiveResult)
            {
                // The old entry's flag is cleared before DefaultBeast is overwritten, because
                // afterwards the old slot would be lost. The >= 0 check skips the -1 "none" value.
                // If the same slot is chosen again, it ends with DefFlag 1.
                if (PersonControl.Instance.DefaultBeast >= 0)
                {
                    selnero.message.Msg_RideInfo beast = PersonControl.Instance.BeastsObtained[PersonControl.Instance.DefaultBeast];
                    beast.DefFlag = 0;
                }
                PersonControl.Instance.DefaultBeast = gcSetRideDefRet.RideIndex;
                selnero.message.Msg_RideInfo newbeast = PersonControl.Instance.BeastsObtained[gcSetRideDefRet.RideIndex];
                newbeast.DefFlag = 1;

                // The panel list is refreshed only while the partner panel is shown.
                PartnerPanel parterPanel = UIControl.GetPanel<PartnerPanel>(Panels.PartnerPanel);
                if (null != parterPanel && parterPanel.IsShown)
                {
                    BeastPanel beastPanel = parterPanel.GetBeastPanel();
                    beastPanel.RefreshBeastList();
                }
            }
            else
            {
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Reply to a mount level-up attempt. The result code chooses the branch, and codes with no
    /// case fall through default without any effect.
    /// </summary>
    public void GCRideLevelUpRetHandle(Packet packet)
    {
        try
        {
            selnero.message.GCRideLevelUpRet gcRideLevelUpRet = packet.mObject as selnero.message.GCRideLevelUpRet;
            switch (gcRideLevelUpRet.LevelupResult)
            {
                case 301305://进阶已达上限
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8021)._CN, UnityEngine.Color.red, 0);
                    break;
                case 301306://材料不足
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8014)._CN, UnityEngine.Color.red, 0);
                    break;
                case 301307://进阶失败
                    // On failure the template is unchanged. The effect is chosen from the
                    // evolution entry for the mount's rideLevel: the advanced effect when its
                    // level[1] equals 10, otherwise the cultivate effect. If either config lookup
                    // is null, no effect plays.
                    selnero.message.Msg_RideInfo beast = PersonControl.Instance.BeastsObtained[gcRideLevelUpRet.RideIndex];
                    RideBase rideBase = Config.GetRideBase(beast.TempleteId);
                    if (rideBase != null)
                    {
                        RideEvolution rideEvolution = Config.GetRideEvolution(rideBase.rideLevel);
                        if(rideEvolution != null)
                        {
                            if (rideEvolution.level[1] == 10)
                            {
                                SHJXCORE.Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.advancedFail, -1);
                            }
                            else
                            {
                                SHJXCORE.Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.cultivateFail, -1);
                            }
                        }
                    }
                    // Tells an open partner panel that the attempt failed for this slot.
                    PanelBase panel2 = UIControl.GetPanel(Panels.PartnerPanel);
                    if (null != panel2 && panel2.IsShown)
                    {
                        PartnerPanel parterPanel = panel2 as PartnerPanel;
                        BeastPanel beastPanel = parterPanel.GetBeastPanel();
                        beastPanel.OnRaiseUpRide(gcRideLevelUpRet.RideIndex, false);
                    }
                    break;
                case 301308://进阶成功
                    // The effect is chosen from the template the mount had before the upgrade,
                    // because the new TempleteId is written only after it.
                    selnero.message.Msg_RideInfo beast1 = PersonControl.Instance.BeastsObtained[gcRideLevelUpRet.RideIndex];
                    RideBase rideBase1 = Config.GetRideBase(beast1.TempleteId);
                    if (rideBase1 != null)
                    {
                        RideEvolution rideEvolution = Config.GetRideEvolution(rideBase1.rideLevel);
                        if (rideEvolution != null)
                        {
                            if (rideEvolution.level[1] == 10)
                            {
                                SHJXCORE.Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.advancedSuccess, -1);
                            }
                            else
                            {
                                SHJXCORE.Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.cultivateSuccess, -1);
                            }
                        }
                    }
                    // Stores the upgraded template in place, so the slot index stays valid.
                    beast1.TempleteId = gcRideLevelUpRet.TempleteId;
                    PanelBase panel = UIControl.GetPanel(Panels.PartnerPanel);
                    if (null != panel && panel.IsShown)
                    {
                        PartnerPanel parterPanel = panel as PartnerPanel;
                        BeastPanel beastPanel = parterPanel.GetBeastPanel();
                        beastPanel.OnRaiseUpRide(gcRideLevelUpRet.RideIndex, true);
                    }
                    break;
                case 301309://银两不足
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8012)._CN, UnityEngine.Color.red, 0);
                    break;
                default:
                    break;
            };
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Reply carrying a player's mount list. A positive RetCode shows a game error tip and stops.
    /// An unknown PlayerId also stops without a message. Otherwise the local player's list is
    /// merged and another player's list is replaced.
    /// </summary>
    public void GCRetRideDataHandle(Packet packet)
    {
        try
        {
            selnero.message.GCRetRideData gcRetRideData = packet.mObject as selnero.message.GCRetRideData;
            if (gcRetRideData.RetCode > 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(gcRetRideData.RetCode, NetModuleError.ErrorType.GameError), UnityEngine.Color.red, 0);
                return;
            }
            SpritePlayer spritePlayer = SHJXCORE.Singleton<SpriteManager>.Instance.GetPlayerData(gcRetRideData.PlayerId);

            if (spritePlayer == null)
            {
                return;
            }
            IList<selnero.message.Msg_RideInfo> beasts = gcRetRideData.rideInfoList;
            if (spritePlayer is PersonControl)
            {
                // For each incoming mount, the local list is searched for either the same template
                // or the same rideType from config. On a match that entry takes on the incoming
                // values and isNew is set to true. So despite its name, true here means an
                // existing entry was updated.
                foreach (var beast in beasts)
                {
                    bool isNew = false;
                    foreach (var myBeast in PersonControl.Instance.BeastsObtained)
                    {
                        if (myBeast.TempleteId == beast.TempleteId)
                        {
                            myBeast.RemainTime = beast.RemainTime;
                            myBeast.RideFlag = beast.RideFlag;
                            myBeast.DefFlag = beast.DefFlag;
                            isNew = true;
                            break;
                        }
                        else
                        {
                            RideBase newbeastBase = Config.GetRideBase(beast.TempleteId);
                            RideBase mybeastBase = Config.GetRideBase(myBeast.TempleteId);
                            // Example: the local list holds T1 of type a. Incoming T2 of type a
                            // replaces T1 in that slot. Incoming T3 of type b matches nothing and
                            // is appended. Both config lookups run for every local entry until a
                            // match is found.
                            if (newbeastBase.rideType == mybeastBase.rideType)
                            {
                                myBeast.TempleteId = beast.TempleteId;
                                myBeast.RemainTime = beast.RemainTime;
                                myBeast.RideFlag = beast.RideFlag;
                                myBeast.DefFlag = beast.DefFlag;
                                isNew = true;
                                break;
                            }
                        }
                    }
                    // An unmatched mount is appended. DefaultBeast takes the mount's own Index
                    // field, not its position in the local list.
                    if (!isNew)
                    {
                        PersonControl.Instance.BeastsObtained.Add(beast);
                        if (beast.DefFlag == 1)
                        {
                            PersonControl.Instance.DefaultBeast = beast.Index;
                        }
                        // A mount the server marks as ridden makes the player dismount first.
                        // Activation is then requested by Index, unless the template is
                        // RideManager.MissionGiveRideID.
                        if (beast.RideFlag == 1)
                        {
                            if (RideManager.IsRiding(PersonControl.Instance)) //下坐骑
                            {
                                RideManager.UnRide(PersonControl.Instance, true);
                            }

                            if (beast.TempleteId != RideManager.MissionGiveRideID)
                            {
                                selnero.message.CGActiveRide req = new selnero.message.CGActiveRide();
                                req.Index = beast.Index;
                                SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(req);
                            }   
                        }
                    }
                    else //升级后的数据刷新
                    {
                        // Unlike the other handlers, this refreshes the beast panel even when the
                        // partner panel is not shown.
                        PartnerPanel partnerPanel = UIControl.GetPanel(Panels.PartnerPanel) as PartnerPanel;
                        if (null != partnerPanel)
                        {
                            BeastPanel beastPanel = partnerPanel.GetBeastPanel();
                            if (beastPanel != null)
                            {
                                beastPanel.RefreshPanel(beast.Index, true);
                            }
                        }
                    }
                }

                BeastPanel.OnHandleBeastList();
                // The new-function event for riding is raised only when the list holds exactly one
                // mount, the reply is flagged as a new addition, and that mount is the mission
                // mount.
                if (PersonControl.Instance.BeastsObtained.Count == 1 &&
                    gcRetRideData.IsNewAdd == 1 &&
                    PersonControl.Instance.BeastsObtained[0].TempleteId == RideManager.MissionGiveRideID
                    )
                {
                    IEvent eventNew = SHJXCORE.Singleton<EventFactory>.Instance.CreateEventOpenNewFunction(FunctionType.Ride);
                    SHJXCORE.Singleton<EventSystem>.Instance.PushEvent(eventNew);
                }
            }
            else
            {
                // Another player's list is cleared and rebuilt, not merged. If several mounts
                // carry DefFlag 1, the last one wins.
                spritePlayer.BeastsObtained.Clear();
                bool hasDef = false;
                foreach (var beast in beasts)
                {
                    spritePlayer.BeastsObtained.Add(beast);
                    if (beast.DefFlag == 1)
                    {
                        spritePlayer.DefaultBeast = beast.Index;
                        hasDef = true;
                    }
                }

                // With no mounts, a tip appears only while the player panel is on its Partner tab.
                // The panel's last toggle is switched back on, and the handler returns before any
                // default is chosen.
                if (spritePlayer.BeastsObtained.Count == 0) //还没有坐骑
                {
                    if (null != UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel))
                    {
                        PlayerPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) as PlayerPanel;

                        if (panel.CurrentPanelType == PlayerPanel.PlayerPanelType.Partner)
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301321)._CN, UnityEngine.Color.red, 0);
                        }

                        panel.lastToggle.value = true;
                    }
                    return;
                }
                // When no mount is flagged, the first one becomes the default. beasts[0] is the
                // same object just added to the list, so the flag change shows there too.
                if (!hasDef && beasts.Count > 0)
                {
                    beasts[0].DefFlag = 1;
                    spritePlayer.DefaultBeast = beasts[0].Index;
                }

                // The partner view is opened only if the beast icon is not already showing, and
                // toggle 4 is remembered as the last toggle.
                if (null != UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel))
                {
                    PlayerPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) as PlayerPanel;
                    if (!panel.isShowBeastIcon)
                    {
                        panel.ShowPartner();
                        panel.lastToggle = panel.GetToggle(4);
                    }
                }
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Broadcast of another player's mount change. It ignores the local player and any player not
    /// known to SpriteManager. A BeastId above 0 mounts that template, and 0 or below dismounts.
    /// </summary>
    public void GCBroadcastRideHandle(Packet packet)
    {
        try
        {
            selnero.message.GCBroadcastRide gcBroadcastRide = packet.mObject as selnero.message.GCBroadcastRide;
            if (gcBroadcastRide.PlayerId != PersonControl.Instance.playerId
                && SHJXCORE.Singleton<SpriteManager>.Instance.HasOtherPlayer(gcBroadcastRide.PlayerId))
            {
                SpritePlayer player = SHJXCORE.Singleton<SpriteManager>.Instance.GetOtherPlayer(gcBroadcastRide.PlayerId);
                if (gcBroadcastRide.BeastId > 0)
                {
                    RideManager.Ride(gcBroadcastRide.BeastId, player, false);
                }
                else
                {
                    RideManager.UnRide(player, false);
                }
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// The body is empty, so a packet passed here is ignored.
    /// </summary>
    public void BackRetRideDataHandle(Packet packet)
    {

    }
}
