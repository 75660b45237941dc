/*
 * Loads ScrollMsg rows into a static id-keyed dictionary. ReadData reads the seven columns of
 * GetSql by position, and GetData returns the cached row or null. weekDay and levelLimit are
 * stored as plain ints, and startTime as unparsed text.
 */
using System.Data;
using System.Collections.Generic;
using UnityEngine;
public class ScrollMsg
{
    public int id;
    public int GetId(){ return id;}
    public void SetId(int value){ id = value;}
    public int getId(){ return id;}
    public string title;
    public string GetTitle(){ return title;}
    public void SetTitle(string value){ title = value;}
    public string getTitle(){ return title;}
    public string chatContent;
    public string GetChatContent(){ return chatContent;}
    public void SetChatContent(string value){ chatContent = value;}
    public string getChatContent(){ return chatContent;}
    public int levelLimit;
    public int GetLevelLimit(){ return levelLimit;}
    public void SetLevelLimit(int value){ levelLimit = value;}
    public int getLevelLimit(){ return levelLimit;}
    public int type;
    /// <summary>
    /// Hides object.GetType. Through a ScrollMsg reference, this returns the int type column
    /// instead of a System.Type.
    /// </summary>
    public int GetType(){ return type;}
    public void SetType(int value){ type = value;}
    public int getType(){ return type;}
    public int weekDay;
    public int GetWeekDay(){ return weekDay;}
    public void SetWeekDay(int value){ weekDay = value;}
    public int getWeekDay(){ return weekDay;}
    /// <summary>
    /// Stored exactly as the column text. Nothing here parses or checks its format.
    /// </summary>
    public string startTime;
    public string GetStartTime(){ return startTime;}
    public void SetStartTime(string value){ startTime = value;}
    public string getStartTime(){ return startTime;}
    /// <summary>
    /// Stops and returns false at the first repeated id, leaving earlier rows cached. An empty
    /// reader returns true.
    /// </summary>
    public static bool ReadData( IDataReader pReader )
    {
        while(pReader.Read())
        {
            ScrollMsg pData = new ScrollMsg();
            pData.SetId( pReader.GetInt32(0) );
            pData.SetTitle( pReader.GetString(1) );
            pData.SetChatContent( pReader.GetString(2) );
            pData.SetLevelLimit( pReader.GetInt32(3) );
            pData.SetType( pReader.GetInt32(4) );
            pData.SetWeekDay( pReader.GetInt32(5) );
            pData.SetStartTime( pReader.GetString(6) );
            
            int nKey= pReader.GetInt32(0);
            if(m_dicValues.ContainsKey(nKey))
            {
                return false;
            }
            m_dicValues.Add(nKey, pData);
        }
        return true;
    }
    
    public static ScrollMsg GetData(int nKey)
    {
        ScrollMsg pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }
    
    public static string GetSql()
    {
        return "select id,title,chatContent,levelLimit,type,weekDay,startTime from ScrollMsg;";
    }
    
    public static Dictionary<int, ScrollMsg> m_dicValues = new Dictionary<int, ScrollMsg>();
}
