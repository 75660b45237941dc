/*
 * Turns rows of the Resource table into Resource objects stored in the static m_dicValues by id.
 * ReadData reads each row by ordinal in the column order GetSql selects, and GetData returns the
 * cached instance. Every column here is a scalar, so fields are copied as read with no conversion.
 */
using System.Data;
using System.Collections.Generic;

public class Resource
{
	public int id; 
	public string title; 
	public int sumNum; 
	public int moneyPackage; 
	public int goldPackage; 
	public int costGold; 
	public int costMoney; 
	public int sweepPackage; 
	public int commonActivityId; 

	public Resource()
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

	public int GetSumNum()
	{
		return sumNum;
	}

	public void SetSumNum(int value)
	{
		sumNum = value;
	}

	public int getSumNum()
	{
		return sumNum;
	}

	public int GetMoneyPackage()
	{
		return moneyPackage;
	}

	public void SetMoneyPackage(int value)
	{
		moneyPackage = value;
	}

	public int getMoneyPackage()
	{
		return moneyPackage;
	}

	public int GetGoldPackage()
	{
		return goldPackage;
	}

	public void SetGoldPackage(int value)
	{
		goldPackage = value;
	}

	public int getGoldPackage()
	{
		return goldPackage;
	}

	public int GetCostGold()
	{
		return costGold;
	}

	public void SetCostGold(int value)
	{
		costGold = value;
	}

	public int getCostGold()
	{
		return costGold;
	}

	public int GetCostMoney()
	{
		return costMoney;
	}

	public void SetCostMoney(int value)
	{
		costMoney = value;
	}

	public int getCostMoney()
	{
		return costMoney;
	}

	public int GetSweepPackage()
	{
		return sweepPackage;
	}

	public void SetSweepPackage(int value)
	{
		sweepPackage = value;
	}

	public int getSweepPackage()
	{
		return sweepPackage;
	}

	public int GetCommonActivityId()
	{
		return commonActivityId;
	}

	public void SetCommonActivityId(int value)
	{
		commonActivityId = value;
	}

	public int getCommonActivityId()
	{
		return commonActivityId;
	}

	/// <summary>
	/// Stops and returns false at the first id already in the dictionary, keeping rows added before
	/// it and leaving later rows unread. Returns true after the last row, including on an empty
	/// result.
	/// </summary>
	public static bool ReadData (IDataReader pReader)
	{
		while ( pReader.Read () ) 
		{
			Resource ks = new Resource();
			ks.SetId(pReader.GetInt32(0));
			ks.SetTitle(pReader.GetString(1));
			ks.SetSumNum(pReader.GetInt32(2));
			ks.SetMoneyPackage(pReader.GetInt32(3));
			ks.SetGoldPackage(pReader.GetInt32(4));
			ks.SetCostGold(pReader.GetInt32(5));
			ks.SetCostMoney(pReader.GetInt32(6));
			ks.SetSweepPackage(pReader.GetInt32(7));
			ks.SetCommonActivityId(pReader.GetInt32(8));
			// The key comes from column 0, the same value just stored by SetId.
			int nKey = pReader.GetInt32(0);
			if ( m_dicValues.ContainsKey(nKey) ) 
				return false;
			m_dicValues.Add(nKey, ks); 
		} 
		return true;
	}

	/// <summary>
	/// Returns null for an id that was not loaded.
	/// </summary>
	public static  Resource GetData (int nKey)
	{
		Resource ks;
		m_dicValues.TryGetValue(nKey, out ks);	
		return ks; 
	}

	/// <summary>
	/// Column order must match the ordinals 0 to 8 read in ReadData.
	/// </summary>
	public static  string GetSql()
	{
		return ("select id,title,sumNum,moneyPackage,goldPackage,costGold,costMoney,sweepPackage,commonActivityId from Resource;");
	}
	
	/// <summary>
	/// Static and not cleared in this class, so repeated loads of the same rows hit the duplicate
	/// check.
	/// </summary>
	public static Dictionary<int, Resource> m_dicValues = new Dictionary<int, Resource> ();
}
