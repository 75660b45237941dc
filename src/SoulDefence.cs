/*
 * Represents one SoulDefence table row and keeps every loaded row in a static dictionary keyed by
 * id. GetSql supplies the query whose columns ReadData reads by position into the Set methods.
 * GetData then looks records up. attr1, attr2 and itemCost arrive as text and are turned into int
 * arrays of length 3, 3 and 2 by dbtool.
 */
using System.Collections.Generic;
using System.Data;

public class SoulDefence
{
	public int id;
	public string title;
	public int type;
	public string name;
	public string desc;
	public int level;
	public int nextid;
	public int limited;

	public int[] attr1 = new int[3];
	public int[] attr2 = new int[3];
	public int[] itemCost = new int[2];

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

	/// <summary>
	/// The new modifier hides object.GetType. A call through a SoulDefence-typed variable returns
	/// the int type column. The same call through an object-typed variable still returns the
	/// runtime Type.
	/// </summary>
	public new int GetType()
	{
		return type;
	}

	public void SetType(int value)
	{
		type = value;
	}

	public int getType()
	{
		return type;
	}

	public string GetName()
	{
		return name;
	}

	public void SetName(string value)
	{
		name = value;
	}

	public string getName()
	{
		return name;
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

	public int GetLevel()
	{
		return level;
	}

	public void SetLevel(int value)
	{
		level = value;
	}

	public int getLevel()
	{
		return level;
	}

	public int GetNextid()
	{
		return nextid;
	}

	public void SetNextid(int value)
	{
		nextid = value;
	}

	public int getNextid()
	{
		return nextid;
	}

	public int GetLimited()
	{
		return limited;
	}

	public void SetLimited(int value)
	{
		limited = value;
	}

	public int getLimited()
	{
		return limited;
	}

	public int[] GetAttr1()
	{
		return attr1;
	}

	/// <summary>
	/// Replaces attr1 with dbtool's parse of the column using a count of 3, matching the initial
	/// array size.
	/// </summary>
	public void SetAttr1(string value)
	{
		attr1 = dbtool.GetIntArray(value, 3);
	}

	public int[] getAttr1()
	{
		return attr1;
	}

	public int[] GetAttr2()
	{
		return attr2;
	}

	public void SetAttr2(string value)
	{
		attr2 = dbtool.GetIntArray(value, 3);
	}

	public int[] getAttr2()
	{
		return attr2;
	}

	public int[] GetItemCost()
	{
		return itemCost;
	}

	public void SetItemCost(string value)
	{
		itemCost = dbtool.GetIntArray(value, 2);
	}

	public int[] getItemCost()
	{
		return itemCost;
	}

    public static Dictionary<int, SoulDefence> m_dicValues = new Dictionary<int, SoulDefence>();

	/// <summary>
	/// Column indices 0 to 10 follow the select order in GetSql and must be kept in step with it.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			SoulDefence cSoulDefence = new SoulDefence();
			cSoulDefence.SetId(pReader.GetInt32(0));
			cSoulDefence.SetTitle(pReader.GetString(1));
			cSoulDefence.SetType(pReader.GetInt32(2));
			cSoulDefence.SetName(pReader.GetString(3));
			cSoulDefence.SetDesc(pReader.GetString(4));
			cSoulDefence.SetLevel(pReader.GetInt32(5));
			cSoulDefence.SetNextid(pReader.GetInt32(6));
			cSoulDefence.SetLimited(pReader.GetInt32(7));
			cSoulDefence.SetAttr1(pReader.GetString(8));
			cSoulDefence.SetAttr2(pReader.GetString(9));
			cSoulDefence.SetItemCost(pReader.GetString(10));

			int nKey = pReader.GetInt32(0);
			// The first duplicate id ends loading with false. Earlier rows stay cached and later
			// rows are left unread.
			if (m_dicValues.ContainsKey(nKey))
			{
				return false;
			}
			m_dicValues.Add(nKey, cSoulDefence);
		}
		return true;
	}

	/// <summary>
	/// Returns null when the id is not cached.
	/// </summary>
	public static SoulDefence GetData(int nKey)
	{
		SoulDefence pRetValue = null;
		m_dicValues.TryGetValue(nKey, out pRetValue);
		return pRetValue;
	}

	public static string GetSql()
	{
		return "select id,title,type,name,desc,level,nextid,limited,attr1,attr2,itemCost from SoulDefence;";
	}
}
