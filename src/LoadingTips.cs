/*
 * Loads the LoadingTips table into a static dictionary of instances keyed by id. It runs the query
 * from GetSql, feeds the reader to ReadData, then looks rows up with GetData.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class LoadingTips
{
    public int id;
    public string title;
    public int dicId;
    public static Dictionary<int, LoadingTips> m_dicValues = new Dictionary<int, LoadingTips>();

    public LoadingTips() {}
    public int GetId() { return id;}
    public void SetId(int value) { id = value; }
    public int getId() { return id; }
    public string GetTitle() { return title;}
    public void SetTitle(string value) { title = value; }
    public string getTitle() { return title; }
    public int GetDicId() { return dicId;}
    public void SetDicId(int value) { dicId = value; }
    public int getDicId() { return dicId; }

    /// <summary>
    /// Returns false at the first id already cached, keeping earlier rows and skipping the rest.
    /// Returns true after every row is read, even when there are none.
    /// </summary>
    static public bool ReadData(IDataReader pReader)
    {
        while ( pReader.Read() )
        {
            LoadingTips pValue = new LoadingTips();

            // Ordinals 0 to 2 match id,title,dicId in GetSql.
            pValue.SetId(pReader.GetInt32( 0 ));
            pValue.SetTitle(pReader.GetString( 1 ));
            pValue.SetDicId(pReader.GetInt32( 2 ));
            

            int nID = pReader.GetInt32( 0 );
            if ( m_dicValues.ContainsKey(nID) )
                return false;
            m_dicValues.Add( nID, pValue );

        }

        return true;
    }

    /// <summary>
    /// Returns null for an id that was never loaded.
    /// </summary>
    static public LoadingTips GetData( int nKey )
    {
        LoadingTips pValue;
        m_dicValues.TryGetValue( nKey, out pValue );
        return pValue;
    }

    static public string GetSql()
    {
        return "select id,title,dicId from LoadingTips;";
    }
}
