/*
 * Holds one row of the MonsterEvent table per event, plus a static cache of the rows keyed by
 * event id. GetSql gives the query, ReadData reads its columns by position into new objects and
 * caches them, and GetData looks them up. The load follows the same rules as the other tables: it
 * stops with false at the first repeated id and never clears the cache.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;

public class MonsterEvent{

	public int	id; // 事件编号 
	public int	aiId; // AI编号 
	public string	title; // 事件标题 
	public string	desc; // 事件描述 
	public int	condType; // 触发事件条件 
	public int	condParam; // 触发事件参数| 
	public int	condRate; // 触发事件成功率 
	public int	resultType1; // 第一事件结果 
	public int	resultParam1; // 第一事件结果参数 
	public int	nextFunction; // 是否含有下一个事件 
	public int	resultType2; // 第二事件结果 
	public int	resultParam2; // 第二事件结果参数 
	public int	resultType3; // 第三事件结果 
	public int	resultParam3; // 第三事件结果参数 
	public int	count; // 触发次数 

	public MonsterEvent()
	{
	}

	//事件编号
	public int GetId()    { return id; }
	public void SetId(int value)
	{
		id = value;
	}
	public int getId()    { return id; }

	//AI编号
	public int GetAiId()    { return aiId; }
	public void SetAiId(int value)
	{
		aiId = value;
	}
	public int getAiId()    { return aiId; }

	//事件标题
	public string GetTitle()    { return title; }
	public void SetTitle(string value)
	{
		title = value;
	}
	public string getTitle()    { return title; }

	//事件描述
	public string GetDesc()    { return desc; }
	public void SetDesc(string value)
	{
		desc = value;
	}
	public string getDesc()    { return desc; }

	//触发事件条件
	public int GetCondType()    { return condType; }
	public void SetCondType(int value)
	{
		condType = value;
	}
	public int getCondType()    { return condType; }

	//触发事件参数|
	public int GetCondParam()    { return condParam; }
	public void SetCondParam(int value)
	{
		condParam = value;
	}
	public int getCondParam()    { return condParam; }

	//触发事件成功率
	public int GetCondRate()    { return condRate; }
	public void SetCondRate(int value)
	{
		condRate = value;
	}
	public int getCondRate()    { return condRate; }

	//第一事件结果
	public int GetResultType1()    { return resultType1; }
	public void SetResultType1(int value)
	{
		resultType1 = value;
	}
	public int getResultType1()    { return resultType1; }

	//第一事件结果参数
	public int GetResultParam1()    { return resultParam1; }
	public void SetResultParam1(int value)
	{
		resultParam1 = value;
	}
	public int getResultParam1()    { return resultParam1; }

	//是否含有下一个事件
	public int GetNextFunction()    { return nextFunction; }
	public void SetNextFunction(int value)
	{
		nextFunction = value;
	}
	public int getNextFunction()    { return nextFunction; }

	//第二事件结果
	public int GetResultType2()    { return resultType2; }
	public void SetResultType2(int value)
	{
		resultType2 = value;
	}
	public int getResultType2()    { return resultType2; }

	//第二事件结果参数
	public int GetResultParam2()    { return resultParam2; }
	public void SetResultParam2(int value)
	{
		resultParam2 = value;
	}
	public int getResultParam2()    { return resultParam2; }

	//第三事件结果
	public int GetResultType3()    { return resultType3; }
	public void SetResultType3(int value)
	{
		resultType3 = value;
	}
	public int getResultType3()    { return resultType3; }

	//第三事件结果参数
	public int GetResultParam3()    { return resultParam3; }
	public void SetResultParam3(int value)
	{
		resultParam3 = value;
	}
	public int getResultParam3()    { return resultParam3; }

	//触发次数
	public int GetCount()    { return count; }
	public void SetCount(int value)
	{
		count = value;
	}
	public int getCount()    { return count; }
	/// <summary>
	/// Reads the 15 columns of each row by position, keys the row by column 0 and adds it to
	/// m_dicValues. It returns true when every row is read, including when there are none. It
	/// returns false at the first id already cached; rows added before that point stay, and the
	/// rest are left unread.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			MonsterEvent kTemp = new MonsterEvent();
	
			// Ordinals 0 to 14 match the select list in GetSql, from id through count, so a column
			// added or moved there must be mirrored here.
			kTemp.SetId(pReader.GetInt32(0));
			kTemp.SetAiId(pReader.GetInt32(1));
			kTemp.SetTitle(pReader.GetString(2));
			kTemp.SetDesc(pReader.GetString(3));
			kTemp.SetCondType(pReader.GetInt32(4));
			kTemp.SetCondParam(pReader.GetInt32(5));
			kTemp.SetCondRate(pReader.GetInt32(6));
			kTemp.SetResultType1(pReader.GetInt32(7));
			kTemp.SetResultParam1(pReader.GetInt32(8));
			kTemp.SetNextFunction(pReader.GetInt32(9));
			kTemp.SetResultType2(pReader.GetInt32(10));
			kTemp.SetResultParam2(pReader.GetInt32(11));
			kTemp.SetResultType3(pReader.GetInt32(12));
			kTemp.SetResultParam3(pReader.GetInt32(13));
			kTemp.SetCount(pReader.GetInt32(14));
	
			// Column 0 is read again as the key, so the key and the stored id always agree.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, kTemp);
		}
			
		return true;
	}

	/// <summary>
	/// Returns the cached event for nKey, or null when it was never loaded. Callers get the shared
	/// instance, not a copy.
	/// </summary>
	public static MonsterEvent GetData(int nKey)
	{
		MonsterEvent kTemp = null;
		m_dicValues.TryGetValue(nKey, out kTemp);
		return kTemp;
	}

	/// <summary>
	/// The column order here sets the ordinals ReadData uses. The names are fixed strings and do
	/// not follow field renames.
	/// </summary>
	public static string GetSql()
	{
		return "select " +
				 "id,aiId,title,desc,condType,condParam,condRate,resultType1,resultParam1,nextFunction,resultType2,resultParam2,resultType3,resultParam3,count" +
				 " from MonsterEvent;";
	}

	/// <summary>
	/// Public static cache shared by every caller, filled only by ReadData in this class.
	/// </summary>
	public static Dictionary<int, MonsterEvent> m_dicValues = new Dictionary<int, MonsterEvent>();
}
