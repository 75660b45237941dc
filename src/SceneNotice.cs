/*
 * Loads SceneNotice rows (id, title, type, param1, tipsId) into a static dictionary keyed by id
 * through ReadData. GetSql supplies the matching column order, and GetData returns a row or null.
 * Loading follows the same duplicate and partial-fill rules as SceneBase.
 */
using System.Data;
using System.Collections.Generic;
using UnityEngine;
public class SceneNotice
{
    public int id;
    public int GetId(){ return id;}
    public void SetId(int value){ id = value;}
    public int getId(){ return id;}
    public string title;
    public string GetTitle(){ return title;}
    public void SetTitle(string value){ title = value;}
    public string getTitle(){ return title;}
    public int type;
    /// <summary>
    /// This parameterless GetType hides object.GetType, so calling GetType on a SceneNotice-typed
    /// reference returns this int. The runtime Type is reached only after a cast to object.
    /// </summary>
    public int GetType(){ return type;}
    public void SetType(int value){ type = value;}
    public int getType(){ return type;}
    public int param1;
    public int GetParam1(){ return param1;}
    public void SetParam1(int value){ param1 = value;}
    public int getParam1(){ return param1;}
    public int tipsId;
    public int GetTipsId(){ return tipsId;}
    public void SetTipsId(int value){ tipsId = value;}
    public int getTipsId(){ return tipsId;}
    public static bool ReadData( IDataReader pReader )
    {
        while(pReader.Read())
        {
            SceneNotice pData = new SceneNotice();
            pData.SetId( pReader.GetInt32(0) );
            pData.SetTitle( pReader.GetString(1) );
            pData.SetType( pReader.GetInt32(2) );
            pData.SetParam1( pReader.GetInt32(3) );
            pData.SetTipsId( pReader.GetInt32(4) );
            
            int nKey= pReader.GetInt32(0);
            // A repeated id returns false at once and keeps the earlier rows already added.
            if(m_dicValues.ContainsKey(nKey))
            {
                return false;
            }
            m_dicValues.Add(nKey, pData);
        }
        return true;
    }
    
    public static SceneNotice GetData(int nKey)
    {
        SceneNotice pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }
    
    public static string GetSql()
    {
        return "select id,title,type,param1,tipsId from SceneNotice;";
    }
    
    public static Dictionary<int, SceneNotice> m_dicValues = new Dictionary<int, SceneNotice>();
}
