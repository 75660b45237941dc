/*
 * Keeps PushInfo rows (name, content and a time kept as plain text) in a static dictionary keyed
 * by id, filled by ReadData from GetSql's query and read by GetData.
 */
using System.Data;
using System.Collections.Generic;

public class PushInfo
{
	public int id;
	public string name;
	public string content;
	public string time;

	public int GetId() {
		return id;
	}

	public void SetId(int value) {
		id = value;
	}

	public int getId() {
		return id;
	}

	public string GetName() {
		return name;
	}

	public void SetName(string value) {
		name = value;
	}

	public string getName() {
		return name;
	}

	public string GetContent() {
		return content;
	}

	public void SetContent(string value) {
		content = value;
	}

	public string getContent() {
		return content;
	}

	public string GetTime() {
		return time;
	}

	public void SetTime(string value) {
		time = value;
	}

	public string getTime() {
		return time;
	}

	/// <summary>
	/// Columns 0 to 3 are read by index, so GetSql's select order must stay id, name, content,
	/// time.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			PushInfo pData = new PushInfo();
			pData.SetId(pReader.GetInt32(0));
			pData.SetName(pReader.GetString(1));
			pData.SetContent(pReader.GetString(2));
			pData.SetTime(pReader.GetString(3));

			int pKey = pReader.GetInt32(0);
			// A duplicate id aborts with false after earlier rows are stored.
			if(m_dicValues.ContainsKey(pKey)) return false;
			m_dicValues.Add(pKey, pData);
		}
		return true;
	}
	public static PushInfo GetData(int nKey)
	{
		PushInfo pData;
		// Null for an unknown id.
		m_dicValues.TryGetValue(nKey, out pData);
		return pData;
	}
	public static string GetSql()
	{
		return "select id,name,content,time from PushInfo;";
	}
	public static Dictionary<int, PushInfo> m_dicValues = new Dictionary<int, PushInfo>();
}
