/*
 * Caches the WuKuiReward table by id. ReadData consumes a reader over GetSql's query and reads id,
 * title and remark directly. It parses the seven reward columns (3 to 9) into int arrays with a
 * count of 4, then stores each row in the static dictionary. A duplicate id stops it with false.
 * GetData gives back a stored row or null.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class WuKuiReward
{
	public Int32 id;
	public String title;
	public String remark;
	/// <summary>
	/// The seven reward arrays start as four zeros each. The numbers in their names are not
	/// consecutive, so columns 3 to 9 map to 1, 2, 3, 4, 5, 9 and 17 in that order.
	/// </summary>
	public int[] wukuiReward1 = new int[4];
	public int[] wukuiReward2 = new int[4];
	public int[] wukuiReward3 = new int[4];
	public int[] wukuiReward4 = new int[4];
	public int[] wukuiReward5 = new int[4];
	public int[] wukuiReward9 = new int[4];
	public int[] wukuiReward17 = new int[4];

	/// <summary>
	/// One dictionary for the whole program, filled only by ReadData and never cleared here.
	/// </summary>
	public static Dictionary<Int32, WuKuiReward> m_dicValues = new Dictionary<Int32, WuKuiReward>();

	public WuKuiReward() {}

	public Int32 GetId() { return id; }
	public void SetId(Int32 value) { id = value; }
	public Int32 getId() { return id; }
	public String GetTitle() { return title; }
	public void SetTitle(String value) { title = value; }
	public String getTitle() { return title; }
	public String GetRemark() { return remark; }
	public void SetRemark(String value) { remark = value; }
	public String getRemark() { return remark; }
	/// <summary>
	/// Returns the cached array itself, so modifying it changes the stored reward for every reader.
	/// </summary>
	public int[] GetWukuiReward1() { return wukuiReward1; }
	public void SetWukuiReward1(String value) { wukuiReward1 = dbtool.GetIntArray(value, 4); }
	public int[] getWukuiReward1() { return wukuiReward1; }
	public int[] GetWukuiReward2() { return wukuiReward2; }
	public void SetWukuiReward2(String value) { wukuiReward2 = dbtool.GetIntArray(value, 4); }
	public int[] getWukuiReward2() { return wukuiReward2; }
	public int[] GetWukuiReward3() { return wukuiReward3; }
	public void SetWukuiReward3(String value) { wukuiReward3 = dbtool.GetIntArray(value, 4); }
	public int[] getWukuiReward3() { return wukuiReward3; }
	public int[] GetWukuiReward4() { return wukuiReward4; }
	public void SetWukuiReward4(String value) { wukuiReward4 = dbtool.GetIntArray(value, 4); }
	public int[] getWukuiReward4() { return wukuiReward4; }
	public int[] GetWukuiReward5() { return wukuiReward5; }
	public void SetWukuiReward5(String value) { wukuiReward5 = dbtool.GetIntArray(value, 4); }
	public int[] getWukuiReward5() { return wukuiReward5; }
	public int[] GetWukuiReward9() { return wukuiReward9; }
	public void SetWukuiReward9(String value) { wukuiReward9 = dbtool.GetIntArray(value, 4); }
	public int[] getWukuiReward9() { return wukuiReward9; }
	public int[] GetWukuiReward17() { return wukuiReward17; }
	public void SetWukuiReward17(String value) { wukuiReward17 = dbtool.GetIntArray(value, 4); }
	public int[] getWukuiReward17() { return wukuiReward17; }
	/// <summary>
	/// Reads ordinals 0 to 9 in GetSql order. Returns true after the last row, or false on the
	/// first id already present, with earlier rows kept.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			WuKuiReward pInstance = new WuKuiReward();
			pInstance.SetId(pReader.GetInt32(0));
			pInstance.SetTitle(pReader.GetString(1));
			pInstance.SetRemark(pReader.GetString(2));
			pInstance.SetWukuiReward1(pReader.GetString(3));
			pInstance.SetWukuiReward2(pReader.GetString(4));
			pInstance.SetWukuiReward3(pReader.GetString(5));
			pInstance.SetWukuiReward4(pReader.GetString(6));
			pInstance.SetWukuiReward5(pReader.GetString(7));
			pInstance.SetWukuiReward9(pReader.GetString(8));
			pInstance.SetWukuiReward17(pReader.GetString(9));
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pInstance);
		}

		return true;
	}

	/// <summary>
	/// Returns null when nKey is absent, because TryGetValue leaves pValue at null.
	/// </summary>
	public static WuKuiReward GetData(int nKey)
	{
		WuKuiReward pValue;
		m_dicValues.TryGetValue(nKey, out pValue);
		return pValue;
	}

	public static String GetSql()
	{
		return "select id,title,remark,wukuiReward1,wukuiReward2,wukuiReward3,wukuiReward4,wukuiReward5,wukuiReward9,wukuiReward17 from WuKuiReward;";
	}
}
