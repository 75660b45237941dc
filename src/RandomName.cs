/*
 * Stores RandomName rows in a static dictionary keyed by id, filled by ReadData and queried by
 * GetData. Each row is a title plus lastName, firstNameFemale and firstNameMale text.
 */
using System.Data;
using System.Collections.Generic;

public class RandomName
{
	public int id;
	public string title;
	public string lastName;
	public string firstNameFemale;
	public string firstNameMale;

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

	public string GetLastName() {
		return lastName;
	}

	public void SetLastName(string value) {
		lastName = value;
	}

	public string getLastName() {
		return lastName;
	}

	public string GetFirstNameFemale() {
		return firstNameFemale;
	}

	public void SetFirstNameFemale(string value) {
		firstNameFemale = value;
	}

	public string getFirstNameFemale() {
		return firstNameFemale;
	}

	public string GetFirstNameMale() {
		return firstNameMale;
	}

	public void SetFirstNameMale(string value) {
		firstNameMale = value;
	}

	public string getFirstNameMale() {
		return firstNameMale;
	}

	/// <summary>
	/// Reads five columns by position matching GetSql's order; all but id are read as strings.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			RandomName pData = new RandomName();
			pData.SetId(pReader.GetInt32(0));
			pData.SetTitle(pReader.GetString(1));
			pData.SetLastName(pReader.GetString(2));
			pData.SetFirstNameFemale(pReader.GetString(3));
			pData.SetFirstNameMale(pReader.GetString(4));

			int pKey = pReader.GetInt32(0);
			// On a duplicate id the method returns false immediately; rows already added remain.
			if(m_dicValues.ContainsKey(pKey)) return false;
			m_dicValues.Add(pKey, pData);
		}
		return true;
	}
	public static RandomName GetData(int nKey)
	{
		RandomName pData;
		// Null comes back for any id not loaded.
		m_dicValues.TryGetValue(nKey, out pData);
		return pData;
	}
	public static string GetSql()
	{
		// Changing this column list requires the same change to the indices in ReadData.
		return "select id,title,lastName,firstNameFemale,firstNameMale from RandomName;";
	}
	/// <summary>
	/// Static, so every caller sees the same loaded rows.
	/// </summary>
	public static Dictionary<int, RandomName> m_dicValues = new Dictionary<int, RandomName>();
}
