/*
 * Loads PreLoad rows into a static dictionary keyed by id for GetData lookups; each row has a
 * remark, an integer enable, a float factor and a section string.
 */
using System.Data;
using System.Collections.Generic;

public class PreLoad
{
	public int id;
	public string remark;
	public int enable;
	public float factor;
	public string section;

	public int GetId() {
		return id;
	}

	public void SetId(int value) {
		id = value;
	}

	public int getId() {
		return id;
	}

	public string GetRemark() {
		return remark;
	}

	public void SetRemark(string value) {
		remark = value;
	}

	public string getRemark() {
		return remark;
	}

	public int GetEnable() {
		return enable;
	}

	public void SetEnable(int value) {
		enable = value;
	}

	public int getEnable() {
		return enable;
	}

	public float GetFactor() {
		return factor;
	}

	public void SetFactor(float value) {
		factor = value;
	}

	public float getFactor() {
		return factor;
	}

	public string GetSection() {
		return section;
	}

	public void SetSection(string value) {
		section = value;
	}

	public string getSection() {
		return section;
	}

	/// <summary>
	/// Reads five columns by position in GetSql's order. The factor at index 3 is read with
	/// GetFloat, so its column must hold a value the reader returns as float.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			PreLoad pData = new PreLoad();
			pData.SetId(pReader.GetInt32(0));
			pData.SetRemark(pReader.GetString(1));
			pData.SetEnable(pReader.GetInt32(2));
			pData.SetFactor(pReader.GetFloat(3));
			pData.SetSection(pReader.GetString(4));

			int pKey = pReader.GetInt32(0);
			// Returns false on the first repeated id, leaving earlier rows stored.
			if(m_dicValues.ContainsKey(pKey)) return false;
			m_dicValues.Add(pKey, pData);
		}
		return true;
	}
	public static PreLoad GetData(int nKey)
	{
		PreLoad pData;
		// Gives null when ReadData never stored the key.
		m_dicValues.TryGetValue(nKey, out pData);
		return pData;
	}
	public static string GetSql()
	{
		return "select id,remark,enable,factor,section from PreLoad;";
	}
	public static Dictionary<int, PreLoad> m_dicValues = new Dictionary<int, PreLoad>();
}
