/*
 * Static lookups over config tables: an activity reference by id, a copy scene by activity type
 * and layer level, and an activity's liveness value. The scene and liveness lookups are linear
 * scans over each table's m_dicValues.
 */
using System;
public class CopySceneUtility
{
    public static CommonActivityReference GetCopyActivityTbl(int activityId)
    {
        return Config.GetCommonActivityReference(activityId);
    }
    public static CopyScene GetSubCopySceneParaId(int type, int layerLevel)
    {
        CopyScene copyScene = null;
        try
        {
            // Each scene whose type matches replaces the previous match, and the loop stops early
            // only when sceneLv also equals layerLevel. With no level match, the result is the
            // last type match in enumeration order, and it is null when no type matches.
            foreach (CopyScene temCopy in CopyScene.m_dicValues.Values)
            {
                if (temCopy.commonActivityID == type)
                {
                    copyScene = temCopy;
                    if (layerLevel == temCopy.sceneLv)
                        break;
                }
            }
        }
        catch (System.Exception err)
        {
            // An exception during the scan is logged, and whatever was matched so far is still
            // returned.
            LogManager.Log(err.ToString(), LogType.Error);
        }
        return copyScene;
    }

    public static int GetLiveNessValue(int commonActivityId)
    {
        foreach (Liveness temvalue in Liveness.m_dicValues.Values)
        {
            if (temvalue.commonActivityId == commonActivityId)
                return temvalue.livenessValue;
        }
        // The first entry for the activity wins, and an activity with no entry yields 0.
        return 0;
    }
}
