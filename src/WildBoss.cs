/*
 * Loads the WildBoss table into a static dictionary keyed by id and answers lookups from it.
 * GetSql gives the select whose column order ReadData depends on. ReadData reads each column by
 * position, builds one WildBoss per row through the setters, and adds it under the value of column
 * 0. GetData then returns the cached row, or null if there is none. ReadData must run on a reader
 * over GetSql's query before GetData can find anything.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class WildBoss
{
	public Int32 id;
	public String title;
	public Int32 sceneId;
	public Int32 sceneLevel;
	public Int32 monsterId;
	/// <summary>
	/// Holds ten zeros until SetChildIds runs. ReadData replaces it with whatever
	/// dbtool.GetIntArray returns for column 5, asked for 10 values.
	/// </summary>
	public int[] childIds = new int[10];
	public String refreshTime;
	public Int32 existTime;
	public Int32 isBroadcast;
	/// <summary>
	/// pos1 through pos8 each start as four zeros. SetPos1 to SetPos8 replace them from columns 9
	/// to 16, each parsed with a count of 4.
	/// </summary>
	public int[] pos1 = new int[4];
	public int[] pos2 = new int[4];
	public int[] pos3 = new int[4];
	public int[] pos4 = new int[4];
	public int[] pos5 = new int[4];
	public int[] pos6 = new int[4];
	public int[] pos7 = new int[4];
	public int[] pos8 = new int[4];
	public String uiPosX;
	public Int32 dropid;

	/// <summary>
	/// Shared by every WildBoss and filled only by ReadData. Nothing shown removes entries, so a
	/// second ReadData over the same rows stops at the first id already present.
	/// </summary>
	public static Dictionary<Int32, WildBoss> m_dicValues = new Dictionary<Int32, WildBoss>();

	public WildBoss() {}

	public Int32 GetId() { return id; }
	public void SetId(Int32 value) { id = value; }
	public Int32 getId() { return id; }
	public String GetTitle() { return title; }
	public void SetTitle(String value) { title = value; }
	public String getTitle() { return title; }
	public Int32 GetSceneId() { return sceneId; }
	public void SetSceneId(Int32 value) { sceneId = value; }
	public Int32 getSceneId() { return sceneId; }
	public Int32 GetSceneLevel() { return sceneLevel; }
	public void SetSceneLevel(Int32 value) { sceneLevel = value; }
	public Int32 getSceneLevel() { return sceneLevel; }
	public Int32 GetMonsterId() { return monsterId; }
	public void SetMonsterId(Int32 value) { monsterId = value; }
	public Int32 getMonsterId() { return monsterId; }
	/// <summary>
	/// Returns the stored array itself, not a copy, so a caller that writes into it changes the
	/// cached row for everyone.
	/// </summary>
	public int[] GetChildIds() { return childIds; }
	public void SetChildIds(String value) { childIds = dbtool.GetIntArray(value, 10); }
	public int[] getChildIds() { return childIds; }
	public String GetRefreshTime() { return refreshTime; }
	public void SetRefreshTime(String value) { refreshTime = value; }
	public String getRefreshTime() { return refreshTime; }
	public Int32 GetExistTime() { return existTime; }
	public void SetExistTime(Int32 value) { existTime = value; }
	public Int32 getExistTime() { return existTime; }
	public Int32 GetIsBroadcast() { return isBroadcast; }
	public void SetIsBroadcast(Int32 value) { isBroadcast = value; }
	public Int32 getIsBroadcast() { return isBroadcast; }
	public int[] GetPos1() { return pos1; }
	public void SetPos1(String value) { pos1 = dbtool.GetIntArray(value, 4); }
	public int[] getPos1() { return pos1; }
	public int[] GetPos2() { return pos2; }
	public void SetPos2(String value) { pos2 = dbtool.GetIntArray(value, 4); }
	public int[] getPos2() { return pos2; }
	public int[] GetPos3() { return pos3; }
	public void SetPos3(String value) { pos3 = dbtool.GetIntArray(value, 4); }
	public int[] getPos3() { return pos3; }
	public int[] GetPos4() { return pos4; }
	public void SetPos4(String value) { pos4 = dbtool.GetIntArray(value, 4); }
	public int[] getPos4() { return pos4; }
	public int[] GetPos5() { return pos5; }
	public void SetPos5(String value) { pos5 = dbtool.GetIntArray(value, 4); }
	public int[] getPos5() { return pos5; }
	public int[] GetPos6() { return pos6; }
	public void SetPos6(String value) { pos6 = dbtool.GetIntArray(value, 4); }
	public int[] getPos6() { return pos6; }
	public int[] GetPos7() { return pos7; }
	public void SetPos7(String value) { pos7 = dbtool.GetIntArray(value, 4); }
	public int[] getPos7() { return pos7; }
	public int[] GetPos8() { return pos8; }
	public void SetPos8(String value) { pos8 = dbtool.GetIntArray(value, 4); }
	public int[] getPos8() { return pos8; }
	public String GetUiPosX() { return uiPosX; }
	public void SetUiPosX(String value) { uiPosX = value; }
	public String getUiPosX() { return uiPosX; }
	public Int32 GetDropid() { return dropid; }
	public void SetDropid(Int32 value) { dropid = value; }
	public Int32 getDropid() { return dropid; }
	/// <summary>
	/// Walks every row of pReader, and the ordinals 0 to 18 must match the column order in GetSql.
	/// Returns true once the rows run out. At the first id already in m_dicValues it returns false,
	/// leaving earlier rows added and later rows unread. Example: ids 3, 8, 3 add 3 and 8, then
	/// return false with the first 3 kept.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			WildBoss pInstance = new WildBoss();
			pInstance.SetId(pReader.GetInt32(0));
			pInstance.SetTitle(pReader.GetString(1));
			pInstance.SetSceneId(pReader.GetInt32(2));
			pInstance.SetSceneLevel(pReader.GetInt32(3));
			pInstance.SetMonsterId(pReader.GetInt32(4));
			pInstance.SetChildIds(pReader.GetString(5));
			pInstance.SetRefreshTime(pReader.GetString(6));
			pInstance.SetExistTime(pReader.GetInt32(7));
			pInstance.SetIsBroadcast(pReader.GetInt32(8));
			pInstance.SetPos1(pReader.GetString(9));
			pInstance.SetPos2(pReader.GetString(10));
			pInstance.SetPos3(pReader.GetString(11));
			pInstance.SetPos4(pReader.GetString(12));
			pInstance.SetPos5(pReader.GetString(13));
			pInstance.SetPos6(pReader.GetString(14));
			pInstance.SetPos7(pReader.GetString(15));
			pInstance.SetPos8(pReader.GetString(16));
			pInstance.SetUiPosX(pReader.GetString(17));
			pInstance.SetDropid(pReader.GetInt32(18));
			// The key is read again from column 0 rather than taken from pInstance, so it equals
			// the id set above.
			int nKey = pReader.GetInt32(0);
			// Checked before Add because Dictionary.Add throws on a duplicate key; here a
			// duplicate ends the load with false instead.
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pInstance);
		}

		return true;
	}

	/// <summary>
	/// Returns null when nKey was not loaded, since TryGetValue leaves pValue at its default, so
	/// callers must check for null.
	/// </summary>
	public static WildBoss GetData(int nKey)
	{
		WildBoss pValue;
		m_dicValues.TryGetValue(nKey, out pValue);
		return pValue;
	}

	public static String GetSql()
	{
		return "select id,title,sceneId,sceneLevel,monsterId,childIds,refreshTime,existTime,isBroadcast,pos1,pos2,pos3,pos4,pos5,pos6,pos7,pos8,uiPosX,dropid from WildBoss;";
	}
}
