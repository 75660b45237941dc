/*
 * Keeps client-side registries of the characters in the current scene: other players (wrapped in
 * SpriteLogic), robots, enemy NPCs, friendly NPCs, teleport doors and a shared collect-item
 * manager, each keyed by an integer id. Server character messages enter through AddPlayer, AddNpc
 * and AddRobot. These build the scene objects through ResUtil, register them in the matching map
 * and send follow-up requests to the game server; the replies are applied by methods such as
 * CreateOtherPlayerObject, SetPlayerBaseInfo, SetOtherPlayerInfo and RefeshOtherPlayerInfo.
 * Lookups like GetCharObjControl search these maps together with the main player held by
 * PersonControl. Remove methods only drop map entries and markers, most Delete methods also
 * destroy the object or return it to its pool, and the Clear methods only forget references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using xworld_t;
using xmainClient;
using PathologicalGames;
using selnero;
using selnero.message;

/// <summary>
/// Singleton holder reached as SHJXCORE.Singleton&lt;SpriteManager&gt;.Instance; Update and
/// AddAirDoor call back through that instance instead of using this.
/// </summary>
public class SpriteManager : SHJXCORE.Singleton<SpriteManager>
{
	/// <summary>
	/// Keyed by object id, and each value exposes its SpritePlayer through gSpritePlayer. AddPlayer
	/// also registers the main player's logic here under its m_nOid, so HasOtherPlayer is only a
	/// key test on this map.
	/// </summary>
	public Dictionary<int, SpriteLogic> m_dicSprite = new Dictionary<int, SpriteLogic>();//所有的Sprite类的字典,新系统管理所有人物
    /// <summary>
    /// Per character type, a list of ids queued for creation. AddTmpID does not check for
    /// duplicates, and RemoveTmpID drops one occurrence per call.
    /// </summary>
    private Dictionary<int, List<int>> TmpAddIDList = new Dictionary<int, List<int>>();//缓存需要创建的id
	/// <summary>
	/// Static, so it is shared by every SpriteManager instance; ClearAll empties it together with
	/// the instance maps.
	/// </summary>
	public static CollectItemManager m_pCollectManager = new CollectItemManager();

    /// <summary>
    /// Robots keyed by CharId and filled by AddRobot(ref Msg_CharInfo). The field is public, so
    /// outside code can change it without going through AddRobot or DeleteRobot.
    /// </summary>
    public Dictionary<int, SpritePlayer> mRobotMap = new Dictionary<int, SpritePlayer>();

    /// <summary>
    /// Enemy NPCs keyed by CharId. AddNpc registers them for model ids inside the open ranges
    /// 20000000–30000000 and 40000000–50000000.
    /// </summary>
    private Dictionary<int, NpcEnemy> mNpcEnemyMap = new Dictionary<int, NpcEnemy>();

    /// <summary>
    /// Friendly NPCs keyed by model id, not CharId, because AddNpc calls AddCNpc(charInfo.ModelId,
    /// ...). Two friendly NPCs that share a model id cannot both be registered.
    /// </summary>
    private Dictionary<int, CNpc> m_dicNpc = new Dictionary<int, CNpc>();
    /// <summary>
    /// Teleport doors keyed by the id passed to AddAirDoor; AddAirDoors takes that id from each
    /// Msg_CharInfo.ModelId.
    /// </summary>
    private Dictionary<int, AirDoorControl> mAirDoorMap = new Dictionary<int, AirDoorControl>();

    public void AddTmpID(int charType, int charId)
    {
        // Appends charId to this type's list and creates the list on first use. No duplicate check
        // is made, so calling twice with the same pair stores the id twice.
        List<int> idlist = new List<int>();
        if (TmpAddIDList.ContainsKey(charType))
        {
            idlist = TmpAddIDList[charType];
            idlist.Add(charId);
            TmpAddIDList[charType] = idlist;
        }
        else
        {
            idlist.Add(charId);
            TmpAddIDList.Add(charType, idlist);
        }
    }

    public bool HasTmpID(int charType, int charId)
    {
        // Returns false when the type has never been queued; otherwise it runs a linear Contains
        // over that type's list.
        if (TmpAddIDList.ContainsKey(charType))
        {
            List<int> idlist = TmpAddIDList[charType];
            return idlist.Contains(charId);
        }
        return false;
    }

    public void RemoveTmpID(int charType, int charId)
    {
        // An unknown type or id is a no-op. List.Remove deletes only the first match, so an id
        // queued twice is still reported by HasTmpID until it is removed twice. An emptied list
        // stays in the map under its type.
        if (TmpAddIDList.ContainsKey(charType))
        {
            List<int> idlist = TmpAddIDList[charType];
            if (idlist.Contains(charId))
            {
                idlist.Remove(charId);
                TmpAddIDList[charType] = idlist;
            }
        }
    }

    //玩家
    /// <summary>
    /// 是否存该其他玩家
    /// </summary>
    /// <param name="playerId"></param>
    /// <returns></returns>
    public bool HasOtherPlayer(int playerId)
    {
        return m_dicSprite.ContainsKey(playerId);
    }

    /// <summary>
    /// 获得某个玩家的控制类 如果表里没有则返回NULL
    /// </summary>
    /// <param name="playerId"></param>
    /// <returns></returns>
    public SpritePlayer GetOtherPlayer(int playerId)
    {
        SpriteLogic logic;
        // Returns null both when the id is absent and when the stored SpriteLogic is null.
        if (m_dicSprite.TryGetValue(playerId, out logic) && logic != null)
        {
            return logic.gSpritePlayer;
        }
        return null;
    }

    /// <summary>
    /// 增加一个其他玩家
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="player"></param>
    public void AddOtherPlayer(int playerId, SpritePlayer player)
    {
        // Duplicate ids are ignored and the existing entry is kept. MapManager is told that team
        // members changed only when an entry is actually inserted.
        if (!HasOtherPlayer(playerId))
        {
            SpriteLogic logic = new SpriteLogic(playerId);
            logic.SetupPlayer(player);
            m_dicSprite.Add(playerId, logic);
            SHJXCORE.Singleton<MapManager>.Instance.SetTeamMemberModify(true);
        }
    }

    /// <summary>
    /// 移除一个玩家 但是只在map里移除 这个类不清除
    /// </summary>
    /// <param name="playerId"></param>
    public void RemoveOtherPlayer(int playerId)
    {
        // Drops only the map entry and stops any music clip playing for that id, leaving the
        // GameObject alive; DeletePlayer destroys the object before calling this.
        if (HasOtherPlayer(playerId))
        {
            m_dicSprite.Remove(playerId);
            SceneManager.Instance.StopMusicClip(playerId);
        }
    }

    public void Update()
    {
        // Calls Update on every registered SpriteLogic, including the main player's, and skips
        // null values. Dictionary enumerators throw InvalidOperationException when the map is
        // added to or removed from during iteration, so nothing reached from SpriteLogic.Update
        // may add or remove sprites here.
        Dictionary<int, SpriteLogic>.Enumerator it = SHJXCORE.Singleton<SpriteManager>.Instance.GetOtherPlayerEnumerator();

        while (it.MoveNext())
        {
            SpriteLogic pLogic = it.Current.Value;

            if (pLogic != null)
            {
                pLogic.Update();
            }
        }
    }

    /// <summary>
    /// 获得map迭代
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, SpriteLogic>.Enumerator GetOtherPlayerEnumerator()
    {
        // Dictionary.Enumerator is a struct, so a caller must keep it in one local and call
        // MoveNext on that local; copies advance independently.
        return m_dicSprite.GetEnumerator();
    }

    /// <summary>
    /// 是否有该幻象
    /// </summary>
    /// <param name="charId"></param>
    /// <returns></returns>
    public bool HasRobot(int charId)
    {
        return mRobotMap.ContainsKey(charId);
    }

    public void AddRobot(int charId, SpritePlayer robot) 
    {
        // The first robot stored for an id is kept, and a later one with the same id is not
        // registered.
        if (!HasRobot(charId))
        {
            mRobotMap.Add(charId, robot);
        }
    }

    /// <summary>
    /// 通过CharID获得幻象
    /// </summary>
    /// <param name="charId"></param>
    /// <returns></returns>
    public SpritePlayer GetRobot(int charId)
    {
        if (HasRobot(charId))
        {
            return mRobotMap[charId];
        }

        return null;
    }

    /// <summary>
    /// 获得幻象Map迭代
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, SpritePlayer>.Enumerator GetRobotEnumerator()
    {
        return mRobotMap.GetEnumerator();
    }

    public int GetRobotCount()
    {
        // Uses LINQ Count() on the dictionary, which yields the same number as mRobotMap.Count.
        return mRobotMap.Count();
    }

    //NPC Enemy
    /// <summary>
    /// 是否存在NPC
    /// </summary>
    /// <param name="charId"></param>
    /// <returns></returns>
    public bool HasNpcEnemy(int charId)
    {
        return mNpcEnemyMap.ContainsKey(charId);
    }

    /// <summary>
    /// 通过charId的到指定NPC
    /// </summary>
    /// <param name="charId"></param>
    /// <returns></returns>
    public NpcEnemy GetNpcEnemy(int charId)
    {
        if (HasNpcEnemy(charId))
        {
            return mNpcEnemyMap[charId];
        }

        return null;
    }

    public float GetNpcEnemyNearByPlayer()
    {
        // Returns the distance from the main player to the nearest enemy NPC whose monster type is
        // 5, or the starting value 10000 when there is none. For example, two such NPCs at 12.5
        // and 7.0 units give 7.0. PersonControl.Instance is read only when a matching NPC exists.
        float dis = 10000;
        foreach (KeyValuePair<int, NpcEnemy> pair in mNpcEnemyMap)
        {
            if (null != pair.Value && pair.Value.monsterBaseTbl.GetMonsterType() == 5)
            {
                float temp = Vector3.Distance(PersonControl.Instance.GetPosition(), pair.Value.GetPosition());
                if (temp < dis)
                {
                    dis = temp;
                }
            }
        }

        return dis;
    }

    /// <summary>
    /// 增加指定charId的NPC
    /// </summary>
    /// <param name="charId"></param>
    /// <param name="enemy"></param>
    public void AddNpcEnemy(int charId, NpcEnemy enemy)
    {
        // A duplicate id keeps the first enemy.
        if (!HasNpcEnemy(charId))
        {
            mNpcEnemyMap.Add(charId, enemy);
        }
    }

    /// <summary>
    /// 移除相应NPC
    /// </summary>
    /// <param name="charId"></param>
    public void RemoveNpcEnemy(int charId)
    {
        if (HasNpcEnemy(charId))
        {
            // Removes the entry and its minimap marker but leaves the GameObject; DeleteNpcEnemy
            // and DeleteNpcCharId build on this.
            mNpcEnemyMap.Remove(charId);
            MiniMapInMain.DeleteTargetOnMap(charId);
        }
    }

    /// <summary>
    /// 获得NPC的MAP迭代器
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, NpcEnemy>.Enumerator GetNpcEnumerator()
    {
        return mNpcEnemyMap.GetEnumerator();
    }

    public int GetNpcEnemyCount()
    {
        return mNpcEnemyMap.Count();
    }

    /// <summary>
    /// 从Map中移除一个NPC然后删除
    /// </summary>
    /// <param name="charId"></param>
    public void DeleteNpcEnemy(int charId)
    {
        if (HasNpcEnemy(charId))
        {
            // Reads the enemy before RemoveNpcEnemy drops it from the map, then DeleteNpcObj
            // destroys its object and returns any pooled dummy.
            NpcEnemy pNpc = GetNpcEnemy(charId);
            RemoveNpcEnemy(charId);
            DeleteNpcObj(pNpc);
        }
    }

    /// <summary>
    /// 从Map中移除一个NPC 仅仅返回SpritePlayer
    /// </summary>
    /// <param name="charId"></param>
    public SpritePlayer DeleteNpcCharId(int charId)
    {
        if (HasNpcEnemy(charId))
        {
            // Unlike DeleteNpcEnemy, this leaves the object in the scene, hands it back to the
            // caller and notifies the three enemy-death handlers. An unknown id returns null and
            // sends no notifications.
            NpcEnemy pNpc = GetNpcEnemy(charId);
            RemoveNpcEnemy(charId);
            NewPlayerGuideControl.OnOneEnemyDead();
            FabaoCopyControl.OnOneEnemyDead();
            SoulCopyControl.OnOneEnemyDead();
            return pNpc;
        }
        return null;
    }

    public void DeleteNpcObj(SpritePlayer npc)
    {
        // The dummy model goes back to its SpawnPool when it has a SpawnMan whose slot resolves to
        // a pool; otherwise nothing is done with the dummy here. The NPC's own object is destroyed
        // in every case, and Object.Destroy takes effect at the end of the frame.
        if (null != npc.dummyPlayer)
        {
            SpawnMan dummySpawn = npc.dummyPlayer.GetComponent<SpawnMan>();
            if (null != dummySpawn)
            {
                SpawnPool pool = GamePool.GetMe().GetPool(dummySpawn.PoolSlotID);

                if (null != pool)
                {
                    pool.Despawn(npc.dummyPlayer.transform, pool.transform);
                }
            }
        }

        UnityEngine.Object.Destroy(npc.gameObject);
    }


    /// <summary>
    /// A pooled object is returned to its pool instead of being destroyed; null input does nothing.
    /// </summary>
    public static void DeleteGameObject(GameObject obj )
    {
        if (null != obj)
        {
            // SpawnMan supplies the pool slot. If there is no SpawnMan, or no pool for that slot,
            // the method falls through to Object.Destroy, which defers removal to the end of the
            // frame.
            SpawnMan dummySpawn = obj.GetComponent<SpawnMan>();
            if (null != dummySpawn)
            {
                SpawnPool pool = GamePool.GetMe().GetPool(dummySpawn.PoolSlotID);

                if (null != pool)
                {
                    pool.Despawn(obj.transform, pool.transform);
                    return;
                }
            }
            UnityEngine.Object.Destroy(obj);
        }
    }

    public static void DeleteGameObjectImmediate(GameObject obj)
    {
        // Uses the same pooling rule as DeleteGameObject, but the fallback is DestroyImmediate, so
        // the object is gone before this returns.
        if (null != obj)
        {
            SpawnMan dummySpawn = obj.GetComponent<SpawnMan>();
            if (null != dummySpawn)
            {
                SpawnPool pool = GamePool.GetMe().GetPool(dummySpawn.PoolSlotID);

                if (null != pool)
                {
                    pool.Despawn(obj.transform, pool.transform);
                    return;
                }
            }
            UnityEngine.Object.DestroyImmediate(obj);
        }
    }

    //CNPC

    /// <summary>
    /// 是否存该npc
    /// </summary>
    /// <param name="charId"></param>
    /// <returns></returns>
    public bool HasNpc(int charId)
    {
        return m_dicNpc.ContainsKey(charId);
    }

    /// <summary>
    ///  增加一个npc
    /// </summary>
    /// <param name="charId"></param>
    /// <param name="npc"></param>
    public void AddCNpc(int charId, CNpc npc)
    {
        // A duplicate model id keeps the first NPC.
        if (!HasNpc(charId))
        {
            m_dicNpc.Add(charId, npc);
        }
    }

    /// <summary>
    /// 移除一个NPC 但是只在map里移除 这个类不清除
    /// </summary>
    /// <param name="charId"></param>
    public void RemoveCNpc(int charId)
    {
        if (HasNpc(charId))
        {
            // Besides the map entry, removes the minimap marker and the world-map gang-member
            // marker that AddNpc placed; the object itself is not destroyed.
            m_dicNpc.Remove(charId);
            MiniMapInMain.DeleteTargetOnMap(charId);
            WorldMapPanel.DeleteGangMemberOnCurrentMap(charId);
        }
    }

    /// <summary>
    /// 从Map中移除一个NPC然后删除 根据ModelId
    /// </summary>
    /// <param name="ModelId"></param>
    public void DeleteCNpc(int ModelId)
    {
        if (HasNpc(ModelId))
        {
            // Reads the NPC before RemoveCNpc forgets it, then DeleteNpcObj destroys it and
            // returns any pooled dummy model.
            CNpc pNpc = GetNpc(ModelId);
            RemoveCNpc(ModelId);
            DeleteNpcObj(pNpc);
        }
    }

    /// <summary>
    /// 获得某个NPC的类 如果表里没有则返回NULL
    /// </summary>
    /// <param name="charId"></param>
    /// <returns></returns>
    public CNpc GetNpc(int charId)
    {
        if (HasNpc(charId))
        {
            return m_dicNpc[charId];
        }
        return null;
    }

    /// <summary>
    /// 获得NPCmap迭代
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, CNpc>.Enumerator GetCNpcEnumerator()
    {
        return m_dicNpc.GetEnumerator();
    }

    public void ResetNpcRotation()
    {
        // Calls ResetRotation on every friendly NPC without a null check, so the map must not hold
        // null values.
        Dictionary<int, CNpc>.Enumerator iter = GetCNpcEnumerator();

        while(iter.MoveNext())
        {
            iter.Current.Value.ResetRotation();
        }
    }

    //传送总管
    public void AddAirDoors(List<Msg_CharInfo> charList)
    {
        // Each entry's ModelId becomes the door id. Doors that already exist are not recreated;
        // AddAirDoor resets them instead.
        for (int i = 0; i < charList.Count; i++)
        {
            Msg_CharInfo myChar = charList[i];
            AddAirDoor(myChar.ModelId);
        }
    }

    public void AddAirDoor(int id)
    {
        // A new door is built under the NPC enemy container, which must exist. It is stored only
        // if ResUtil returns one, so a failed creation can be retried by a later call. For an id
        // already present, the door is passed to OpenAirDoor with false.
        if (!mAirDoorMap.ContainsKey(id))
        {
            Transform root = SceneManager.Instance.mNPCEnemyObject.transform;
            AirDoorControl baseDoor = ResUtil.CreateAirDoor(id, root);
            if (null != baseDoor)
            {
                mAirDoorMap.Add(id, baseDoor);
            }
        }
        else
        {
            SHJXCORE.Singleton<SpriteManager>.Instance.OpenAirDoor(id, false);
        }
    }
    
    //All
    /// <summary>
    /// 场景切换清除Npc数据
    /// </summary>
    public void ClearNpc()
    {
        // Only forgets the references; the NPC objects are not destroyed. Players, robots, air
        // doors and the collect manager are kept.
        mNpcEnemyMap.Clear();
        m_dicNpc.Clear();
    }

    public void ClearAirDoor()
    {
        mAirDoorMap.Clear();
    }

    public void ClearAll()
    {
        // Empties every registry, including the static collect manager, without destroying any
        // GameObject. Afterwards every Has check returns false until the maps are refilled.
        m_dicSprite.Clear();
        mRobotMap.Clear();
        mNpcEnemyMap.Clear();
        m_dicNpc.Clear();
        mAirDoorMap.Clear();
        TmpAddIDList.Clear();
        m_pCollectManager.Clear();
    }

    /// <summary>
    /// Looks the id up as a player (Enum_ObjType.OBT_PLAYER).
    /// </summary>
    public SpritePlayer GetPlayerData(int playerId)
    {
        return GetCharObjControl((int)Enum_ObjType.OBT_PLAYER,playerId);
    }

    public SpritePlayer GetPlayerData(GameObject obj)
    {
        // Returns null for a null object or for an object without a SpritePlayer component.
        SpritePlayer data = null;
        if (null != obj)
        {
            data = obj.GetComponent<SpritePlayer>();
        }
        return data;
    }

    public SpritePlayer GetCharObjControl(int nObjId) 
    {
        try
        {
            // Ids of zero or below return null. Otherwise the first match wins, in this order:
            // main player, m_dicSprite, enemy NPCs, friendly NPCs, robots. Friendly NPCs are found
            // here by model id, since that is their key.
            if (nObjId > 0)
            {
                // PersonControl.Instance must exist. A NullReferenceException is not a
                // UnityException, so it would not be caught by the handler below and would leave
                // this method.
                if (nObjId == PersonControl.Instance.playerId)
                {
                    return PersonControl.Instance;
                }
                else if (HasOtherPlayer(nObjId))
                {
                    return GetOtherPlayer(nObjId);
                }
                else if (HasNpcEnemy(nObjId))
                {
                    return GetNpcEnemy(nObjId);
                }
                else if (HasNpc(nObjId))
                {
                    return GetNpc(nObjId);
                }
                else if (HasRobot(nObjId))
                {
                    return GetRobot(nObjId);
                }
            }

        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.error);
        }
        return null;
    }

    public SpritePlayer GetCharObjControl(int nObjType, int nObjId)
    {
        try
        {
            // Only three object types are searched, and any other type value returns null. OBT_NPC
            // checks enemy NPCs only, not the friendly ones in m_dicNpc. OBT_PLAYER falls back to
            // m_dicSprite when the id is not the main player's.
            switch ((Enum_ObjType)nObjType)
            {
                case Enum_ObjType.OBT_PLAYER:
                    if (PersonControl.Instance.playerId == nObjId)
                    {
                        return PersonControl.Instance;
                    }
                    else if (HasOtherPlayer(nObjId))
                    {
                        return GetOtherPlayer(nObjId);
                    }
                    break;
                case Enum_ObjType.OBT_NPC:
                    if (HasNpcEnemy(nObjId))
                    {
                        return GetNpcEnemy(nObjId);
                    }
                    break;
                case Enum_ObjType.OBT_ROBOT:
                    if (HasRobot(nObjId))
                    {
                        return GetRobot(nObjId);
                    }
                    break;
                
            }

        }
        catch (System.Exception ex)
        {
            // Every exception is logged at normal level and the method returns null.
            LogManager.Log("SpriteManager::GetCharObjControl:Exception eroor=" + ex.Message, LogType.normal);
        }
        return null;
    }


    /// <summary>
    /// 增加一个玩家
    /// </summary>
    /// <param name="charInfo"></param>
    public void AddPlayer(ref Msg_CharInfo charInfo)
    {
        // Server positions are scaled by 0.01, so a PosX of 12345 becomes 123.45 units. The
        // server's height is then replaced with the terrain height at that point.
        Vector3 vec = 0.01f * new Vector3(charInfo.PosX, charInfo.PosY, charInfo.PosZ);
        vec.y = Utility.GetTerrainY(vec);

        SpritePlayer player = null;
        // First branch: no main player exists yet and this message is for the character entering
        // the scene, so the local player is built from it.
        if (null == PersonControl.Instance && SceneManager.Instance.mEnterScenePlayerInfo.CharId == charInfo.CharId)
        {           
            player = ResUtil.CreateMainPlayer(ref charInfo);
            // Registers the main player's logic in m_dicSprite under its m_nOid. AddSpriteLogic
            // returns null when that id is already present, so this path expects the id to be
            // absent.
            SpriteLogic pLogic = AddSpriteLogic(player.m_nOid); 			
            pLogic.SetupPlayer(player); 
			
			HeroManager.SetHeroSprite(pLogic);				
			
            // DontDestroyOnLoad keeps the main player's object alive across scene loads, so later
            // AddPlayer calls take the second branch instead of rebuilding it.
            UnityEngine.Object.DontDestroyOnLoad(PersonControl.Instance.gameObject);
            AskPlayerBaseInfo(charInfo.PlayerGuid);

            NewPlayerGuideControl.charInfo = charInfo;      //新手指导 人物创建时间

            // Clothing and weapon come from the values stored in LoginManager, not from charInfo.
            Utility.ChangeCloth(LoginManager.Instance.clothId, player, charInfo.SexId);
            Utility.EquipWeapon(player.careerId, player.sexId, LoginManager.Instance.weaponId, player.transform, false, LoginManager.Instance.weaponStarLevel, true);
            // 发送角色信息完成消息
            ValvaLor.SequenceManager.Instance.RTCreateCondition(player); 
            PersonControl.Instance.bPkModeInit = false;
        }
        else if (null != PersonControl.Instance && PersonControl.Instance.playerId == charInfo.CharId)
        {
            // The main player already exists, so only its position is moved; speed and fight camp
            // below are not applied in this branch.
            PersonControl.Instance.SetPosition(vec);
            player = PersonControl.Instance;
        }
        else
        {
            // A new other player is created only while the other-player container exists. If the
            // container is missing, player stays null and nothing is registered.
            if (!HasOtherPlayer(charInfo.CharId))
            {
                if (null != SceneManager.Instance.mOtherPlayerObject)
                {
                    player = ResUtil.CreateOtherPlayer(ref charInfo);
                    player.SetParent(SceneManager.Instance.mOtherPlayerObject.transform);
                    // The player is registered right after creation, so the fields set below go
                    // onto an object the map already exposes.
                    AddOtherPlayer(charInfo.CharId, player);
                    AskOtherPlayerInfo(charInfo.PlayerGuid);

                    player.careerId = charInfo.ModelId;
                    player.guid = charInfo.PlayerGuid;
                    player.playerId = charInfo.CharId;
                    player.charName = charInfo.Name;
                    player.sexId = charInfo.SexId;
                    player.level = charInfo.Lv;
                    player.maxhp = charInfo.MaxHP;
                    player.curHp = charInfo.HP;
                    player.gangId = charInfo.GangId;
                    player.SetStatus(charInfo.Status, charInfo.Status, charInfo.statusParamList.ToArray());

                    // 发送角色信息完成消息
                    ValvaLor.SequenceManager.Instance.RTCreateCondition(player);
                }
            }

            else
            {
                // Known player: its position is reconciled. The 2D squared distance is compared
                // with 100, which is 10 units. At 12 units away the player is placed directly; at
                // 3 units with an mStopRange of 1 it walks there with NavMove; within mStopRange
                // it is left where it is.
                player = GetOtherPlayer(charInfo.CharId);

                //如果离开则需要拉扯回来
                float dist = MathUtility.CalcSqrDistance2D(player.GetPosition(), vec);
                if (dist > (10 * 10))
                {
                    player.SetPosition(vec);
                }
                else
                {
                    float realdist = MathUtility.CalcDistance2D(vec,player.GetPosition());
                    if (realdist > player.mStopRange)
                    {
                        player.NavMove(vec);
                    }
                }

                // The info request is sent again every time a known player is updated.
                AskOtherPlayerInfo(charInfo.PlayerGuid);
            }

            if (null != player)
            {
                // MoveSpeed is scaled by 0.01 like the positions, so 600 becomes 6.
                player.speed = 0.01f * charInfo.MoveSpeed;
                player.fightCamp = charInfo.FightCamp;
            }
        }

        
    }

    /// <summary>
    /// 问基础信息
    /// </summary>
    /// <param name="playerGuid"></param>
    public void AskPlayerBaseInfo(long playerGuid)
    {
        // Sends one CGAskPlayerBaseInfo for the guid without waiting for a reply;
        // AskOtherPlayerInfo builds the same message.
        CGAskPlayerBaseInfo csg = new CGAskPlayerBaseInfo();
        csg.PlayerGuid = playerGuid;
        NetManager.Instance.SendToGameServer(csg);
    }

    /// <summary>
    /// 问幻象详细信息
    /// </summary>
    /// <param name="playerId"></param>
    public void AskRobotDetailInfo(int playerId)
    {
        CGAskRobotDetail csg = new CGAskRobotDetail();
        csg.RobotID = playerId;
        NetManager.Instance.SendToGameServer(csg);
    }

    public void AskOtherPlayerInfo(long playerGuid)
    {
        CGAskPlayerBaseInfo csg = new CGAskPlayerBaseInfo();
        csg.PlayerGuid = playerGuid;
        NetManager.Instance.SendToGameServer(csg);
    }

    public void AskOtherPlayerInfoTotal(long playerGuid)
    {
        // Same request as AskOtherPlayerInfo, with IsReqTotal set to 1.
        CGAskPlayerBaseInfo csg = new CGAskPlayerBaseInfo();
        csg.PlayerGuid = playerGuid;
        csg.IsReqTotal = 1;
        NetManager.Instance.SendToGameServer(csg);
    }

    /// <summary>
    /// 创建其他玩家物体
    /// </summary>
    /// <param name="baseInfo"></param>
    public void CreateOtherPlayerObject(Msg_OtherPlayerInfo baseInfo)
    {
        // Does nothing for an id that is not in m_dicSprite, so it has an effect only after
        // AddPlayer has registered the player.
        if (HasOtherPlayer(baseInfo.PlayerId))
        {
            SpritePlayer pOtherPlayerCP = GetOtherPlayer(baseInfo.PlayerId);

            pOtherPlayerCP.gameObject.name = baseInfo.CharName;
            // Turning the NavMeshAgent off and on again restarts the agent at the object's current
            // position. The object must carry a NavMeshAgent for these two lines to run.
            UnityEngine.NavMeshAgent _pNava = pOtherPlayerCP.GetComponent<UnityEngine.NavMeshAgent>();
            _pNava.enabled = false;
            _pNava.enabled = true;

            // Zero or negative HP puts the player straight into the dead state before the
            // attachments are created.
            if (0 >= baseInfo.CurHp)
            {
                pOtherPlayerCP.Die(null);
            }

            pOtherPlayerCP.CreateFabaoObj(baseInfo.FabaoId);

            // Fabao and wing creation receive the raw ids unconditionally, while soul and ride
            // below are applied only for positive ids.
            pOtherPlayerCP.CreateWingObj(-1, baseInfo.WingId);

            if (baseInfo.ActiveSoul > 0)
            {
                SoulManager.ChangeSoul(baseInfo.ActiveSoul, pOtherPlayerCP, 0, 1);
            }

            if (baseInfo.RideId > 0)
            {
                RideManager.Ride(baseInfo.RideId, pOtherPlayerCP, true);
            }

            // Ends by requesting the detail message with hasEquip 0.
            AskPlayerDetail(baseInfo.PlayerId, 0);
        }
    }

    /// <summary>
    /// 问玩家详细信息
    /// </summary>
    public void AskPlayerDetail(int playerId, int hasEquip)
    {
        CGAskPlayerDetail askInfo = new CGAskPlayerDetail();
        askInfo.PlayerId = playerId;
        askInfo.HasEquip = hasEquip;
        NetManager.Instance.SendToGameServer(askInfo);
    }

    /// <summary>
    /// 设置玩家信息
    /// </summary>
    /// <param name="baseInfo"></param>
    public void SetPlayerBaseInfo(Msg_PlayerBaseInfo baseInfo)
    {
        try
        {
            int iPlayerId = baseInfo.PlayerId;
            // Only the local player's own base info is handled; messages for any other id pass
            // through without effect.
            if (LoginManager.Instance.PlayerID == iPlayerId)
            {
                // Base info is applied and the nav agent is activated before the burst of server
                // requests and manager initialisations below.
                PersonControl.Instance.SetPlayerBaseInfo(baseInfo);

                PersonControl.Instance.ActiveNavAgent();

                AskPlayerDetail(baseInfo.PlayerId, 0);
                BagManager.Instance.SendAskBodyMsg();
                BagManager.Instance.SendAskBagMsg();

                RideManager.AskRideDataFromServer(iPlayerId);

                // Requests in this block go out only while bFirstReqInfo is true. The flag is
                // cleared near the end of the method, so later base-info messages skip this block.
                if (PersonControl.Instance.bFirstReqInfo)
                {
                    CGGetFabaoInfo getFabaoInfo = new CGGetFabaoInfo();
                    getFabaoInfo.PlayerId = iPlayerId;
                    NetManager.Instance.SendToGameServer(getFabaoInfo);

                    FriendManager.Instance.AskFriendList(1);
                    FriendManager.Instance.AskFriendList(2);

                    CGGetWingInfo getWingNfo = new CGGetWingInfo();
                    NetManager.Instance.SendToGameServer(getWingNfo);

                    WukuiPKManage.Instance.InitWukuiFinal();

                    CopySceneManager.Instance.ReqCopySceneData();
                    GangModel.instance.ReqGangFightDetail();
                    PKManager.Instance.AskPVEPlayerList();
                }
                SoulManager.Instance.AskSoulData(iPlayerId);

                QuestManager.Instance.AskMissionList(PersonControl.Instance.playerId);
                QuestManager.Instance.AskWeeklyMissionInfo();

                MailManager.Instance.GetMailList( Enum_MailType.ALL );

                GemManager.Instance.SendAskGemMsg();
	
				AuctionManager.Instance.SendAskPutOnSaleListMsg();
                TitleManager.Instance.RequestTitleList();

                PreFunctionManager.Instance.RequestPreFunctionData();

                MapManager.Instance.Init();
                DataManager.Instance.Init();

                QuestManager.Instance.AskDailyMissionList();
                GangModel.instance.ReqAllGangList(0);

                // Gang requests are sent only when GangId is positive.
                if (baseInfo.GangId > 0)
                {
                    GangModel.instance.ReqCGGangDazuoLogin();
                    GangModel.instance.ReqGangCircleMission();
                    //请求帮派基本信息
                    GangModel.instance.ReqGangBaseInfo();
                    GangModel.instance.ReqGangMembers();
                    GangModel.instance.ReqCGAskGangTreePointInfo();
                    GangModel.instance.ReqCGGangActivityStatus();
                    GangModel.instance.ReqCGGangActivityType();
                }   

                XunXianManager.Instance.SendAskBodyTreasureMsg();
                XunXianManager.Instance.SendAskCurrentXunXianPosMsg();

                ShoutOutManager.Instance.Init();
                ActivityReminManager.Instance.Init();

                QianDaoManager.Instance.GetSignInfo(false);
                CommonActivityManager.AskLivenessInfo();

                QuestManager.Instance.AskWeeklyMissionInfo();
                IngotShopManager.Instance.Init();
                RmbBagManager.Instance.Init();

                RandListDataModle.Instance.GetRandList(1);

                ShopManager.Instance.Init();
                ActivityReminManager.Instance.GetActCurInfo();
                RewardDataManager.Instance.getDSCJInfo();

                if (NewPlayerGuideControl.Instance != null)
                {
                    NewPlayerGuideControl.Instance.CancelIngoreEquip();
                }
                //请求充值返利数据
                ChargeDataModel.Instance.GetFirstChargeInfo();
                ChargeDataModel.Instance.GetChargeFeedbackInfo(1);
                ChargeDataModel.Instance.GetChargeFeedbackInfo(2);
                CarnivalActivityManager.Instance.AskCrazyActivity(0);

                BonfirePartyManager.Instance.Init();

                GuideSystem.Instance.AskHistory();
                ActivityDataModle.Instance.GetSevenDayActs();
                ResourceFindManager.Instance.askResourceInfo();

                GangModel.instance.ReqCGAskContend();
                GangModel.instance.ReqCGGangCopyStatus();
                GangModel.instance.ReqCGGangOutInfo();
                GangModel.instance.ReqCGGangPreFight();
                //筛子数据
                ChargeDataModel.Instance.GetDiceInfo();
                SHJXCORE.Singleton<RotateTableManager>.Instance.GetRotateTableInfo();
                VipManager.Instance.GetVipRewardInfo();
                SHJXCORE.Singleton<ExamManager>.Instance.ReqCGAskExamStatus();
                // Reads bFirstReqInfo before it is cleared a few lines below, so on the first pass
                // this call receives true.
                SHJXCORE.Singleton<QianDaoManager>.Instance.GetSignInfo(PersonControl.Instance.bFirstReqInfo);
                RewardDataManager.Instance.GetLoadExpTip();
                //卡牌数据
                CardManager.Instance.GetCardInfo();
                CardManager.Instance.GetCardCopyInfo();
                WorldBossDataModel.Instance.AskBossInfo();
                // If any earlier step throws, the catch blocks log it and the remaining requests
                // are not sent. This flag then stays set, so the first-time block runs again on
                // the next base-info message.
                PersonControl.Instance.bFirstReqInfo = false;

                MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
                if (mainPanel != null)
                {
                    mainPanel.ShowGangRemind();
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.error);
        }
        catch (System.Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.error);
        }
    }

    /// <summary>
    /// 设置其他玩家信息
    /// </summary>
    /// <param name="baseInfo"></param>
    public void SetOtherPlayerInfo(Msg_OtherPlayerInfo baseInfo)
    {
        try
        {
            // Applies info only to a player already in m_dicSprite and ignores unknown ids. Only
            // UnityException is caught, so other exceptions reach the caller.
            if (HasOtherPlayer(baseInfo.PlayerId))
            {
                SpritePlayer otherCP = GetOtherPlayer(baseInfo.PlayerId);
                if (null != otherCP)
                {
                    otherCP.SetOtherBaseInfo(baseInfo);
                    // The name board is created first, then RefeshNameBoard fills in its title,
                    // gang, colour and VIP level.
                    otherCP.CreateOtherPlayerNameBoard();
                    RefeshNameBoard(otherCP);
                    otherCP.SetPlayerTeamIcon(baseInfo.TeamId, baseInfo.IsLeader);

                    GangManager.Instance.CheckManorFlagState(baseInfo.PlayerId);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.error);
        }
    }

    /// <summary>
    /// 刷新其他玩家属性
    /// </summary>
    /// <param name="baseInfo"></param>
    public void RefeshOtherPlayerInfo(Msg_PlayerBaseInfoForTick baseInfo)
    {
        try
        {
            // Per-tick refresh: updates the player's values, then recolours the name from the
            // refreshed pkMode.
            if (HasOtherPlayer(baseInfo.PlayerId))
            {
                SpritePlayer cp = GetOtherPlayer(baseInfo.PlayerId);
                if (null != cp)
                {
                    cp.RefeshOtherBaseInfo(baseInfo);
                    cp.SetOtherPlayerNameColor((Enum_PKModeType)cp.pkMode);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.error);
        }
    }

    /// <summary>
    /// 批量刷新名字显示
    /// </summary>
    /// <param name="playerControl"></param>
    public void RefeshNameBoard(SpritePlayer playerControl)
    {
        // Null is ignored. When a dummy model is present, the name board is rebound to the dummy's
        // transform.
        if (null == playerControl)
        {
            return;
        }

        playerControl.RefeshPlayerTitle();
        playerControl.RefeshGangInfo();
        playerControl.SetOtherPlayerNameColor((Enum_PKModeType)playerControl.pkMode);
        playerControl.setPlayerVipLevel();

        if (null != playerControl.dummyPlayer)
        {
            playerControl.ReBindNameBoradForDummy(playerControl.dummyPlayer.transform);
        }
        playerControl.RefreshFlowerIcon();
    }

    /// <summary>
    /// 增加一个NPC
    /// </summary>
    /// <param name="charInfo"></param>
    public void AddNpc(ref Msg_CharInfo charInfo)
    {
        SpritePlayer NpcObj = null;
        // The model id range picks the kind. Strictly between 10000000 and 20000000 is a friendly
        // NPC; between 20000000 and 30000000, or between 40000000 and 50000000, is an enemy NPC;
        // between 30000000 and 40000000 is a collect item. The bounds are exclusive, so exactly
        // 20000000 matches no branch and nothing is created. For example, 25000123 creates an
        // enemy keyed by CharId.
        if (10000000 < charInfo.ModelId && 20000000 > charInfo.ModelId)         //友方NPC
        {
            // Friendly NPCs are deduplicated by model id. If the friendly container is missing,
            // the method returns before any registration or map placement.
            if (!HasNpc(charInfo.ModelId))
            {
                if (null == SceneManager.Instance.mNPCFriendObject)
                {
                    return;
                }
                Transform parent = SceneManager.Instance.mNPCFriendObject.transform;

                // The position is scaled by 0.01 as in AddPlayer, but the server height is kept
                // and no terrain lookup is done.
                CNpc newCNpc = ResUtil.CreateFriendNPC(charInfo.ModelId, charInfo.CharId, parent, 0.01f * new Vector3(charInfo.PosX, charInfo.PosY, charInfo.PosZ), charInfo.Orientation, charInfo.GangId);
                NpcObj = newCNpc;
                if (null != newCNpc)
                {
                    AddCNpc(charInfo.ModelId, newCNpc);
					if (newCNpc.nameBoard != null)
                    {
						newCNpc.nameBoard.RefreshNameBoard(newCNpc);
						newCNpc.nameBoard.RefreshPlayerTitle(newCNpc);
                    }
                    QuestManager.Instance.SetNpcHeadFlag(charInfo.ModelId);
                }
                else
                {
                    Debug.LogError("NpcBase表 未找到 ID： " + charInfo.ModelId);
                }
            }
            
        }
        else if ((20000000 < charInfo.ModelId && 30000000 > charInfo.ModelId) ||
                 (40000000 < charInfo.ModelId && 50000000 > charInfo.ModelId))   //NPC
        {
            // Enemies are deduplicated by CharId, so several enemies may share a model id.
            if (!HasNpcEnemy(charInfo.CharId))
            {
                if (null == SceneManager.Instance.mNPCEnemyObject)
                {
                    return;
                }
                Transform parent = SceneManager.Instance.mNPCEnemyObject.transform;
                NpcEnemy newEnemy = ResUtil.CreateEnemyNPC(charInfo.ModelId, charInfo.CharId, charInfo.MaxHP, charInfo.HP, parent, 0.01f * new Vector3(charInfo.PosX, charInfo.PosY, charInfo.PosZ), charInfo.Orientation, charInfo.GangId, charInfo.Lv, GangManager.Instance.getReplaceGangFlagID(charInfo.ModelId, charInfo.GangId));
                NpcObj = newEnemy;
                if (null != newEnemy)
                {
                    AddNpcEnemy(charInfo.CharId, newEnemy);
					if (newEnemy.nameBoard != null)
                    {
                        // Set here only when a name board exists, so the board refresh that
                        // follows sees the camp. It is set again for every created object further
                        // down.
                        newEnemy.fightCamp = charInfo.FightCamp;
						newEnemy.nameBoard.RefreshNameBoard(newEnemy);
						newEnemy.nameBoard.RefreshPlayerTitle(newEnemy);
                    }             
                }
                else
                {
                    LogManager.Log("Create New NPC failure!!! charId = " + charInfo.ModelId, LogType.lwz);
                }
            }
        }
        else if (30000000 < charInfo.ModelId && 40000000 > charInfo.ModelId)  //ColletItem
        {
            // Collect items are delegated to the static manager, and no duplicate check is made in
            // this method. The returned object decides whether the shared tail below runs.
            NpcObj = m_pCollectManager.AddCollectItem(charInfo.ModelId, charInfo.CharId,0.01f * new Vector3(charInfo.PosX, charInfo.PosY, charInfo.PosZ), charInfo.Orientation);
        }  

        // Shared tail for whatever was created: speed and camp are applied, then the object is put
        // on the minimap and world map. If the model id is in the manor_contend_npc list, the
        // method returns after speed and camp are set. A missing constant excludes no id. When an
        // NPC already existed, NpcObj stays null and none of this runs.
        if (null != NpcObj)
        {
            NpcObj.speed = 0.01f * charInfo.MoveSpeed;
            NpcObj.fightCamp = charInfo.FightCamp;

            Constant cGangHoldIDList = Config.GetConstant("manor_contend_npc");
            if (cGangHoldIDList != null)
            {
                for (int i = 0; i < cGangHoldIDList.constant7.Length; i++)
                {
                    int id = cGangHoldIDList.constant7[i];
                    if (charInfo.ModelId == id)
                    {
                        return;
                    }
                }
            }

            MiniMapInMain.PutTargetOnMap(NpcObj, charInfo.ModelId, GangManager.Instance.getGangFlagType(charInfo.ModelId, charInfo.GangId));
            WorldMapPanel.PutGangMemberOnCurrentMap(NpcObj, GangManager.Instance.getGangFlagType(charInfo.ModelId, charInfo.GangId));
        }
    }

    public void AddRobot(ref Msg_CharInfo charInfo)
    {
        try
        {
            // An existing robot is left unchanged. A new one is registered, its details are
            // requested, and it gets a minimap marker unless RobotType is 5.
            if (!HasRobot(charInfo.CharId))
            {
                SpritePlayer pRobotPlayer = ResUtil.CreateMiragePlayer(ref charInfo);
                if (null != pRobotPlayer)
                {
                    pRobotPlayer.speed = 0.01f * charInfo.MoveSpeed;
                    AddRobot(charInfo.CharId, pRobotPlayer);
                    AskRobotDetailInfo(charInfo.CharId);

                    if (charInfo.RobotType != 5)
                    {
                        MiniMapInMain.PutRobotTargetOnMap(pRobotPlayer);
                    }
                }
                else
                {
                    LogManager.Log("Create New Robot failure!!! charId = " + charInfo.CharId, LogType.lwz);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.error);
        }
    }

    /// <summary>
    /// 刷新人物列表
    /// </summary>
    public void RefreshPlayerList()
    {
        Dictionary<int, SpriteLogic>.Enumerator iter = GetOtherPlayerEnumerator();
        List<int> deleteIds = new List<int>();

        while (iter.MoveNext())
        {
            int Oid = iter.Current.Key;
            // foundInData stays true when no entry in DataManager's list has this id. So true here
            // means the sprite is missing from the data, and it is scheduled for deletion.
            bool foundInData = true;
            for (int i = 0; i < DataManager.Instance.PlayerList.charListCount; ++i)
            {
                if (DataManager.Instance.PlayerList.GetCharList(i).CharId == Oid)
                {
                    foundInData = false;
                    break;
                }
            }

            if (foundInData)
            {
                deleteIds.Add(Oid);
            }
        }

        // Deletion runs after the loop because removing from m_dicSprite during enumeration would
        // invalidate the enumerator.
        for (int i = 0; i < deleteIds.Count; ++i)
        {
            int CharId = deleteIds[i];
            DeletePlayer(CharId);
        }

        // Every listed character then goes through AddPlayer, which creates newcomers and moves
        // the ones already present.
        for (int i = 0; i < DataManager.Instance.PlayerList.charListCount; ++i)
        {
            Msg_CharInfo charInfo = DataManager.Instance.PlayerList.GetCharList(i);
            AddPlayer(ref charInfo);
        }
    }

    /// <summary>
    /// 删除其他玩家
    /// </summary>
    /// <param name="charId"></param>
    public void DeletePlayer(int charId)
    {
        if (HasOtherPlayer(charId))
        {
            // Reads the player while it is still mapped. The player panel is closed if it shows
            // this player, then the object is destroyed, and only then is the entry removed, which
            // also stops its music clip.
            SpritePlayer pPlayerCp = GetOtherPlayer(charId);
            pPlayerCp.RecycleNameBoard();

            PlayerPanel pPlayerPanel = UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel) as PlayerPanel;
            if (null != pPlayerPanel && pPlayerPanel.playerInfo.playerId == pPlayerCp.playerId)
            {
                pPlayerPanel.UnLoad(Panels.PlayerPanel);
            }
            
            GameObject.Destroy(pPlayerCp.gameObject);

            RemoveOtherPlayer(charId);
        }
    }

    /// <summary>
    /// 删除幻象
    /// </summary>
    /// <param name="charId"></param>
    public void DeleteRobot(int charId)
    {
        if (HasRobot(charId))
        {
            SpritePlayer robotCP = GetRobot(charId);
            // The name board is recycled before the object is destroyed, then the map entry and
            // minimap marker are removed.
            robotCP.RecycleNameBoard();
            GameObject.Destroy(robotCP.gameObject.gameObject);
            mRobotMap.Remove(charId);

            MiniMapInMain.DeleteRobotTargetOnMap(charId);
        }
    }

    public SpriteLogic GetSprite(int nOid)
    {
        SpriteLogic pLogic = null;
        // TryGetValue leaves pLogic null when the id is absent.
        m_dicSprite.TryGetValue(nOid, out pLogic);
        return pLogic;
    }

    public SpriteLogic AddSpriteLogic(int nOid)
    {
        // A duplicate id is logged and returns null instead of replacing the existing logic, so
        // callers must check the result.
        if (GetSprite(nOid) != null)
        {
            ShDebugger.AddLog("SpriteManager", string.Format("AddSpriteLogic({0}) error! sprite alreay add!", nOid));
            return null;
        }
        SpriteLogic pLogic = new SpriteLogic(nOid);
        m_dicSprite.Add(nOid, pLogic);
        return pLogic;
    }

    
    public void OpenAirDoor(int id, bool bOpen) 
    {
        // Unknown ids are ignored.
        if (mAirDoorMap.ContainsKey(id))
        {
            AirDoorControl doorControl = mAirDoorMap[id];
            doorControl.OpenDoor(bOpen);
        }
    }

    public Vector3 RandomPosition(Vector3 oldPos, float dist)
    {
        // Produces a point exactly dist away from oldPos in the XZ plane, with Y unchanged. x is
        // drawn from [-dist, dist], and the z offset completes the circle; for example, dist 5 and
        // x 3 give a z offset of 4 or -4. The integer overload Random.Range(-1, 1) returns -1 or
        // 0, so the sign flips when it returns -1.
        float x = UnityEngine.Random.Range(-dist, dist);
        float y = Mathf.Sqrt(dist * dist - x * x);
        float val = UnityEngine.Random.Range(-1, 1);
        if (val < 0)
        {
            y = -y;
        }

        Vector3 newPos = oldPos;
        newPos.x += x;
        newPos.z += y;

        return newPos;
    }

    public void AskOtherPlayerInfoInClient(long playerGuid)
    {
        // In a PVP activity scene no request is sent; the text of dictionary entry 4019 is shown
        // as a red floating tip instead. Elsewhere the full info request is sent.
        if (GameUtility.IsPVPActivityScene(SceneManager.Instance.CurrentSceneID))
        {
            string unOpen = Config.GetDictionary(4019)._CN;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, unOpen, Color.red);
        }
        else
        {
            AskOtherPlayerInfoTotal(playerGuid);
        }
    }

    public void ShoutOut(GCPaoPao paopao)
    {
        if (null != paopao)
        {
            // The object type selects the registry: players are searched in m_dicSprite, NPCs only
            // among enemy NPCs, and robots and other types are ignored. Each search is a linear
            // scan for the matching key. The current bubble is stopped even when PaopaoId has no
            // dictionary entry, and in that case no new text is shown.
            switch ((Enum_ObjType)paopao.ObjType)
            {
                case Enum_ObjType.OBT_PLAYER:
                    {
                        Dictionary<int, SpriteLogic>.Enumerator iter = GetOtherPlayerEnumerator();
                        while (iter.MoveNext())
                        {
                            if (iter.Current.Key == paopao.ObjId)
                            {
                                SpritePlayer otherPlayer = iter.Current.Value.gSpritePlayer;
                                otherPlayer.StopCurShout_Out();

                                Dictionary dd = Config.GetDictionary(paopao.PaopaoId);
                                if (null != dd)
                                {
                                    otherPlayer.Shout_Out(dd._CN);
                                }
                                break;
                            }
                        }
                    }
                    break;
                case Enum_ObjType.OBT_NPC:
                    {
                        Dictionary<int, NpcEnemy>.Enumerator iter = GetNpcEnumerator();
                        while (iter.MoveNext())
                        {
                            if (iter.Current.Key == paopao.ObjId)
                            {
                                NpcEnemy otherPlayer = iter.Current.Value;
                                otherPlayer.StopCurShout_Out();

                                Dictionary dd = Config.GetDictionary(paopao.PaopaoId);
                                if (null != dd)
                                {
                                    otherPlayer.Shout_Out(dd._CN);
                                }
                                break;
                            }
                        }
                    }
                    break;
                case Enum_ObjType.OBT_ROBOT:
                    break;
                default:
                    break;

            }
        }
    }

    public void RefreshOtherPlayerGangInfo()
    {
        // Refreshes the gang line on the name board of every registered sprite that has a player,
        // the main player included. The name board is used without a null check, so each such
        // player must have one.
        Dictionary<int, SpriteLogic>.Enumerator iter = GetOtherPlayerEnumerator();
        while (iter.MoveNext())
        {
            SpritePlayer player = iter.Current.Value.gSpritePlayer;
            if( player != null )
            {
                player.nameBoard.RefreshGangInfo(player);
            }
        }
    }
}
