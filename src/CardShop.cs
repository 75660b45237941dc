/*
 * Loads the CardShop table into a static id-keyed dictionary and serves lookups from it. It uses
 * the same GetSql, ReadData, GetData sequence as the other table classes. All seven columns are
 * kept as read; autoRefresh and ingotRefresh stay raw strings, with no parsing here.
 */
using System.Data;
using System.Collections.Generic;
using UnityEngine;

public class CardShop
{
    public int id;
    public string title;
    public int lowerlimit;
    public int upperlimit;
    public int gridType;
    public string autoRefresh;
    public string ingotRefresh;

    /// <summary>
    /// Filled by ReadData and never cleared in this class. It is public and static, so other code
    /// can also change it.
    /// </summary>
    static public Dictionary<int, CardShop> m_dicValues = new Dictionary<int, CardShop>();

	public CardShop()
	{
	}

    public int GetId()
    {
    		return id;
    }
    public void SetId(int value)
    {
    		id = value;
    }
    public int getId()
    {
    		return id;
    }
    public string GetTitle()
    {
    		return title;
    }
    public void SetTitle(string value)
    {
    		title = value;
    }
    public string getTitle()
    {
    		return title;
    }
    public int GetLowerlimit()
    {
    		return lowerlimit;
    }
    public void SetLowerlimit(int value)
    {
    		lowerlimit = value;
    }
    public int getLowerlimit()
    {
    		return lowerlimit;
    }
    public int GetUpperlimit()
    {
    		return upperlimit;
    }
    public void SetUpperlimit(int value)
    {
    		upperlimit = value;
    }
    public int getUpperlimit()
    {
    		return upperlimit;
    }
    public int GetGridType()
    {
    		return gridType;
    }
    public void SetGridType(int value)
    {
    		gridType = value;
    }
    public int getGridType()
    {
    		return gridType;
    }
    public string GetAutoRefresh()
    {
    		return autoRefresh;
    }
    public void SetAutoRefresh(string value)
    {
    		autoRefresh = value;
    }
    public string getAutoRefresh()
    {
    		return autoRefresh;
    }
    public string GetIngotRefresh()
    {
    		return ingotRefresh;
    }
    public void SetIngotRefresh(string value)
    {
    		ingotRefresh = value;
    }
    public string getIngotRefresh()
    {
    		return ingotRefresh;
    }
    /// <summary>
    /// Maps ordinals 0 to 6 onto the setters in GetSql column order. An empty reader returns true
    /// without touching the cache.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            CardShop pValue = new CardShop();
            pValue.SetId(pReader.GetInt32(0));
            pValue.SetTitle(pReader.GetString(1));
            pValue.SetLowerlimit(pReader.GetInt32(2));
            pValue.SetUpperlimit(pReader.GetInt32(3));
            pValue.SetGridType(pReader.GetInt32(4));
            pValue.SetAutoRefresh(pReader.GetString(5));
            pValue.SetIngotRefresh(pReader.GetString(6));
	
            // A duplicate id returns false immediately; earlier rows stay cached and later rows
            // are not read.
            int nKey = pReader.GetInt32(  0);
            if(m_dicValues.ContainsKey(nKey))
            {
                return false;
            }
            m_dicValues.Add(nKey, pValue);
        }

        return true;
    }

    /// <summary>
    /// TryGetValue leaves pValue null on a miss, so callers must check for null.
    /// </summary>
    public static CardShop GetData(int nKey)
    {
        CardShop pValue;
        m_dicValues.TryGetValue(nKey, out pValue);
        return pValue;
    }

    /// <summary>
    /// The column order here fixes the ordinals that ReadData uses.
    /// </summary>
    public static string GetSql()
    {
        return "select id,title,lowerlimit,upperlimit,gridType,autoRefresh,ingotRefresh from CardShop;";
    }
}
