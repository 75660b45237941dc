/*
 * Reads the ExaminationLevel table into a static dictionary keyed by id. The eight func columns
 * and recommendCombatPower are stored as text, and each becomes an int array via
 * dbtool.GetIntArray with a count of 5. id, note and level are read directly. ReadData must be
 * given a reader from GetSql's query because it reads columns by position, and GetData then
 * returns the cached row or null.
 */
using System.Collections.Generic;
using System.Data;

public class ExaminationLevel
{
	public int id;
	// 注释
	public string note;
	// 难度等级
	public int level;
	// 功能1存在时间
	public int[] func1 = new int[5];
	// 功能2存在时间
	public int[] func2 = new int[5];
	// 功能3存在时间
	public int[] func3 = new int[5];
	// 功能4存在时间
	public int[] func4 = new int[5];
	// 功能5存在时间
	public int[] func5 = new int[5];
	// 功能6存在时间
	public int[] func6 = new int[5];
	// 功能7存在时间
	public int[] func7 = new int[5];
	// 功能8存在时间
	public int[] func8 = new int[5];
	// 推荐战力
	public int[] recommendCombatPower = new int[5];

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

	/// <summary>
	/// Returns the stored array reference, so changing an element alters the cached row seen by
	/// every later GetData caller.
	/// </summary>
	public int[] GetFunc1()
	{
		return func1;
	}

	/// <summary>
	/// Discards the five-slot array from the field initializer and stores the parsed one. Count 5
	/// is passed the same way for func1 to func8 and recommendCombatPower.
	/// </summary>
	public void SetFunc1(string value)
	{
		this.func1 = dbtool.GetIntArray(value, 5);
	}
	public int[] getFunc1()
	{
		return func1;
	}

	public int[] GetFunc2()
	{
		return func2;
	}

	public void SetFunc2(string value)
	{
		this.func2 = dbtool.GetIntArray(value, 5);
	}
	public int[] getFunc2()
	{
		return func2;
	}

	public int[] GetFunc3()
	{
		return func3;
	}

	public void SetFunc3(string value)
	{
		this.func3 = dbtool.GetIntArray(value, 5);
	}
	public int[] getFunc3()
	{
		return func3;
	}

	public int[] GetFunc4()
	{
		return func4;
	}

	public void SetFunc4(string value)
	{
		this.func4 = dbtool.GetIntArray(value, 5);
	}
	public int[] getFunc4()
	{
		return func4;
	}

	public int[] GetFunc5()
	{
		return func5;
	}

	public void SetFunc5(string value)
	{
		this.func5 = dbtool.GetIntArray(value, 5);
	}
	public int[] getFunc5()
	{
		return func5;
	}

	public int[] GetFunc6()
	{
		return func6;
	}

	public void SetFunc6(string value)
	{
		this.func6 = dbtool.GetIntArray(value, 5);
	}
	public int[] getFunc6()
	{
		return func6;
	}

	public int[] GetFunc7()
	{
		return func7;
	}

	public void SetFunc7(string value)
	{
		this.func7 = dbtool.GetIntArray(value, 5);
	}
	public int[] getFunc7()
	{
		return func7;
	}

	public int[] GetFunc8()
	{
		return func8;
	}

	public void SetFunc8(string value)
	{
		this.func8 = dbtool.GetIntArray(value, 5);
	}
	public int[] getFunc8()
	{
		return func8;
	}

	public int[] GetRecommendCombatPower()
	{
		return recommendCombatPower;
	}

	public void SetRecommendCombatPower(string value)
	{
		this.recommendCombatPower = dbtool.GetIntArray(value, 5);
	}
	public int[] getRecommendCombatPower()
	{
		return recommendCombatPower;
	}

	/// <summary>
	/// Columns 3 to 10 go to func1 to func8 in order, and column 11 goes to recommendCombatPower.
	/// Inserting a column in GetSql shifts every later index here.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			ExaminationLevel vo = new ExaminationLevel();
			vo.SetId(pReader.GetInt32(0));
			vo.SetNote(pReader.GetString(1));
			vo.SetLevel(pReader.GetInt32(2));
			vo.SetFunc1(pReader.GetString(3));
			vo.SetFunc2(pReader.GetString(4));
			vo.SetFunc3(pReader.GetString(5));
			vo.SetFunc4(pReader.GetString(6));
			vo.SetFunc5(pReader.GetString(7));
			vo.SetFunc6(pReader.GetString(8));
			vo.SetFunc7(pReader.GetString(9));
			vo.SetFunc8(pReader.GetString(10));
			vo.SetRecommendCombatPower(pReader.GetString(11));
			int key = pReader.GetInt32(0);
			// Prevents Dictionary.Add from throwing on a repeated id; the load ends with false,
			// and rows read before it stay cached.
			if (ExaminationLevel.m_dicValues.ContainsKey(key))
				return false;
			ExaminationLevel.m_dicValues.Add(key, vo);
		}
		return true;
	}

	/// <summary>
	/// Returns null when nKey is absent, since TryGetValue then leaves data at its default.
	/// </summary>
	public static ExaminationLevel GetData(int nKey)
	{
		ExaminationLevel data;
		ExaminationLevel.m_dicValues.TryGetValue(nKey, out data);
		return data;
	}

	public static string GetSql()
	{
		return "select id,note,level,func1,func2,func3,func4,func5,func6,func7,func8,recommendCombatPower from ExaminationLevel;";
	}

	/// <summary>
	/// Only ReadData adds entries; nothing here clears it, so a reload over the same ids returns
	/// false.
	/// </summary>
	public static Dictionary<int, ExaminationLevel> m_dicValues = new Dictionary<int, ExaminationLevel>();
}
