/*
 * Loads VipPrivilegeConfig rows into a static dictionary keyed by id. ReadData fills it from a
 * reader over the GetSql query, and GetData returns the stored object or null.
 */
using System.Collections.Generic;
using System.Data;
using CFoundation;

public class VipPrivilegeConfig
{
	public int id;
	public string title;
	public string describe;
	public int mulRadio;
	public string privilegeMark;

	public VipPrivilegeConfig()
	{
	}

	public int GetId() { return id; }
	public void SetId(int value) { id = value; }
	public int getId() { return id; }

	public string GetTitle() { return title; }
	public void SetTitle(string value) { title = value; }
	public string getTitle() { return title; }

	public string GetDescribe() { return describe; }
	public void SetDescribe(string value) { describe = value; }
	public string getDescribe() { return describe; }

	public int GetMulRadio() { return mulRadio; }
	public void SetMulRadio(int value) { mulRadio = value; }
	public int getMulRadio() { return mulRadio; }

	public string GetPrivilegeMark() { return privilegeMark; }
	public void SetPrivilegeMark(string value) { privilegeMark = value; }
	public string getPrivilegeMark() { return privilegeMark; }

	/// <summary>
	/// Static and never cleared here, so a second load of the same rows returns false at the first
	/// row.
	/// </summary>
	public static Dictionary<int, VipPrivilegeConfig> m_dicValues = new Dictionary<int, VipPrivilegeConfig>();


	public static bool ReadData(IDataReader pReader)
	{
		// Indexes 0 to 4 follow the GetSql select order. mulRadio is the only int besides id and
		// is read with GetInt32 at index 3.
		while( pReader.Read() )
		{
			VipPrivilegeConfig clsVipPrivilegeConfig = new VipPrivilegeConfig();
			clsVipPrivilegeConfig.SetId(pReader.GetInt32(0));
			clsVipPrivilegeConfig.SetTitle(pReader.GetString(1));
			clsVipPrivilegeConfig.SetDescribe(pReader.GetString(2));
			clsVipPrivilegeConfig.SetMulRadio(pReader.GetInt32(3));
			clsVipPrivilegeConfig.SetPrivilegeMark(pReader.GetString(4));
			int nKey = pReader.GetInt32(0);
			// A duplicate id returns false immediately, keeping earlier rows and skipping the
			// rest.
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, clsVipPrivilegeConfig);
		}

		return true;
	}

	public static VipPrivilegeConfig GetData(int nKey)
	{
		VipPrivilegeConfig clsVipPrivilegeConfig = null;
		// Absent ids return null, so callers need a null check.
		m_dicValues.TryGetValue(nKey, out clsVipPrivilegeConfig);
		return clsVipPrivilegeConfig;
	}

    public static string GetSql()
    {
        return "select id,title,describe,mulRadio,privilegeMark from VipPrivilegeConfig;";
    }
};
