/*
 * Holds the GMConfig table in a static dictionary keyed by the integer id: ReadData fills
 * m_dicValues from a reader running the GetSql query, matching columns by position, and GetData
 * looks entries up, returning null for an absent id.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class GMConfig
{
	public int id;
	public int GMLevel;
	public int totalExp;
	
	public GMConfig()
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
	
	public int GetGMLevel()
	{
		return GMLevel;
	}
	
	public void SetGMLevel(int value)
	{
		GMLevel = value;
	}
	
	public int getGMLevel()
	{
		return GMLevel;
	}
	
	public int GetTotalExp()
	{
		return totalExp;
	}
	
	public void SetTotalExp(int value)
	{
		totalExp = value;
	}
	
	public int getTotalExp()
	{
		return totalExp;
	}

	/// <summary>
	/// Column 0 is read twice, once for the id field and once as the key; a repeated id makes it
	/// return false and stop reading.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			GMConfig occ = new GMConfig();
			occ.SetId(pReader.GetInt32(0));
			occ.SetGMLevel(pReader.GetInt32(1));
			occ.SetTotalExp(pReader.GetInt32(2));
			int nKey = pReader.GetInt32(0);
			if(m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, occ);
		}
		return true;
	}

	public static GMConfig GetData(int nKey)
	{
		GMConfig occ = null;
		m_dicValues.TryGetValue(nKey, out occ);
		return occ;
	}

	public static string GetSql()
	{
		return "select id,GMLevel,totalExp from GMConfig;";
	}

	public static Dictionary<int, GMConfig> m_dicValues = new Dictionary<int, GMConfig>();
}
