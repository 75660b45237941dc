/*
 * Drives robot sprites such as player copies, sculptures and gang trucks. setRobotType must be
 * called before Init, because Init reads the type. For sculpture, truck and defence robots, Init
 * loads the NPC row, applies its model size and marks the robot as functional. setType maps the
 * robot type to a display type. LateUpdate calls DoTalk when the player comes within 1 unit, and
 * only sculpture NPCs open a panel.
 */
using System;
using static GameDefines;
using SHJXCORE;
using SqlConfig;
using UnityEngine;
using selnero.item;
using selnero.message;
using selnero.mission;
using selnero.player;
using selnero.shop;
using selnero.temple;
using selnero.copy;
using SHJX_CORE;

public class NpcRobot : SpritePlayer
{	
	public int charId  = -1;
	
	private bool bInTrigger = false;
    /// <summary>
    /// Read by Init, setType and DoTalk, so it must be set before Init.
    /// </summary>
    private robotType _robotType;

    /// <summary>
    /// 是否有功能NPC
    /// </summary>
    private bool bHasFunc = false;

    /// <summary>
    /// Facing captured in Init.
    /// </summary>
    private int Rotation;
	
    public void setRobotType(robotType type)
    {
        _robotType = type;
    }

    public robotType getRobotType()
    {
        return _robotType;
    }
	
    private NpcBase npcBase;
	
    public NpcBase GetNpcTbl()
    {
        return npcBase;
    }
	
    public override void Init(int tblId)
    {
        base.Init(tblId);
        RoleType = GameDefines.RoleType_Enemy;
        Rotation = System.Convert.ToInt32(this.GetDirection());
		
        if (_robotType == robotType.sculpture_Npc || _robotType == robotType.gangTruck
        	|| _robotType == robotType.gangDefenceNpc)
        {
            //Npc资源id统一为npc表了
            npcBase = Config.GetNpcBase(tblId);
            // The row counts as functional when its first function entry is 0 or more; the model
            // size is applied only in that case.
            if (null != npcBase && npcBase.function[0] >= 0)
            {
                if (null != npcBase)
                {
                    this.SetScale(npcBase.modelSize);
                }
                bHasFunc = true;
            }
        }
        
        setType();
    }
	
    public void setType()
    {	
        // Robot types not listed here, such as gangDefenceNpc, keep whatever CharacterType the
        // base set.
        if (_robotType == robotType.player)
        {
            CharacterType = CharType.EnemyPlayer;
        }
        else if (_robotType == robotType.gangTruck)
        {
            CharacterType = CharType.PassiveEnemyNpc;
        }
        else if (_robotType == robotType.sculpture_Npc || _robotType == robotType.sculpture_Player
            || _robotType == robotType.hirePlayer)
        {
            CharacterType = CharType.RobotNpc;
        }
    }
	
    void LateUpdate()
    {
        updateEventList();
        if (bHasFunc && null != PersonControl.Instance)
        {
            // Talk fires once when the player comes within 1 unit and re-arms only beyond 1.5. For
            // example, walking from 0.8 to 1.2 units does not talk again.
            if (MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(), GetPosition()) < 1f && !bInTrigger)
            {
                bInTrigger = true;
                DoTalk();
            }
            else if (MathUtility.CalcDistance2D(PersonControl.Instance.GetPosition(), GetPosition()) > 1.5f && bInTrigger)
            {
                bInTrigger = false;
            }
        }
    }
	
    public void DoTalk()
    {
        if (_robotType == robotType.sculpture_Npc && null != npcBase)
        {
            // Opens the panel by the table id, passing this robot's character name.
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenPanelOnRunIntoNpc(npcBase.id, charName); 
        }
    }
}
