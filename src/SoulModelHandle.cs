/*
 * Handles the soul-related server packets, each wired by Init to its own method, and applies the
 * results to the shared SoulManager, HeroSkillManager and SoulCopy singletons and to whichever
 * panels are open. The handlers keep SoulsInfo, FightSoulId, DefencePosLevel and the hero's soul
 * skill slots in step with the server, with a Pos value of 100 marking the soul that is currently
 * fighting. Several handlers use GetSoulIndex to turn a SoulId into a SoulsInfo index, so they
 * depend on earlier GCRetSoulData packets having filled that list. Most handlers catch only
 * UnityException and log it, so other exceptions leave the method.
 */
using System;
using UnityEngine;
using selnero.message;
using SHJXCORE;
/// <summary>
/// 魂模块
/// </summary>
public class SoulModelHandle : BaseNetHandlel
{
    public SoulModelHandle()
    {

    }

    /// <summary>
    /// Shared instance, built when the type loads; the constructor does nothing, so no handler is
    /// registered until Init is called.
    /// </summary>
    public static SoulModelHandle instance = new SoulModelHandle();

    /// <summary>
    /// Maps each message ID to its handler through RegisterHandle; a message ID not listed here
    /// never reaches this class.
    /// </summary>
    override public void Init()
    {
        RegisterHandle(MessageID.GCAddFirstSoulRet, GCAddFirstSoulRetHandle);
        RegisterHandle(MessageID.GCRetSoulData, GCRetSoulDataHandle);
        RegisterHandle(MessageID.GCRetSoulUpgradeSkill, GCRetSoulUpgradeSkillHandle);
        RegisterHandle(MessageID.GCRetSoulUpgradeAttr, GCRetSoulUpgradeAttrHandle);
        RegisterHandle(MessageID.GCRetSoulCheckUpgradeAttr, GCRetSoulAttrConfirmHandle);
        RegisterHandle(MessageID.GCRetActiveSoul, GCRetActiveSoulHandle);
        RegisterHandle(MessageID.GCBroadcastActiveSoul, GCBroadcastActiveSoulHandle);
        RegisterHandle(MessageID.GCSoulUseExpItemRet, GCSoulUseExpItemRetHandle);//魂加经验返回
        RegisterHandle(MessageID.GCRetSoulRank, GCRetSoulRankHandle);
        RegisterHandle(MessageID.GCRetSoulDefencePos, GCRetSoulDefencePosHandle);

        // A general-purpose packet is routed here as well, and its Type field picks the action.
        RegisterHandle(MessageID.GCCommonData, GCCommonDataHandle);

    }

    /// <param name="packet"></param>
    public void GCCommonDataHandle(Packet packet)
    {
        GCCommonData commonData = packet.mObject as GCCommonData;
        // Type 1 carries the power value as text in StringParam0; Convert.ToInt32 gives 0 for a
        // null string and throws FormatException for non-integer text. Type 2 clears hero skill
        // cooldowns, and any other Type is ignored.
        if (commonData.Type == 1) //魂升级的战力
        {
            Singleton<SoulManager>.Instance.SoulPower = Convert.ToInt32(commonData.StringParam0);
        }
        else if(commonData.Type == 2)//少主回合 技能冷却时间清除
        {
            Singleton<HeroSkillManager>.Instance.ClearSkillCD(true);
        }
    }


    /// <summary>
    /// 初始化魂成功
    /// </summary>
    /// <param name="packet"></param>
    public void GCAddFirstSoulRetHandle(Packet packet)
    {
        GCAddFirstSoulRet gcc = packet.mObject as GCAddFirstSoulRet;
        // RetCode 0 means success; on success the guide is shown only when a SoulCopyControl
        // exists and the config has an entry for SoulBaseId.
        if (gcc.RetCode == 0)
        {
            if (SoulCopyControl.Instance != null)
            {
                SoulBase sb = Config.GetSoulBase(gcc.SoulBaseId);
                if (sb != null) SoulCopyControl.Instance.ShowClickSoulButtonGuid(Singleton<SoulManager>.Instance.GetSoulFightPowerMax(sb));
            }

        }
        else
        {
            // On failure the copy scene is left first, then the code is logged and its error text
            // is shown in red.
            CopySceneManager.Instance.ExitCopyScene();
            LogManager.Log("Add First SoulError!!! Error Code = " + gcc.RetCode, LogType.kDefault);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(gcc.RetCode, NetModuleError.ErrorType.GameError), Color.red);
        }
    }

    /// <summary>
    /// 获得魂加经验返回
    /// </summary>
    /// <param name="packet"></param>
    public void GCSoulUseExpItemRetHandle(Packet packet)
    {
        try
        {
            GCSoulUseExpItemRet gcc = packet.mObject as GCSoulUseExpItemRet;
            // A positive Ret is a dictionary id whose text is shown as a red tip; zero or a
            // negative value shows nothing.
            if (gcc.Ret > 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(gcc.Ret)._CN, Color.red);
            }
        }
        catch (Exception)
        {
            // The bare rethrow keeps the original stack trace, so this catch adds no handling of
            // its own.
            throw;
        }

    }

    /// <summary>
    /// 协议：GCRetSoulData(3026)
    /// </summary>
    /// <param name="packet">协议包</param>
    public void GCRetSoulDataHandle(Packet packet)
    {
        try
        {
            GCRetSoulData gcc = packet.mObject as GCRetSoulData;
            // A positive RetCode shows the error and returns early, which also skips the panel,
            // button and red-dot refresh at the end of the method.
            if (gcc.RetCode > 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(gcc.RetCode, NetModuleError.ErrorType.GameError), Color.red);
                return;
            }

            // RetType picks the update: 1 is a full soul list for one player, 2 adds one soul, 3
            // changes positions, 4 refreshes one soul's stats, 5 feeds PlayerPanel.
            if (gcc.RetType == 1)
            {
                SpritePlayer player = Singleton<SpriteManager>.Instance.GetPlayerData(gcc.PlayerId);

                // An unknown player id returns here, so the common refresh at the end does not
                // run.
                if (player == null)
                {
                    return;
                }
                //主角的情况
                if (player is PersonControl)
                {
                    // The local list is cleared and the cooldown reset before rebuilding, so souls
                    // missing from the packet do not survive.
                    Singleton<SoulManager>.Instance.SoulsInfo.Clear();
                    Singleton<SoulManager>.Instance.ResetCDTime();
                    // Only defencePosCount slots are overwritten; any later slots keep their
                    // previous levels.
                    for (int j = 0; j < gcc.defencePosCount; j++)
                    {
                        Singleton<SoulManager>.Instance.DefencePosLevel[j] = gcc.defencePosList[j];
                    }

                    for (int i = 0; i < gcc.soulsCount; i++)
                    {
                        Msg_SoulInfo soulInfo = gcc.GetSouls(i);
                        SoulData data = new SoulData(soulInfo);
                        Singleton<SoulManager>.Instance.SoulsInfo.Add(data);
                        // The soul at Pos 100 becomes FightSoulId and its skills fill the hero's
                        // soul slots after ClearSoulSkill. If several souls have Pos 100 the last
                        // one wins, and if none does FightSoulId keeps its old value.
                        if (soulInfo.Pos == 100)
                        {
                            Singleton<SoulManager>.Instance.FightSoulId = soulInfo.SoulId;
                            Singleton<HeroSkillManager>.Instance.ClearSoulSkill();
                            for (int n = 0; n < soulInfo.skillListCount; n++)
                            {
                                Singleton<HeroSkillManager>.Instance.SoulSkillList[n] = soulInfo.skillListList[n];
                                Singleton<HeroSkillManager>.Instance.SetupSoulSkill(n, soulInfo.skillListList[n]);
                            }
                        }
                    }

                    // Cultivation is recalculated only after the whole list is rebuilt, and
                    // SoulPower is then set from the packet's BasePower.
                    Singleton<SoulManager>.Instance.CalCulateSoulCultivate();
                    Singleton<SoulManager>.Instance.SoulPower = gcc.BasePower;
                }
                else //其他玩家
                {
                    // For another player only that player's SoulsInfo and FightSoulId change; no
                    // manager or skill state is touched, and FightSoulId stays as it was when no
                    // soul is at Pos 100.
                    player.SoulsInfo.Clear();
                    for (int i = 0; i < gcc.soulsCount; i++)
                    {
                        Msg_SoulInfo soulInfo = gcc.GetSouls(i);
                        SoulData data = new SoulData(soulInfo);
                        player.SoulsInfo.Add(data);
                        if (soulInfo.Pos == 100)
                        {
                            player.FightSoulId = soulInfo.SoulId;
                        }
                    }
                }
            }
            else if (gcc.RetType == 2)
            {
                // Only the first soul in the packet is used, and it is appended to SoulsInfo
                // without a search for an entry with the same SoulId.
                if (gcc.soulsCount > 0)
                {
                    Msg_SoulInfo soulInfo = gcc.GetSouls(0);
                    SoulData data = new SoulData(soulInfo);
                    Singleton<SoulManager>.Instance.SoulsInfo.Add(data);
                    // Unlike RetType 1, there is no ClearSoulSkill here, so only slots below
                    // data.SkillCount are overwritten.
                    if (data.Pos == 100)
                    {
                        Singleton<SoulManager>.Instance.FightSoulId = soulInfo.SoulId;
                        SkillBtnInMain.SetSoulBtn(Singleton<SoulManager>.Instance.FightSoulId);
                        for (int n = 0; n < data.SkillCount; n++)
                        {
                            Singleton<HeroSkillManager>.Instance.SoulSkillList[n] = data.SkillList[n];
                            Singleton<HeroSkillManager>.Instance.SetupSoulSkill(n, data.SkillList[n]);
                        }
                        Singleton<SoulManager>.Instance.ResetPowerTime();
                    }

                }
            }
            else if (gcc.RetType == 3) //魂数据改变
            {
                if (gcc.soulsCount > 0)
                {
                    for (int i = 0; i < gcc.soulsCount; i++)
                    {
                        Msg_SoulInfo soulInfo = gcc.GetSouls(i);

                        // Each changed soul is found in the local list by SoulId, so these souls
                        // must already exist in SoulsInfo.
                        int index = Singleton<SoulManager>.Instance.GetSoulIndex(soulInfo.SoulId);
                        // When a soul moves to Pos 100, the previous fighter is set to Pos 0 first
                        // and the skill slots are rebuilt from the local entry, not the packet. If
                        // the same soul was already fighting, it is set to 0 and then back to 100
                        // by the assignment below.
                        if (soulInfo.Pos == 100)
                        {
                            if (Singleton<SoulManager>.Instance.FightSoulId > 0)
                            {
                                Singleton<SoulManager>.Instance.SoulsInfo[Singleton<SoulManager>.Instance.GetSoulIndex(Singleton<SoulManager>.Instance.FightSoulId)].Pos = 0;
                            }
                            Singleton<SoulManager>.Instance.FightSoulId = soulInfo.SoulId;
                            SkillBtnInMain.SetSoulBtn(Singleton<SoulManager>.Instance.FightSoulId);
                            Singleton<HeroSkillManager>.Instance.ClearSoulSkill();
                            for (int n = 0; n < Singleton<SoulManager>.Instance.SoulsInfo[index].SkillCount; n++)
                            {
                                Singleton<HeroSkillManager>.Instance.SoulSkillList[n] = Singleton<SoulManager>.Instance.SoulsInfo[index].SkillList[n];
                                Singleton<HeroSkillManager>.Instance.SetupSoulSkill(n, Singleton<SoulManager>.Instance.SoulsInfo[index].SkillList[n]);
                            }
                            SoulCopyRefresh(false);
                            Singleton<SoulManager>.Instance.ResetPowerTime();
                        }
                        // The new Pos is written after the swap above, so a soul leaving Pos 100
                        // is caught by the check that follows the loop.
                        Singleton<SoulManager>.Instance.SoulsInfo[index].Pos = soulInfo.Pos;
                    }
                }
                // After all changes, the fighter must still be at Pos 100. Example: fighter id 7
                // moved to Pos 3 has a valid index but Pos 3, so SoulCopyRefresh(true) runs while
                // FightSoulId is still 7 and only then is it set to -1. A FightSoulId not found in
                // the list takes the else branch with the same steps.
                int fightsoulIndex = Singleton<SoulManager>.Instance.GetSoulIndex(Singleton<SoulManager>.Instance.FightSoulId);
                if (fightsoulIndex >= 0 && fightsoulIndex < Singleton<SoulManager>.Instance.SoulsInfo.Count)
                {
                    if (Singleton<SoulManager>.Instance.SoulsInfo[fightsoulIndex].Pos != 100)
                    {
                        SoulCopyRefresh(true);
                        Singleton<SoulManager>.Instance.FightSoulId = -1;
                        Singleton<SoulManager>.Instance.ResetPowerTime();
                    }
                }
                else
                {
                    SoulCopyRefresh(true);
                    Singleton<SoulManager>.Instance.FightSoulId = -1;
                    Singleton<SoulManager>.Instance.ResetPowerTime();
                }
            }
            else if (gcc.RetType == 4)
            {
                // Only the first soul in soulsList is read, and its local entry is found by
                // SoulId.
                Msg_SoulInfo soulInfo = gcc.soulsList[0];
                int index = Singleton<SoulManager>.Instance.GetSoulIndex(soulInfo.SoulId);
                SoulData newData = Singleton<SoulManager>.Instance.SoulsInfo[index];
                // Old and new values are compared before the overwrite below. A higher level shows
                // the level-up tip and refreshes skill icons; otherwise, for example Exp 120
                // becoming 150, addExp is 30 and the gain tip appears 0.5 seconds later when
                // ShowPlayerExp is set.
                if (soulInfo.Level > newData.Level)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301586)._CN + soulInfo.Level.ToString() + Config.GetDictionary(301587)._CN, Color.green);
                    Singleton<HeroSkillManager>.Instance.RefreshSkillIcon();
                }
                else
                {
                    int addExp = soulInfo.Exp - newData.Exp;
                    if (RuntimeSettings.ShowPlayerExp && addExp > 0)
                        ValvaLor.ValvaLorTools.DelayInvoke(() => TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format("{0}{1}{2}{3}", Config.GetDictionary(301581)._CN, "#Green#", addExp.ToString(), Config.GetDictionary(301583)._CN), Color.white), 0.5f);
                }
                // Level, Exp and the five stats are copied; Rank, Pos and skills are left
                // unchanged.
                newData.Level = soulInfo.Level;
                newData.Exp = soulInfo.Exp;
                newData.Hp = soulInfo.Hp;
                newData.Mp = soulInfo.Mp;
                newData.Attack = soulInfo.Attack;
                newData.PhyDef = soulInfo.PhyDef;
                newData.MagDef = soulInfo.MagDef;
                var panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
                if (null != panel)
                {
                    panel.SetSoulBtnInfo(index);
                }
            }
            else if (gcc.RetType == 5)
            {
                // RetType 5 does nothing unless PlayerPanel exists.
                if (null != UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel))
                {
                    PlayerPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) as PlayerPanel;
                    // An empty list turns the previous toggle back on, shows a tip and returns,
                    // which skips the common refresh below.
                    if (gcc.soulsList.Count <= 0)
                    {
                        panel.lastToggle.value = true;
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301596)._CN, Color.red);
                        return;
                    }
                    // lastToggle is set to toggle 3 before the souls are shown, so a later empty
                    // reply returns to it.
                    panel.lastToggle = panel.GetToggle(3);
					panel.ShowSoul(gcc.soulsList);
                }

            }

            // Common tail for every RetType that did not return early.
            var spanel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
            if (null != spanel)
            {
                spanel.UpdatePanel();
            }
            SkillBtnInMain.UpdateSoulBtnIcon();
            Singleton<SoulManager>.Instance.CalSoulRedDotsPos();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.kError);
        }
    }

    /// <summary>
    /// 刷新sould
    /// </summary>
    /// <param name="isClick"></param>
    private void SoulCopyRefresh(bool isClick)
    {
        // SoulPower comes from the config entry for the current FightSoulId; with no entry,
        // SoulPower keeps its old value. Callers rely on FightSoulId still holding the soul being
        // refreshed.
        SoulBase sb = Config.GetSoulBase(Singleton<SoulManager>.Instance.FightSoulId);
        if (sb != null)
        {
            Singleton<SoulManager>.Instance.SoulPower = Singleton<SoulManager>.Instance.GetSoulFightPowerMax(sb);
        }

        // The soul copy refreshes only when the scene is a copy instance and that copy is a soul
        // copy; isClick is set before Refresh reads it.
        if (SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance
            && CopySceneManager.Instance.IsSoulCopy())
        {
            Singleton<SoulCopy>.Instance.isClick = isClick;
            Singleton<SoulCopy>.Instance.Refresh();
        }
    }

    /// <summary>
    /// 协议：GCRetSoulUpgradeSkill(3030)
    /// </summary>
    /// <param name="packet">协议包</param>
    public void GCRetSoulUpgradeSkillHandle(Packet packet)
    {
        try
        {
            GCRetSoulUpgradeSkill gcc = packet.mObject as GCRetSoulUpgradeSkill;
            // SoulIndex and SkillIndex index straight into SoulsInfo and SkillList.
            SoulData data = Singleton<SoulManager>.Instance.SoulsInfo[gcc.SoulIndex];
            int oldSkillId = data.SkillList[gcc.SkillIndex];
            SkillBase sb = Config.GetSkillBase(oldSkillId);
            // The old skill's config is read before its id is replaced, and its first skillLevel
            // entry picks which tip is shown at the end.
            bool skillLevelUp=sb.skillLevel[0] > 0;
            data.SkillList[gcc.SkillIndex] = gcc.SkillId;
            //更新魂技能界面
            SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
            if (null != panel)
            {
                panel.UpdatePanel();
            }
            //更新技能看板
            if (data.Pos == 100)
            {
                Singleton<HeroSkillManager>.Instance.SoulSkillList[gcc.SkillIndex] = gcc.SkillId;
                Singleton<HeroSkillManager>.Instance.SetupSoulSkill(gcc.SkillIndex, gcc.SkillId);
            }

            // The equipped skill list is refreshed whether or not the soul is fighting.
            Singleton<HeroSkillManager>.Instance.RefeshEquipSkillList();

            //是否神通升级还是天赋升级
            if (skillLevelUp)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301526)._CN, Color.green);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301595)._CN, Color.green);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.kError);
        }
    }

    /// <summary>
    /// 协议：GCRetSoulUpgradeAttr(3037)
    /// </summary>
    /// <param name="packet">协议包</param>
    public void GCRetSoulUpgradeAttrHandle(Packet packet)
    {
        try
        {
            GCRetSoulUpgradeAttr gcc = packet.mObject as GCRetSoulUpgradeAttr;
            // The packet lists are copied into plain arrays for the attribute panel.
            int[] attrValueList = new int[gcc.attrValueCount];
            for (int i = 0; i < gcc.attrValueCount; ++i)
            {
                attrValueList[i] = gcc.attrValueList[i];
            }
            int[] ciritiveTypeList = new int[gcc.ciritiveTypeCount];
            for (int i = 0; i < gcc.ciritiveTypeCount; ++i)
            {
                ciritiveTypeList[i] = gcc.ciritiveTypeList[i];
            }

            // When the two counts differ, the result is dropped with no tip and no confirm
            // request.
            if (gcc.attrValueCount != gcc.ciritiveTypeCount)
            {
                return;
            }

            //更新魂界面
            SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
            // With the soul panel shown, the panel handles the raise result; otherwise a confirm
            // request with 0 is sent straight away.
            if (null != panel && panel.IsShown == true)
            {
                SoulAttrPanel soulAttrPanel = panel.GetAttrPanel();
                soulAttrPanel.OnHandleRaiseResult(gcc.SoulIndex, attrValueList, ciritiveTypeList);
                Singleton<SoulManager>.Instance.CalCulateSoulCultivate();

                panel.UpdateRedDots();
            }
            else
            {
                Singleton<SoulManager>.Instance.AskSoulCheckUpgradeAttrConfirm(0);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.kError);
        }
    }

    /// <summary>
    /// 协议：GCRetSoulCheckUpgradeAttr(3035)
    /// </summary>
    /// <param name="packet">协议包</param>
    public void GCRetSoulAttrConfirmHandle(Packet packet)
    {
        try
        {
            GCRetSoulCheckUpgradeAttr gcc = packet.mObject as GCRetSoulCheckUpgradeAttr;

            // attrValueList is read in a fixed order: 0 Attack, 1 Hp, 2 Mp, 3 PhyDef, 4 MagDef, so
            // it needs at least five entries.
            SoulData data = Singleton<SoulManager>.Instance.SoulsInfo[gcc.SoulIndex];
            data.Attack = gcc.attrValueList[0];
            data.Hp = gcc.attrValueList[1];
            data.Mp = gcc.attrValueList[2];
            data.PhyDef = gcc.attrValueList[3];
            data.MagDef = gcc.attrValueList[4];

            //更新魂界面
            SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
            // The soul data above is always updated, but cultivation is recalculated and red dots
            // refreshed only while the soul panel is shown.
            if (null != panel && panel.IsShown == true)
            {
                SoulAttrPanel soulAttrPanel = panel.GetAttrPanel();
                soulAttrPanel.OnHandleConfirmResult(gcc.SoulIndex);
                Singleton<SoulManager>.Instance.CalCulateSoulCultivate();
                panel.UpdateRedDots();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.kError);
        }
    }

    /// <summary>
    /// 协议：GCRetActiveSoul(3023)
    /// </summary>
    /// <param name="packet">协议包</param>
    public void GCRetActiveSoulHandle(Packet packet)
    {
        try
        {
            GCRetActiveSoul gcc = packet.mObject as GCRetActiveSoul;
            // A positive RetCode activates the current FightSoulId on the local player and -1
            // reverts it; zero and other negative codes change nothing.
            if (gcc.RetCode > 0)
            {
                // ChangeSoul uses the FightSoulId already stored, so it must be set by earlier
                // soul data.
                SoulManager.ChangeSoul(Singleton<SoulManager>.Instance.FightSoulId, PersonControl.Instance, 0, 1.0f);
                Singleton<SoulManager>.Instance.IsInSouling = true;
                Singleton<HeroSkillManager>.Instance.RefeshEquipSkillList();
                Singleton<SoulManager>.Instance.SoulPower = gcc.BasePower;
                Singleton<SoulManager>.Instance.ResetCDTime();
                if (SoulCopyControl.Instance != null)
                {
                    SoulCopyControl.Instance.ShowFirstSoulSkill();
                }
                //魂副本的情况
                if (CopySceneManager.Instance.IsSoulCopy())
                {
                    Singleton<SoulCopy>.Instance.isClick = true;
                    Singleton<SoulCopy>.Instance.Refresh();
                }
            }
            else if (gcc.RetCode == -1)
            {
                SoulManager.ResumeSoul(PersonControl.Instance);
                Singleton<SoulManager>.Instance.IsInSouling = false;
                Singleton<HeroSkillManager>.Instance.RefeshEquipSkillList();
                Singleton<SoulManager>.Instance.SoulPower = gcc.BasePower;
                Singleton<SoulManager>.Instance.ResetCDTime();
                // On reverting, the soul button gets a fixed 20 as its cooldown.
                SkillBtnInMain.SetSoulBtnCd(20f);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.kError);
        }
    }

    /// <summary>
    /// Applies another player's soul activation or reversion; the local player's own change arrives
    /// through GCRetActiveSoul instead.
    /// </summary>
    public void GCBroadcastActiveSoulHandle(Packet packet)
    {
        try
        {
            GCBroadcastActiveSoul gcc = packet.mObject as GCBroadcastActiveSoul;
            if (gcc.PlayerId != PersonControl.Instance.playerId)
            {
                SpritePlayer sp = Singleton<SpriteManager>.Instance.GetCharObjControl(gcc.PlayerId);
                if (null != sp)
                {
                    // A positive SoulId transforms that player; zero or less reverts them.
                    if (gcc.SoulId > 0)
                    {
                        SoulManager.ChangeSoul(gcc.SoulId, sp);
                    }
                    else
                    {
                        SoulManager.ResumeSoul(sp);
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.kError);
        }
    }

    /// <summary>
    /// 请求魂升阶协议(3028)
    /// </summary>
    public void GCRetSoulRankHandle(Packet packet)
    {
        try
        {
            // The direct cast throws InvalidCastException on a wrong packet type, and only
            // UnityException is caught here.
            GCRetSoulRank msg = (GCRetSoulRank)packet.mObject;
            SoulData data = Singleton<SoulManager>.Instance.SoulsInfo[msg.SoulIndex];
            int soulIndex = msg.SoulIndex;
            int oldRank = data.Rank;
            int newRank = msg.RankSoulData.Rank;

            // The five old values are saved before the overwrite, in the same index order as
            // newAttri, so SetRankValue can compare them pair by pair.
            int[] oldAttri = new int[5];
            int[] newAttri = new int[5];
            //旧属性
            oldAttri[0] = data.Attack;
            oldAttri[1] = data.Hp;
            oldAttri[2] = data.Mp;
            oldAttri[3] = data.PhyDef;
            oldAttri[4] = data.MagDef;
            //升阶后刷新魂在魂界面显示
            data.Rank = msg.RankSoulData.Rank;
            data.Level = msg.RankSoulData.Level;
            data.Exp = msg.RankSoulData.Exp;
            data.Hp = msg.RankSoulData.Hp;
            data.Mp = msg.RankSoulData.Mp;
            data.Attack = msg.RankSoulData.Attack;
            data.PhyDef = msg.RankSoulData.PhyDef;
            data.MagDef = msg.RankSoulData.MagDef;

            //新属性
            newAttri[0] = data.Attack;
            newAttri[1] = data.Hp;
            newAttri[2] = data.Mp;
            newAttri[3] = data.PhyDef;
            newAttri[4] = data.MagDef;

            // The soul panel is told about the new rank through a static call, whether or not it
            // is open.
            SoulPanel.OnSoulRank(data, msg.SoulIndex);

            SoulRankPanel rankPanel = UIControl.GetPanel<SoulRankPanel>(Panels.SoulRankPanel);
            // The rank panel is created on demand through Init and then fetched again before use.
            if (null == rankPanel)
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.SoulRankPanel);
                rankPanel = UIControl.GetPanel<SoulRankPanel>(Panels.SoulRankPanel);
            }
            rankPanel.SetRankValue(soulIndex, oldRank, newRank, oldAttri, newAttri);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.kError);
        }
        finally
        {

        }
    }

    /// <summary>
    /// 协议：GCRetSoulDefencePos(3032)
    /// </summary>
    /// <param name="packet">协议包</param>
    public void GCRetSoulDefencePosHandle(Packet packet)
    {
        try
        {
            GCRetSoulDefencePos msg = (GCRetSoulDefencePos)packet.mObject;
            // Exactly 32 entries are copied, so both activePosList and DefencePosLevel must hold
            // at least 32.
            for (int i = 0; i < 32; ++i)
            {
                Singleton<SoulManager>.Instance.DefencePosLevel[i] = msg.activePosList[i];
            }
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 301530, Color.green);
            //更新魂界面
            SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
            // Levels are stored even when the panel is hidden; only the defence view refresh
            // depends on it being shown.
            if (null != panel && panel.IsShown == true)
            {
                panel.RefreshDefencePanel();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.kError);
        }
        finally
        {

        }
    }

}
