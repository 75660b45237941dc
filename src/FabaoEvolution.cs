/*
 * Loads the FabaoEvolution table into a static dictionary keyed by id. GetSql gives the query,
 * ReadData turns each reader row into a record through the setters, and GetData looks records up.
 * Only upgradeCondition arrives as text and is converted into an int array; every other column is
 * copied directly.
 */
using System.Collections.Generic;
using System.Data;

public class FabaoEvolution
{
    public int id;
    public string title;
    public string desc;
    public int upgradeLevel;
    /// <summary>
    /// SetUpgradeCondition replaces this with the array built from the column text, asking for 3
    /// values, the same length as this initial array.
    /// </summary>
    public int[] upgradeCondition = new int[3];
    public int baseRate;
    public int addLucky;
    public int luckyThreshold;
    public int luckyExchange;

    public FabaoEvolution()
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
    public int GetUpgradeLevel()
    {
        return upgradeLevel;
    }
    public void SetUpgradeLevel(int value)
    {
        upgradeLevel = value;
    }
    public int getUpgradeLevel()
    {
        return upgradeLevel;
    }
    public int[] GetUpgradeCondition()
    {
        return upgradeCondition;
    }
    public void SetUpgradeCondition(string value)
    {
        upgradeCondition = dbtool.GetIntArray(value, 3);
    }
    public int[] getUpgradeCondition()
    {
        return upgradeCondition;
    }
    public int GetBaseRate()
    {
        return baseRate;
    }
    public void SetBaseRate(int value)
    {
        baseRate = value;
    }
    public int getBaseRate()
    {
        return baseRate;
    }
    public int GetAddLucky()
    {
        return addLucky;
    }
    public void SetAddLucky(int value)
    {
        addLucky = value;
    }
    public int getAddLucky()
    {
        return addLucky;
    }
    public int GetLuckyThreshold()
    {
        return luckyThreshold;
    }
    public void SetLuckyThreshold(int value)
    {
        luckyThreshold = value;
    }
    public int getLuckyThreshold()
    {
        return luckyThreshold;
    }
    public int GetLuckyExchange()
    {
        return luckyExchange;
    }
    public void SetLuckyExchange(int value)
    {
        luckyExchange = value;
    }
    public int getLuckyExchange()
    {
        return luckyExchange;
    }

	/// <summary>
	/// This dictionary is shared across all callers and never cleared here, so loading the same
	/// table twice fails on its first row.
	/// </summary>
	public static Dictionary<int, FabaoEvolution> m_dicValues = new Dictionary<int, FabaoEvolution>();
	/// <summary>
	/// Columns are read by ordinal 0 to 8 in the GetSql order, with ordinal 4 being the
	/// upgradeCondition text.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())
		{
			FabaoEvolution t = new FabaoEvolution();
			t.SetId(pReader.GetInt32(0));
			t.SetTitle(pReader.GetString(1));
			t.SetDesc(pReader.GetString(2));
			t.SetUpgradeLevel(pReader.GetInt32(3));
			t.SetUpgradeCondition(pReader.GetString(4));
			t.SetBaseRate(pReader.GetInt32(5));
			t.SetAddLucky(pReader.GetInt32(6));
			t.SetLuckyThreshold(pReader.GetInt32(7));
			t.SetLuckyExchange(pReader.GetInt32(8));
			int nKey = pReader.GetInt32(0);
			// A duplicate id stops the load with false. Rows already stored remain in m_dicValues,
			// and later rows are not read.
			if(m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, t);
		}
		return true;
	}
	public static FabaoEvolution GetData(int nKey)
	{
		FabaoEvolution value;
		// Returns null for an id that was never loaded.
		m_dicValues.TryGetValue(nKey, out value);
		return value;
	}
	public static string GetSql()
	{
		// The nine columns here must stay in the order ReadData reads them.
		return "select id,title,desc,upgradeLevel,upgradeCondition,baseRate,addLucky,luckyThreshold,luckyExchange from FabaoEvolution;";
	}
}
