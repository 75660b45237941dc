/*
 * Handles server replies and broadcasts about fabao: activation, info queries, level-up or
 * evolution, the displayed fabao, skill activation or level-up, and other players' fabao changes.
 * Init registers each message ID with its handler. SetPlayerFabaoInfo is the shared step used by
 * activation, info and level-up replies. It stores a Msg_FabaoInfo on a player sprite found
 * through SpriteManager, rebuilds the model when the shown ID changes and copies the skill list
 * into the player's skill ID array. Most replies signal success with RetCode 0, but the activation
 * reply uses a positive FabaoId; error text comes from NetModuleError or from the config
 * dictionary.
 */
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class FabaoModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Single shared instance on which Init registers the handlers.
    /// </summary>
    public static FabaoModelHandle instance = new FabaoModelHandle();

    public override void Init()
    {
        /*
         * 法宝消息回应
         */

        //激活法宝
        this.RegisterHandle(MessageID.GCActiveFabaoRet, GCActiveFabaoHanedle);

        //获取法宝信息
        this.RegisterHandle(MessageID.GCGetFabaoInfoRet, GCGetFabaoInfoRetHandle);

        //法宝升级、法宝进化
        this.RegisterHandle(MessageID.GCFabaoLevelUpOrEvolutionRet, GCFaoLevelUpOrEvolutionRetHandle);

        //法宝显示消息
        this.RegisterHandle(MessageID.GCFabaoShowRet, GCFabaoShowRetHandle);

        // 广播玩家法宝改变
        this.RegisterHandle(MessageID.GCBroadcastFabao, GCBroadcastFabaoHandle);

        // 法宝技能激活/升级
        this.RegisterHandle(MessageID.GCActiveOrLevelUpFabaoSkillRet, GCActiveOrLevelUpFabaoSkillRetHandle);
    }


    /// <summary>
    /// 激活法宝回应数据
    /// </summary>
    /// <param name="packet"></param>
    public void GCActiveFabaoHanedle(Packet packet)
    {
        GCActiveFabaoRet msg = packet.mObject as GCActiveFabaoRet;

        // Activation has no RetCode check here: a FabaoId above zero marks success, and anything
        // else is ignored without a tip.
        if (msg.FabaoInfo.FabaoId > 0)
        {
            //法宝激活成功
            SetPlayerFabaoInfo(PersonControl.Instance.playerId, msg.FabaoInfo);

            // The tip text is the dictionary entry formatted with the activated fabao's name from
            // its config row.
            FabaoBase fb = Config.GetFabaoBase(msg.FabaoInfo.FabaoId);
            string tips = string.Format(string.Format(Config.GetDictionary(7055)._CN, fb.fabaoName));
            TipsManager.SetTips(TipsSystemType.FloatWordTips, tips, Color.white);
        }
    }

    public void GCGetFabaoInfoRetHandle(Packet packet)
    {
        GCGetFabaoInfoRet msg = packet.mObject as GCGetFabaoInfoRet;
        // The guide controller, when it exists, receives every info reply before RetCode is
        // checked.
        if (NewPlayerGuideControl.Instance != null)
        {
            NewPlayerGuideControl.Instance.AddFakeFabao(msg);
        }

        // Positive codes are errors shown through NetModuleError. With -1 and the player panel
        // present, the panel's last toggle is switched on and a fixed tip is shown. Other negative
        // codes do nothing.
        if (msg.RetCode > 0)
        {
            //错误
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(msg.RetCode,
                NetModuleError.ErrorType.GameError), Color.red);
        }
        else if (msg.RetCode == -1 && null != UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel))
        {
            PlayerPanel playerpanel = UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) as PlayerPanel;
            playerpanel.lastToggle.value = true;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301413)._CN, Color.red);
        }


        //设置法宝信息
        if (msg.RetCode == 0)
        {
            // When the sprite is a PersonControl, the info goes through SetPlayerFabaoInfo. For
            // any other player the info is only stored and shown in the player panel, so no model
            // is rebuilt and the skill array is not filled.
            SpritePlayer sp = SHJXCORE.Singleton<SpriteManager>.Instance.GetPlayerData(msg.PlayerId);
            if (sp is PersonControl)
            {
                //如果是自己，更新数据，关闭弹出窗口
                SetPlayerFabaoInfo(msg.PlayerId, msg.FabaoInfo);
            }
            else if (sp != null)
            {
                sp.FabaoInfo = msg.FabaoInfo;

                //显示UI界面显示法宝信息
                PlayerPanel playerpanel = UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) as PlayerPanel;
                if (playerpanel != null)
                {
                    playerpanel.lastToggle = playerpanel.GetToggle(2);   //设置子面板
                    playerpanel.ShowFabao( msg.FabaoInfo );
                }
            }
        }       
    }

    /// <summary>
    /// 设置玩家法宝
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="fabao"></param>
    private void SetPlayerFabaoInfo( int playerId,Msg_FabaoInfo fabao)
    {
        // A player ID unknown to SpriteManager, or a null fabao, leaves everything unchanged.
        SpritePlayer player = SHJXCORE.Singleton<SpriteManager>.Instance.GetPlayerData(playerId);

        if (player == null)
        {
            return;
        }

        //设置法宝信息
        if (fabao != null)
        {
            // The model is recreated only when there was no previous info or ShowId differs, so
            // repeated updates with the same ShowId keep the existing object.
            if (player.FabaoInfo == null || player.FabaoInfo.ShowId != fabao.ShowId)
            {
                //显示id不一样，重刷法宝模型
                player.CreateFabaoObj( fabao.ShowId );
            }

            player.FabaoInfo = fabao;

            // The skill array is replaced by a new one sized to skillListCount. For example, three
            // skills give a 3-element array filled from GetSkillList(0), (1) and (2).
            player.fabaoSkillIDArray = new int[fabao.skillListCount];
            for (int i = 0; i < fabao.skillListCount; ++i)
            {
                player.fabaoSkillIDArray[i] = fabao.GetSkillList(i);
            }
        }
    }

    /// <summary>
    /// 返回法宝进阶升级
    /// </summary>
    /// <param name="packet"></param>
    private void GCFaoLevelUpOrEvolutionRetHandle(Packet packet)
    {
        GCFabaoLevelUpOrEvolutionRet msg = packet.mObject as GCFabaoLevelUpOrEvolutionRet;

        if (msg.RetCode == 0)
        {
            // Player data is updated before the UI, so the panels read the new values. Failures
            // get no tip in this handler.
            SetPlayerFabaoInfo(PersonControl.Instance.playerId, msg.FabaoInfo);

            FabaoPanel panel = UIControl.GetPanel<FabaoPanel>(Panels.FabaoPanel);

            // Panels are touched only if the fabao panel exists and IsShown is true; otherwise
            // only the player data changes.
            if (null != panel && panel.IsShown)
            {
                FabaoAttrPanel attrPanel = panel.GetFabaoAttrPanel();
                FabaoSkillPanel_New skillPanel = panel.GetFabaoSkillPanel();

                // An IsDouble above zero is passed to the result tip as true.
                attrPanel.TipLevelUpOrEvolutionResult(msg.FabaoInfo.FabaoId, msg.IsDouble > 0);

                //刷新UI界面
                attrPanel.RefreshFabaoLevelUI(msg.FabaoInfo);
                skillPanel.RefreshFabaoSkillInfo(msg.FabaoInfo.FabaoId);
            }
        }
    }
        
    /// <summary>
    /// 返回法宝显示数据
    /// </summary>
    /// <param name="packet"></param>
    private void GCFabaoShowRetHandle(Packet packet)
    {
        try
        {
            GCFabaoShowRet msg = packet.mObject as GCFabaoShowRet;

            if (msg.RetCode == 0)
            {
                // On success, something happens only when ShowId changes. The stored ShowId is
                // set, the model rebuilt, the show panel refreshed if it exists, and a tip shown.
                // A repeat of the current ID is silent.
                if (PersonControl.Instance.FabaoInfo.ShowId != msg.FabaoId)
                {
                    PersonControl.Instance.FabaoInfo.ShowId = msg.FabaoId;
                    PersonControl.Instance.CreateFabaoObj(msg.FabaoId);

                    if (FabaoShowPanel.Instance != null)
                    {
                        FabaoShowPanel.Instance.RefreshCurrentShowItem(msg.FabaoId);
                    }

                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301414)._CN, Color.green);
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(msg.RetCode,
                    NetModuleError.ErrorType.GameError), Color.red);
            }
        }
        catch (UnityException ex)
        {
            // Only UnityException is caught here; other exceptions propagate to the caller.
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// 广播玩家法宝改变
    /// </summary>
    /// <param name="packet"></param>
    private void GCBroadcastFabaoHandle(Packet packet)
    {
        GCBroadcastFabao msg = packet.mObject as GCBroadcastFabao;

        try
        {
            // The broadcast is ignored when FabaoId is zero or less or the player is not among
            // SpriteManager's other players. Otherwise only the model is rebuilt and FabaoInfo is
            // left as it was.
            if (msg.FabaoId > 0 && SHJXCORE.Singleton<SpriteManager>.Instance.HasOtherPlayer(msg.PlayerId))
            {
                SpritePlayer otherPlayer = SHJXCORE.Singleton<SpriteManager>.Instance.GetOtherPlayer(msg.PlayerId);
                otherPlayer.CreateFabaoObj(msg.FabaoId);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Log);
        }
    }

    /// <summary>
    /// 返回法宝技能激活/升级
    /// </summary>
    /// <param name="packet"></param>
    private void GCActiveOrLevelUpFabaoSkillRetHandle(Packet packet)
    {
        GCActiveOrLevelUpFabaoSkillRet msg = packet.mObject as GCActiveOrLevelUpFabaoSkillRet;
        if (msg.RetCode == 0)
        {
            int index = msg.Index;

            // msg.Index selects the slot in the local player's skill array, which
            // SetPlayerFabaoInfo sized from the fabao's skill list. The static skill panel handler
            // is then given the new skill ID.
            PersonControl.Instance.fabaoSkillIDArray[index] = msg.FabaoSkillId;

            FabaoSkillPanel_New.OnSkillLevelUpHandle(index, msg.FabaoSkillId);
        }
        else
        {
            //错误
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(msg.RetCode,
                NetModuleError.ErrorType.GameError), Color.red);
        }
    }
}
