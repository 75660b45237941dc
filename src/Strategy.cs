/*
 * Represents one Strategy table row and caches all loaded rows by id. ReadData reads four columns
 * by position in GetSql order, and GetData returns the cached row or null. Levelstage is parsed by
 * dbtool into two ints.
 */
using System.Collections.Generic;
using System.Data;

public class Strategy
{
	public int id;
	public string Levelstageicon;
	public string Information;

	public int[] Levelstage = new int[2];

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

	public int[] GetLevelstage()
	{
		return Levelstage;
	}

	public void SetLevelstage(string value)
	{
		// Replaces the two-element array with dbtool's parse of the column text.
		Levelstage = dbtool.GetIntArray(value, 2);
	}

	public int[] getLevelstage()
	{
		return Levelstage;
	}

	public string GetLevelstageicon()
	{
		return Levelstageicon;
	}

	public void SetLevelstageicon(string value)
	{
		Levelstageicon = value;
	}

	public string getLevelstageicon()
	{
		return Levelstageicon;
	}

	public string GetInformation()
	{
		return Information;
	}

	public void SetInformation(string value)
	{
		Information = value;
	}

	public string getInformation()
	{
		return Information;
	}

    public static Dictionary<int, Strategy> m_dicValues = new Dictionary<int, Strategy>();

	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			Strategy cStrategy = new Strategy();
			cStrategy.SetId(pReader.GetInt32(0));
			cStrategy.SetLevelstage(pReader.GetString(1));
			cStrategy.SetLevelstageicon(pReader.GetString(2));
			cStrategy.SetInformation(pReader.GetString(3));

			int nKey = pReader.GetInt32(0);
			// Loading stops with false at the first repeated id.
			if (m_dicValues.ContainsKey(nKey))
			{
				return false;
			}
			m_dicValues.Add(nKey, cStrategy);
		}
		return true;
	}

	public static Strategy GetData(int nKey)
	{
		Strategy pRetValue = null;
		m_dicValues.TryGetValue(nKey, out pRetValue);
		return pRetValue;
	}

	public static string GetSql()
	{
		return "select id,Levelstage,Levelstageicon,Information from Strategy;";
	}
}
