/*
 * Loads RandomMission rows into a static dictionary keyed by id; each row ties a bracketId and
 * taskStar to a taskId with its name and description. ReadData fills it from GetSql's query, and
 * GetData reads from it.
 */
using System.Data;
using System.Collections.Generic;

public class RandomMission
{
	public int id;
	public string title;
	public int bracketId;
	public int taskStar;
	public int taskId;
	public string taskName;
	public string taskDesc;

	public int GetId() {
		return id;
	}

	public void SetId(int value) {
		id = value;
	}

	public int getId() {
		return id;
	}

	public string GetTitle() {
		return title;
	}

	public void SetTitle(string value) {
		title = value;
	}

	public string getTitle() {
		return title;
	}

	public int GetBracketId() {
		return bracketId;
	}

	public void SetBracketId(int value) {
		bracketId = value;
	}

	public int getBracketId() {
		return bracketId;
	}

	public int GetTaskStar() {
		return taskStar;
	}

	public void SetTaskStar(int value) {
		taskStar = value;
	}

	public int getTaskStar() {
		return taskStar;
	}

	public int GetTaskId() {
		return taskId;
	}

	public void SetTaskId(int value) {
		taskId = value;
	}

	public int getTaskId() {
		return taskId;
	}

	public string GetTaskName() {
		return taskName;
	}

	public void SetTaskName(string value) {
		taskName = value;
	}

	public string getTaskName() {
		return taskName;
	}

	public string GetTaskDesc() {
		return taskDesc;
	}

	public void SetTaskDesc(string value) {
		taskDesc = value;
	}

	public string getTaskDesc() {
		return taskDesc;
	}

	/// <summary>
	/// Seven columns map by position in GetSql's order; indices 2, 3 and 4 are integers and the
	/// rest after id are strings.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			RandomMission pData = new RandomMission();
			pData.SetId(pReader.GetInt32(0));
			pData.SetTitle(pReader.GetString(1));
			pData.SetBracketId(pReader.GetInt32(2));
			pData.SetTaskStar(pReader.GetInt32(3));
			pData.SetTaskId(pReader.GetInt32(4));
			pData.SetTaskName(pReader.GetString(5));
			pData.SetTaskDesc(pReader.GetString(6));

			int pKey = pReader.GetInt32(0);
			// Stops with false on the first repeated id; entries added before it stay.
			if(m_dicValues.ContainsKey(pKey)) return false;
			m_dicValues.Add(pKey, pData);
		}
		return true;
	}
	public static RandomMission GetData(int nKey)
	{
		RandomMission pData;
		// If the key is missing, pData stays null and is returned as such.
		m_dicValues.TryGetValue(nKey, out pData);
		return pData;
	}
	public static string GetSql()
	{
		return "select id,title,bracketId,taskStar,taskId,taskName,taskDesc from RandomMission;";
	}
	/// <summary>
	/// Shared by all callers and only ever added to here, so a second load of the same rows fails
	/// at once.
	/// </summary>
	public static Dictionary<int, RandomMission> m_dicValues = new Dictionary<int, RandomMission>();
}
