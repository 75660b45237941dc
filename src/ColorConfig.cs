/*
 * Caches the ColorConfig table keyed by its string id. Entries can be looked up by that id once
 * ReadData has consumed a reader over the GetSql query.
 */
using System.Data;
using System.Collections.Generic;
using UnityEngine;

public class ColorConfig
{
    public string id;
    public string colorEncode;
    public string colorDescribe;

    /// <summary>
    /// Uses the default string comparer, so keys match exactly and case-sensitively. A null id from
    /// the reader would make ContainsKey throw.
    /// </summary>
    static public Dictionary<string, ColorConfig> m_dicValues = new Dictionary<string, ColorConfig>();

	public ColorConfig()
	{
	}

    public string GetId()
    {
    		return id;
    }
    public void SetId(string value)
    {
    		id = value;
    }
    public string getId()
    {
    		return id;
    }
    public string GetColorEncode()
    {
    		return colorEncode;
    }
    public void SetColorEncode(string value)
    {
    		colorEncode = value;
    }
    public string getColorEncode()
    {
    		return colorEncode;
    }
    public string GetColorDescribe()
    {
    		return colorDescribe;
    }
    public void SetColorDescribe(string value)
    {
    		colorDescribe = value;
    }
    public string getColorDescribe()
    {
    		return colorDescribe;
    }
    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            ColorConfig pValue = new ColorConfig();
            pValue.SetId(pReader.GetString(0));
            pValue.SetColorEncode(pReader.GetString(1));
            pValue.SetColorDescribe(pReader.GetString(2));
	
            // As in the integer-keyed tables, a repeated id returns false at once and the rest of
            // the reader is left unread.
            string nKey = pReader.GetString(  0);
            if(m_dicValues.ContainsKey(nKey))
            {
                return false;
            }
            m_dicValues.Add(nKey, pValue);
        }

        return true;
    }

    /// <summary>
    /// Returns null for an unknown id; passing null throws from the dictionary instead.
    /// </summary>
    public static ColorConfig GetData(string nKey)
    {
        ColorConfig pValue;
        m_dicValues.TryGetValue(nKey, out pValue);
        return pValue;
    }

    public static string GetSql()
    {
        return "select id,colorEncode,colorDescribe from ColorConfig;";
    }
}
