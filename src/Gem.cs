/*
 * Loads Gem rows into m_dicValues, keyed by integer id, and fetches them again through GetData.
 * The column order in GetSql differs from the field declaration order. gemPrice is read from
 * ordinal 7, after the two parameter lists, and gemUrl and nextLevelGem come last at 9 and 10. Any
 * change to the query must keep ReadData's ordinals in step.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class Gem
{
	public int id;
	public string title;
	public string gemName;
	public int gemType;
	public int gemLevel;
	public int gemPrice;
	public int gemUrl;
	public int nextLevelGem;
	/// <summary>
	/// Each of the three int arrays starts as two zeros and is replaced whole by its setter through
	/// dbtool.GetIntArray with a length of 2; the getters hand out the stored array itself.
	/// </summary>
	public int[] gemPara1 = new int[2];
	public int[] gemPara2 = new int[2];
	public int[] gemLevelUpCost = new int[2];

	public Gem()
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

	public string GetGemName()
	{
		return gemName;
	}

	public void SetGemName(string value)
	{
		gemName = value;
	}

	public string getGemName()
	{
		return gemName;
	}

	public int GetGemType()
	{
		return gemType;
	}

	public void SetGemType(int value)
	{
		gemType = value;
	}

	public int getGemType()
	{
		return gemType;
	}

	public int GetGemLevel()
	{
		return gemLevel;
	}

	public void SetGemLevel(int value)
	{
		gemLevel = value;
	}

	public int getGemLevel()
	{
		return gemLevel;
	}

	public int[] GetGemPara1()
	{
		return gemPara1;
	}

	public void SetGemPara1(string value)
	{
		gemPara1 = dbtool.GetIntArray(value, 2);
	}

	public int[] getGemPara1()
	{
		return gemPara1;
	}

	public int[] GetGemPara2()
	{
		return gemPara2;
	}

	public void SetGemPara2(string value)
	{
		gemPara2 = dbtool.GetIntArray(value, 2);
	}

	public int[] getGemPara2()
	{
		return gemPara2;
	}

	public int GetGemPrice()
	{
		return gemPrice;
	}

	public void SetGemPrice(int value)
	{
		gemPrice = value;
	}

	public int getGemPrice()
	{
		return gemPrice;
	}

	public int[] GetGemLevelUpCost()
	{
		return gemLevelUpCost;
	}

	public void SetGemLevelUpCost(string value)
	{
		gemLevelUpCost = dbtool.GetIntArray(value, 2);
	}

	public int[] getGemLevelUpCost()
	{
		return gemLevelUpCost;
	}

	public int GetGemUrl()
	{
		return gemUrl;
	}

	public void SetGemUrl(int value)
	{
		gemUrl = value;
	}

	public int getGemUrl()
	{
		return gemUrl;
	}

	public int GetNextLevelGem()
	{
		return nextLevelGem;
	}

	public void SetNextLevelGem(int value)
	{
		nextLevelGem = value;
	}

	public int getNextLevelGem()
	{
		return nextLevelGem;
	}

	/// <summary>
	/// Reads eleven columns by position, and each GetInt32 or GetString call must follow the column
	/// type in the query. Ordinals 5, 6 and 8 are read as strings for the array setters, while 7 is
	/// read as an int. A repeated id returns false and keeps the earlier rows.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			Gem occ = new Gem();
			occ.SetId(pReader.GetInt32(0));
			occ.SetTitle(pReader.GetString(1));
			occ.SetGemName(pReader.GetString(2));
			occ.SetGemType(pReader.GetInt32(3));
			occ.SetGemLevel(pReader.GetInt32(4));
			occ.SetGemPara1(pReader.GetString(5));
			occ.SetGemPara2(pReader.GetString(6));
			occ.SetGemPrice(pReader.GetInt32(7));
			occ.SetGemLevelUpCost(pReader.GetString(8));
			occ.SetGemUrl(pReader.GetInt32(9));
			occ.SetNextLevelGem(pReader.GetInt32(10));
			int nKey = pReader.GetInt32(0);
			if(m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, occ);
		}
		return true;
	}

	/// <summary>
	/// Null when the id is absent.
	/// </summary>
	public static Gem GetData(int nKey)
	{
		Gem occ = null;
		m_dicValues.TryGetValue(nKey, out occ);
		return occ;
	}

	public static string GetSql()
	{
		return "select id,title,gemName,gemType,gemLevel,gemPara1,gemPara2,gemPrice,gemLevelUpCost,gemUrl,nextLevelGem from Gem;";
	}

	public static Dictionary<int, Gem> m_dicValues = new Dictionary<int, Gem>();
}
