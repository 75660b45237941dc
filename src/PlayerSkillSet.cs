/*
 * Caches PlayerSkillSet rows in a static dictionary keyed by id: ReadData consumes a reader built
 * from GetSql's query, and GetData looks entries up afterwards.
 */
using System.Data;
using System.Collections.Generic;

public class PlayerSkillSet
{
	public int id;
	public string title;
	public int classSkillId;
	public int skillType;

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

	public int GetClassSkillId() {
		return classSkillId;
	}

	public void SetClassSkillId(int value) {
		classSkillId = value;
	}

	public int getClassSkillId() {
		return classSkillId;
	}

	public int GetSkillType() {
		return skillType;
	}

	public void SetSkillType(int value) {
		skillType = value;
	}

	public int getSkillType() {
		return skillType;
	}

	/// <summary>
	/// Column positions 0 to 3 must follow GetSql's order id, title, classSkillId, skillType. The
	/// id is read twice, once for the field and once as the key.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			PlayerSkillSet pData = new PlayerSkillSet();
			pData.SetId(pReader.GetInt32(0));
			pData.SetTitle(pReader.GetString(1));
			pData.SetClassSkillId(pReader.GetInt32(2));
			pData.SetSkillType(pReader.GetInt32(3));

			int pKey = pReader.GetInt32(0);
			// On a repeated id it returns false, keeping every earlier row already added.
			if(m_dicValues.ContainsKey(pKey)) return false;
			m_dicValues.Add(pKey, pData);
		}
		return true;
	}
	public static PlayerSkillSet GetData(int nKey)
	{
		PlayerSkillSet pData;
		// TryGetValue leaves pData null for an unknown key.
		m_dicValues.TryGetValue(nKey, out pData);
		return pData;
	}
	public static string GetSql()
	{
		return "select id,title,classSkillId,skillType from PlayerSkillSet;";
	}
	public static Dictionary<int, PlayerSkillSet> m_dicValues = new Dictionary<int, PlayerSkillSet>();
}
