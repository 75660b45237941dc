/*
 * Caches rows of the ExaminationSolution table by id. Each row carries display text, two image
 * names, several integer type and level codes, a function id and a star value. GetSql lists the
 * fourteen columns, ReadData copies them by position into a new instance per row and stores it,
 * and GetData returns an instance by id.
 */
using System.Collections.Generic;
using System.Data;

public class ExaminationSolution
{
	public int id;
	// 注释
	public string note;
	// 难度等级
	public int level;
	// 名字
	public string name;
	// 立绘 如果改变需要升级包
	public string sprite;
	// 描述
	public string description;
	// 解决方式
	public int solutionType;
	// 类型
	public int categoryType;
	// 按钮名称
	public string buttonName;
	// 按钮类型
	public int buttionType;
	// 按钮等级
	public int buttonLevel;
	// 功能ID
	public int function;
	// 点击按钮需要增加的属性点
	public int star;
	// 图标 如果改变需要升级包
	public string icon;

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

	public string GetSprite()
	{
		return sprite;
	}

	public void SetSprite(string value)
	{
		sprite = value;
	}
	public string getSprite()
	{
		return sprite;
	}

	public string GetDescription()
	{
		return description;
	}

	public void SetDescription(string value)
	{
		description = value;
	}
	public string getDescription()
	{
		return description;
	}

	public int GetSolutionType()
	{
		return solutionType;
	}

	public void SetSolutionType(int value)
	{
		solutionType = value;
	}
	public int getSolutionType()
	{
		return solutionType;
	}

	public int GetCategoryType()
	{
		return categoryType;
	}

	public void SetCategoryType(int value)
	{
		categoryType = value;
	}
	public int getCategoryType()
	{
		return categoryType;
	}

	public string GetButtonName()
	{
		return buttonName;
	}

	public void SetButtonName(string value)
	{
		buttonName = value;
	}
	public string getButtonName()
	{
		return buttonName;
	}

	/// <summary>
	/// The field, accessors and column all use the name buttionType as spelled. ReadData links the
	/// field to the query only through index 9, not through the name.
	/// </summary>
	public int GetButtionType()
	{
		return buttionType;
	}

	public void SetButtionType(int value)
	{
		buttionType = value;
	}
	public int getButtionType()
	{
		return buttionType;
	}

	public int GetButtonLevel()
	{
		return buttonLevel;
	}

	public void SetButtonLevel(int value)
	{
		buttonLevel = value;
	}
	public int getButtonLevel()
	{
		return buttonLevel;
	}

	public int GetFunction()
	{
		return function;
	}

	public void SetFunction(int value)
	{
		function = value;
	}
	public int getFunction()
	{
		return function;
	}

	/// <summary>
	/// star is copied unchanged from column 12; nothing in this class applies or validates it.
	/// </summary>
	public int GetStar()
	{
		return star;
	}

	public void SetStar(int value)
	{
		star = value;
	}
	public int getStar()
	{
		return star;
	}

	public string GetIcon()
	{
		return icon;
	}

	public void SetIcon(string value)
	{
		icon = value;
	}
	public string getIcon()
	{
		return icon;
	}

	/// <summary>
	/// Reads columns 0 to 13 in GetSql's order, mixing GetString and GetInt32 calls to match each
	/// column's type. Returns false at the first repeated id, with earlier rows already stored.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			ExaminationSolution vo = new ExaminationSolution();
			vo.SetId(pReader.GetInt32(0));
			vo.SetNote(pReader.GetString(1));
			vo.SetLevel(pReader.GetInt32(2));
			vo.SetName(pReader.GetString(3));
			vo.SetSprite(pReader.GetString(4));
			vo.SetDescription(pReader.GetString(5));
			vo.SetSolutionType(pReader.GetInt32(6));
			vo.SetCategoryType(pReader.GetInt32(7));
			vo.SetButtonName(pReader.GetString(8));
			vo.SetButtionType(pReader.GetInt32(9));
			vo.SetButtonLevel(pReader.GetInt32(10));
			// Column 11 is the one named function in GetSql; it is stored as a plain integer.
			vo.SetFunction(pReader.GetInt32(11));
			vo.SetStar(pReader.GetInt32(12));
			vo.SetIcon(pReader.GetString(13));
			int key = pReader.GetInt32(0);
			// Checked first because Dictionary.Add would throw on an existing key.
			if (ExaminationSolution.m_dicValues.ContainsKey(key))
				return false;
			ExaminationSolution.m_dicValues.Add(key, vo);
		}
		return true;
	}

	/// <summary>
	/// Returns null for an id that ReadData never stored.
	/// </summary>
	public static ExaminationSolution GetData(int nKey)
	{
		ExaminationSolution data;
		ExaminationSolution.m_dicValues.TryGetValue(nKey, out data);
		return data;
	}

	public static string GetSql()
	{
		return "select id,note,level,name,sprite,description,solutionType,categoryType,buttonName,buttionType,buttonLevel,function,star,icon from ExaminationSolution;";
	}

	/// <summary>
	/// Shared static store written by ReadData and read by GetData.
	/// </summary>
	public static Dictionary<int, ExaminationSolution> m_dicValues = new Dictionary<int, ExaminationSolution>();
}
