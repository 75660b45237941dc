/*
 * Builds the scene objects for players, robot players, friendly and harvest NPCs, monsters,
 * air-wall obstacles and UI preview models, using network character records and config rows. Most
 * creators follow the same path: they make an empty logic GameObject, add a collider and a
 * controller component, and set position, rotation and stats. They then ask
 * ResourceManager.CreateGameObjectAsync for the visual model. The load callback parents that model
 * under the logic object with an identity local transform and links a DummyPlayer or UI component
 * back to the controller. Server positions and speeds arrive as integers and are scaled down by
 * 0.01, and NPC and monster creators finish by calling CreateModelEffects to attach extras from
 * parallel config arrays.
 */
using System;
using UnityEngine;
using selnero.message;
using SHJXCORE;

/// @class ResUtil
/// @brief 资源工具类
public class ResUtil
{
    /// <summary>
    /// Selects which named child GetSkinnedMesh looks up. Default and Weapon_Mesh have no case
    /// there, and CreateModelEffects passes Default to Utility.ChangeMaterial.
    /// </summary>
    public enum MeshType
    {
        Default,
        Role_Mesh,
        Wing_Mesh,
        Fabao_Mesh,
        Ride_Mesh,
        Weapon_Mesh,
    }

    static ResourceManager.CreateObjectCallback _modelCreateCB;

    #region CreatePlayer
    
    // 职业性别对应的模型id
    private static int GetPlayerModelID(int processionId, int sexId)
    {
        // Packs profession and sex into one key as profession*10+sex. For example, profession 2
        // with sex 1 gives 21, which maps to model 2. Any pair not in the table, such as
        // profession 5 or sex 2, falls through to the default and returns -1, and callers pass
        // that straight to the resource loader.
        int id = processionId * 10 + sexId;
        int modelId = -1;
        switch (id)
        {
            case 10: modelId =  1; break;    // 战士 - 男
            case 11: modelId =  5; break;    // 战士 - 女
            case 20: modelId =  6; break;    // 刺客 - 男
            case 21: modelId =  2; break;    // 刺客 - 女
            case 30: modelId =  3; break;    // 战女 - 男
            case 31: modelId =  7; break;    // 战女 - 女
            case 40: modelId =  8; break;    // 战法 - 男
            case 41: modelId =  4; break;    // 战法 - 女
            default: break;
        }
        return modelId;
    }

    // staticDataLoading界面职业模型id
    private static int GetPlayerLoginModelID(int processionId, int sexId)
    {
        // Uses the same key packing as GetPlayerModelID but maps to the separate set of models
        // used when CreateUIModel is asked for the role panel. For example, profession 3 with sex
        // 0 gives key 30 and model 93. Unknown pairs return -1.
        int id = processionId * 10 + sexId;
        int modelId = -1;
        switch (id)
        {
            case 10: modelId = 91; break;    // 战士 - 男
            case 11: modelId = 95; break;    // 战士 - 女
            case 20: modelId = 96; break;    // 刺客 - 男
            case 21: modelId = 92; break;    // 刺客 - 女
            case 30: modelId = 93; break;    // 战女 - 男
            case 31: modelId = 97; break;    // 战女 - 女
            case 40: modelId = 98; break;    // 战法 - 男
            case 41: modelId = 94; break;    // 战法 - 女
            default: break;
        }
        return modelId;
    }

    /// Create self player
    /// 
    ///
    static public SpritePlayer CreateMainPlayer(ref Msg_CharInfo charInfo)
    {
        try
        {
            // Server coordinates are integers in hundredths of a unit, so PosX 12345 becomes
            // 123.45. The Y from the message is then replaced by the terrain height at that XZ
            // point.
            Vector3 Pos = new Vector3(charInfo.PosX, charInfo.PosY, charInfo.PosZ) * 0.01f;
            Pos.y = Utility.GetTerrainY(Pos);
            // Only the yaw from Orientation is used, in degrees about the Y axis.
            Quaternion rotation = Quaternion.Euler(new Vector3(0, charInfo.Orientation, 0));

            // The logic object carries control, collision and identity, and the load callback
            // attaches the visual model under it later. The controller is therefore returned
            // before its model is necessarily in place.
            GameObject logicObj = new GameObject(charInfo.Name);
            // 角色碰撞盒
            CharacterController charContrl = logicObj.AddComponentEx<CharacterController>();
            // The local player's controller gets zero radius, while other players, robots and
            // monsters here use 0.5.
            charContrl.radius = 0f;      // 碰撞盒 半径
            charContrl.center = Vector3.up;			        // 碰撞盒 中心
            charContrl.height = 2f;                         // 碰撞盒 高度
            charContrl.slopeLimit = 45f;  // 碰撞盒 最大坡角
            charContrl.stepOffset = 0.3f;                   // 碰撞盒 可跨越障碍
            logicObj.AddComponentEx<AIControl>() ;
            PersonControl p = logicObj.AddComponentEx<PersonControl>();
            // Registers the new controller as the global local-player instance. The load callback
            // reads PersonControl.Instance rather than capturing p, so the model goes to whichever
            // instance is current when the callback runs.
            PersonControl.Instance = p;
            logicObj.layer = LayerMask.NameToLayer("Model");
            p.SetPosition(Pos);
			// Runs after SetPosition, so the height correction works on the placed position.
			Utility.AdjustYAxis((SpritePlayer)p);
            p.SetRotation(rotation);
            // Init(-1) runs before the identity fields below are filled in.
            p.Init(-1);
            p.CharacterType = GameDefines.CharType.PlayerSelf;
            p.guid = charInfo.PlayerGuid;
            p.m_nOid = charInfo.CharId;
            p.playerId = charInfo.CharId;
            // MoveSpeed is also in hundredths, so 600 becomes 6.0.
            p.speed = charInfo.MoveSpeed * 0.01f;
            p.fightCamp = charInfo.FightCamp;

            /// 角色模型
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(
                GetPlayerModelID(charInfo.ModelId, charInfo.SexId),
                (tblId, obj, param) =>
                {
                    // The loader hands the created model back as obj. A null obj is ignored,
                    // leaving the character with no visual model.
                    if (null != obj)
                    {
                        GameObject modelObj = obj as GameObject;
                        if (PersonControl.Instance != null)
                        {
                            // The DummyPlayer on the model points back at the controller, and the
                            // controller keeps it as dummyPlayer, so each side can reach the
                            // other. Debug is switched on here for the local player's dummy only.
                            DummyPlayer dummy = modelObj.AddComponentEx<DummyPlayer>();
                            PersonControl.Instance.dummyPlayer = dummy;
                            PersonControl.Instance.dummyPlayer.SetDebug(true);
                            dummy.PlayerObj = PersonControl.Instance;
                            Transform parent = modelObj.transform;
                            // Parenting with an identity local transform makes the model follow
                            // the logic object exactly. The layer is then applied to the model so
                            // it matches the logic object's "Model" layer.
                            parent.parent = PersonControl.Instance.transform;
                            parent.localPosition = Vector3.zero;
                            parent.localScale = Vector3.one;
                            parent.localRotation = Quaternion.identity;
                            Utility.SetLayer(parent, LayerMask.NameToLayer("Model"));
                            // The name board is re-bound to the model's transform once the model
                            // exists.
                            PersonControl.Instance.ReBindNameBoradForDummy(dummy.transform);
                        }
                        else
                        {
                            // With no current local player, the loaded model is deleted rather
                            // than left in the scene unparented.
                            SpriteManager.DeleteGameObject(modelObj);
                        }
                    }
                }, null, logicObj.transform);
            // Returns the instance registered above. Both handlers below log and return null.
            return PersonControl.Instance;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
            return null;
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
            return null;
        }
    }

    /// Create Player Other
    ///
    static public SpritePlayer CreateOtherPlayer(ref Msg_CharInfo charInfo)
    {
        try
        {
            // Uses the same scaling and terrain height as CreateMainPlayer; the NavMesh sample
            // below then refines the point.
            Vector3 Pos = new Vector3(charInfo.PosX, charInfo.PosY, charInfo.PosZ) * 0.01f;
            Pos.y = Utility.GetTerrainY(Pos);
            Quaternion rotation = Quaternion.Euler(new Vector3(0, charInfo.Orientation, 0));

            GameObject logicObj = new GameObject(charInfo.Name);
            // 角色碰撞盒
            CharacterController charContrl = logicObj.AddComponentEx<CharacterController>();
            charContrl.radius = 0.5f;      // 碰撞盒 半径
            charContrl.center = Vector3.up;			        // 碰撞盒 中心
            charContrl.height = 2f;                         // 碰撞盒 高度
            charContrl.slopeLimit = 45f;  // 碰撞盒 最大坡角
            charContrl.stepOffset = 0.3f;                   // 碰撞盒 可跨越障碍

            SpritePlayer p = logicObj.AddComponentEx<SpritePlayer>();
            p.m_nOid = charInfo.CharId;

            NavMeshHit hit;
            // Snaps the spawn point to the nearest NavMesh point within 5 units on any area (mask
            // -1). If no point is found, the raw position is used and an error is logged.
            if (NavMesh.SamplePosition(Pos, out hit, 5.0f, -1))
            {
                p.SetPosition(hit.position);
            }
            else
            {
                p.SetPosition(Pos);
                LogManager.Log("NavMesh.SamplePosition() fail! pos:" + Pos, LogType.Error);
            }
            // Unlike CreateMainPlayer, Init runs after positioning and before rotation.
            p.Init(-1);
            p.SetRotation(rotation);
            p.CharacterType = GameDefines.CharType.PlayerSelf;
            logicObj.layer = LayerMask.NameToLayer("Model");
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(
                GetPlayerModelID(charInfo.ModelId, charInfo.SexId),
                (tblId, obj, param) =>
                {
                    if (null != obj)
                    {
                        GameObject modelObj = obj as GameObject;
                        // p is captured by the callback. Unity's overloaded null check makes this
                        // false once the controller has been destroyed, in which case the loaded
                        // model is deleted instead of attached.
                        if (null != p)
                        {
                            DummyPlayer dummy = modelObj.AddComponentEx<DummyPlayer>();
                            p.dummyPlayer = dummy;
                            dummy.PlayerObj = p;
                            Transform parent = modelObj.transform;
                            parent.parent = p.transform;
                            parent.localPosition = Vector3.zero;
                            parent.localScale = Vector3.one;
                            parent.localRotation = Quaternion.identity;
                            Utility.SetLayer(parent, LayerMask.NameToLayer("Model"));
                            // Notifies the controller that its model is attached, before the name
                            // board is re-bound.
                            p.OnGameObjectAsyncFinish();
                            p.ReBindNameBoradForDummy(dummy.transform);
                        }
                        else
                        {
                            SpriteManager.DeleteGameObject(modelObj);
                        }
                    }
                }, null, logicObj.transform);
            return p;
        }
        catch (UnityException e)
        {
            // Only UnityException is caught here, so other exception types propagate to the
            // caller.
            LogManager.Log(e.ToString(), LogType.Log);
        }
        // Reached only when a UnityException was caught.
        return null;
    }

    /// Create UI Player
    /// 修改 使用资源预加载
    public static GameObject CreateUIModel(int professionId, int sexId, string layer, bool bAddDummyPlayer, bool bCreateRolePanel = false)
    {
        try
        {
            // obj
            GameObject uiObj = new GameObject(string.Format("model_{0}_{1}", professionId, sexId));
            // TweenPosition is added disabled, so the UI can move the model later by enabling it.
            TweenPosition tp = uiObj.AddComponentEx<TweenPosition>();   // 模型倾斜UI
            tp.enabled = false;

            // layer is a layer name, and the model's children receive the same layer in the
            // callback.
            uiObj.layer = LayerMask.NameToLayer(layer);

            // model
            int modelId = -1;
            // The role-creation panel uses the login model table, while every other caller uses
            // the in-game table.
            if(bCreateRolePanel)
            {
                modelId = GetPlayerLoginModelID(professionId, sexId);
            }
            else
            {
                modelId = GetPlayerModelID(professionId, sexId);
            }
            
            // UI模型资源异步加载
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(
                modelId,
                (tblId, obj, param) =>
                {
                    if (null != obj)
                    {
                        GameObject modelObj = obj as GameObject;
                        // uiObj is captured; if it is destroyed before the model arrives, the
                        // model is deleted.
                        if(null != uiObj)
                        {
                            // Both components are added to every UI model, and DummyUI is added
                            // only when bAddDummyPlayer is set.
                            modelObj.AddComponentEx<AE_Host>();
                            modelObj.AddComponentEx<AnimEventInvalid>();

                            if (bAddDummyPlayer)
                            {
                                modelObj.AddComponentEx<DummyUI>();
                            }
                            Transform modelTrans = modelObj.transform;
                            // The model takes uiObj's layer, which was set from the layer name
                            // before the load was requested.
                            modelTrans.parent = uiObj.transform;
                            modelTrans.localPosition = Vector3.zero;
                            modelTrans.localScale = Vector3.one;
                            modelTrans.localRotation = Quaternion.identity;
                            Utility.SetLayer(modelTrans, uiObj.layer);
                        }
                        else
                        {
                            SpriteManager.DeleteGameObject(modelObj);
                        }
                    }
                }, null, uiObj.transform);
            // Returns the empty container at once; its model child appears when the load callback
            // runs.
            return uiObj;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        // Reached only after an exception has been logged.
        return null;
    }

    #endregion

    #region CreateNPC
    /// Create Player Mirage      

    static public SpritePlayer CreateMiragePlayer(ref Msg_CharInfo charInfo)
    {
        try
        {
			// Robots are grouped under the scene's NPC-friend object, so nothing is built when
			// that object is missing.
			if (null == SingletonObject<SceneManager>.Instance.mNPCFriendObject)
            {
                return null;
            }
            
            int modelId = charInfo.ModelId;
            int sexId = charInfo.SexId;
            int charId = charInfo.CharId;
            // Positions use the same hundredths scaling, and rotation keeps only yaw.
            Vector3 Pos = new Vector3(charInfo.PosX, charInfo.PosY, charInfo.PosZ) * 0.01f;
            Quaternion rotation = Quaternion.Euler(0, charInfo.Orientation, 0);
            string name = charInfo.Name;
            int level = charInfo.Lv;
            int maxHp = charInfo.MaxHP;
            GameObject logicObj = new GameObject(name);
            // The message's RobotType integer is cast directly to robotType.
            robotType type = (robotType)charInfo.RobotType;
            NpcBase npcBase = null;
            int sculptureId = -1;
            // Player-like robots use the player model table, with ModelId taken as the profession,
            // and leave npcBase null. NPC-like robots read an NpcBase row by ModelId and take its
            // monster name, leaving sculptureId at -1. Types not listed leave both unset.
            switch (type)
            {
                case robotType.player:
                case robotType.sculpture_Player:
				case robotType.hirePlayer:          // 雇佣玩家
					sculptureId = GetPlayerModelID(modelId, sexId);
					break;
                case robotType.sculpture_Npc:
                case robotType.gangTruck:      // 运镖车
                    npcBase = Config.GetNpcBase(charInfo.ModelId);
                    logicObj.name = npcBase.monsterName;
                    break;
                case robotType.gangDefenceNpc:
                    npcBase = Config.GetNpcBase(charInfo.ModelId);
                    logicObj.name = npcBase.monsterName;
                    // Records each defence NPC's char id in the gang manager's list. The Contains
                    // check stops a repeat spawn of the same id from adding it twice.
                    if (!GangManager.Instance.GangDefenceNpcCharId.Contains(charId))
                    {
                        GangManager.Instance.GangDefenceNpcCharId.Add(charId);
                    }
                    break;
            }
            if (null != logicObj)
            {
                CharacterController charContrl = logicObj.AddComponentEx<CharacterController>();
                charContrl.radius = 0.5f;      // 碰撞盒 半径
                charContrl.center = Vector3.up;			        // 碰撞盒 中心
                charContrl.height = 2f;                         // 碰撞盒 高度
                charContrl.slopeLimit = 45f;  // 碰撞盒 最大坡角
                charContrl.stepOffset = 0.3f;                   // 碰撞盒 可跨越障碍
                if (type == robotType.gangTruck)
                {
                    // The escort cart overrides the standard capsule with radius 3 and a center
                    // moved 1 unit along Z at ground height.
                    charContrl.radius = 3f;          // 运镖马车模型半径
                    charContrl.center = new Vector3(0f, 0f, 1f);	 // 运镖马车   
                }
                NpcRobot player = logicObj.AddComponentEx<NpcRobot>();
                player.setRobotType(type);
                // Statues go on the "NPC" layer and all other robots on "Model".
                if (type == robotType.sculpture_Npc || type == robotType.sculpture_Player)  // 雕像
                {
                    logicObj.layer = LayerMask.NameToLayer("NPC");
                }
                else
                {
                    logicObj.layer = LayerMask.NameToLayer("Model");
                }
                NavMeshHit hit;
                // Applies the same 5-unit NavMesh snap as CreateOtherPlayer, with the same
                // fallback and error log.
                if (NavMesh.SamplePosition(Pos, out hit, 5.0f, -1))
                {
                    player.SetPosition(hit.position);
                }
                else
                {
                    player.SetPosition(Pos);
                    LogManager.Log("NavMesh.SamplePosition() fail! pos:" + Pos, LogType.Error);
                }
                player.CharacterType = GameDefines.CharType.RobotNpc;
                // Init receives ModelId, and careerId below is also set from ModelId.
                player.Init(charInfo.ModelId);
                // 加入机器人群编组下 
                player.SetParent(SingletonObject<SceneManager>.Instance.mNPCFriendObject.transform);
                player.careerId = modelId;
                player.m_nOid = charId;
                player.sexId = sexId;
                player.RoleType = (int)GameDefines.RoleType.GhostNpc;
                player.maxhp = maxHp;
                player.charName = name;
                player.level = level;
                // The name board must exist before SetNameBoard is called on it, so
                // CreateNameBoard comes first.
                player.CreateNameBoard();
                player.nameBoard.SetNameBoard(name, string.Empty, player.CharacterType);
                player.SetRotation(rotation);
                player.speed = charInfo.MoveSpeed * 0.01f;
                player.fightCamp = charInfo.FightCamp;
                // 机器人NPC模型创建
                if (type == robotType.gangTruck || type == robotType.gangDefenceNpc || type == robotType.sculpture_Npc)
                {
                    SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(npcBase.modelResID, (tblId, obj, param) =>
                    {
                        if (null != obj)
                        {
                            GameObject modelObj = obj as GameObject;
                            if (null != logicObj)
                            {
                                modelObj.transform.parent = logicObj.transform;
                                modelObj.transform.localPosition = Vector3.zero;
                                modelObj.transform.localScale = Vector3.one;
                                modelObj.transform.localRotation = Quaternion.identity;

                                DummyPlayer dmyPlayer = modelObj.AddComponentEx<DummyPlayer>();
                                // TargetObj points each robot's dummy at the current local player.
                                dmyPlayer.TargetObj = PersonControl.Instance;
                                player.dummyPlayer = dmyPlayer;
                                dmyPlayer.PlayerObj = player;

                                player.ReBindNameBoradForDummy(dmyPlayer.transform);
                            }
                            else
                            {
                                SpriteManager.DeleteGameObject(modelObj);
                            }
                        }
                    }, null, logicObj.transform);
                }
                else
                {
                    SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(sculptureId, (tblId, obj, param) =>
                    {
                        if (null != obj)
                        {
                            GameObject modelObj = obj as GameObject;
                            if (null != logicObj)
                            {
                                modelObj.transform.parent = logicObj.transform;
                                modelObj.transform.localPosition = Vector3.zero;
                                modelObj.transform.localScale = Vector3.one;
                                modelObj.transform.localRotation = Quaternion.identity;

                                DummyPlayer dmyPlayer = modelObj.AddComponentEx<DummyPlayer>();
                                dmyPlayer.TargetObj = PersonControl.Instance;
                                player.dummyPlayer = dmyPlayer;
                                dmyPlayer.PlayerObj = player;

                                player.ReBindNameBoradForDummy(dmyPlayer.transform);
                            }
                            else
                            {
                                SpriteManager.DeleteGameObject(modelObj);
                            }
                        }
                    }, null, logicObj.transform);
                }
                // Returns the robot without waiting on its model load.
                return player;
            }
            else
            {
                LogManager.Log("Player Load Error: " + charInfo.ModelId, LogType.Log);
            }
        }
        catch (UnityException e)
        {
            // Both handlers log at the ordinary Log level and fall through to return null.
            LogManager.Log("Player Load Error: " + e, LogType.Log);
        }
        catch (Exception e)
        {
            LogManager.Log("Player Load Error: " + e, LogType.Log);
        }
        return null;
    }

    #endregion

    #region Create Friend NPC
    public static CNpc CreateFriendNPC(int id, int charId, Transform parent, Vector3 pos, int rot, long gangId)
    {
        try
        {
            // A missing NpcBase row skips creation and returns null.
            NpcBase npcBase = Config.GetNpcBase(id);
            if (null != npcBase)
            {
                GameObject logicObj = new GameObject(npcBase.monsterName);
                // Friendly NPCs get a trigger capsule instead of a CharacterController, so the
                // capsule reports overlaps without blocking other colliders.
                CapsuleCollider capsuleCollider = logicObj.AddComponentEx<CapsuleCollider>();
                capsuleCollider.center = Vector3.up;
                capsuleCollider.radius = 0.5f;
                capsuleCollider.height = 2f;
                capsuleCollider.isTrigger = true;
                capsuleCollider.direction = 1;		// y-axis
                CNpc npcFriend = logicObj.AddComponentEx<CNpc>();
                npcFriend.m_nItemID = id;
                npcFriend.modelId = id;
                npcFriend.m_nOid = charId;
                // The tag "NpcTaskState" is set both here and on the NPCs built by CreateGrowNpc.
                npcFriend.gameObject.tag = "NpcTaskState";
                npcFriend.SetParent(parent);
                npcFriend.SetPosition(pos);
				// The height adjustment happens after SetPosition and before rotation and scale.
				Utility.AdjustYAxis((SpritePlayer)npcFriend);
                npcFriend.SetRotation(rot);
                npcFriend.SetScale(npcBase.modelSize);
                logicObj.name = npcBase.monsterName;
                npcFriend.level = npcBase.lv;
                npcFriend.Init(id);
                logicObj.layer = LayerMask.NameToLayer(GameDefines.LayerNPC);      
                npcFriend.CreateNameBoard();
                // Registers the NPC with the sequence manager once it is configured and its name
                // board exists, but before its model load has been requested.
                ValvaLor.SequenceManager.Instance.RTCreateCondition(npcFriend);
                // 异步加载模型
                SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(npcBase.modelResID, (tblId, obj, param) =>
                {
                    if (null != obj)
                    {
                        GameObject modelObj = obj as GameObject;
                        if (null != logicObj)
                        {
                            modelObj.transform.parent = logicObj.transform;
                            modelObj.transform.localPosition = Vector3.zero;
                            modelObj.transform.localRotation = Quaternion.identity;
                            modelObj.transform.localScale = Vector3.one;
                            DummyPlayer dmyPlayer = modelObj.AddComponentEx<DummyPlayer>();
                            modelObj.AddComponentEx<AnimEventInvalid>();
                            npcFriend.dummyPlayer = dmyPlayer;
                            dmyPlayer.PlayerObj = npcFriend;
                            // The dummy records the config id, and the model's layer is made to
                            // match logicObj's layer.
                            dmyPlayer.modelId = id;
                            Utility.SetLayer(dmyPlayer.transform, logicObj.layer);
                            // The gang effect is applied only after the model exists and is
                            // linked.
                            GangManager.Instance.SetGangDaZuoEffect(npcFriend, id);
                            npcFriend.ReBindNameBoradForDummy(dmyPlayer.transform);
                        }
                        else
                        {
                            SpriteManager.DeleteGameObject(modelObj);
                        }
                    }
                }, null, logicObj.transform);
                // Effects are requested straight after the model load starts, so they may run
                // before the model is attached. Case 9 in CreateModelEffects goes through the
                // async queue for this reason.
                CreateModelEffects(npcFriend, logicObj.layer, npcBase.effectType, 
                    npcBase.effectPos, npcBase.effectResId, npcBase.sex);
                return npcFriend;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        return null;
    }
    #endregion

    #region Create Enemy NPC
    public static NpcEnemy CreateEnemyNPC(int id, int charId, int MaxHP, int HP,Transform parent, 
        Vector3 pos, int rot, long gangId,int level,int modelReplaceId = -1)
    {
        try
        {
            // A positive modelReplaceId selects a different MonsterBase row for name, stats,
            // scale, model and effects, while Init and dmyPlayer.modelId still receive id. For
            // example, id 1001 with modelReplaceId 2002 takes 2002's row but is initialised as
            // 1001. A missing row leaves monsterBase null; the next line then throws
            // NullReferenceException, which the UnityException handler does not catch.
            MonsterBase monsterBase = Config.GetMonsterBase(modelReplaceId > 0 ? modelReplaceId : id);
            GameObject logicObj = new GameObject(monsterBase.monsterName);
            CharacterController charContrl = logicObj.AddComponentEx<CharacterController>();
            charContrl.radius = 0.5f;      // 碰撞盒 半径
            charContrl.center = Vector3.up;			        // 碰撞盒 中心
            charContrl.height = 2f;                         // 碰撞盒 高度
            charContrl.slopeLimit = 45f;  // 碰撞盒 最大坡角
            charContrl.stepOffset = 0.3f;                   // 碰撞盒 可跨越障碍
            NpcEnemy enemy = logicObj.AddComponentEx<NpcEnemy>();
            enemy.SetParent(parent);
            enemy.SetPosition(pos);
			Utility.AdjustYAxis((SpritePlayer)enemy);
            enemy.SetRotation(rot);
            enemy.SetScale(monsterBase.modelSize);
            enemy.m_nOid = charId;
            
            // 属性
            enemy.attack = monsterBase.pattack;
            enemy.defence = monsterBase.pdefense;
            // skillId is a config string that DConfig turns into an int array.
            enemy.skillIdArr = DConfig.GetIntArray(monsterBase.skillId);
            enemy.level = level;
            // HP, MaxHP and level come from the caller, not from the config row.
            enemy.curHp = HP;
            enemy.maxhp = MaxHP;
            enemy.gangId = gangId;
            // Config speed is in hundredths, so 350 gives 3.5.
            enemy.speed = monsterBase.speed/100f;
            enemy.Init(id);
            logicObj.layer = LayerMask.NameToLayer(GameDefines.LayerEnemy);
       
            enemy.CreateNameBoard();
            // BirthPoint is the pos passed in, without the Y adjustment applied to the enemy's own
            // position above.
            enemy.BirthPoint = pos;

            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(monsterBase.modelResID, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    GameObject modelObj = obj as GameObject;
                    if(null != logicObj)
                    {
                        modelObj.transform.parent = logicObj.transform;
                        modelObj.transform.localPosition = Vector3.zero;
                        modelObj.transform.localRotation = Quaternion.identity;
                        modelObj.transform.localScale = Vector3.one;
                        DummyPlayer dmyPlayer = modelObj.AddComponentEx<DummyPlayer>();
                        enemy.dummyPlayer = dmyPlayer;
                        dmyPlayer.PlayerObj = enemy;
                        Utility.SetLayer(modelObj.transform, logicObj.layer);
                        dmyPlayer.modelId = id;
                        // The dummy stores both the original id and the replacement id.
                        dmyPlayer.replaceModeId = modelReplaceId;
                        enemy.ReBindNameBoradForDummy(dmyPlayer.transform);
                    }
                    else
                    {
                        SpriteManager.DeleteGameObject(modelObj);
                    }
                }
            }, null, logicObj.transform);
            // Monster effect fields are strings that DConfig splits into arrays, whereas NpcBase
            // supplies arrays directly.
            CreateModelEffects(enemy, logicObj.layer,
                               DConfig.GetIntArray(monsterBase.effectType),
                               DConfig.GetStringArray(monsterBase.effectPos),
                               DConfig.GetIntArray(monsterBase.effectResId),
                               monsterBase.sex);
            // Registers the enemy with the sequence manager last, after the effects are requested.
            ValvaLor.SequenceManager.Instance.RTCreateCondition(enemy);
            return enemy;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        return null;
    }
    #endregion

    #region CreateAirDoor 空气墙
    public static AirDoorControl CreateAirDoor(int id, Transform parent)
    {
        try
        {
            // A missing Obstacle row returns null.
            Obstacle airDoor = Config.GetObstacle(id);
            if (null != airDoor)
            {
                GameObject doorControl = new GameObject();
                doorControl.name = "Door";
                AirDoorControl airWall = doorControl.AddComponent<AirDoorControl>();
                airWall.SetParent(parent);
                // modelPos is in hundredths as well, so (500, 0, 250) becomes (5, 0, 2.5).
                // modelOri goes to SetRotation, and the whole row goes to SetInfo.
                airWall.SetPosition(new Vector3(airDoor.modelPos[0], airDoor.modelPos[1], airDoor.modelPos[2]) * 0.01f);
                airWall.SetRotation(airDoor.modelOri);
                airWall.SetInfo(airDoor);
                return airWall;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        return null;
    }
    /// <summary>
    /// Builds a chain of NavMeshObstacle balls along the line from pos1 to pos2 and groups them
    /// under one "AirBalls" object, which is returned to the caller.
    /// </summary>
    public static GameObject CreateNavMeshObstacle(Obstacle airDoor, Transform parent,float height = 5.0f)
    {
        //空气墙 障碍物
        Vector3 startPos = new Vector3(airDoor.pos1[0],airDoor.pos1[1],airDoor.pos1[2]) * 0.01f;
        Vector3 endPos = new Vector3(airDoor.pos2[0], airDoor.pos2[1], airDoor.pos2[2]) * 0.01f;
        // radius is in thousandths, unlike the positions, which are in hundredths; 500 gives 0.5.
        float radius = airDoor.radius / 1000f;
        float x = endPos.x - startPos.x;
        float z = endPos.z - startPos.z;
        // The length is horizontal only. Y differences between pos1 and pos2 are ignored, and
        // every ball uses startPos.y.
        double lenDest = Math.Sqrt(x * x + z * z);
        int count = 0 ;
        GameObject airBall = new GameObject();
        airBall.transform.parent = parent;
        airBall.name = "AirBalls";

        // One ball per radius of length, rounded up, so a 10-unit line with radius 0.5 gives 20.
        // The loop then adds airDoor.num extra balls.
        count = (int)Math.Ceiling((double)lenDest / radius);
        for (int i = 0; i < count + airDoor.num; i++)
        {
            GameObject go = new GameObject();
            // Each ball gets its own model load. go is declared inside the loop, so each callback
            // attaches to its own ball.
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(airDoor.modelResId, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    GameObject modelObj = obj as GameObject;
                    if (null != go)
                    {
                        modelObj.transform.parent = go.transform;
                        modelObj.transform.localPosition = Vector3.zero;
                        modelObj.transform.localRotation = Quaternion.identity;
                        modelObj.transform.localScale = Vector3.one;
                        Utility.SetLayer(modelObj.transform, go.layer);
                    }
                    else
                    {
                        SpriteManager.DeleteGameObject(modelObj);
                    }
                }
            }, null, go.transform);

            go.name = "AirBall";
            go.transform.parent = airBall.transform;
            // Ball i is placed (i-1) steps of x/count and z/count from startPos.
            go.transform.position = new Vector3(startPos.x + (i - 1) * x / count,
                startPos.y, startPos.z + (i - 1) * z / count);

            NavMeshObstacle airNav =  go.AddComponentEx<NavMeshObstacle>();
            airNav.radius = radius;
            airNav.height = height;
            // Carving cuts the obstacle out of the NavMesh, so agents path around it rather than
            // only avoiding it locally.
            airNav.carving = true;    
            BoxCollider airCollider = go.AddComponentEx<BoxCollider>();
            // The box is 1.5 radii wide on X and Z and height tall. Its center at height/2 makes
            // it rise from the ball's origin.
            airCollider.size = new Vector3(1.5f * radius,height,1.5f*radius);
            airCollider.center = new Vector3(0, height / 2, 0);
        }
        /* 喷火障碍物使用默认层  小船障碍物使用AirBall层 */
        Utility.SetLayer(airBall.transform, airDoor.modelResId == 0 ? 
            LayerMask.NameToLayer(GameDefines.LayerAirBall) : LayerMask.NameToLayer(GameDefines.LayerDefault));

        // Returned straight after the loop, while ball models may still be loading.
        return airBall;
    }

    #endregion

    #region CreateGrowNpc 收获npc
    public static CNpc CreateGrowNpc(int id,int charId,Transform parent, Vector3 pos, int rot)
    {
        try
        {
            // A missing NpcBase row returns null.
            NpcBase npcBase = Config.GetNpcBase(id);
            if (null != npcBase)
            {
                GameObject logicObj = new GameObject(npcBase.monsterName);
                CapsuleCollider capsuleCollider = logicObj.AddComponentEx<CapsuleCollider>();               
                capsuleCollider.center = Vector3.up;
                capsuleCollider.radius = 0.5f;
                capsuleCollider.height = 2f;      
                capsuleCollider.isTrigger = true;
                capsuleCollider.direction = 1;		// y-axis
                CNpc npcFriend = logicObj.AddComponentEx<CNpc>();
                npcFriend.m_nItemID = id;
                npcFriend.m_nOid = charId;
                npcFriend.gameObject.tag = "NpcTaskState";
                npcFriend.SetParent(parent);
                npcFriend.SetPosition(pos);
				Utility.AdjustYAxis((SpritePlayer)npcFriend);
                logicObj.name = npcBase.monsterName; //采集物
                
                npcFriend.SetRotation(rot);
                npcFriend.SetScale(npcBase.modelSize);
                npcFriend.Init(id);
                logicObj.layer = LayerMask.NameToLayer(GameDefines.LayerNPC);
                // Only these two NPC types get a name board here. ReBindNameBoradForDummy is still
                // called in the callback for every type.
                if (npcFriend.GetNpcType() == NpcType.CollectTreasure || npcFriend.GetNpcType() == NpcType.ManorFlag)
                {
                    npcFriend.CreateNameBoard();
                }
               
                // 异步加载模型
                SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(npcBase.modelResID, (tblId, obj, param) =>
                {
                    if (null != obj)
                    {
                        GameObject modelObj = obj as GameObject;
                        if (null != logicObj)
                        {
                            modelObj.transform.parent = logicObj.transform;
                            modelObj.transform.localPosition = Vector3.zero;
                            modelObj.transform.localRotation = Quaternion.identity;
                            modelObj.transform.localScale = Vector3.one;
                            DummyPlayer dmyPlayer = modelObj.AddComponentEx<DummyPlayer>();
                            npcFriend.dummyPlayer = dmyPlayer;
                            dmyPlayer.PlayerObj = npcFriend;
                            // The shadow effect is turned off for these models.
                            dmyPlayer.ShowShadowEffect(false);
                            Utility.SetLayer(modelObj.transform, logicObj.layer);
                            npcFriend.ReBindNameBoradForDummy(dmyPlayer.transform);
                        }
                        else
                        {
                            SpriteManager.DeleteGameObject(modelObj);
                        }
                    }
                }, null, logicObj.transform);
                return npcFriend;
            }
            // Reached when the NpcBase row is missing.
            return null;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
            return null;
        }
    }

	#endregion

	/// <summary>
	/// Loads a model straight into an existing parent and moves both the parent and the model to
	/// the UIModel layer. The model is deleted if the parent has been destroyed before it loads.
	/// Unlike the other CreateUIModel overload, this one has no container, no tween and no
	/// try/catch.
	/// </summary>
	public static void CreateUIModel(int modelId,Transform parent)
	{
        SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(modelId, (tblId, obj, param) =>
        {
            if (null != obj)
            {
                GameObject modelObj = obj as GameObject;
                if (null != parent)
                {
                    modelObj.AddComponentEx<AE_Host>();
                    modelObj.AddComponentEx<AnimEventInvalid>();
                    Transform transform = modelObj.transform;
                    transform.parent = parent.transform;
                    transform.localPosition = Vector3.zero;
                    transform.localScale = Vector3.one;
                    transform.localRotation = Quaternion.identity;
                    Utility.SetLayer(parent, LayerMask.NameToLayer(GameDefines.LayerUIModel));
                    Utility.SetLayer(transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
                }
                else
                {
                    SpriteManager.DeleteGameObject(modelObj);
                }
            }
        }, null, parent);
	}

    #region create & set effects
    /// <summary>
    /// Reparents child and resets it to an identity local transform: the same four steps the load
    /// callbacks perform inline.
    /// </summary>
    public static void SetParent(Transform child, Transform parent)
    {
        child.parent = parent;
        child.localPosition = Vector3.zero;
        child.localRotation = Quaternion.identity;
        child.localScale = Vector3.one;
    }

    /// <summary>
    /// Applies extras to a character from parallel arrays where entry i means: effectType[i] picks
    /// the kind, resId[i] the resource, and effectPos[i] an attachment point or, for type 9, an
    /// Animator parameter name. effectType sets the loop length, so the other two arrays must be at
    /// least that long. Nothing happens if the character or any array is null.
    /// </summary>
    public static void CreateModelEffects(SpritePlayer logicObj, int layer,
        int[] effectType, string[] effectPos, int[] resId, int sex)
    {
        if (null != logicObj && 
            null != effectType && null != effectPos && null != resId)
        {
            for (int i = 0, count = effectType.Length; i < count; i ++ )
            {
                // Processing stops at the first entry whose type or resource id is zero or
                // negative, and all later entries are skipped. For example, types {1, 0, 3} apply
                // only the first entry.
                if (effectType[i] > 0 && resId[i] > 0)
                {
                    switch (effectType[i])
                    {
                        case 1:
                            // 光环
                            Utility.EquipRoleEffect(logicObj, resId[i], effectPos[i], layer);
                            break;
                        case 2:
                            // 坐骑
                            RideManager.Ride(resId[i], logicObj, true);
                            break;
                        case 3:
                            // 翅膀
                            WingManager.EquipWing(logicObj, resId[i], layer);
                            break;
                        case 4:
                            // 法宝
                            logicObj.CreateFabaoObj(resId[i]);
                            break;
                        case 5:
                            // 透明效果
                            Utility.ChangeMaterial(resId[i], logicObj.transform, MeshType.Default);
                            break;
                        case 6:
                            // 守护衣
                            Utility.ChangeCloth(resId[i], logicObj, sex);
                            break;
                        case 7:
                            // 换武器
                            Utility.EquipWeapon(-1, sex, resId[i], logicObj.transform,false,0,true);
                            break;
                        case 8:
                            // 需要特效配合的内容
                             break;
                        case 9:
                            {
                                // 修改Animator参数
                                string animParam = effectPos[i];
                                // A resource id of 1 means true, and any other positive value
                                // means false.
                                bool animVal = (resId[i] == 1);
                                // 等待资源加载的回调执行完成，再设置Animator
                                // 显示已加载好的模型的内容，将无法生效
                                SingletonObject<ResourceManager>.Instance.DoSomethingInAsyncQueue(
                                    (tblId, obj, param) =>
                                    {
                                        // The queued action prefers the DummyPlayer's own
                                        // ResetAnimator and falls back to the first Animator found
                                        // under the character, if any.
                                        if (null != logicObj.dummyPlayer)
                                        {
                                            logicObj.dummyPlayer.ResetAnimator(animParam, animVal);
                                        }
                                        else
                                        {
                                            Animator mAnimator = logicObj.GetComponentInChildren<Animator>();
                                            if (null != mAnimator)
                                            {
                                                mAnimator.SetBool(animParam, animVal);
                                            }
                                        }
                                    }, null, logicObj.transform);
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    break;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Maps the mesh type to a child name and looks it up under parent through Utility.FindBone.
    /// Default and Weapon_Mesh leave the name empty.
    /// </summary>
    public static Transform GetSkinnedMesh(Transform parent, ResUtil.MeshType meshType)
    {
        string boneName = string.Empty;
        switch(meshType)
        {
            case ResUtil.MeshType.Role_Mesh:
                boneName = "Role_Mesh";
            break;
            case ResUtil.MeshType.Wing_Mesh:
                boneName = "Wing_Mesh";
            break;
            case ResUtil.MeshType.Fabao_Mesh:
                boneName = "Fabao_Mesh";
            break;
            case ResUtil.MeshType.Ride_Mesh:
                boneName = "Ride_Mesh";
            break;
               
        }
        // The result for an empty name depends on FindBone.
        return Utility.FindBone(parent, boneName);
    }
}
