/*
 * Turns rows of the RideEvolution table into RideEvolution objects cached in the static
 * m_dicValues by id. ReadData reads each row by ordinal in GetSql's column order. The level column
 * becomes an int array with two requested entries, and the five upgrade columns become int arrays
 * with four each, all through dbtool.GetIntArray. GetData returns the cached instance.
 */
using System.Data;
using System.Collections.Generic;

public class RideEvolution
{
	public int id; 
	public string title; 
	public int[] level;
	public string desc; 
	public int[] upgradeWhite;
	public int[] upgradeBlue;
	public int[] upgradePurple;
	public int[] upgradeGolden;
	public int[] upgradeOrange;

	/// <summary>
	/// Zeroed arrays of the same sizes the setters request, so an instance not filled by ReadData
	/// still has non-null arrays.
	/// </summary>
	public RideEvolution()
	{
		level = new int[2];
		upgradeWhite = new int[4];
		upgradeBlue = new int[4];
		upgradePurple = new int[4];
		upgradeGolden = new int[4];
		upgradeOrange = new int[4];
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

	public int[] GetLevel()
	{
		return level;
	}
	
	/// <summary>
	/// Replaces the array instead of writing into it, so a reference taken earlier from GetLevel
	/// keeps its old values.
	/// </summary>
	public void SetLevel(string value)
	{
		level =  dbtool.GetIntArray(value, 2);
	}
		
	public int[] getLevel()
	{
		return level;
	}

	public string GetDesc()
	{
		return desc;
	}

	public void SetDesc(string value)
	{
		desc = value;
	}

	public string getDesc()
	{
		return desc;
	}

	public int[] GetUpgradeWhite()
	{
		return upgradeWhite;
	}
	
	public void SetUpgradeWhite(string value)
	{
		upgradeWhite =  dbtool.GetIntArray(value, 4);
	}
		
	public int[] getUpgradeWhite()
	{
		return upgradeWhite;
	}

	public int[] GetUpgradeBlue()
	{
		return upgradeBlue;
	}
	
	public void SetUpgradeBlue(string value)
	{
		upgradeBlue =  dbtool.GetIntArray(value, 4);
	}
		
	public int[] getUpgradeBlue()
	{
		return upgradeBlue;
	}

	public int[] GetUpgradePurple()
	{
		return upgradePurple;
	}
	
	public void SetUpgradePurple(string value)
	{
		upgradePurple =  dbtool.GetIntArray(value, 4);
	}
		
	public int[] getUpgradePurple()
	{
		return upgradePurple;
	}

	public int[] GetUpgradeGolden()
	{
		return upgradeGolden;
	}
	
	public void SetUpgradeGolden(string value)
	{
		upgradeGolden =  dbtool.GetIntArray(value, 4);
	}
		
	public int[] getUpgradeGolden()
	{
		return upgradeGolden;
	}

	public int[] GetUpgradeOrange()
	{
		return upgradeOrange;
	}
	
	public void SetUpgradeOrange(string value)
	{
		upgradeOrange =  dbtool.GetIntArray(value, 4);
	}
		
	public int[] getUpgradeOrange()
	{
		return upgradeOrange;
	}

	/// <summary>
	/// Stops with false at the first repeated id, keeping rows already added. Returns true after
	/// the last row or on an empty result.
	/// </summary>
	public static bool ReadData (IDataReader pReader)
	{
		while ( pReader.Read () ) 
		{
			RideEvolution ks = new RideEvolution();
			ks.SetId(pReader.GetInt32(0));
			ks.SetTitle(pReader.GetString(1));
			ks.SetLevel(pReader.GetString(2));
			ks.SetDesc(pReader.GetString(3));
			// Columns 4 to 8 feed the upgrade arrays in field order, white through orange.
			ks.SetUpgradeWhite(pReader.GetString(4));
			ks.SetUpgradeBlue(pReader.GetString(5));
			ks.SetUpgradePurple(pReader.GetString(6));
			ks.SetUpgradeGolden(pReader.GetString(7));
			ks.SetUpgradeOrange(pReader.GetString(8));
			int nKey = pReader.GetInt32(0);
			if ( m_dicValues.ContainsKey(nKey) ) 
				return false;
			m_dicValues.Add(nKey, ks); 
		} 
		return true;
	}

	/// <summary>
	/// Null for an id that was not loaded.
	/// </summary>
	public static  RideEvolution GetData (int nKey)
	{
		RideEvolution ks;
		m_dicValues.TryGetValue(nKey, out ks);	
		return ks; 
	}

	/// <summary>
	/// Column order here sets the ordinals 0 to 8 in ReadData.
	/// </summary>
	public static  string GetSql()
	{
		return ("select id,title,level,desc,upgradeWhite,upgradeBlue,upgradePurple,upgradeGolden,upgradeOrange from RideEvolution;");
	}
	
	public static Dictionary<int, RideEvolution> m_dicValues = new Dictionary<int, RideEvolution> ();
}
