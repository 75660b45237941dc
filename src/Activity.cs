/*
 * Holds one row of the Activity configuration table per instance and keeps all loaded rows in a
 * static dictionary keyed by id. GetSql names eleven columns in the same order that ReadData reads
 * them by ordinal. ReadData fills one Activity per row through its setters and adds it to the
 * dictionary, and GetData then returns rows by id.
 */
using System.Collections.Generic;
using System.Data;
public class Activity
{
	/// <summary>
	/// Shared by every caller; ReadData only adds to it and nothing here removes entries, so
	/// loading the same rows a second time stops at the first repeated id.
	/// </summary>
	public static Dictionary<int,Activity> m_dicValues = new Dictionary<int,Activity>();
	public int     id;                                                	// 配置表中的Id（通常是int型）
	
	public string     actName;                                                // 活动名称
	
	public int     actType;                                                // 项目类型
	
	public string     actDiscribe;                                                // 活动介绍
	
	public int     actLevel;                                                // 活动等级
	
	public string     className;                                                // 活动管理器类名
	
	public string     actCycle;                                                // 活动周期
	
	public string     actTime;                                                // 开始时间
	
	public string     endTime;                                                // 结束时间
	
	public string     bcTime;                                                // 广播时间
	
	public int     commonActId;                                                // *活动公共数据id

	public Activity() {
	}

	/// <summary>
	/// Each field has a Get, a Set and a lower-case get, and both getters return the same field.
	/// </summary>
	public int GetId()	{ return id; }
	public void SetId(int value)	{ id = value; }
	public int getId(){ return id; }

	public string GetActName()	{ return actName; }
	public void SetActName(string value)	{ actName = value; }
	public string getActName(){ return actName; }

	public int GetActType()	{ return actType; }
	public void SetActType(int value)	{ actType = value; }
	public int getActType(){ return actType; }

	public string GetActDiscribe()	{ return actDiscribe; }
	public void SetActDiscribe(string value)	{ actDiscribe = value; }
	public string getActDiscribe(){ return actDiscribe; }

	public int GetActLevel()	{ return actLevel; }
	public void SetActLevel(int value)	{ actLevel = value; }
	public int getActLevel(){ return actLevel; }

	public string GetClassName()	{ return className; }
	public void SetClassName(string value)	{ className = value; }
	public string getClassName(){ return className; }

	public string GetActCycle()	{ return actCycle; }
	public void SetActCycle(string value)	{ actCycle = value; }
	public string getActCycle(){ return actCycle; }

	public string GetActTime()	{ return actTime; }
	public void SetActTime(string value)	{ actTime = value; }
	public string getActTime(){ return actTime; }

	public string GetEndTime()	{ return endTime; }
	public void SetEndTime(string value)	{ endTime = value; }
	public string getEndTime(){ return endTime; }

	public string GetBcTime()	{ return bcTime; }
	public void SetBcTime(string value)	{ bcTime = value; }
	public string getBcTime(){ return bcTime; }

	public int GetCommonActId()	{ return commonActId; }
	public void SetCommonActId(int value)	{ commonActId = value; }
	public int getCommonActId(){ return commonActId; }


	/// <summary>
	/// Returns false as soon as a row's id is already in the dictionary; rows read before it stay
	/// added and the rest of the reader is left unread. An empty reader adds nothing and returns
	/// true.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			Activity data = new Activity();
			data.SetId(pReader.GetInt32(0));
			data.SetActName(pReader.GetString(1));
			data.SetActType(pReader.GetInt32(2));
			data.SetActDiscribe(pReader.GetString(3));
			data.SetActLevel(pReader.GetInt32(4));
			data.SetClassName(pReader.GetString(5));
			data.SetActCycle(pReader.GetString(6));
			data.SetActTime(pReader.GetString(7));
			data.SetEndTime(pReader.GetString(8));
			data.SetBcTime(pReader.GetString(9));
			data.SetCommonActId(pReader.GetInt32(10));

			// The key is column 0 read a second time, so it always equals the id just stored in
			// data.
			var nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add (nKey, data);
		}
		return true;
	}

	/// <summary>
	/// Returns null when nKey is absent, because TryGetValue leaves value at its default.
	/// </summary>
	public static Activity GetData(int nKey)
	{
		Activity value;
		m_dicValues.TryGetValue (nKey, out value);
		return value;
	}

	public static string GetSql()
	{
		// The column order here must match ordinals 0 to 10 in ReadData; reordering one without
		// the other puts values in the wrong fields or makes the typed reads fail.
		return "select id,actName,actType,actDiscribe,actLevel,className,actCycle,actTime,endTime,bcTime,commonActId from Activity;";
	}
}
