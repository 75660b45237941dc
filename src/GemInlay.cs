/*
 * Loads GemInlay rows, each tying a careerId and posId to two int lists, into the static
 * m_dicValues keyed by id. ReadData must run on the GetSql result before GetData can find
 * anything; lookups for ids that were not loaded return null.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class GemInlay
{
	public int id;
	public string title;
	public int careerId;
	public int posId;
	/// <summary>
	/// Parsed with a requested length of 10, while inlayOpenLevel uses 5, so code that pairs their
	/// entries by index should not assume the two arrays have the same size.
	/// </summary>
	public int[] inlayList = new int[10];
	public int[] inlayOpenLevel = new int[5];
	
	public GemInlay()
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
	
	public int GetCareerId()
	{
		return careerId;
	}
	
	public void SetCareerId(int value)
	{
		careerId = value;
	}
	
	public int getCareerId()
	{
		return careerId;
	}
	
	public int GetPosId()
	{
		return posId;
	}
	
	public void SetPosId(int value)
	{
		posId = value;
	}
	
	public int getPosId()
	{
		return posId;
	}
	
	public int[] GetInlayList()
	{
		return inlayList;
	}
	
	public void SetInlayList(string value)
	{
		inlayList = dbtool.GetIntArray(value, 10);
	}
	
	public int[] getInlayList()
	{
		return inlayList;
	}
	
	public int[] GetInlayOpenLevel()
	{
		return inlayOpenLevel;
	}
	
	public void SetInlayOpenLevel(string value)
	{
		inlayOpenLevel = dbtool.GetIntArray(value, 5);
	}
	
	public int[] getInlayOpenLevel()
	{
		return inlayOpenLevel;
	}

	/// <summary>
	/// Ordinals 4 and 5 hold text that the setters turn into arrays; a duplicate id stops the load
	/// and returns false.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			GemInlay occ = new GemInlay();
			occ.SetId(pReader.GetInt32(0));
			occ.SetTitle(pReader.GetString(1));
			occ.SetCareerId(pReader.GetInt32(2));
			occ.SetPosId(pReader.GetInt32(3));
			occ.SetInlayList(pReader.GetString(4));
			occ.SetInlayOpenLevel(pReader.GetString(5));
			int nKey = pReader.GetInt32(0);
			if(m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, occ);
		}
		return true;
	}

	public static GemInlay GetData(int nKey)
	{
		GemInlay occ = null;
		m_dicValues.TryGetValue(nKey, out occ);
		return occ;
	}

	public static string GetSql()
	{
		return "select id,title,careerId,posId,inlayList,inlayOpenLevel from GemInlay;";
	}

	public static Dictionary<int, GemInlay> m_dicValues = new Dictionary<int, GemInlay>();
}
