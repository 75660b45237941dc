/*
 * Loads the ManorContend table into a static dictionary keyed by id, building one instance per
 * row. GetSql gives the query, ReadData consumes its reader through the setters, and GetData
 * returns a cached row or null.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class ManorContend
{
    public int id;
    public string title;
    public string name;
    public int star;
    public int shopType;
    public int daily;
    public string resourceUI;
    /// <summary>
    /// Static map that ReadData only adds to, so entries persist across loads.
    /// </summary>
    public static Dictionary<int, ManorContend> m_dicValues = new Dictionary<int, ManorContend>();

    public ManorContend() { }
    public int GetId() { return id;}
    public void SetId(int value) { id = value; }
    public int getId() { return id; }
    public string GetTitle() { return title;}
    public void SetTitle(string value) { title = value; }
    public string getTitle() { return title; }
    public string GetName() { return name;}
    public void SetName(string value) { name = value; }
    public string getName() { return name; }
    public int GetStar() { return star;}
    public void SetStar(int value) { star = value; }
    public int getStar() { return star; }
    public int GetShopType() { return shopType;}
    public void SetShopType(int value) { shopType = value; }
    public int getShopType() { return shopType; }
    public int GetDaily() { return daily;}
    public void SetDaily(int value) { daily = value; }
    public int getDaily() { return daily; }
    public string GetResourceUI() { return resourceUI;}
    public void SetResourceUI(string value) { resourceUI = value; }
    public string getResourceUI() { return resourceUI; }

    /// <summary>
    /// Stops with false at the first repeated id, after caching the rows before it. Returns true
    /// when the reader runs out, including on an empty result.
    /// </summary>
    static public bool ReadData(IDataReader pReader)
    {
        while ( pReader.Read() )
        {
            ManorContend pValue = new ManorContend();

            // Columns 1, 2 and 6 are read as strings and the rest as ints, in GetSql's order; a
            // column moved in the query must be moved here too.
            pValue.SetId(pReader.GetInt32( 0 ));
            pValue.SetTitle(pReader.GetString( 1 ));
            pValue.SetName(pReader.GetString( 2 ));
            pValue.SetStar(pReader.GetInt32( 3 ));
            pValue.SetShopType(pReader.GetInt32( 4 ));
            pValue.SetDaily(pReader.GetInt32( 5 ));
            pValue.SetResourceUI(pReader.GetString( 6 ));
            

            // Uses column 0 again as the key, so the cached key and the id field agree on load.
            int nID = pReader.GetInt32( 0 );
            if ( m_dicValues.ContainsKey(nID) )
                return false;
            m_dicValues.Add( nID, pValue );

        }

        return true;
    }

    /// <summary>
    /// Null when nKey is absent.
    /// </summary>
    static public ManorContend GetData( int nKey )
    {
        ManorContend pValue;
        m_dicValues.TryGetValue( nKey, out pValue );
        return pValue;
    }

    /// <summary>
    /// Seven columns, ordinals 0 to 6 in ReadData.
    /// </summary>
    static public string GetSql()
    {
        return "select id,title,name,star,shopType,daily,resourceUI from ManorContend;";
    }
}
