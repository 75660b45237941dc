/*
 * A singleton holds two maps: a validity flag per Transform, where 1 means valid and transforms
 * never registered also count as valid, and a status per player that is removed when it is read.
 * The Put methods add or overwrite entries, while ModifyAsyncMapState only changes transforms
 * already present. The local player's id is never stored, and Release empties both maps.
 */
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
public class AsyncObjControl : SingletonObject<AsyncObjControl>
{
    Dictionary<Transform, int> AsyncObjList = new Dictionary<Transform, int>();
    Dictionary<int, int> AsyncObjStatusList = new Dictionary<int, int>();
    public bool CheckAsyncObjValid(Transform trans)
    {
        if (AsyncObjList.ContainsKey(trans))
        {
            return AsyncObjList[trans] == 1;//1 == valid 0 == invalid
        }
        // Unregistered transforms are treated as valid, so only a registered entry set to some
        // other value reports false.
        return true;
    }

    public void PutIntoAsyncMap(Transform trans)
    {
        if (AsyncObjList.ContainsKey(trans))
            AsyncObjList[trans] = 1;
        else
            AsyncObjList.Add(trans, 1);
    }

    public void RemoveFromAsyncMap(Transform trans)
    {
        if (AsyncObjList.ContainsKey(trans))
            AsyncObjList.Remove(trans);
    }

    public void ModifyAsyncMapState(Transform trans , int state)
    {
        if (AsyncObjList.ContainsKey(trans))
            AsyncObjList[trans] = state;
    }

    /// <summary>
    /// Reading consumes the entry. A second call for the same id returns Invalid.
    /// </summary>
    public int GetAsyncObjStatus(int playerId)
    {
        int status = (int)Enum_AsyncObjStatus.Invalid;
        if (AsyncObjStatusList.ContainsKey(playerId))
        {
            status = AsyncObjStatusList[playerId];
            AsyncObjStatusList.Remove(playerId);
        }
        return status;
    }

    public void PutIntoAsyncStatusMap(int playerId , Enum_AsyncObjStatus status)
    {
        // Because the local player is skipped, GetAsyncObjStatus for that id always returns
        // Invalid.
        if (null != PersonControl.Instance && playerId == PersonControl.Instance.playerId)
            return;
        if (AsyncObjStatusList.ContainsKey(playerId))
            AsyncObjStatusList[playerId] = (int)status;
        else
            AsyncObjStatusList.Add(playerId, (int)status); 
    }

    public void Release()
    {
        AsyncObjList.Clear();
        AsyncObjStatusList.Clear();
    }

}
