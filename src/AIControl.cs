/*
 * Picks auto-attack targets for the local player and tracks other players who have hit back. Each
 * frame, LateUpdate scans the static HitBackList shared by all instances. It queues ids into
 * removeList when an entry is at least 120000 ms old or the player is invisible, and toggles
 * name-label effects for the rest; RemoveFromHitBackList then drains the queue. CanBeHit,
 * CanRobotBehit and CanPlayerBeHit decide whether a target can be attacked from scene type, PK
 * mode, team, gang and camp. FindEnemyTarget returns the closest qualifying NPC, player or
 * player-type robot. MoveToTarget then polls distance every 0.1 seconds until the target is in
 * cast range or gone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;
using selnero.message;

public class AIControl : MonoBehaviour
{
    /// <summary>
    /// One hit-back record: the player id and the Environment.TickCount, in milliseconds, when the
    /// entry was added or last refreshed; LateUpdate measures its 20000 and 120000 ms thresholds
    /// from this value.
    /// </summary>
    public class HitBackInfo
    {
        public int playerId;
        public long tickCount;
    }

    //默认攻击半径
    public const float FindRangeRadius = 8.0f;
    /// <summary>
    /// Cast range in world units, set by MoveToTarget (castDistance times 0.01, or 1.0 for an
    /// unknown skill) and compared squared while polling.
    /// </summary>
    protected float _distance;
    /// <summary>
    /// Target being approached; polling stops once this is null.
    /// </summary>
    protected SpritePlayer _targetEnemy;
    /// <summary>
    /// Shared by every instance; PutIntoHitBackList stops accepting ids once it holds 10 entries.
    /// </summary>
    private static List<HitBackInfo> HitBackList = new List<HitBackInfo>(10);
    /// <summary>
    /// Ids waiting for deletion; HitBackList changes only when RemoveFromHitBackList runs, and that
    /// call then clears this list.
    /// </summary>
    public static List<int> removeList = new List<int>(10);


    void LateUpdate()
    {

        for (int i = 0; i < HitBackList.Count; i++)
        {
            HitBackInfo hitbackTemp = HitBackList[i];
            if (hitbackTemp == null)
                continue;

            // Expired entries are only queued here, so this loop never deletes from the list it is
            // indexing.
            if (Mathf.Abs(System.Environment.TickCount - hitbackTemp.tickCount) >= 120000)
            {
                removeList.Add(hitbackTemp.playerId);
                continue;
            }
            SpritePlayer player = SpriteManager.Instance.GetOtherPlayer(hitbackTemp.playerId);
            if (null != player)
            {
                // An invisible player is dropped at once, even if the entry is recent.
                if (player.IsOnStatus(GameDefines.HeroStatus.INVISIBLE))
                {
                    removeList.Add(hitbackTemp.playerId);
                    continue;
                }
                if (null != player.nameBoard)
                {
                    // The label effect shows for the first 20000 ms after a hit. An entry 30000 ms
                    // old calls OnEffectFinish every frame but stays in the list, so the player
                    // stays attackable until 120000 ms.
                    if (Mathf.Abs(System.Environment.TickCount - hitbackTemp.tickCount) >= 20000)
                    {
                        player.nameBoard.OnEffectFinish();
                    }
                    else
                    {
                        player.nameBoard.AddNameLabelEffect();
                    }
                }
            }
        }
        // Queued ids are deleted in one pass after the scan.
        if (removeList.Count > 0) {
            RemoveFromHitBackList();
        }
    }

    public SpritePlayer FindEnemyTarget()
    {
        // Uses the fixed radius of 8 units; IsFindEnemyNoLimit lifts it in PK and copy scenes.
        return FindNearestEnemyInCircle(FindRangeRadius);
    }

    /// <summary>
    /// Invisible or null targets are never attackable. Robots and NpcEnemy NPCs must first pass
    /// judgeCamp(target, -1), and players are passed to CanPlayerBeHit. Any other role type, or a
    /// caught UnityException, gives false.
    /// </summary>
    public static bool CanBeHit(SpritePlayer target)
    {
        try
        {
            if (null != target && !target.IsOnStatus(GameDefines.HeroStatus.INVISIBLE))
            {
                if (target.RoleType == (uint)Enum_ObjType.OBT_ROBOT && PersonControl.Instance.judgeCamp(target, -1))
                {
                    return CanRobotBehit(target);
                }
                if (target.RoleType == (uint)Enum_ObjType.OBT_NPC && target is NpcEnemy && PersonControl.Instance.judgeCamp(target, -1))
                {
                    return true;
                }
                if (target.RoleType == (uint)Enum_ObjType.OBT_PLAYER)
                {
                    return CanPlayerBeHit(target);
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        return false;
    }

    /// <summary>
    /// Robots can be attacked only in a PK scene instance, and not while WukuiFinalPKCD is above
    /// zero; any other scene type gives false.
    /// </summary>
    public static bool CanRobotBehit(SpritePlayer target)
    {
        try
        {
            if (target != null)
            {
                if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
                {
                    if (PKDataModel.Instance.WukuiFinalPKCD > 0)
                        return false;
                }
                if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
                {
                    return true;
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
        return false;
    }



    /// <summary>
    /// In a PK scene the cooldown alone decides, and invisibility is not checked. Elsewhere an
    /// invisible target is never attackable and a target in HitBackList always is; otherwise the
    /// local PK mode decides.
    /// </summary>
    public static bool CanPlayerBeHit(SpritePlayer target)
    {
        try
        {
            if (null != target)
            {
                if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
                {
                    if (PKDataModel.Instance.WukuiFinalPKCD > 0)
                        return false;
                }
                if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
                {
                    return true;
                }
                if (!target.IsOnStatus(GameDefines.HeroStatus.INVISIBLE))
                {
                    for (int i = 0; i < HitBackList.Count; i++)
                    {
                        if (target.playerId == HitBackList[i].playerId)
                        {
                            return true;
                        }
                    }
                    // Kill mode: every visible player qualifies.
                    if (PersonControl.Instance.pkMode == (uint)Enum_PKModeType.PK_MODE_KILL)
                    {
                        return true;
                    }
                    else if (PersonControl.Instance.pkMode == (uint)Enum_PKModeType.PK_MODE_PEACE)
                    {
                        // Peace mode: only targets whose killPoint reaches KILLER_KILLPOINT_NUM
                        // qualify.
                        if (target.killPoint >= (uint)GameDefines.KILLER_KILLPOINT_NUM)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (PersonControl.Instance.pkMode == (uint)Enum_PKModeType.PK_MODE_TEAM)
                    {
                        // Team mode: anyone but a teammate qualifies; with no team, everyone does.
                        if (TeamModel.Instance.IsInTeam)
                        {
                            if (TeamModel.IsTeamMate(target.playerId))
                                return false;
                        }
                        return true;
                    }
                    else if (PersonControl.Instance.pkMode == (uint)Enum_PKModeType.PK_MODE_GANG)
                    {
                        // Gang mode needs a nonzero local gangId that differs from the target's,
                        // so a player with no gang can attack nobody here.
                        if ((PersonControl.Instance.gangId != 0) && (PersonControl.Instance.gangId != target.gangId))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (PersonControl.Instance.pkMode == (uint)Enum_PKModeType.PK_MODE_CAMP)
                    {
                          // Camp mode: a different fightCamp is enough. With the same fightCamp,
                          // both campIds must be nonzero and differ; for example, campIds 2 and 0
                          // give false.
                          if (PersonControl.Instance.fightCamp != target.fightCamp)
                        {
                            return true;
                        }
                        else
						{
							if(PersonControl.Instance.campId != 0 && target.campId != 0 && 
							PersonControl.Instance.campId != target.campId)
							{
								return true;
							}
							return false;
						}
                    }
                    // Any other PK mode value gives no attack.
                    return false;
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        return false;
    }

    /// <summary>
    /// In PK and copy scene instances every listed enemy is a candidate, whatever its distance.
    /// </summary>
    private bool IsFindEnemyNoLimit()
    {
        if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance
            || SceneManager.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Gathers candidates from NPCs, other players and robots, and returns the one with the
    /// smallest squared distance to the local player. Returns null when none qualify or a
    /// UnityException is caught; minDis is the radius passed to PointInCircle.
    /// </summary>
    private SpritePlayer FindNearestEnemyInCircle(float minDis)
    {
        try
        {
            ArrayList enemylist = new ArrayList();
            Dictionary<int, NpcEnemy>.Enumerator npcEnumerator = SpriteManager.Instance.GetNpcEnumerator();
            while (npcEnumerator.MoveNext())
            {
                KeyValuePair<int, NpcEnemy> enemy = npcEnumerator.Current;
                NpcEnemy enemyTemp = enemy.Value;
                if (null == enemyTemp)
                    continue;
                // An NPC needs to be in range (unless the limit is lifted) and to pass the camp
                // check.
                if (IsFindEnemyNoLimit() || MathUtility.PointInCircle(PersonControl.Instance.GetPosition(), minDis, enemyTemp.GetPosition()))
                {
                    if (PersonControl.Instance.judgeCamp(enemyTemp, -1))
                    {
                        enemylist.Add(enemyTemp);
                    }
                }

            }
            Dictionary<int, SpriteLogic>.Enumerator playerEnumerator = SpriteManager.Instance.GetOtherPlayerEnumerator();
            while (playerEnumerator.MoveNext())
            {
                KeyValuePair<int, SpriteLogic> Player = playerEnumerator.Current;
                // Other players are filtered by distance first and then by CanPlayerBeHit, which
                // applies the hit-back and PK mode rules.
                if (!IsFindEnemyNoLimit())
                    if (!MathUtility.PointInCircle(PersonControl.Instance.GetPosition(), minDis, Player.Value.gSpritePlayer.GetPosition()))
                        continue;

                if(CanPlayerBeHit(Player.Value.gSpritePlayer))
                {
                    enemylist.Add(Player.Value.gSpritePlayer);
                }
            }
            Dictionary<int, SpritePlayer>.Enumerator robotEnumerator = SpriteManager.Instance.GetRobotEnumerator();
            while (robotEnumerator.MoveNext())
            {
                KeyValuePair<int, SpritePlayer> enemy = robotEnumerator.Current;
                // Robot entries are cast to NpcRobot, and only those of type robotType.player are
                // added, after the radius test alone.
                NpcRobot robot = (NpcRobot)enemy.Value;
                if (robot != null)
                {
                    if (robot.getRobotType() != robotType.player)
                        continue;
                    if (!IsFindEnemyNoLimit())
                        if (!MathUtility.PointInCircle(PersonControl.Instance.GetPosition(), minDis, enemy.Value.GetPosition()))
                            continue;

                    enemylist.Add(enemy.Value);
                }
                
            }
            // Squared lengths order candidates the same way as real distances. The strict
            // less-than keeps the first candidate found when two are equally close.
            SpritePlayer targetEnemy = null;
            float minDistance = System.Single.MaxValue;
            for (int i = 0; i < enemylist.Count; i++)
            {
                SpritePlayer enemy = (SpritePlayer)enemylist[i];
                Vector3 v = PersonControl.Instance.GetPosition() - enemy.GetPosition();
                float sqrLength = v.sqrMagnitude;
                if (sqrLength < minDistance)
                {
                    minDistance = sqrLength;
                    targetEnemy = enemy;
                }
            }
            return targetEnemy;
        }
        catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        return null;
    }
    /// <summary>
    /// Starts approaching the target for a skill. castDistance is in hundredths, so 250 becomes 2.5
    /// units, and 0 ends polling at once. A null target or a target already in range cancels any
    /// running poll. Otherwise InvokeMoveToTarget repeats every 0.1 seconds.
    /// </summary>
    public virtual void MoveToTarget(SpritePlayer _target, int skillId)
    {
        try
        {
            _targetEnemy = _target;
            if (null != _target)
            {
                SkillBase Skill = Config.GetSkillBase(skillId);
                if (Skill != null)
                {
                    if (Skill.castDistance == 0)
                    {
                        MoveToTargetCallBack(true);
                        return;
                    }
                    _distance = ((float)Skill.castDistance) * 0.01f;
                }
                else
                {
                    _distance = 1.0f;
                }

                // The distance is planar and compared squared. For example, range 2.5 gives a
                // limit of 6.25, so a target 3 units away (squared 9) starts polling.
                float sqrDistance = MathUtility.CalcSqrDistance2D(_target.GetPosition(), PersonControl.Instance.GetPosition());  
                if (sqrDistance > _distance * _distance)
                {
                    MoveToTargetCallBack(false);
                    InvokeRepeating("InvokeMoveToTarget", 0.0f, 0.1f);
                }
                else
                {
                    MoveToTargetCallBack(true);
                }
            }
            else
            {
                MoveToTargetCallBack(true);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
       
    }

    /// <summary>
    /// Runs every 0.1 seconds and cancels itself when the target comes strictly inside range or has
    /// become null.
    /// </summary>
    void InvokeMoveToTarget()
    {
        if (null != _targetEnemy)
        {
            float sqrDistance = MathUtility.CalcSqrDistance2D(_targetEnemy.GetPosition(), PersonControl.Instance.GetPosition());

            if (sqrDistance < _distance * _distance)
            {
                MoveToTargetCallBack(true);
            }
            else if(!PersonControl.Instance.dummyPlayer.Run)
            {
                MoveToTargetCallBack(false);
            }
        }
        else
        {
            EndMoveToTarget();
        }
    }

    /// <summary>
    /// Only true ends polling; false leaves any repeating invoke running.
    /// </summary>
    void MoveToTargetCallBack(bool b)
    {
        if (b)
        {
            EndMoveToTarget();
        }
    }
    void EndMoveToTarget()
    {
        CancelInvoke("InvokeMoveToTarget");
    }
    /// <summary>
    /// Cancels the approach poll by method name, so the string must match InvokeMoveToTarget.
    /// </summary>
    public virtual void EndAutoAttack()
    {
        CancelInvoke("InvokeMoveToTarget");
    }

    /// <summary>
    /// Returns false for the local player's own id, for object types other than player, or when the
    /// list already holds 10 entries, and true otherwise. A known id gets its timestamp refreshed,
    /// which restarts both timers. A new id is added, with a green float tip, only when hitBack is
    /// positive.
    /// </summary>
    public static bool PutIntoHitBackList(int objId, int objType, int hitBack)
    {
        if (objId == PersonControl.Instance.playerId)
        {
            return false;
        }
        if (objType == (uint)Enum_ObjType.OBT_PLAYER)
        {
            if (HitBackList == null)
            {
                return false;
            }
            if (HitBackList.Count >= 10)
            {
                return false;
            }

            bool BNew = true;
            for (int i = 0; i < HitBackList.Count; i++)
            {
                if (HitBackList[i] != null)
                {
                    if (HitBackList[i].playerId == objId)
                    {
                        BNew = false;
                        HitBackList[i].tickCount = System.Environment.TickCount;
                    }
                }
            }
            if (BNew && hitBack > 0)
            {
                HitBackInfo barrackBackItemInfo = new HitBackInfo();
                barrackBackItemInfo.playerId = objId;
                barrackBackItemInfo.tickCount = System.Environment.TickCount;
                HitBackList.Add(barrackBackItemInfo);
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8609)._CN, Color.green, 0f);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Deletes every entry whose id is queued, finishes that player's label effect if the player is
    /// still present, then clears the queue. Always returns true.
    /// </summary>
    public static bool RemoveFromHitBackList()
    {
        for (int i = 0; i < removeList.Count; i++)
        {
            for (int j = 0; j < HitBackList.Count; j++)
            {
                HitBackInfo hitbackTemp = HitBackList[j];
                if (hitbackTemp == null)
                {
                    continue;
                }
                if (hitbackTemp.playerId == removeList[i])
                {
                    HitBackList.Remove(hitbackTemp);
                    SpritePlayer player = SpriteManager.Instance.GetOtherPlayer(hitbackTemp.playerId);
                    if (null != player)
                    {
                        player.nameBoard.OnEffectFinish();
                    }
                }
            }
        }
        removeList.Clear();
        return true;
    }

    /// <summary>
    /// Finishes the label effect for every listed player still present, then empties both lists;
    /// always returns true.
    /// </summary>
    public static bool ClearHitBackList()
    {
        for (int j = 0; j < HitBackList.Count; j++)
        {
            HitBackInfo hitbackTemp = HitBackList[j];
            if (hitbackTemp != null)
            {
                SpritePlayer player = SpriteManager.Instance.GetOtherPlayer(hitbackTemp.playerId);
                if (null != player)
                {
                    player.nameBoard.OnEffectFinish();
                }
            }
            
        }
        HitBackList.Clear();
        removeList.Clear();
        return true;
    }
}
