/*
 * Turns mission accept, mission complete and new-function events into new-function announcements.
 * Each handler takes the OpenFunction rows that OpenFunctionManager keeps for the event's type,
 * finds the first row whose mission or function id is nonzero and equals the event's, and asks
 * OpenFunctionManager to show the panel for that row's id cast to FunctionType. HandleEvent
 * returns true only when such a row was found.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;

/// <summary>
/// 新功能开启提示系统
/// </summary>
public class OpenFunctionEventHandler : IEventListener {


    #region IEventListener implementation

    public bool HandleEvent(IEvent evt)
    {
        bool flag = false;

		if (evt is EventAcceptMission)
		{
			flag = OnEventAcceptMission(evt as EventAcceptMission);
		}
		else if (evt is EventCompleteMission)
		{
			flag = OnEventCompleteMission(evt as EventCompleteMission);
		}
        else if (evt is EventOpenNewFunction)
        {
            flag = OnEventOpenNewFunction(evt as EventOpenNewFunction);
        }

        return flag;
    }

    #endregion

    private List<OpenFunction> GetOpenFuncList(IEvent evt)
    {
        // Returns the manager's own list for the event type, or null when none is registered.
        IEventType type = evt.mType;
        List<OpenFunction> ret = null;

        Dictionary<IEventType, List<OpenFunction>> mOpenFunctionDic = OpenFunctionManager.Instance.OpenFunctionDic;
        if (mOpenFunctionDic.ContainsKey(type))
        {
            ret = mOpenFunctionDic[type];
        }

        return ret;
    }

	private bool OnEventAcceptMission(EventAcceptMission evt)
	{
		List<OpenFunction> ret = GetOpenFuncList(evt);
        if (ret == null)
		{
			return false;
		}

        for (int i = 0; i < ret.Count; i++)
        {
            int missionId = ret[i].missionId;

            // A zero missionId never matches, and the first match ends the scan.
            if (missionId != 0 && missionId == evt.missionId)
            {
                OpenFunctionManager.Instance.ShowNewFunctionPanel((FunctionType)ret[i].id);
                return true;
            }
        }

		return false;
	}
	private bool OnEventCompleteMission(EventCompleteMission evt)
	{
        List<OpenFunction> ret = GetOpenFuncList(evt);
        if (ret == null)
		{
			return false;
		}
        for (int i = 0; i < ret.Count; i++)
		{
            int missonId = ret[i].missionId;
			if (missonId != 0 && missonId == evt.missionId)
			{
                OpenFunctionManager.Instance.ShowNewFunctionPanel((FunctionType)ret[i].id);
				return true;
			}
		}
		
		return false;
	}


    private bool OnEventOpenNewFunction(EventOpenNewFunction evt)
    {
        List<OpenFunction> ret = GetOpenFuncList(evt);
        if (ret == null)
        {
            return false;
        }

        for (int i = 0; i < ret.Count; i++)
        {
            // Compares the row's functionId, whatever the local's name; a zero functionId never
            // matches.
            int missionId = ret[i].functionId;

            if (missionId != 0 && missionId == evt.functionId)
            {
                OpenFunctionManager.Instance.ShowNewFunctionPanel((FunctionType)ret[i].id);
                return true;
            }
        }

        return false;
    }
}
