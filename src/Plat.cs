/*
 * Loads rows of the Plat table into a static dictionary keyed by id and answers lookups from it.
 * GetSql supplies the query whose column order ReadData relies on. Each row becomes one Plat,
 * filled through its setters by column index, then stored under column 0. GetData reads the same
 * shared dictionary, so it finds nothing until ReadData has run.
 */
using System.Data;
using System.Collections.Generic;

public class Plat
{
	public int id;
	public string title;
	public int npcid;
	public int npcType;
	public int scenceId;
	public string npcName;
	public string pos;
	public int mapMark;
	public string npcDescribe;
	public string iconName;

	/// <summary>
	/// Each field has a GetX, a lowercase getX that returns the same field, and a SetX.
	/// </summary>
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

	public int GetNpcid() {
		return npcid;
	}

	public void SetNpcid(int value) {
		npcid = value;
	}

	public int getNpcid() {
		return npcid;
	}

	public int GetNpcType() {
		return npcType;
	}

	public void SetNpcType(int value) {
		npcType = value;
	}

	public int getNpcType() {
		return npcType;
	}

	public int GetScenceId() {
		return scenceId;
	}

	public void SetScenceId(int value) {
		scenceId = value;
	}

	public int getScenceId() {
		return scenceId;
	}

	public string GetNpcName() {
		return npcName;
	}

	public void SetNpcName(string value) {
		npcName = value;
	}

	public string getNpcName() {
		return npcName;
	}

	public string GetPos() {
		return pos;
	}

	public void SetPos(string value) {
		pos = value;
	}

	public string getPos() {
		return pos;
	}

	public int GetMapMark() {
		return mapMark;
	}

	public void SetMapMark(int value) {
		mapMark = value;
	}

	public int getMapMark() {
		return mapMark;
	}

	public string GetNpcDescribe() {
		return npcDescribe;
	}

	public void SetNpcDescribe(string value) {
		npcDescribe = value;
	}

	public string getNpcDescribe() {
		return npcDescribe;
	}

	public string GetIconName() {
		return iconName;
	}

	public void SetIconName(string value) {
		iconName = value;
	}

	public string getIconName() {
		return iconName;
	}

	/// <summary>
	/// Reads until the reader is exhausted. Columns are taken by position, so index 6 must be pos
	/// and index 9 iconName, matching GetSql.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			Plat pData = new Plat();
			pData.SetId(pReader.GetInt32(0));
			pData.SetTitle(pReader.GetString(1));
			pData.SetNpcid(pReader.GetInt32(2));
			pData.SetNpcType(pReader.GetInt32(3));
			pData.SetScenceId(pReader.GetInt32(4));
			pData.SetNpcName(pReader.GetString(5));
			pData.SetPos(pReader.GetString(6));
			pData.SetMapMark(pReader.GetInt32(7));
			pData.SetNpcDescribe(pReader.GetString(8));
			pData.SetIconName(pReader.GetString(9));

			int pKey = pReader.GetInt32(0);
			// A repeated id stops loading at once: for ids 4, 7, 4 the first two stay stored, the
			// method returns false, and later rows are left unread.
			if(m_dicValues.ContainsKey(pKey)) return false;
			m_dicValues.Add(pKey, pData);
		}
		return true;
	}
	/// <summary>
	/// Returns null when the id was never loaded.
	/// </summary>
	public static Plat GetData(int nKey)
	{
		Plat pData;
		m_dicValues.TryGetValue(nKey, out pData);
		return pData;
	}
	public static string GetSql()
	{
		return "select id,title,npcid,npcType,scenceId,npcName,pos,mapMark,npcDescribe,iconName from Plat;";
	}
	public static Dictionary<int, Plat> m_dicValues = new Dictionary<int, Plat>();
}
