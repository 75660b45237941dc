/*
 * Keeps the TransferPoint table in memory as objects keyed by the integer id column. ReadData
 * consumes an IDataReader produced from GetSql, copies all fourteen integer and text columns by
 * ordinal into a new object per row, and adds it to m_dicValues. GetData then returns the record
 * for an id, or null. Every field is a scalar, so no column needs conversion.
 */
using System.Collections.Generic;
using System.Data;

public class TransferPoint
{
    public int id;		//ID
    public string sceneName;
    public int sceneId;
    /// <summary>
    /// Positions are stored as whole integers exactly as the reader returns them; nothing in this
    /// class scales or converts them.
    /// </summary>
    public int posX;		//X
    public int posY;		//Y
    public int posZ;		//Z
    public string toolTip;
    public int openSwitch;
    public int targetSceneId;
    public int targetPosX;
    public int targetPosY;
    public int targetPosZ;
    public int levelLimit;
    public int transferType;
    /// <summary>
    /// Shared by all callers and only appended to by ReadData, so a second load over the same rows
    /// stops at the first id already stored.
    /// </summary>
    public static Dictionary<int, TransferPoint> m_dicValues = new Dictionary<int, TransferPoint>();
    public int GetId() { 
        return id;
    }

    public void SetId(int value) {
        id = value;;
    }
    public int getId() { 
        return id;
    }


    public string GetSceneName() { 
        return sceneName;
    }

    public void SetSceneName(string value) {
        sceneName = value;;
    }
    public string getSceneName() { 
        return sceneName;
    }


    public int GetSceneId() { 
        return sceneId;
    }

    public void SetSceneId(int value) {
        sceneId = value;;
    }
    public int getSceneId() { 
        return sceneId;
    }


    public int GetPosX() { 
        return posX;
    }

    public void SetPosX(int value) {
        posX = value;;
    }
    public int getPosX() { 
        return posX;
    }


    public int GetPosY() { 
        return posY;
    }

    public void SetPosY(int value) {
        posY = value;;
    }
    public int getPosY() { 
        return posY;
    }


    public int GetPosZ() { 
        return posZ;
    }

    public void SetPosZ(int value) {
        posZ = value;;
    }
    public int getPosZ() { 
        return posZ;
    }


    public string GetToolTip() { 
        return toolTip;
    }

    public void SetToolTip(string value) {
        toolTip = value;;
    }
    public string getToolTip() { 
        return toolTip;
    }


    public int GetOpenSwitch() { 
        return openSwitch;
    }

    public void SetOpenSwitch(int value) {
        openSwitch = value;;
    }
    public int getOpenSwitch() { 
        return openSwitch;
    }


    public int GetTargetSceneId() { 
        return targetSceneId;
    }

    public void SetTargetSceneId(int value) {
        targetSceneId = value;;
    }
    public int getTargetSceneId() { 
        return targetSceneId;
    }


    public int GetTargetPosX() { 
        return targetPosX;
    }

    public void SetTargetPosX(int value) {
        targetPosX = value;;
    }
    public int getTargetPosX() { 
        return targetPosX;
    }


    public int GetTargetPosY() { 
        return targetPosY;
    }

    public void SetTargetPosY(int value) {
        targetPosY = value;;
    }
    public int getTargetPosY() { 
        return targetPosY;
    }


    public int GetTargetPosZ() { 
        return targetPosZ;
    }

    public void SetTargetPosZ(int value) {
        targetPosZ = value;;
    }
    public int getTargetPosZ() { 
        return targetPosZ;
    }


    public int GetLevelLimit() { 
        return levelLimit;
    }

    public void SetLevelLimit(int value) {
        levelLimit = value;;
    }
    public int getLevelLimit() { 
        return levelLimit;
    }


    public int GetTransferType() { 
        return transferType;
    }

    public void SetTransferType(int value) {
        transferType = value;;
    }
    public int getTransferType() { 
        return transferType;
    }


    public static bool ReadData(IDataReader pReader)
    {
		// Each pass builds a complete object before the duplicate check, so a rejected row still
		// has all fourteen columns read but never reaches the dictionary.
		while(pReader.Read()) {
            TransferPoint pTemp = new TransferPoint();
            pTemp.SetId(pReader.GetInt32(0));
            pTemp.SetSceneName(pReader.GetString(1));
            pTemp.SetSceneId(pReader.GetInt32(2));
            pTemp.SetPosX(pReader.GetInt32(3));
            pTemp.SetPosY(pReader.GetInt32(4));
            pTemp.SetPosZ(pReader.GetInt32(5));
            pTemp.SetToolTip(pReader.GetString(6));
            pTemp.SetOpenSwitch(pReader.GetInt32(7));
            pTemp.SetTargetSceneId(pReader.GetInt32(8));
            pTemp.SetTargetPosX(pReader.GetInt32(9));
            pTemp.SetTargetPosY(pReader.GetInt32(10));
            pTemp.SetTargetPosZ(pReader.GetInt32(11));
            pTemp.SetLevelLimit(pReader.GetInt32(12));
            pTemp.SetTransferType(pReader.GetInt32(13));
			int nKey = pReader.GetInt32(0);
            // Example: if id 12 is already stored, a row with id 12 makes ReadData return false
            // here. Rows after it are not read, and the original entry for 12 stays unchanged.
            if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pTemp);
		}
		// Also returned for an empty reader, with nothing added.
		return true;
    }

    /// <summary>
    /// Returns null for an unknown id, because TryGetValue leaves pData at its default.
    /// </summary>
    public static TransferPoint GetData(int nKey) {
        TransferPoint pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }

    /// <summary>
    /// The column order here must match the ordinals 0 to 13 used in ReadData. Columns 1 and 6 are
    /// the only text columns and are read with GetString; all others use GetInt32.
    /// </summary>
    public static string GetSql() {
        return "select id,sceneName,sceneId,posX,posY,posZ,toolTip,openSwitch,targetSceneId,targetPosX,targetPosY,targetPosZ,levelLimit,transferType from TransferPoint;";
    }
}
