/*
 * Finds and drives the player's travel to a scene, NPC or position across scenes linked by
 * transfer points. FindWay resets the tracking state and asks GetBestRoad for the shortest chain
 * of transfer points. It then either walks toward the first point or, when no route is needed,
 * calls ArriveCallBack, which dispatches on pfType. GetBestRoad caches each found route per scene
 * pair and, on a cache miss, runs a recursive depth-first search that gathers every route into
 * allRoad and keeps the one with the fewest points. A single shared instance is reached through
 * Instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using SHJXCORE;

public class MinPathFinding
{
    /// <summary>
    /// Cache of found routes per source and destination scene; entries are only ever added, so a
    /// route is reused for the rest of the instance's life.
    /// </summary>
    private List<MinPathNode> minPathNodeList = new List<MinPathNode>();
    /// <summary>
    /// List of TransferPoint; null when source and destination count as the same scene or when no
    /// route exists.
    /// </summary>
    public IList bestRoad;
    /// <summary>
    /// Every route gathered by the last search, each entry an independent IList copy.
    /// </summary>
    private IList allRoad = new ArrayList();

    /// <summary>
    /// trackingSetp indexes the current point in bestRoad, and stepNum holds bestRoad's count (0
    /// when there is no route).
    /// </summary>
    public bool isTracking;
    public int trackingSetp;
    public int stepNum;
    public PathFindingType pfType;
    public Vector3 vTargetPos = Vector3.zero;
    public int targetNpcID;

    static MinPathFinding instance = null;
    public static MinPathFinding Instance
    {
        get
        {
            if (instance == null)
                instance = new MinPathFinding();
            return instance;
        }
    }

    public MinPathFinding()
    {
    }

    /// <summary> 打断寻路 </summary>
    public void BreakFindWay()
    {
        // bestRoad, pfType and vTargetPos are left as they were.
        isTracking = false;
        stepNum = 0;
        trackingSetp = 0;
        targetNpcID = 0;
    }

    public void FindWay(int sceneNpcId,bool bCheckCopy=true)
    {
        // Ids of zero or below are ignored silently.
        if (sceneNpcId <= 0)
            return;

        // 处于打仗 竞技场 副本场景中
        if (GameUtility.IsActivityTypeScene() && bCheckCopy)
        {
            // Activity scenes refuse travel with a red tip unless bCheckCopy is false; the gang
            // home scene gets its own message.
            if (CopySceneManager.Instance.IsGangHomeScene())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7090)._CN, Color.red);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9706)._CN, Color.red);
            }
            return;
        }

        SceneNpcInfo npcInfo = Config.GetSceneNpcInfo(sceneNpcId);
        if (npcInfo != null)
        {
            Debug.LogError("开始寻路 npc名称： " + npcInfo.npcName);
            // Routes from the current scene to the NPC's scene with no quest type, so arrival goes
            // to GoToTargetNpc.
            FindWay(SceneManager.Instance.CurrentSceneID, npcInfo.sceneId, PathFindingType.CNpc, 0, npcInfo.npcId);
        }
        else
            Debug.LogError("npc未找到");
    }

    /// <summary>
    /// 开始寻路
    /// </summary>
	/// <param name="mqt"> 任务类型 </param>
    public void FindWay(int srcSceneId, int desSceneId, PathFindingType t, int mqt = 0, int npcID = 0, Vector3 tarpos = new Vector3())
    {
        try
        {
            // Resetting first means a failed lookup below leaves tracking switched off.
            BreakFindWay();
            GetBestRoad(srcSceneId, desSceneId);
            // Aborts only when the scenes differ and no route was found; a same-scene request
            // continues with a null bestRoad.
            if (bestRoad == null && !PersonControl.Instance.IsSameScene(srcSceneId, desSceneId))
                return;

            isTracking = true;
            stepNum = 0;

            if (bestRoad != null && bestRoad.Count > 0)
            {
                stepNum = bestRoad.Count;
            }

            pfType = t;
            vTargetPos = tarpos;
            targetNpcID = npcID;

            trackingSetp = 0;
            // With a route, stepNum is above 0 and the first branch runs; in the same scene both
            // values are 0, so the arrival branch fires at once.
            if (trackingSetp < stepNum)
            {
                if ((pfType == PathFindingType.Mission && mqt != 0))
                {
                    // Marks every step as done so nothing walks, and lets the quest system jump
                    // scenes directly.
                    trackingSetp = stepNum;
                    QuestManager.Instance.AskQuickEnterScene(mqt);
                }
                else
                {
                    TransferPoint point = (TransferPoint)bestRoad[trackingSetp];
                    // Transfer point coordinates are stored in hundredths, e.g. posX 12345 becomes
                    // 123.45.
                    PersonControl.Instance.MoveTo(new Vector3(point.posX * 0.01f, point.posY * 0.01f, point.posZ * 0.01f), GameDefines.RunType.NavAgent, 1.0f, false);
                }
            }
            else if (trackingSetp == stepNum)
            {
                if (pfType == PathFindingType.Mission)
                {
                    // 注意:距离限制的在QuestManager.cs -> ArriveCallBack()
                    // 如果路径小于寻路的目标点 且 是任务类寻路(采集/采集采药/收集/使用道具)即可视作已经到达
                    if (mqt == 4 || mqt == 2)             // 使用道具、收集物品
                    {
                        ArriveCallBack(true);
                        return;
                    }
                }
                ArriveCallBack();
            }
        }
        catch (UnityException e)
        {
            // Only UnityException is caught here; other exceptions reach the caller.
            LogManager.Log("FindMinPath,FindWay Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>判断寻路终点类型进行到达后的回调响应</summary> 
    public void ArriveCallBack(bool isInstantArriveAtTarget = false)
    {
        // Other only stops tracking, and unlisted types do nothing.
        switch (pfType)
        {
            case PathFindingType.Mission:
            {
                QuestManager.Instance.ArriveCallBack(isInstantArriveAtTarget);
            }
            break;

            case PathFindingType.CNpc:
            {
                GoToTargetNpc();
            }
            break;

            case PathFindingType.TargetPos:
            {
                GoToTargetPos();
            }
            break;

            case PathFindingType.Other:
                {
                    MinPathFinding.Instance.BreakFindWay();
                }
                break;

            default:
                break;
        }
    }

    void GetBestRoad(int from, int to)
    {
        if (PersonControl.Instance.IsSameScene(from, to))
        {
            bestRoad = null;
            return;
        }

        for (int i = 0; i < minPathNodeList.Count; ++i)
        {
            // The cache match uses IsSameScene rather than plain id equality.
            if (PersonControl.Instance.IsSameScene(minPathNodeList[i].srcSceneId, from) && PersonControl.Instance.IsSameScene(minPathNodeList[i].desSceneId, to))
            {
                bestRoad = minPathNodeList[i].minRoadList;
                return;
            }
        }

        find(from, to);

        if ((allRoad != null) && (allRoad.Count > 0))
        {
            bestRoad = (IList)allRoad[0];
        }
        else
        {
            bestRoad = null;
            return;
        }

        // Keeps the route with the fewest points; on a tie the earliest one found wins.
        for (int i = 1; i < allRoad.Count; ++i)
        {
            IList known = (IList)allRoad[i];
            if (bestRoad.Count > known.Count)
            {
                bestRoad = known;
            }
        }

        // Only successful searches reach here, so a failed pair is searched again on every
        // request.
        MinPathNode node = new MinPathNode();
        node.srcSceneId = from;
        node.desSceneId = to;
        node.minRoadList = bestRoad;
        minPathNodeList.Add(node);
    }

    /// <summary>
    /// 开始寻找
    /// </summary>
    /// <param name="from">就近传送点场景Id</param>
    /// <param name="to">目标场景Id</param>
    void find(int from, int to)
    {
        allRoad.Clear();
        IList road = new ArrayList();

        int n = TransferPoint.m_dicValues.Count;
        // Walks ids 1 to the table's count and skips ids with no point.
        for (int i = 1; i <= n; ++i)
        {
            TransferPoint t = Config.GetTransferPoint(i);
            if (t == null) continue;

            // Every transfer point in the source scene is tried as the route's first point.
            if (from == t.sceneId)
            {
                find(t, to, road);
            }
        }
    }

    /// <summary> 
    /// 寻找
    /// </summary>
    /// <param name="current">就近传送点</param>
    /// <param name="targetSceneId">目标场景id</param>
    void find(TransferPoint current, int targetSceneId, IList road)
    {
        // The cap of 30 bounds the recursion depth, so longer routes are never found.
        if (road == null || road.Count > 30)
            return;

        // 传送方式为技能传送(3)、随机传送(4)、cd传送(5) 时传送点能重复
        if (current.transferType < 3 && road.Contains(current))
            return;

        // 相同场景
        if (PersonControl.Instance.IsSameScene(current.sceneId, targetSceneId, current.transferType))
        {
            // A copy is stored because road is popped as the recursion unwinds. The point in the
            // target scene itself is not added, so A→B→C records only the points in A and B.
            IList records = new ArrayList(road.Count);

            for (int i = 0; i < road.Count; ++i)
                records.Add(road[i]);

            allRoad.Add(records);
            return;
        }

        for (int i = 0; i < road.Count; ++i)
        {
            // Prunes any step that would lead back into a scene already on the route.
            if (PersonControl.Instance.IsSameScene(((TransferPoint)road[i]).sceneId, current.targetSceneId))
                return;
        }

        road.Add(current);

        int n = TransferPoint.m_dicValues.Count;
        for (int i = 1; i <= n; ++i)
        {
            TransferPoint t = Config.GetTransferPoint(i);
            if (t == null) continue;

            if (current.targetSceneId == t.sceneId)
            {
                find(t, targetSceneId, road);
            }
        }

        // Popping restores road so the sibling branches share one list.
        road.Remove(current);
    }

    void GoToTargetNpc()
    {
        // If the NPC is not found, the target stays at the zero vector.
        Vector3 pos = new Vector3();
        NpcBase npc = Config.GetNpcBase(targetNpcID);
        if (npc != null)
        {
            int[] posInt = DConfig.GetIntArray(npc.GetPos());
            // Same hundredths scale as the transfer points.
            pos = new Vector3(posInt[0], posInt[1], posInt[2]) * 0.01f;
        }

        // When the player already stands at the NPC in 2D, arrival is reported straight away
        // instead of moving.
        if (!Utility.IsSamePosition2D(pos, PersonControl.Instance.GetPosition()))
            PersonControl.Instance.MoveTo(pos, GameDefines.RunType.CNpc, 1.5f);
        else
            QuestManager.Instance.ArriveAtTargetHandle(true);
    }

    void GoToTargetPos()
    {
        // No arrival handling happens here when the player is already at the position.
        if (!Utility.IsSamePosition2D(vTargetPos, PersonControl.Instance.GetPosition()))
            PersonControl.Instance.MoveTo(vTargetPos, GameDefines.RunType.CNpc, 1.5f);
    }
}
