/*
 * Caches ExpLimit rows by id. Each row pairs a title with an experience cap and a level cap, all
 * read by position from GetSql's four columns.
 */
using System.Collections.Generic;
using System.Data;

public class ExpLimit
{
	// 等级上限ID
	public int id;
	// 等级上限到达次档位时的描述
	public string title;
	// 等级所需经验上限
	public int maxExp;
	// 角色等级上限
	public int maxLv;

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

	public int GetMaxExp()
	{
		return maxExp;
	}

	public void SetMaxExp(int value)
	{
		maxExp = value;
	}
	public int getMaxExp()
	{
		return maxExp;
	}

	public int GetMaxLv()
	{
		return maxLv;
	}

	public void SetMaxLv(int value)
	{
		maxLv = value;
	}
	public int getMaxLv()
	{
		return maxLv;
	}

	/// <summary>
	/// Returns false at the first repeated id, keeping the rows added before it.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			ExpLimit vo = new ExpLimit();
			vo.SetId(pReader.GetInt32(0));
			vo.SetTitle(pReader.GetString(1));
			vo.SetMaxExp(pReader.GetInt32(2));
			vo.SetMaxLv(pReader.GetInt32(3));
			// The key is column 0, the same value as id.
			int key = pReader.GetInt32(0);
			if (ExpLimit.m_dicValues.ContainsKey(key))
				return false;
			ExpLimit.m_dicValues.Add(key, vo);
		}
		return true;
	}

	/// <summary>
	/// Returns null for an id that was never loaded.
	/// </summary>
	public static ExpLimit GetData(int nKey)
	{
		ExpLimit data;
		ExpLimit.m_dicValues.TryGetValue(nKey, out data);
		return data;
	}

	public static string GetSql()
	{
		return "select id,title,maxExp,maxLv from ExpLimit;";
	}

	public static Dictionary<int, ExpLimit> m_dicValues = new Dictionary<int, ExpLimit>();
}
