/*
 * Represents one SoulRank table row and caches all loaded rows by id in a static dictionary.
 * ReadData reads columns by position in the order GetSql selects them, and GetData returns a
 * cached row or null. raiseItemCost is the only array column, parsed by dbtool into two ints.
 */
using System.Collections.Generic;
using System.Data;

public class SoulRank
{
	public int id;
	public string title;
	public int rank;
	public int maxLevel;
	public float rate;
	public int rankItemCost;

	public int advanceRate;

	/// <summary>
	/// Starts as two zeros and is replaced by SetRaiseItemCost during loading.
	/// </summary>
	public int[] raiseItemCost = new int[2];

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

	public int GetRank()
	{
		return rank;
	}

	public void SetRank(int value)
	{
		rank = value;
	}

	public int getRank()
	{
		return rank;
	}

	public int GetMaxLevel()
	{
		return maxLevel;
	}

	public void SetMaxLevel(int value)
	{
		maxLevel = value;
	}

	public int getMaxLevel()
	{
		return maxLevel;
	}

	public float GetRate()
	{
		return rate;
	}

	public void SetRate(float value)
	{
		rate = value;
	}

	public float getRate()
	{
		return rate;
	}

	public int GetRankItemCost()
	{
		return rankItemCost;
	}

	public void SetRankItemCost(int value)
	{
		rankItemCost = value;
	}

	public int getRankItemCost()
	{
		return rankItemCost;
	}

	public int[] GetRaiseItemCost()
	{
		return raiseItemCost;
	}

	public void SetRaiseItemCost(string value)
	{
		raiseItemCost = dbtool.GetIntArray(value, 2);
	}

	public int[] getRaiseItemCost()
	{
		return raiseItemCost;
	}

	public int GetAdvanceRate()
	{
		return advanceRate;
	}

	public void SetAdvanceRate(int value)
	{
		advanceRate = value;
	}

	public int getAdvanceRate()
	{
		return advanceRate;
	}

    public static Dictionary<int, SoulRank> m_dicValues = new Dictionary<int, SoulRank>();

	/// <summary>
	/// Indices 0 to 7 must match the select list in GetSql. advanceRate is column 7, after
	/// raiseItemCost, although it is declared before it.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			SoulRank cSoulRank = new SoulRank();
			cSoulRank.SetId(pReader.GetInt32(0));
			cSoulRank.SetTitle(pReader.GetString(1));
			cSoulRank.SetRank(pReader.GetInt32(2));
			cSoulRank.SetMaxLevel(pReader.GetInt32(3));
			cSoulRank.SetRate(pReader.GetFloat(4));
			cSoulRank.SetRankItemCost(pReader.GetInt32(5));
			cSoulRank.SetRaiseItemCost(pReader.GetString(6));
			cSoulRank.SetAdvanceRate(pReader.GetInt32(7));

			int nKey = pReader.GetInt32(0);
			// A repeated id stops loading with false, and rows read before it stay cached.
			if (m_dicValues.ContainsKey(nKey))
			{
				return false;
			}
			m_dicValues.Add(nKey, cSoulRank);
		}
		return true;
	}

	public static SoulRank GetData(int nKey)
	{
		SoulRank pRetValue = null;
		m_dicValues.TryGetValue(nKey, out pRetValue);
		return pRetValue;
	}

	public static string GetSql()
	{
		return "select id,title,rank,maxLevel,rate,rankItemCost,raiseItemCost,advanceRate from SoulRank;";
	}
}
