/*
 * Loads the MissionChapter table into a static dictionary keyed by id. The query from GetSql is
 * run, its reader is passed to ReadData, and GetData then returns a cached chapter or null.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class MissionChapter
{
    public int id;
    public string title;
    public int openLevel;
    public string chapterName;
    /// <summary>
    /// ReadData only adds to this static map, so earlier loads stay in it.
    /// </summary>
    public static Dictionary<int, MissionChapter> m_dicValues = new Dictionary<int, MissionChapter>();

    public MissionChapter() { }
    public int GetId() { return id;}
    public void SetId(int value) { id = value; }
    public int getId() { return id; }
    public string GetTitle() { return title;}
    public void SetTitle(string value) { title = value; }
    public string getTitle() { return title; }
    public int GetOpenLevel() { return openLevel;}
    public void SetOpenLevel(int value) { openLevel = value; }
    public int getOpenLevel() { return openLevel; }
    public string GetChapterName() { return chapterName;}
    public void SetChapterName(string value) { chapterName = value; }
    public string getChapterName() { return chapterName; }

    /// <summary>
    /// Returns false at once on an id already cached, keeping the rows added before it. Returns
    /// true after the last row, or immediately when there are no rows.
    /// </summary>
    static public bool ReadData(IDataReader pReader)
    {
        while ( pReader.Read() )
        {
            MissionChapter pValue = new MissionChapter();

            // Ordinals 0 to 3 follow id,title,openLevel,chapterName in GetSql.
            pValue.SetId(pReader.GetInt32( 0 ));
            pValue.SetTitle(pReader.GetString( 1 ));
            pValue.SetOpenLevel(pReader.GetInt32( 2 ));
            pValue.SetChapterName(pReader.GetString( 3 ));
            

            int nID = pReader.GetInt32( 0 );
            if ( m_dicValues.ContainsKey(nID) )
                return false;
            m_dicValues.Add( nID, pValue );

        }

        return true;
    }

    /// <summary>
    /// Returns null for an id that was not loaded.
    /// </summary>
    static public MissionChapter GetData( int nKey )
    {
        MissionChapter pValue;
        m_dicValues.TryGetValue( nKey, out pValue );
        return pValue;
    }

    /// <summary>
    /// Its column order is what ReadData's ordinals depend on.
    /// </summary>
    static public string GetSql()
    {
        return "select id,title,openLevel,chapterName from MissionChapter;";
    }
}
