/*
 * Loads the ActivityCalendar configuration table into a static dictionary keyed by id, one
 * instance per row. GetSql lists ten columns in the order ReadData reads them by ordinal; ReadData
 * fills each instance and registers it, and GetData returns it by id. Every field other than id is
 * kept as the raw text from the table, and nothing here parses the per-day start times or the
 * duration.
 */
using System.Collections.Generic;
using System.Data;
public class ActivityCalendar
{
	public static Dictionary<int,ActivityCalendar> m_dicValues = new Dictionary<int,ActivityCalendar>();
	public int     id;                                                	// 配置表中的Id（通常是int型）
	
	public string     describe;                                                // 活动日历描述
	
	public string     time;                                                // 活动时长
	
	/// <summary>
	/// One string per weekday, mon through sun, read from columns 3 to 9 in that order.
	/// </summary>
	public string     mon;                                                // 周一活动启动时间
	
	public string     tue;                                                // 周二活动启动时间
	
	public string     wed;                                                // 周三活动启动时间
	
	public string     thu;                                                // 周四活动启动时间
	
	public string     fri;                                                // 周五活动启动时间
	
	public string     sat;                                                // 周六活动启动时间
	
	public string     sun;                                                // 周日活动启动时间

	public ActivityCalendar() {
	}

	public int GetId()	{ return id; }
	public void SetId(int value)	{ id = value; }
	public int getId(){ return id; }

	public string GetDescribe()	{ return describe; }
	public void SetDescribe(string value)	{ describe = value; }
	public string getDescribe(){ return describe; }

	public string GetTime()	{ return time; }
	public void SetTime(string value)	{ time = value; }
	public string getTime(){ return time; }

	public string GetMon()	{ return mon; }
	public void SetMon(string value)	{ mon = value; }
	public string getMon(){ return mon; }

	public string GetTue()	{ return tue; }
	public void SetTue(string value)	{ tue = value; }
	public string getTue(){ return tue; }

	public string GetWed()	{ return wed; }
	public void SetWed(string value)	{ wed = value; }
	public string getWed(){ return wed; }

	public string GetThu()	{ return thu; }
	public void SetThu(string value)	{ thu = value; }
	public string getThu(){ return thu; }

	public string GetFri()	{ return fri; }
	public void SetFri(string value)	{ fri = value; }
	public string getFri(){ return fri; }

	public string GetSat()	{ return sat; }
	public void SetSat(string value)	{ sat = value; }
	public string getSat(){ return sat; }

	public string GetSun()	{ return sun; }
	public void SetSun(string value)	{ sun = value; }
	public string getSun(){ return sun; }


	/// <summary>
	/// Returns false at the first id already in the dictionary, with the earlier rows kept; returns
	/// true once the reader is exhausted, including when it has no rows.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			ActivityCalendar data = new ActivityCalendar();
			data.SetId(pReader.GetInt32(0));
			data.SetDescribe(pReader.GetString(1));
			data.SetTime(pReader.GetString(2));
			data.SetMon(pReader.GetString(3));
			data.SetTue(pReader.GetString(4));
			data.SetWed(pReader.GetString(5));
			data.SetThu(pReader.GetString(6));
			data.SetFri(pReader.GetString(7));
			data.SetSat(pReader.GetString(8));
			data.SetSun(pReader.GetString(9));

			var nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add (nKey, data);
		}
		return true;
	}

	/// <summary>
	/// Returns null for an id that was never loaded.
	/// </summary>
	public static ActivityCalendar GetData(int nKey)
	{
		ActivityCalendar value;
		m_dicValues.TryGetValue (nKey, out value);
		return value;
	}

	public static string GetSql()
	{
		// A column added here needs a matching setter call with the next ordinal in ReadData.
		return "select id,describe,time,mon,tue,wed,thu,fri,sat,sun from ActivityCalendar;";
	}
}
