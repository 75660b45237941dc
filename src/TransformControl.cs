using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
using selnero.message;
#if UNITY_EDITOR
using UnityEditor;
#endif


public class TransformControl : MonoBehaviour
{

    void Start()
    {
        if (null != PersonControl.Instance)
        {
            SetPlayerPosition();                       //主城中清理快速穿戴列表
        }

        LoadTransformPoint();               //显示传送点的位置
    }


    private void SetPlayerPosition()
    {
        if (SingletonObject<SceneManager>.Instance.CurCreateSceneType != CreateSceneType.NormalScene)
        {
            return;
        }

        Singleton<BagManager>.Instance.QuickEquipOrUseList.Clear(); //切换场景，快速穿戴列表清理
    }


    /// <summary>
    /// 安装传送门
    /// </summary>
    public void LoadTransformPoint()
    {
        GameObject goTransformRoot = GameObject.Find("/TransformPointObj");
        GameObject goGizmosRoot = GameObject.Find(GameDefines.DynamicObj_Gizmos);
        if (null == goGizmosRoot)
        {
            goGizmosRoot = new GameObject(GameDefines.DynamicObj_Gizmos);
        }
        
        //根据当前场景来加载传送特效
        if (SingletonObject<SceneManager>.Instance.bInstanceCanOut && CopySceneManager.Instance.IsCopyInstanceScene())
        {
            int instanceId = CopySceneManager.Instance.mInstanceId;
            CopyScene cs = Config.GetCopyScene(instanceId);
            if (cs == null)
            {
                return;
            }
            GameObject prefabTransformPoint = Resources.Load("TransformPointPrefab/TransformPoint") as GameObject;
            GameObject goTransformPoint = Instantiate(prefabTransformPoint) as GameObject;
            int[] trans = DConfig.GetIntArray3(cs.exitPoint);

            goTransformPoint.transform.position = new Vector3(trans[0], trans[1], trans[2]) * 0.01f;
            goTransformPoint.transform.rotation = Quaternion.identity;
            goTransformPoint.transform.parent = goTransformRoot.transform;
            Utility.AdjustYAxis(goTransformPoint.transform);

            GameObject prefabTransmit = Resources.Load("TransformPointPrefab/ExitPoint") as GameObject;
            GameObject objTransmit = Instantiate(prefabTransmit) as GameObject;
            objTransmit.transform.position = new Vector3(trans[0], trans[1], trans[2]) * 0.01f;
            objTransmit.transform.rotation = Quaternion.identity;
            objTransmit.transform.parent = goGizmosRoot.transform;
        }
        else if (SingletonObject<SceneManager>.Instance.bInstanceCanOut &&
                 SingletonObject<SceneManager>.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
        {
            GameObject prefabTransformPoint = Resources.Load("TransformPointPrefab/TransformPoint") as GameObject;
            GameObject goTransformPoint = Instantiate(prefabTransformPoint) as GameObject;
            goTransformPoint.transform.position = Vector3.zero;
            goTransformPoint.transform.rotation = Quaternion.identity;
            goTransformPoint.transform.parent = goTransformRoot.transform;
        }
        else if (TransferPoint.m_dicValues.Count > 0)
        {
            //创建所有的传送门，因为这里没有为传送门设置编号，现在是把数据直接取出来就不能通过字典去取了.
            int nTransformCount = TransferPoint.m_dicValues.Count;
            for (Dictionary<int, TransferPoint>.Enumerator it = TransferPoint.m_dicValues.GetEnumerator(); it.MoveNext();)
            {
                TransferPoint tp = it.Current.Value;
                if (tp == null || tp.openSwitch <= 0)
                {
                    continue;
                }

                // 传送门的目标场景如果就是当前场景，那么就在场景里立刻创建; 否则就将该传送门的信息记录到场景传送信息表中来延迟创建
                if (GameUtility.CachedLoadedLevelName.Equals(GameUtility.SceneBaseIDToSceneID(tp.sceneId))
                    && tp.sceneId == SingletonObject<SceneManager>.Instance.CurrentSceneID)
                {
                    //获取预置的粒子
                    GameObject prefabTransformPoint = Resources.Load("TransformPointPrefab/TransformPoint") as GameObject;

                    //克隆出粒子对象
                    GameObject goTransformPoint = Instantiate(prefabTransformPoint) as GameObject;

                    goTransformPoint.transform.position = new Vector3(tp.posX * 0.01f, tp.posY * 0.01f, tp.posZ * 0.01f);
                    goTransformPoint.transform.rotation = new Quaternion();
                    goTransformPoint.transform.parent = goTransformRoot.transform;

                    SceneTrigger trigger = goTransformPoint.GetComponent(typeof(SceneTrigger)) as SceneTrigger;
                    trigger.mTransmitData.TransformPointId = tp.id;
                    trigger.mTransmitData.ClientSceneId = tp.targetSceneId;
                    trigger.mTransmitData.ServerSceneId = tp.targetSceneId;
                    trigger.mTransmitData.TransformType = tp.transferType;

                    GameObject prefabTransmit = Resources.Load("TransformPointPrefab/ExitPoint") as GameObject;

                    //克隆出传送门
                    GameObject objTransmit = Instantiate(prefabTransmit) as GameObject;
                    objTransmit.transform.position = new Vector3(tp.posX * 0.01f, tp.posY * 0.01f, tp.posZ * 0.01f);
                    objTransmit.transform.rotation = new Quaternion();
                    objTransmit.transform.parent = goGizmosRoot.transform;

                    if (Singleton<DataManager>.Instance.SceneIdTransDic.ContainsKey(tp.targetSceneId))
                    {
                        Singleton<DataManager>.Instance.SceneIdTransDic[tp.targetSceneId] = trigger.mTransmitData;
                    }
                    else
                    {
                        Singleton<DataManager>.Instance.SceneIdTransDic.Add(tp.targetSceneId, trigger.mTransmitData);
                    }
                }
                else
                {
                    // 提高场景加载时间.主动创建内存数据.
                    TransmitData tmp = new TransmitData();
                    tmp.TransformPointId = tp.id;
                    tmp.ClientSceneId = tp.targetSceneId;
                    tmp.ServerSceneId = tp.targetSceneId;
                    tmp.TransformType = tp.transferType;
                    if (Singleton<DataManager>.Instance.SceneIdTransDic.ContainsKey(tp.targetSceneId))
                    {
                        Singleton<DataManager>.Instance.SceneIdTransDic[tp.targetSceneId] = tmp;
                    }
                    else
                    {
                        Singleton<DataManager>.Instance.SceneIdTransDic.Add(tp.targetSceneId, tmp);
                    }
                }
            }
        }
    }
}
