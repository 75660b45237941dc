/*
 * Loads UnionBuilding rows into a static dictionary keyed by id and answers lookups by id. GetSql
 * gives the query, and ReadData walks the reader's rows in the order of that select list, filling
 * a fresh object for each row. GetData reads only what ReadData stored. Every field maps directly
 * to one column, and none is split into an array.
 */
using System.Collections.Generic;
using System.Data;
using CFoundation;

public class UnionBuilding
{
	public int id;
	public string title;
	public string name;
	public string describe;
	public int buildingType;
	public int buildingLevel;
	/// <summary>
	/// Holds a plain int from its column; this class never looks it up as another entry.
	/// </summary>
	public int nextBuilding;
	public int upgradeCost;
	public int needGangLevel;
	public int needGangDegree;
	public string icon;

	public UnionBuilding()
	{
	}

	public int GetId() { return id; }
	public void SetId(int value) { id = value; }
	public int getId() { return id; }

	public string GetTitle() { return title; }
	public void SetTitle(string value) { title = value; }
	public string getTitle() { return title; }

	public string GetName() { return name; }
	public void SetName(string value) { name = value; }
	public string getName() { return name; }

	public string GetDescribe() { return describe; }
	public void SetDescribe(string value) { describe = value; }
	public string getDescribe() { return describe; }

	public int GetBuildingType() { return buildingType; }
	public void SetBuildingType(int value) { buildingType = value; }
	public int getBuildingType() { return buildingType; }

	public int GetBuildingLevel() { return buildingLevel; }
	public void SetBuildingLevel(int value) { buildingLevel = value; }
	public int getBuildingLevel() { return buildingLevel; }

	public int GetNextBuilding() { return nextBuilding; }
	public void SetNextBuilding(int value) { nextBuilding = value; }
	public int getNextBuilding() { return nextBuilding; }

	public int GetUpgradeCost() { return upgradeCost; }
	public void SetUpgradeCost(int value) { upgradeCost = value; }
	public int getUpgradeCost() { return upgradeCost; }

	public int GetNeedGangLevel() { return needGangLevel; }
	public void SetNeedGangLevel(int value) { needGangLevel = value; }
	public int getNeedGangLevel() { return needGangLevel; }

	public int GetNeedGangDegree() { return needGangDegree; }
	public void SetNeedGangDegree(int value) { needGangDegree = value; }
	public int getNeedGangDegree() { return needGangDegree; }

	public string GetIcon() { return icon; }
	public void SetIcon(string value) { icon = value; }
	public string getIcon() { return icon; }

	/// <summary>
	/// Static and never cleared here, so entries survive across ReadData calls and every caller of
	/// GetData sees them.
	/// </summary>
	public static Dictionary<int, UnionBuilding> m_dicValues = new Dictionary<int, UnionBuilding>();


	public static bool ReadData(IDataReader pReader)
	{
		// Indexes 0 to 10 track the GetSql select list, for example index 3 is describe and index
		// 10 is icon, so a change in one needs the same change in the other.
		while( pReader.Read() )
		{
			UnionBuilding clsUnionBuilding = new UnionBuilding();
			clsUnionBuilding.SetId(pReader.GetInt32(0));
			clsUnionBuilding.SetTitle(pReader.GetString(1));
			clsUnionBuilding.SetName(pReader.GetString(2));
			clsUnionBuilding.SetDescribe(pReader.GetString(3));
			clsUnionBuilding.SetBuildingType(pReader.GetInt32(4));
			clsUnionBuilding.SetBuildingLevel(pReader.GetInt32(5));
			clsUnionBuilding.SetNextBuilding(pReader.GetInt32(6));
			clsUnionBuilding.SetUpgradeCost(pReader.GetInt32(7));
			clsUnionBuilding.SetNeedGangLevel(pReader.GetInt32(8));
			clsUnionBuilding.SetNeedGangDegree(pReader.GetInt32(9));
			clsUnionBuilding.SetIcon(pReader.GetString(10));
			// Column 0 is read again as the key, so the key always equals the id just stored on
			// the object.
			int nKey = pReader.GetInt32(0);
			// On a repeated id the method returns false at that row. Rows added so far are kept
			// and the rest of the reader is left unread.
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, clsUnionBuilding);
		}

		return true;
	}

	public static UnionBuilding GetData(int nKey)
	{
		UnionBuilding clsUnionBuilding = null;
		// Missing ids give null, so callers must check the result before using it.
		m_dicValues.TryGetValue(nKey, out clsUnionBuilding);
		return clsUnionBuilding;
	}

    public static string GetSql()
    {
        return "select id,title,name,describe,buildingType,buildingLevel,nextBuilding,upgradeCost,needGangLevel,needGangDegree,icon from UnionBuilding;";
    }
};
