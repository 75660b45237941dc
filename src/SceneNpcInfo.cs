/*
 * Caches SceneNpcInfo rows in a static dictionary keyed by the row id. GetSql lists 13 columns,
 * ReadData copies them by position 0 to 12 into a new object per row, and GetData returns the
 * stored object or null. Many rows may share the same npcId or sceneId, because only id is checked
 * for uniqueness.
 */
using System.Data;
using System.Collections.Generic;
using UnityEngine;
public class SceneNpcInfo
{
    /// <summary>
    /// Unique key. The duplicate check in ReadData applies to this column only, not to npcId.
    /// </summary>
    public int id;
    public int GetId(){ return id;}
    public void SetId(int value){ id = value;}
    public int getId(){ return id;}
    public int npcId;
    public int GetNpcId(){ return npcId;}
    public void SetNpcId(int value){ npcId = value;}
    public int getNpcId(){ return npcId;}
    public string npcName;
    public string GetNpcName(){ return npcName;}
    public void SetNpcName(string value){ npcName = value;}
    public string getNpcName(){ return npcName;}
    public int npcType;
    public int GetNpcType(){ return npcType;}
    public void SetNpcType(int value){ npcType = value;}
    public int getNpcType(){ return npcType;}
    /// <summary>
    /// Kept as an int here, whereas SceneBase stores its sceneId as a string.
    /// </summary>
    public int sceneId;
    public int GetSceneId(){ return sceneId;}
    public void SetSceneId(int value){ sceneId = value;}
    public int getSceneId(){ return sceneId;}
    public int birthType;
    public int GetBirthType(){ return birthType;}
    public void SetBirthType(int value){ birthType = value;}
    public int getBirthType(){ return birthType;}
    public int brushType;
    public int GetBrushType(){ return brushType;}
    public void SetBrushType(int value){ brushType = value;}
    public int getBrushType(){ return brushType;}
    public int brushTime;
    public int GetBrushTime(){ return brushTime;}
    public void SetBrushTime(int value){ brushTime = value;}
    public int getBrushTime(){ return brushTime;}
    public int brushNum;
    public int GetBrushNum(){ return brushNum;}
    public void SetBrushNum(int value){ brushNum = value;}
    public int getBrushNum(){ return brushNum;}
    public int brushDistance;
    public int GetBrushDistance(){ return brushDistance;}
    public void SetBrushDistance(int value){ brushDistance = value;}
    public int getBrushDistance(){ return brushDistance;}
    public int npcOri;
    public int GetNpcOri(){ return npcOri;}
    public void SetNpcOri(int value){ npcOri = value;}
    public int getNpcOri(){ return npcOri;}
    public string para1;
    public string GetPara1(){ return para1;}
    public void SetPara1(string value){ para1 = value;}
    public string getPara1(){ return para1;}
    public string para2;
    public string GetPara2(){ return para2;}
    public void SetPara2(string value){ para2 = value;}
    public string getPara2(){ return para2;}
    /// <summary>
    /// Returns true after all rows are read, and also when the reader is empty. Columns 2, 11 and
    /// 12 are read as strings, and the rest as 32-bit ints.
    /// </summary>
    public static bool ReadData( IDataReader pReader )
    {
        while(pReader.Read())
        {
            SceneNpcInfo pData = new SceneNpcInfo();
            pData.SetId( pReader.GetInt32(0) );
            pData.SetNpcId( pReader.GetInt32(1) );
            pData.SetNpcName( pReader.GetString(2) );
            pData.SetNpcType( pReader.GetInt32(3) );
            pData.SetSceneId( pReader.GetInt32(4) );
            pData.SetBirthType( pReader.GetInt32(5) );
            pData.SetBrushType( pReader.GetInt32(6) );
            pData.SetBrushTime( pReader.GetInt32(7) );
            pData.SetBrushNum( pReader.GetInt32(8) );
            pData.SetBrushDistance( pReader.GetInt32(9) );
            pData.SetNpcOri( pReader.GetInt32(10) );
            pData.SetPara1( pReader.GetString(11) );
            pData.SetPara2( pReader.GetString(12) );
            
            int nKey= pReader.GetInt32(0);
            // Example: if ids 10 and 11 are loaded and the next row has id 10, the method returns
            // false. Entries 10 and 11 stay, and later rows are not read.
            if(m_dicValues.ContainsKey(nKey))
            {
                return false;
            }
            m_dicValues.Add(nKey, pData);
        }
        return true;
    }
    
    /// <summary>
    /// Returns null for an id that was never loaded, because TryGetValue sets the out value to its
    /// default.
    /// </summary>
    public static SceneNpcInfo GetData(int nKey)
    {
        SceneNpcInfo pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }
    
    /// <summary>
    /// Column order here must match the ordinals in ReadData, with id first as the key.
    /// </summary>
    public static string GetSql()
    {
        return "select id,npcId,npcName,npcType,sceneId,birthType,brushType,brushTime,brushNum,brushDistance,npcOri,para1,para2 from SceneNpcInfo;";
    }
    
    /// <summary>
    /// Shared for the process and public. A second ReadData over the same table fails on its first
    /// row, because the ids are already present.
    /// </summary>
    public static Dictionary<int, SceneNpcInfo> m_dicValues = new Dictionary<int, SceneNpcInfo>();
}
