/*
 * Caches RandList rows in a static dictionary keyed by id. Each row carries an integer uiSort, an
 * integer openlevel and several text fields, among them two resource paths. ReadData fills one
 * object per row from a reader over GetSql's query, matching columns by position. GetData answers
 * lookups from the same dictionary once loading is done.
 */
using System.Data;
using System.Collections.Generic;

public class RandList
{
	public int id;
	public string describe;
	public int uiSort;
	public string itemTitle;
	public string mainInfo;
	public string myInfo;
	public string myRank;
	public string resourcePath;
	public string subResourcePath;
	/// <summary>
	/// Unlike the other fields this one is named NotReach, and GetSql selects the column under that
	/// same name.
	/// </summary>
	public string NotReach;
	public int openlevel;

	public int GetId() {
		return id;
	}

	public void SetId(int value) {
		id = value;
	}

	public int getId() {
		return id;
	}

	public string GetDescribe() {
		return describe;
	}

	public void SetDescribe(string value) {
		describe = value;
	}

	public string getDescribe() {
		return describe;
	}

	public int GetUiSort() {
		return uiSort;
	}

	public void SetUiSort(int value) {
		uiSort = value;
	}

	public int getUiSort() {
		return uiSort;
	}

	public string GetItemTitle() {
		return itemTitle;
	}

	public void SetItemTitle(string value) {
		itemTitle = value;
	}

	public string getItemTitle() {
		return itemTitle;
	}

	public string GetMainInfo() {
		return mainInfo;
	}

	public void SetMainInfo(string value) {
		mainInfo = value;
	}

	public string getMainInfo() {
		return mainInfo;
	}

	public string GetMyInfo() {
		return myInfo;
	}

	public void SetMyInfo(string value) {
		myInfo = value;
	}

	public string getMyInfo() {
		return myInfo;
	}

	public string GetMyRank() {
		return myRank;
	}

	public void SetMyRank(string value) {
		myRank = value;
	}

	public string getMyRank() {
		return myRank;
	}

	public string GetResourcePath() {
		return resourcePath;
	}

	public void SetResourcePath(string value) {
		resourcePath = value;
	}

	public string getResourcePath() {
		return resourcePath;
	}

	public string GetSubResourcePath() {
		return subResourcePath;
	}

	public void SetSubResourcePath(string value) {
		subResourcePath = value;
	}

	public string getSubResourcePath() {
		return subResourcePath;
	}

	public string GetNotReach() {
		return NotReach;
	}

	public void SetNotReach(string value) {
		NotReach = value;
	}

	public string getNotReach() {
		return NotReach;
	}

	public int GetOpenlevel() {
		return openlevel;
	}

	public void SetOpenlevel(int value) {
		openlevel = value;
	}

	public int getOpenlevel() {
		return openlevel;
	}

	/// <summary>
	/// Eleven columns are read by index, with 2 and 10 as integers and the rest after id as
	/// strings. Reordering GetSql's list without changing these indices shifts every field.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			RandList pData = new RandList();
			pData.SetId(pReader.GetInt32(0));
			pData.SetDescribe(pReader.GetString(1));
			pData.SetUiSort(pReader.GetInt32(2));
			pData.SetItemTitle(pReader.GetString(3));
			pData.SetMainInfo(pReader.GetString(4));
			pData.SetMyInfo(pReader.GetString(5));
			pData.SetMyRank(pReader.GetString(6));
			pData.SetResourcePath(pReader.GetString(7));
			pData.SetSubResourcePath(pReader.GetString(8));
			pData.SetNotReach(pReader.GetString(9));
			pData.SetOpenlevel(pReader.GetInt32(10));

			// The key repeats the read of column 0 rather than using pData.id; both give the same
			// value.
			int pKey = pReader.GetInt32(0);
			// For ids 1, 2, 2 the loop stores 1 and 2, then returns false at the third row without
			// reading further.
			if(m_dicValues.ContainsKey(pKey)) return false;
			m_dicValues.Add(pKey, pData);
		}
		return true;
	}
	public static RandList GetData(int nKey)
	{
		RandList pData;
		// Returns null for an id that was not loaded.
		m_dicValues.TryGetValue(nKey, out pData);
		return pData;
	}
	public static string GetSql()
	{
		return "select id,describe,uiSort,itemTitle,mainInfo,myInfo,myRank,resourcePath,subResourcePath,NotReach,openlevel from RandList;";
	}
	public static Dictionary<int, RandList> m_dicValues = new Dictionary<int, RandList>();
}
