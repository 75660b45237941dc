/*
 * Receives server battle and boss packets and applies them to the scene and UI. Init binds each
 * MessageID to a handler through RegisterHandle. Each handler casts packet.mObject to its message
 * type and, for character messages, finds the sprite through SpriteManager by object type and id
 * before applying damage, revival, skill, status, speed or countdown changes. Positions and speeds
 * arrive in hundredths and are scaled by 0.01f. Boss handlers update WorldBossDataModel or
 * WildBossMgr and open or close result, damage-list and death panels through UIControl's
 * PanelManager, while PersonControl.Instance.playerId is used to pick out the local player.
 */
using UnityEngine;

using selnero.message;
using System.Linq;
using System;
using ValvaLor;
using SHJXCORE;
using static GameDefines;

public class BattleModelHandle : BaseNetHandlel
{




    /// <summary>
    /// Shared instance created when the class is first used; the bindings made by Init belong to
    /// whichever instance Init is called on.
    /// </summary>
    public static BattleModelHandle instance = new BattleModelHandle();

    public BattleModelHandle()
    {
        
    }


    // 初始化时添加监听事件
    public override void Init()
    {
        // 角色收到伤害
        RegisterHandle(MessageID.GCDamageDetail, BackDamageHandle);
        // 角色收到复活
        RegisterHandle(MessageID.GCResurgenceRet, BackResurgenceHandle);
        // 角色技能开始
        RegisterHandle(MessageID.GCSkillStart, BackSkillStartHandle);
        // 角色动作停止
        RegisterHandle(MessageID.GCMotionEmpty, BackMotionEmptyHandle);
        // API 6.0.1 ADD:怪物脱战
        RegisterHandle(MessageID.GCGiveupPursuit, BackGCGiveupPursuitHandle);
        // API 6.0.1 ADD:切换PK状态
        RegisterHandle(MessageID.GCChangePKMode, BackGCChangePKModeHandle);
        // API 8.4.4 ADD:打断技能吟唱
        RegisterHandle(MessageID.GCBreakSkill, BackGCBreakSkill);
        // API 6.0.1 ADD:玩家状态改变
        RegisterHandle(MessageID.GCStatusChanged, BackGCStatusChangedHandle);
		// 移动速度增加
        RegisterHandle(MessageID.GCSpeedDetail, BackSpeedDetail);
        // gc通知读条倒计时
        RegisterHandle(MessageID.GCTimeCountDown, OnTimeCountDownHandle);
        // 收到说话
        RegisterHandle(MessageID.GCPaoPao, OnPaoPaoHandle);

        // GCDamageList goes to the handler that refreshes WorldBossDataModel, while GCWBDamageList
        // on the next binding goes to the one in the wild-boss region that sets WildBossMgr state,
        // so match these by message type rather than by handler name.
        RegisterHandle(MessageID.GCDamageList, OnWorldBossDamageListHandle);

        RegisterHandle(MessageID.GCWBDamageList, OnGCWorldBossDamageListHandle);

        RegisterHandle(MessageID.GCWildBossResultRet, OnGCWildBossResultHandel);

        // GCWorldBossInfo stores boss info and refreshes the killer display on the copy-scene
        // panel, not only on a boss death.
        RegisterHandle(MessageID.GCWorldBossInfo, OnWorldBossDeadHandle);

        RegisterHandle(MessageID.GCWorldBossResultRet, OnWorldBossResultHandle);

        RegisterHandle(MessageID.GCFindWorldBossRet, OnFindWorldBossResultHandle);

        RegisterHandle(MessageID.GCBeKillByWorldBoss, OnBeKillByWorldBossHandle);

        RegisterHandle(MessageID.GCAskReliveInBossSceneRet, OnAskReliveInBossSceneRetHandle);

        //同步世界BOSS血量信息
        RegisterHandle(MessageID.GCSyncBossHp, OnSyncBossHp);

    }

    /// <summary>
    /// Closes the damage list, hides the other second-level panels, then fills and shows the
    /// wild-boss result panel; OnWorldBossResultHandle follows the same steps for the world-boss
    /// result.
    /// </summary>
    private void OnGCWildBossResultHandel(Packet packet)
    {
        GCWildBossResultRet msg = packet.mObject as GCWildBossResultRet;
        if (msg != null)
        {
            DamageListPanel dmgPanel = UIControl.Instance.PanelManager.GetPanel(Panels.DamageListPanel) as DamageListPanel;
            if (dmgPanel != null)
            {
                dmgPanel.UnLoad(Panels.DamageListPanel);
            }

            //积分面板 
            WildBossResultPanel newPanel = UIControl.Instance.PanelManager.GetPanel(Panels.WildBossResultPanel) as WildBossResultPanel;
            // Runs before the result panel is created or shown, and receives the result panel's
            // name.
            UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.WildBossResultPanel);

            if (newPanel == null)
            {
                // The panel is not loaded yet, so UIControl.Init creates it and it is fetched
                // again before setInfo and Show.
                UIControl.Instance.Init(UIControl.SecendLevelUIType.WildBossResultPanel);
                newPanel = UIControl.Instance.PanelManager.GetPanel(Panels.WildBossResultPanel) as WildBossResultPanel;
                newPanel.setInfo(msg);
                newPanel.Show(true);
            }
            else
            {
                newPanel.setInfo(msg);
                newPanel.Show(true);
            }

        }
    }

    /// <summary>
    /// 角色收到伤害
    /// </summary>
    /// <param name="packet"></param>
    public void BackDamageHandle(Packet packet)
    {
        GCDamageDetail msg = packet.mObject as GCDamageDetail;
        // A receiver not present in SpriteManager drops the whole packet, including the hit-back
        // and loading-break steps below.
        SpritePlayer recvSprite = SpriteManager.Instance.GetCharObjControl(msg.RecvType, msg.RecvId);
        if(null == recvSprite){
            return;
        }
        // Only damage to the local player records the attacker and HitBack value in AIControl and,
        // if the progress bar is visible, calls CheckBreakLoading(true).
        if(recvSprite.playerId == PersonControl.Instance.playerId)
        {
            AIControl.PutIntoHitBackList(msg.SendId, msg.SendType, msg.HitBack);
            ProgressBar loading = UIControl.GetPanel(Panels.ProgressBar) as ProgressBar;
            if(null != loading && loading.IsShown)
            {
                loading.CheckBreakLoading(true);
            }
        }


        // A survivor (for example HpCurrentHp 120) gets a queued DAMAGE event stamped with the
        // packet time; at 0 or below the hit is applied at once through Hit with the sender
        // sprite.
        if(msg.HpCurrentHp > 0)
        {
            recvSprite.PushEventToList((int)ACTION_EVENT_TYPE.DAMAGE, msg.SendId, msg.SendType, 
                                            msg.SkillId, (uint)packet.mHeader.mStamp, msg.HpCurrentHp, msg.HpModification, msg.SkilFlag, 0);
        }
        else
        {
            // The sender is looked up only in this branch and is passed as found, including null
            // when it is not in SpriteManager.
            SpritePlayer sendSprite = SpriteManager.Instance.GetCharObjControl(msg.SendType, msg.SendId);
            recvSprite.Hit(msg.HpCurrentHp, msg.HpModification, msg.SkilFlag, sendSprite, msg.SkillId);
        }
    }

    /// <summary>
    /// 角色收到复活
    /// </summary>
    /// <param name="packet"></param>
    public void BackResurgenceHandle(Packet packet)
    {
        GCResurgenceRet msg = packet.mObject as GCResurgenceRet;
        // RetCode 0 means success; any other code is shown as a red floating tip.
        if (msg.RetCode == 0)
        {
            SpritePlayer person = SpriteManager.Instance.GetPlayerData(msg.PlayerId);
            if (person != null)
            {
                // Position comes in hundredths, so PosX 12345 places the player at 123.45; HP and
                // MP are passed unscaled.
                person.Relive(msg.PosX * 0.01f, msg.PosY * 0.01f, msg.PosZ * 0.01f, msg.CurHp, msg.CurMp);
                // Called after a successful Relive whenever the player is found.
                SoulManager.Instance.SetFullData();
            }
        }
        else
        {
            // If the dictionary lookup throws a UnityException, the raw code is shown instead and
            // the error is logged.
            try
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
            }
            catch (UnityException e)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, msg.RetCode.ToString(), Color.red);
                LogManager.Log(e.ToString(), LogType.ERROR);
            }
        }
    }

    /// <summary>
    /// 角色动作停止
    /// </summary>
    /// <param name="packet"></param>
    public void BackMotionEmptyHandle(Packet packet)
    {
        GCMotionEmpty msg = packet.mObject as GCMotionEmpty;
        int charType = msg.CharType;
        SpritePlayer sprite = SpriteManager.Instance.GetCharObjControl(msg.CharType, msg.CharId);
        if (null == sprite)
        {
            return; // 进不去场景的时候会接到这个协议
        }
		
        // All current actions stop before the sprite is moved to the server position.
        sprite.StopAllAction();
        // Server coordinates are scaled from hundredths; GetTerrainY writes the adjusted position
        // back into pos before MoveTo.
        Vector3 pos = new Vector3(msg.CharPos.PosX, msg.CharPos.PosY, msg.CharPos.PosZ) * 0.01f;
        Utility.GetTerrainY(pos, out pos);
        sprite.MoveTo(pos);
    }

    /// <summary>
    /// 角色使用技能开始
    /// </summary>
    /// <param name="packet"></param>
    public void BackSkillStartHandle(Packet packet)
    {
        GCSkillStart msg = packet.mObject as GCSkillStart;
        SpritePlayer sprite = SpriteManager.Instance.GetCharObjControl(msg.CharType, msg.CharId);
        if (null != sprite)
        {
			try
			{
				// The dummy's running skill is stopped at once, while the new skill is applied
				// later through the delayed delegate.
				if(null != sprite.dummyPlayer)
				{
                    sprite.dummyPlayer.ForceStopSkill(0);                    
				}
				// The try block covers the stop and the scheduling call; the delegate passes 1 as
				// the delay.
				ValvaLorTools.DelayInvoke(delegate()
				{
                    // When the delegate runs, it returns if the sprite is null or has the dizzy
                    // status bit, so a stun that arrives during the delay cancels the cast.
                    if (sprite != null && sprite.IsOnStatus(GameDefines.ROLE_STATUS_POS_DIZZ)
                        || sprite == null)
                    {
                        return;
                    }
					
					sprite.SetBCTarget(msg.TargetType, msg.TargetId);
					
					// UsingSkillID is set before Skill is called with the same skill id and
					// target.
					sprite.UsingSkillID = msg.SkillId;
					sprite.Skill(msg.TargetId, msg.TargetType, msg.SkillId);
                }, 1);
			}
			catch(Exception e)
			{
				LogManager.Log(e.ToString(), LogType.ERROR);	
			}
        }
    }
    /**
     * API 6.0.1 ADD
     * GC_GIVEUP_PURSUIT = 1202;
    */
    public void BackGCGiveupPursuitHandle(Packet packet)
    {
        GCGiveupPursuit msg = packet.mObject as GCGiveupPursuit;
        int objType = msg.ObjType;
        SpritePlayer sprite = SpriteManager.Instance.GetCharObjControl(msg.ObjType, msg.MonsterId);
        if (null == sprite)
        {
            return;
        }
        // Only monsters are reset; pets, bosses and other types are left unchanged.
        switch (objType)
        {
            case (int)ObjType.OT_MONSTER:
                {
                    // A monster leaving pursuit loses its attack info and skill base id (both set
                    // to -1) and its AI returns to idle.
                    NpcEnemy npc = (NpcEnemy)(sprite);
                    npc.SetAttackInfo(-1);
                    npc.setSkillBaseId(-1);
                    npc.dummyPlayer.setAiStatus(AiStatus.AS_IDLE);
                    break;
                }
            case (int)ObjType.OT_PET:
                {
                    break;
                }
            case (int)ObjType.OT_BOSS:
                {
                    break;
                }
            default:
                {
                    break;
                }
        }
    }

    /**
     * API 6.0.1 ADD
     * GC_CHANGE_PKMODE = 1417;
     */
    public void BackGCChangePKModeHandle(Packet packet)
    {

        GCChangePKMode msg = packet.mObject as GCChangePKMode;
        HeroPkManager.ChangePkMode(msg.Mode);

    }


    /**
    * GC_BREAK_SKILL = 1206; 
    */

    public void BackGCBreakSkill(Packet packet)
    {
        GCBreakSkill msg = packet.mObject as GCBreakSkill;
        // Packets without a player id are ignored.
        if (!msg.HasPlayerID)
            return;

        // The local player's own breaks are ignored here; only other players are handled.
        if (msg.HasPlayerID && msg.PlayerID != PersonControl.Instance.playerId)
        {
            SpritePlayer sprite = SpriteManager.Instance.GetPlayerData(msg.PlayerID);
            // The skill is cleared only when SkillbaseID is positive and matches the dummy's
            // current SkillID, so a break for a skill the player has already changed does nothing.
            if (null != sprite && msg.SkillbaseID > 0 && msg.SkillbaseID == sprite.dummyPlayer.SkillID)
            {
                sprite.dummyPlayer.Skill = -1;
            }
        }
    }

    /*API 6.0.1 ADD
     * Gc_STATUS_CHANGED = 3003;
    */

    public void BackGCStatusChangedHandle(Packet packet)
    {
        // Only UnityException is caught and logged; other exceptions leave the handler.
        try
        {
            GCStatusChanged msg = packet.mObject as GCStatusChanged;
            int Status = msg.Status;
            int Modified = msg.Modified;
            int objId = msg.ObjId;
            int objType = msg.ObjType;
            SpritePlayer sprite = SpriteManager.Instance.GetCharObjControl(objType, objId);
            if (sprite != null)
            {
                // The status data list is copied to an array and passed with the raw Status and
                // Modified values.
                sprite.SetStatus(Status, Modified, msg.statusDataList.ToArray());
            }
        }
        catch (UnityException err)
        {
            LogManager.Log(err.ToString(), LogType.ERROR);
        }
    }
    /**
     *GC_SPEED_DETAIL = 3004;
     */
    public void BackSpeedDetail(Packet packet)
    {
        GCSpeedDetail msg = packet.mObject as GCSpeedDetail;
        // Speed arrives in hundredths, so CurSpeed 350 logs and sets 3.5.
        LogManager.Log("Speed Change , ID:" + msg.CharId + " , Speed:" + msg.CurSpeed * 0.01f);

        // The sprite is reached through its GameObject; if no object matches the id and type,
        // nothing changes.
        GameObject go = GameUtility.GetGameObjByPlayerID(msg.CharId, msg.CharType);
        if (null == go)
        {
            return;	
        }
        SpritePlayer pc = go.transform.GetComponent<SpritePlayer>();
        pc.speed = msg.CurSpeed * 0.01f;
    }

    /**
     * GC_SKILL_COUNTDOWN_START = 1212; 
     */
    /// <summary>
    /// 读条倒计时
    /// </summary>
    /// <param name="packet"></param>
    public void OnTimeCountDownHandle(Packet packet)
    {
        GCTimeCountDown msg = packet.mObject as GCTimeCountDown;
        SpritePlayer sprite = null;
        int objID = msg.FromId;
        // Type 4 is looked up as an NPC or monster, 6 as the local or another player, and 7 as a
        // robot; any other type leaves sprite null and nothing is set.
        switch (msg.FromType)
        {
            case 4: //npc或者怪物
                sprite = SpriteManager.Instance.GetNpcEnemy(objID);
                break;
            case 6: //主角与其他玩家
                // The local player is checked by id first; other players are fetched only if
                // HasOtherPlayer confirms them.
                if(objID == PersonControl.Instance.playerId)
                {
                    sprite = PersonControl.Instance;
                }
                else if(SpriteManager.Instance.HasOtherPlayer(objID))
                {
                    sprite = SpriteManager.Instance.GetOtherPlayer(objID);
                }
                break;
            case 7: //机器人
                sprite = SpriteManager.Instance.GetRobot(objID);
                break;
        }

        if (null != sprite)
            sprite.SetTimeCountDown(msg.Time);
    }

    private void OnPaoPaoHandle(Packet packet)
    {
        GCPaoPao msg = packet.mObject as GCPaoPao;
        if (msg != null)
        {
            // The whole message is passed to SpriteManager.ShoutOut.
            SHJXCORE.Singleton<SpriteManager>.Instance.ShoutOut(msg);
        }
    }

    #region 野外boss
    private void OnGCWorldBossDamageListHandle(Packet packet)
    {
        GCWBDamageList msg = packet.mObject as GCWBDamageList;
        if (msg != null)
        {
            // canyu is set to true before the damage list panel is shown.
            SHJXCORE.Singleton<WildBossMgr>.Instance.canyu = true;
            WorldBossDamageList.ShowPanel(msg);
        }
    }
    #endregion
    private void OnWorldBossDamageListHandle(Packet packet)
    {
        GCDamageList msg = packet.mObject as GCDamageList;
        if(msg != null)
        {
            WorldBossDataModel.Instance.RefreshDamageList(msg);
        }
    }

    private void OnWorldBossDeadHandle(Packet packet)
    {
        GCWorldBossInfo msg = packet.mObject as GCWorldBossInfo;

        if(msg != null)
        {
            WorldBossDataModel.Instance.setBossInfo(msg);
            
            CopyScenePanel copyScenePanel = UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;

            if(copyScenePanel != null && copyScenePanel.worldBoss != null)
            {
                copyScenePanel.worldBoss.RefreshBossKillerInfo();
            }
            
        }
    }

    private void OnSyncBossHp(Packet packet)
    {
        GCSyncBossHp msg = packet.mObject as GCSyncBossHp;

        // A boss not present in SpriteManager is ignored; otherwise its curHp is overwritten with
        // the server value.
        NpcEnemy enemy = SHJXCORE.Singleton<SpriteManager>.Instance.GetNpcEnemy(msg.BossId);
        if(enemy != null)
        {
            enemy.curHp = msg.CurHp;
        }

    }

    private void OnWorldBossResultHandle(Packet packet)
    {
        GCWorldBossResultRet msg = packet.mObject as GCWorldBossResultRet;
        if (msg != null)
        {
            DamageListPanel dmgPanel = UIControl.Instance.PanelManager.GetPanel(Panels.DamageListPanel) as DamageListPanel;
            if(dmgPanel != null)
            {
                dmgPanel.UnLoad(Panels.DamageListPanel);
            }

            //积分面板 
            WorldBossResultPanel newPanel = UIControl.Instance.PanelManager.GetPanel(Panels.WorldBossResultPanel) as WorldBossResultPanel;
            UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.WorldBossResultPanel);

            if (newPanel == null)
            { 
                UIControl.Instance.Init(UIControl.SecendLevelUIType.WorldBossResultPanel);
                newPanel = UIControl.Instance.PanelManager.GetPanel(Panels.WorldBossResultPanel) as WorldBossResultPanel;
                newPanel.setInfo(msg);
                newPanel.Show(true);
            }
            else
            {
                newPanel.setInfo(msg);
                newPanel.Show(true);
            }
                     
        }
    }

    //查找野外BOSS返回
    private void OnFindWorldBossResultHandle(Packet packet)
    {
        GCFindWorldBossRet msg = packet.mObject as GCFindWorldBossRet;
        if (msg != null)
        {
            // RetCode 1 starts a route to the boss, 0 shows a fixed dictionary tip, and any other
            // code does nothing.
            if (msg.RetCode == 1)
            {
                //为角色寻找野外boss

                //先中断寻路
                MinPathFinding.Instance.BreakFindWay();

                //常量表对应的传送点id
                Constant constant = Config.GetConstant("relive_worldboss");
                if (constant != null)
                {
                    // constant2 of the relive_worldboss constant is used as the scene NPC id to
                    // travel to.
                    int teleportID = constant.constant2;
                    //通过传送点找到传送点对应的
                    SceneNpcInfo sceneNpcInfo = Config.GetSceneNpcInfo(teleportID);
                    if (sceneNpcInfo != null)
                    {
                        // Routes from the current scene to the NPC's scene and id using the GO
                        // execution type; the position argument is Vector3.zero.
                        MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID, sceneNpcInfo.sceneId, PathFindingType.CNpc, (int)ExecutingType.GO, sceneNpcInfo.id, Vector3.zero);
                    }
                }
            }
            else if (msg.RetCode == 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(310000)._CN, Color.red);
            }
        }
    }

    //击杀玩家返回
    private void OnBeKillByWorldBossHandle(Packet packet)
    {
        GCBeKillByWorldBoss msg = packet.mObject as GCBeKillByWorldBoss;

        // The death info is stored in WorldBossDataModel before the death panel is created and
        // shown.
        WorldBossDataModel.Instance.curDeathInfo = msg;
        
        //close all sec
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
        //add death panel
        UIControl.Instance.Init(UIControl.SecendLevelUIType.DeathPanelInBossScene);

        DeathPanelInBossScene deathPanel = UIControl.Instance.PanelManager.GetPanel(Panels.DeathPanelInBossScene) as DeathPanelInBossScene;

        deathPanel.Show(true);
        
    }

    private void OnAskReliveInBossSceneRetHandle(Packet packet)
    {
        GCAskReliveInBossSceneRet msg = packet.mObject as GCAskReliveInBossSceneRet;
        // A zero RetCode shows nothing here; any other code is shown as a red tip.
        if(msg.RetCode != 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red);
        }
    }
}
