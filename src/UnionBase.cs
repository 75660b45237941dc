/*
 * Loads the rows of the UnionBase table into a static dictionary keyed by id and answers lookups
 * from it. GetSql supplies the query text, ReadData reads a reader over that result by column
 * position, and GetData reads the shared dictionary afterwards. ReadData must therefore run first,
 * or every lookup returns null. Columns that hold lists arrive as strings, and dbtool.GetIntArray
 * turns them into int arrays with a fixed count for each field.
 */
using System.Collections.Generic;
using System.Data;
using CFoundation;

public class UnionBase
{
	public int id;
	public string title;
	public int unionLevel;
	public int upgradeCost;
	public int upgradeDegree;
	public int memberNum;
	/// <summary>
	/// These initial arrays last only until the matching string setter runs. The setter then
	/// assigns a new array from dbtool.GetIntArray instead of filling this one.
	/// </summary>
	public int[] welfareID = new int[4];
	public int[] welfareCount = new int[4];
	public int maxGangGiftCount;
	public int[] treeappleID = new int[3];
	public int[] gangMoney = new int[2];
	public int[] gangIngot = new int[2];

	public UnionBase()
	{
	}

	/// <summary>
	/// Each field has a Get and a get accessor that return the same value, so either spelling can
	/// be used.
	/// </summary>
	public int GetId() { return id; }
	public void SetId(int value) { id = value; }
	public int getId() { return id; }

	public string GetTitle() { return title; }
	public void SetTitle(string value) { title = value; }
	public string getTitle() { return title; }

	public int GetUnionLevel() { return unionLevel; }
	public void SetUnionLevel(int value) { unionLevel = value; }
	public int getUnionLevel() { return unionLevel; }

	public int GetUpgradeCost() { return upgradeCost; }
	public void SetUpgradeCost(int value) { upgradeCost = value; }
	public int getUpgradeCost() { return upgradeCost; }

	public int GetUpgradeDegree() { return upgradeDegree; }
	public void SetUpgradeDegree(int value) { upgradeDegree = value; }
	public int getUpgradeDegree() { return upgradeDegree; }

	public int GetMemberNum() { return memberNum; }
	public void SetMemberNum(int value) { memberNum = value; }
	public int getMemberNum() { return memberNum; }

	public int[] GetWelfareID() { return welfareID; }
	/// <summary>
	/// The count 4 passed here matches the size of the default array; the fields that use 3 or 2
	/// follow the same pattern.
	/// </summary>
	public void SetWelfareID( string value ){ welfareID =  dbtool.GetIntArray( value, 4 ); }
	public int[] getWelfareID() { return welfareID; }

	public int[] GetWelfareCount() { return welfareCount; }
	public void SetWelfareCount( string value ){ welfareCount =  dbtool.GetIntArray( value, 4 ); }
	public int[] getWelfareCount() { return welfareCount; }

	public int GetMaxGangGiftCount() { return maxGangGiftCount; }
	public void SetMaxGangGiftCount(int value) { maxGangGiftCount = value; }
	public int getMaxGangGiftCount() { return maxGangGiftCount; }

	public int[] GetTreeappleID() { return treeappleID; }
	public void SetTreeappleID( string value ){ treeappleID =  dbtool.GetIntArray( value, 3 ); }
	public int[] getTreeappleID() { return treeappleID; }

	public int[] GetGangMoney() { return gangMoney; }
	public void SetGangMoney( string value ){ gangMoney =  dbtool.GetIntArray( value, 2 ); }
	public int[] getGangMoney() { return gangMoney; }

	public int[] GetGangIngot() { return gangIngot; }
	public void SetGangIngot( string value ){ gangIngot =  dbtool.GetIntArray( value, 2 ); }
	public int[] getGangIngot() { return gangIngot; }

	/// <summary>
	/// Shared by every caller and never cleared here, so rows stay loaded for the life of the
	/// process. A second ReadData over the same rows returns false on its first row.
	/// </summary>
	public static Dictionary<int, UnionBase> m_dicValues = new Dictionary<int, UnionBase>();


	public static bool ReadData(IDataReader pReader)
	{
		// The column indexes below follow the select list in GetSql one for one, so adding or
		// reordering a column means editing both; for example, index 6 is welfareID and index 11
		// is gangIngot.
		while( pReader.Read() )
		{
			UnionBase clsUnionBase = new UnionBase();
			clsUnionBase.SetId(pReader.GetInt32(0));
			clsUnionBase.SetTitle(pReader.GetString(1));
			clsUnionBase.SetUnionLevel(pReader.GetInt32(2));
			clsUnionBase.SetUpgradeCost(pReader.GetInt32(3));
			clsUnionBase.SetUpgradeDegree(pReader.GetInt32(4));
			clsUnionBase.SetMemberNum(pReader.GetInt32(5));
			clsUnionBase.SetWelfareID(pReader.GetString(6));
			clsUnionBase.SetWelfareCount(pReader.GetString(7));
			clsUnionBase.SetMaxGangGiftCount(pReader.GetInt32(8));
			clsUnionBase.SetTreeappleID(pReader.GetString(9));
			clsUnionBase.SetGangMoney(pReader.GetString(10));
			clsUnionBase.SetGangIngot(pReader.GetString(11));
			int nKey = pReader.GetInt32(0);
			// A repeated id makes the method return false at once. Rows already added stay in the
			// dictionary, the duplicate row's object is dropped, and later rows are not read.
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, clsUnionBase);
		}

		return true;
	}

	public static UnionBase GetData(int nKey)
	{
		UnionBase clsUnionBase = null;
		// TryGetValue leaves the out value null when the key is absent, so an unknown id returns
		// null rather than throwing.
		m_dicValues.TryGetValue(nKey, out clsUnionBase);
		return clsUnionBase;
	}

    public static string GetSql()
    {
        return "select id,title,unionLevel,upgradeCost,upgradeDegree,memberNum,welfareID,welfareCount,maxGangGiftCount,treeappleID,gangMoney,gangIngot from UnionBase;";
    }
};
