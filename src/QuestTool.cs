/*
 * Static quest helpers that read and update QuestManager singleton state and config tables. They
 * test mission bits in a packed state array and resolve target names and scenes. Several helpers
 * scan the ten accepted-mission slots. Others attach effect objects, loaded asynchronously, to
 * collection NPCs. Mission trigger objects are created, looked up and destroyed through
 * QuestManager.TriggerObjDic. The remaining helpers build tracing text with progress counts and
 * scale exp or gold rewards by player level. Trigger objects are added to TriggerObjDic only by
 * CreateMissionTriggerObj, and the lookup and delete helpers read that dictionary.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
using static GuideSystem;

public class QuestTool
{
    public QuestTool()
    { }
    /// <summary>
    /// Progress suffix. Formatting it with 3 and 5 gives "(3/5)".
    /// </summary>
    static string MissionTargetNum = "({0}/{1})";

    /// <summary>
    /// 检查是否可以接到任务
    /// </summary>
    /// <param name="missionId">可接任务的任务Id（这个任务Id是填在表中做为前置任务）</param>
    public static bool GetMissionState(int missionId)
    {
        // A mission id of -1 means no mission, so the check returns false before any table lookup.
        if (-1 == missionId)
        {
            return false;
        }
        MissionBase mission_tbl = Config.GetMissionBase(missionId);
        if (null == mission_tbl)
        {
            return false;
        }

        // The mission's idx is a bit position in AllMissionState, with 32 bits per entry. For
        // example, idx 70 gives entry 2 and bit 6.
        int cbIndex = mission_tbl.idx;
        int nIndex = cbIndex / 32;
        int nBit = cbIndex % 32;
        // Positions beyond the state list count as not set.
        if (nIndex < 0 || nIndex >= Singleton<QuestManager>.Instance.AllMissionState.Count)
            return false;
        long dwInfo = Singleton<QuestManager>.Instance.AllMissionState[nIndex] & (1 << nBit);
        return (dwInfo > 0) ? true : false;
    }

    /// <summary>
    /// 获取任务目标NPC
    /// </summary>
    /// <returns>The missiontarget.</returns>
    /// <param name="targetId">Target identifier.</param>
    public static string GetTargetName(int targetId)
    {
        // Returns an empty string when the id has no scene NPC entry.
        string target = string.Empty;
        SceneNpcInfo sceneNpcInfo = Config.GetSceneNpcInfo(targetId);
        if (null != sceneNpcInfo)
        {
            target = sceneNpcInfo.npcName;
        }
        return target;
    }

    public static int GetTargetScene(int targetId, MissionBase mission_tbl)
    {
        // For the current mission, if it is of task type 6, 20 or 27 and is in the MS_CONTINUE
        // state, the scene id comes straight from taskTarget.
        if (Singleton<QuestManager>.Instance.CurrentMissionId == mission_tbl.id)
        {
            if (mission_tbl.taskType == 6 ||
               mission_tbl.taskType == 20 ||
                mission_tbl.taskType == 27)
            {
                if (Singleton<QuestManager>.Instance.CurrentMissionState == (int)selnero.message.Enum_taskState.MS_CONTINUE)
                {
                    return mission_tbl.taskTarget;
                }
            }
        }
        // Otherwise the target is resolved through MapNpcItem to the NPC's scene, and -1 is
        // returned when no NPC is found.
        SceneNpcInfo sceneNpcInfo = MapNpcItem.GetSceneNpcInfo(targetId);
        if (null != sceneNpcInfo)
        {
            return sceneNpcInfo.sceneId;
        }
        return -1;
    }

    /// <summary>
    /// 返回问答任务的目标类型
    /// </summary>
    public static int GetFreeMissionQuickType(int state)
    {
        // Maps state 2 to 1 and state 3 to 3; any other state gives 0. The paid variant below maps
        // the same states to 2 and 4.
        if (state == 2)
        {
            return 1;
        }
        else if (state == 3)
        {
            return 3;
        }
        return 0;
    }

    public static int GetPayMissionQuickType(int state)
    {
        if (state == 2)
        {
            return 2;
        }
        else if (state == 3)
        {
            return 4;
        }
        return 0;
    }
    public static bool CheckHasCollectMission(int charId)
    {
        // Scans all ten accepted-mission slots, skipping empty slots and tasks that have no table
        // row.
        for (int i = 0; i < 10; ++i)
        {
            QuestContainer ms = Singleton<QuestManager>.Instance.AcceptMissionList[i];
            if (false == ms.m_bVaild)
                continue;
            MissionBase mission_tbl = Config.GetMissionBase(ms.m_pInfo.TaskId);
            if (mission_tbl == null)
            {
                continue;
            }
            // Matches the first running type-5 mission whose quest config targets charId.
            if (ms.m_pInfo.TaskState == (int)selnero.message.Enum_taskState.MS_CONTINUE && mission_tbl.taskType == 5 &&
                null != ms.m_pQuestConfig && ms.m_pQuestConfig.GetTaskTarget() == charId)
            {
                // As a side effect, a match also makes that mission the current mission with state
                // 2 before returning true.
                Singleton<QuestManager>.Instance.CurrentMissionId = mission_tbl.id;
                Singleton<QuestManager>.Instance.CurrentMissionState = 2;
                return true;
            }
        }
        return false;
    }

    public bool IsTracingCollectItem(int nItemID)
    {
        return false;
    }

    /// <summary>
    /// 刷新地图上采集物的的任务状态显示
    /// </summary>
    public static void AddCollectMissionEffect()
    {
        // Applies the per-slot version below to each of the ten accepted-mission slots.
        for (int i = 0; i < 10; ++i)
        {
            AddCollectMissionEffect(Singleton<QuestManager>.Instance.AcceptMissionList[i]);
        }
    }

    /// <summary>
    /// Acts only for a valid slot holding a running type-5 mission. It follows taskTarget to the
    /// scene NPC, its NpcBase and the live collection object, then loads the NpcBase bustResID
    /// object asynchronously.
    /// </summary>
    public static void AddCollectMissionEffect(QuestContainer msInfo)
    {
        if (false == msInfo.m_bVaild)
            return;
        MissionBase mission_tbl = Config.GetMissionBase(msInfo.m_pInfo.TaskId);
        if (mission_tbl == null)
        {
            return;
        }
        if (msInfo.m_pInfo.TaskState == (int)selnero.message.Enum_taskState.MS_CONTINUE && mission_tbl.taskType == 5)
        {
            SceneNpcInfo sceneNpcInfo = Config.GetSceneNpcInfo(mission_tbl.taskTarget);
            if (null != sceneNpcInfo)
            {
                NpcBase npcBase = Config.GetNpcBase(sceneNpcInfo.npcId);
                if (null != npcBase)
                {
                    CNpc npcFriend = SpriteManager.m_pCollectManager.FindCollection(sceneNpcInfo.npcId, 0);
                    if (null != npcFriend)
                    {
                        SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(
                            npcBase.bustResID,
                             delegate(int tblId, UnityEngine.Object obj, System.Object param)
                             {
                                 // The collection object may be gone by the time the load
                                 // completes, so the reference and the bone are checked again
                                 // inside the callback.
                                 if (null != obj)
                                 {
                                     if (null != npcFriend)
                                     {
                                         Transform target = Utility.FindBone(npcFriend.selfTransform, "texiaodian");
                                         // Attaches the effect only when the "texiaodian" bone
                                         // exists and has no child yet, which keeps one effect per
                                         // bone across repeated calls.
                                         if (null != target && 0 == target.childCount)
                                         {
                                             GameObject go = obj as GameObject;
                                             go.transform.parent = target.transform;
                                             go.transform.localPosition = Vector3.zero;
                                             go.transform.localScale = Vector3.one;
                                             go.transform.localRotation = new Quaternion();
                                             return;
                                         }
                                     }
                                     // Reached when the NPC or bone is missing or the bone is
                                     // already occupied, so the loaded object is destroyed rather
                                     // than left in the scene.
                                     GameObject.Destroy(obj);
                                 }
                             }, null, npcFriend.selfTransform);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 采集任务成功触发，刷新采集物的任务状态显示
    /// </summary>
    public static void OnGrowCollection()
    {
        // The current mission is updated with state 2 first; its tracing item's count is read
        // afterwards.
        Singleton<QuestManager>.Instance.UpdateMissionList(Singleton<QuestManager>.Instance.CurrentMissionId, 2);

        MissionTracingItem tracingItem = null;
        int missioncId = Singleton<QuestManager>.Instance.CurrentMissionId;
        int currentTargetNum = 0;
        if (Singleton<QuestManager>.Instance.MissionObjDic.ContainsKey(missioncId))
        {
            tracingItem = Singleton<QuestManager>.Instance.MissionObjDic[missioncId].GetComponent<MissionTracingItem>();
            if (null != tracingItem)
            {
                currentTargetNum = tracingItem.GetCurrentTargetNum();
            }
        }

        MissionBase mission_tbl = Config.GetMissionBase(Singleton<QuestManager>.Instance.CurrentMissionId);
        // Tracing continues only for type 5 while more than one collection is left. With targetNum
        // 5, a count of 3 leaves 2 and continues, while a count of 4 leaves 1 and does not.
        if (null != mission_tbl && null != tracingItem && mission_tbl.taskType == 5
            && mission_tbl.targetNum - currentTargetNum > 1)
        {
            tracingItem.DoCurrentMission();
        }
    }

    /// <summary>
    /// Same load-and-attach steps as AddCollectMissionEffect, but keyed directly by the NPC base id
    /// with no mission check.
    /// </summary>
    public static void ActiveCollectionEffect(int npcBaseId)
    {
        NpcBase npcBase = Config.GetNpcBase(npcBaseId);
        if (null != npcBase)
        {
            CNpc npcFriend = SpriteManager.m_pCollectManager.FindCollection(npcBaseId, 0);
            if (null != npcFriend)
            {
                SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(
                    npcBase.bustResID,
                     delegate(int tblId, UnityEngine.Object obj, System.Object param)
                     {
                         if (null != obj)
                         {
                             if (null != npcFriend)
                             {
                                 Transform target = Utility.FindBone(npcFriend.selfTransform, "texiaodian");
                                 // A childCount below 1 means the bone is empty, the same test as
                                 // the 0 comparison above.
                                 if (null != target && target.childCount < 1)
                                 {
                                     GameObject go = obj as GameObject;
                                     go.transform.parent = target.transform;
                                     go.transform.localPosition = Vector3.zero;
                                     go.transform.localScale = Vector3.one;
                                     go.transform.localRotation = new Quaternion();
                                     return;
                                 }
                             }
                             GameObject.Destroy(obj);
                         }
                     }, null, npcFriend.selfTransform);
            }
        }
    }

    /// <summary>
    /// Reverses the effect: it hides the shadow effect and immediately deletes every child under
    /// the "texiaodian" bone.
    /// </summary>
    public static void DeactiveCollectionEffect(int npcBaseId)
    {
        CNpc npcFriend = SpriteManager.m_pCollectManager.FindCollection(npcBaseId, 0);
        if (null != npcFriend)
        {
            npcFriend.dummyPlayer.ShowShadowEffect(false);
            Transform target = Utility.FindBone(npcFriend.transform, "texiaodian");
            if (null != target)
            {
                Utility.DeleteObjsChildrenImmediate(target);
            }
        }
    }

    public static void CreateMissionTriggerObj(int missionId, Vector3 pos, int missionType, int itemId = 0)
    {
        // Only one trigger per mission id; a second call for the same id returns at once.
        if (Singleton<QuestManager>.Instance.TriggerObjDic.ContainsKey(missionId))
        {
            return;
        }

        // Every trigger is parented under a shared root object, which is created when it is not
        // found in the scene.
        GameObject GizmosObj = GameObject.Find(GameDefines.DynamicObj_Gizmos);
        if (null == GizmosObj)
        {
            GizmosObj = new GameObject(GameDefines.DynamicObj_Gizmos);
        }
        GameObject goTrigger = Resources.Load("UI/Main/MissionSystem/MissionTrigger") as GameObject;
        // NGUITools.AddChild instantiates the loaded prefab under the root.
        GameObject trigger = NGUITools.AddChild(GizmosObj, goTrigger);
        if (null != trigger)
        {
            trigger.transform.position = pos;
            trigger.name = missionId.ToString();
            trigger.layer = 10;

            MissionTrigger missionTrigger = trigger.GetComponent<MissionTrigger>();
            if (null != missionTrigger)
            {
                // The object is registered in TriggerObjDic only when it carries a MissionTrigger,
                // and that entry is what the duplicate check and the delete and lookup helpers
                // use.
                Singleton<QuestManager>.Instance.TriggerObjDic.Add(missionId, trigger);
                missionTrigger.Init(missionId, missionType, itemId);
            }
        }
    }

    public static void DeleteAllMissionTriggerObj()
    {
        foreach (KeyValuePair<int, GameObject> item in Singleton<QuestManager>.Instance.TriggerObjDic)
        {
            // Destroys every registered trigger object. The dictionary is cleared after the loop
            // because changing it during foreach would throw.
            UnityEngine.Object.Destroy(item.Value.gameObject);
        }
        Singleton<QuestManager>.Instance.TriggerObjDic.Clear();
    }

    public static void DeleteMissionTriggerObj(int missionId)
    {
        // Unknown ids are ignored. A known id's object is destroyed and its entry removed.
        if (Singleton<QuestManager>.Instance.TriggerObjDic.ContainsKey(missionId))
        {
            UnityEngine.Object.Destroy(Singleton<QuestManager>.Instance.TriggerObjDic[missionId]);
            Singleton<QuestManager>.Instance.TriggerObjDic.Remove(missionId);
        }
    }

    public static MissionTrigger GetMissionTrigger(int missionId)
    {
        // Walks the whole dictionary even though it is keyed by id. It returns null when the id is
        // missing, when its object is destroyed, or when the object lacks a MissionTrigger.
        foreach (KeyValuePair<int, GameObject> item in Singleton<QuestManager>.Instance.TriggerObjDic)
        {
            if (null != item.Value && item.Key == missionId)
            {
                MissionTrigger missionTrigger = item.Value.GetComponent<MissionTrigger>();
                if (null != missionTrigger)
                {
                    return missionTrigger;
                }
            }
        }
        return null;
    }

    public static bool CheckIfPlayerInMissionTrigger(int itemId)
    {
        // Returns true at the first trigger whose CheckIfPlayeInTrigger accepts itemId.
        foreach (KeyValuePair<int, GameObject> item in Singleton<QuestManager>.Instance.TriggerObjDic)
        {
            if (null != item.Value)
            {
                MissionTrigger missionTrigger = item.Value.GetComponent<MissionTrigger>();
                if (null != missionTrigger && missionTrigger.CheckIfPlayeInTrigger(itemId))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the first trigger reporting IsPlayerInTrigger, in dictionary enumeration order, or
    /// null when there is none.
    /// </summary>
    public static MissionTrigger GetMissionTriggerPlayerIn()
    {
        foreach (KeyValuePair<int, GameObject> item in Singleton<QuestManager>.Instance.TriggerObjDic)
        {
            if (null != item.Value)
            {
                MissionTrigger missionTrigger = item.Value.GetComponent<MissionTrigger>();
                if (null != missionTrigger && missionTrigger.IsPlayerInTrigger)
                {
                    return missionTrigger;
                }
            }
        }
        return null;
    }

    public static void OnDiscoryMissionDone()
    {
        // Both done-handlers forward to the MissionCell on the current tips object, if there is
        // one. They differ only in calling OnProgressFinish or OnProgressFinishNoDel.
        if (null != Singleton<BagTipsManager>.Instance.missionCellTipsObj)
        {
            MissionCell ms = Singleton<BagTipsManager>.Instance.missionCellTipsObj.GetComponent<MissionCell>();
            if (null != ms)
            {
                ms.OnProgressFinish();
            }
        }
    }

    public static void OnCollectBetterMissionDone()
    {
        if (null != Singleton<BagTipsManager>.Instance.missionCellTipsObj)
        {
            MissionCell ms = Singleton<BagTipsManager>.Instance.missionCellTipsObj.GetComponent<MissionCell>();
            if (null != ms)
            {
                ms.OnProgressFinishNoDel();
            }
        }
    }

    /// <summary>
    /// 获取任务的描述
    /// </summary>
    /// <returns>The tracing info(已提交，已完成，收集，打怪，...).</returns>
    /// <param name="mission_tbl">Mission_tbl.</param>
    /// <param name="missionState">Mission state.</param>
    /// <param name="targetNum">已完成的数目</param>
    public static string GetTracingStrInfo(MissionBase mission_tbl, int missionState, int targetNum, bool isShowMissionCountFloatTips)
    {
        bool needCommitString = true;
        string infoStr = string.Empty;
        // A completed mission whose completion NPC is known gets a link to that NPC, built with
        // NGUI-style markup, and skips the progress text below.
        if (missionState == (int)selnero.message.Enum_taskState.MS_COMPLETE)
        {
            SceneNpcInfo sceneNpcInfo = Config.GetSceneNpcInfo(mission_tbl.completeNpc);
            if (null != sceneNpcInfo)
            {
                infoStr = "[FFFFFF][-][url=1]" + Config.GetDictionary(302257)._CN + "[u]" + sceneNpcInfo.npcName + "[/u][/url] ";
                needCommitString = false;
            }
        }
        if (needCommitString)
        {
            // All other cases start from the tracing tips link and may append a count depending on
            // task type. Types 1 and 8, and any type not listed, get no count.
            infoStr = "[FFFFFF][-][url=1]" + mission_tbl.tracingTips + "[/url] ";
            switch (mission_tbl.taskType)
            {
                case 1://讨伐
                case 8://掠夺
                    break;
                case 2:
                case 3:
                case 4:
                case 7:
                case 9://掠夺地图

                case 10://问答
                case 11://战役
				case 12://擂台
                case 13://秘境
                case 14://军团对战
                case 15:   //开采
                case 16:	//解酒
                case 17:	//金荣归
                case 21:    //黄巾贼
                case 22:    //黄巾贼多波次
				case 26:
                    // Completed count is clamped to the target, so a count of 7 against a target
                    // of 5 shows "(5/5)".
                    int tagetNum = mission_tbl.targetNum;
                    int completeNum = targetNum;
                    if (completeNum > tagetNum)
                    {
                        completeNum = tagetNum;
                    }
                    infoStr += System.String.Format(MissionTargetNum, completeNum, tagetNum);
                    // The float tip appears only once progress is above zero and the caller asks
                    // for it.
                    if (targetNum > 0 && isShowMissionCountFloatTips)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, infoStr, Color.green, 0.0f);
                    }
                    break;
                case 5://采集
                    // Type 5 shows the count unclamped, so 7 against 5 shows "(7/5)".
                    infoStr += System.String.Format(MissionTargetNum, targetNum, mission_tbl.targetNum);
                    if (targetNum > 0 && isShowMissionCountFloatTips)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips,
                            mission_tbl.tracingTips + Config.GetDictionary(302258)._CN,
                            Color.green, 0.0f);
                    }
                    break;
                case 6:
                    // Type 6 reads its total from drop_item and shows the count only when the
                    // first value is positive, using the second value as the total.
                    int[] args = DConfig.GetIntArray(mission_tbl.drop_item);
                    if (args[0] > 0)
                    {
                        infoStr += System.String.Format(MissionTargetNum, targetNum, args[1]);
                    }
                    if (targetNum > 0 && isShowMissionCountFloatTips)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                            mission_tbl.tracingTips + Config.GetDictionary(302258)._CN,
                                            Color.green, 0.0f);
                    }
                    break;
                default:
                    break;
            }
        }
        return infoStr;
    }
    /// <summary>
    /// 检查是否已接取任务
    /// </summary>
    public static bool HasReceiveMission(int missionId)
    {
        // True when any valid slot among the ten holds missionId.
        for (int i = 0; i < 10; ++i)
        {
            QuestContainer container = Singleton<QuestManager>.Instance.AcceptMissionList[i];
            if (false == container.m_bVaild)
                continue;
            if (container.m_pInfo.TaskId == missionId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 任务列表是否已满
    /// </summary>
    public static bool IsMaxAcceptTask()
    {
        // The list is full only when all ten slots are valid, so the first empty slot returns
        // false.
        for (int i = 0; i < 10; ++i)
        {
            QuestContainer container = Singleton<QuestManager>.Instance.AcceptMissionList[i];
            if (false == container.m_bVaild)
                return false;
        }
        return true;
    }

    /// <summary>
    /// 根据玩家当前等级动态决定奖励的经验和金币的数量
    /// </summary>
    /// <returns>The adjust by level.</returns>
    /// <param name="id">Identifier.</param>
    /// <param name="count">Count.</param>
    public static int AutoAdjustByLevel(int id, int count, float rewardItemRartio)
    {
        // Only ids 100005 and 100001 are rescaled, and count is treated as a percentage. Other
        // ids, or a level with no Exp row, return count unchanged.
        if (id == 100005 || id == 100001)
        {
            Exp exp = Config.GetExp(PersonControl.Instance.level);
            if (null != exp)
            {
                float ratio = (float)count / 100.0f;
                if (id == 100005)
                {
                    // Exp rounds up and includes rewardItemRartio. Count 50, baseExp 1000 and
                    // ratio 1.2 give 600.
                    count = Mathf.CeilToInt(exp.baseExp * ratio * rewardItemRartio);
                }
                else if (id == 100001)
                {
                    // Gold ignores rewardItemRartio and truncates. Count 50 with baseGold 301
                    // gives 150.
                    count = (int)(exp.baseGold * ratio);
                }
            }
        }
        return count;
    }

    public static bool ClearPlayerAllAutoStatus()
    {
        // Resets the auto-skill cooldown to 3, stops the main panel's auto status if that panel is
        // found, and halts all player actions. It then returns whatever breaking the automatic
        // mission tracing reports.
        AIAutoUseSkillControler.ResetAutoSkillCd(3f);
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel)
        {
            mainPanel.StopAutoStatus();
        }
        PersonControl.Instance.StopAllAction();
        return Singleton<QuestManager>.Instance.BreakAutoMissionTracing();
    }
}
