/*
 * Caches rows of the ExaminationCategory table by id. ReadData maps each reader row to an instance
 * in the column order of GetSql, turning the childTerm text into an int array, and GetData returns
 * the cached instance or null.
 */
using System.Collections.Generic;
using System.Data;

public class ExaminationCategory
{
	public int id;
	// 注释
	public string note;
	// UI类型 0正则 1列表形式
	public int UIType;
	// UI编号
	public int type;
	// 排序参数
	public int sortParam;
	// 等级
	public int level;
	// 名字
	public string name;
	// 子节点编号
	public int[] childTerm = new int[10];
	// 解决方案
	public string solutions;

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

	public string GetNote()
	{
		return note;
	}

	public void SetNote(string value)
	{
		note = value;
	}
	public string getNote()
	{
		return note;
	}

	public int GetUIType()
	{
		return UIType;
	}

	public void SetUIType(int value)
	{
		UIType = value;
	}
	public int getUIType()
	{
		return UIType;
	}

	/// <summary>
	/// Has the same name and parameters as object.GetType, so calls through an ExaminationCategory
	/// reference return the type field. A call through an object reference still returns the
	/// runtime type.
	/// </summary>
	public int GetType()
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

	public int GetSortParam()
	{
		return sortParam;
	}

	public void SetSortParam(int value)
	{
		sortParam = value;
	}
	public int getSortParam()
	{
		return sortParam;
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

	public int[] GetChildTerm()
	{
		return childTerm;
	}

	/// <summary>
	/// Replaces the ten-slot default array with dbtool.GetIntArray's result for the column text,
	/// passing 10 as the count. GetChildTerm then returns that same array object.
	/// </summary>
	public void SetChildTerm(string value)
	{
		this.childTerm = dbtool.GetIntArray(value, 10);
	}
	public int[] getChildTerm()
	{
		return childTerm;
	}

	public string GetSolutions()
	{
		return solutions;
	}

	public void SetSolutions(string value)
	{
		solutions = value;
	}
	public string getSolutions()
	{
		return solutions;
	}

	/// <summary>
	/// Stops with false on the first id already in m_dicValues; rows added before it remain.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			ExaminationCategory vo = new ExaminationCategory();
			vo.SetId(pReader.GetInt32(0));
			vo.SetNote(pReader.GetString(1));
			vo.SetUIType(pReader.GetInt32(2));
			// Column 3 holds the type value, which is distinct from the UIType read from column 2
			// on the line before.
			vo.SetType(pReader.GetInt32(3));
			vo.SetSortParam(pReader.GetInt32(4));
			vo.SetLevel(pReader.GetInt32(5));
			vo.SetName(pReader.GetString(6));
			vo.SetChildTerm(pReader.GetString(7));
			vo.SetSolutions(pReader.GetString(8));
			int key = pReader.GetInt32(0);
			if (ExaminationCategory.m_dicValues.ContainsKey(key))
				return false;
			ExaminationCategory.m_dicValues.Add(key, vo);
		}
		return true;
	}

	public static ExaminationCategory GetData(int nKey)
	{
		ExaminationCategory data;
		ExaminationCategory.m_dicValues.TryGetValue(nKey, out data);
		return data;
	}

	public static string GetSql()
	{
		return "select id,note,UIType,type,sortParam,level,name,childTerm,solutions from ExaminationCategory;";
	}

	/// <summary>
	/// Static cache shared by every GetData caller; only ReadData adds to it.
	/// </summary>
	public static Dictionary<int, ExaminationCategory> m_dicValues = new Dictionary<int, ExaminationCategory>();
}
