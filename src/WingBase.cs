/*
 * Caches the WingBase table in memory, one WingBase per row, keyed by id. ReadData takes a reader
 * over the GetSql query and maps columns 0 to 12 by position onto the fields through the setters.
 * It stops with false at a repeated id. GetData then looks a row up and gives null for an unknown
 * id.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class WingBase
{
	public Int32 id;
	public String title;
	public String wingName;
	public String icon;
	public Int32 needExp;
	public Int32 addExp;
	/// <summary>
	/// raiseCost and the five attribute arrays start as two zeros each. On load, dbtool.GetIntArray
	/// replaces them, called with a count of 2.
	/// </summary>
	public int[] raiseCost = new int[2];
	public Int32 doubleRate;
	public int[] magAttr1 = new int[2];
	public int[] phyAttr1 = new int[2];
	public int[] attr2 = new int[2];
	public int[] attr3 = new int[2];
	public int[] attr4 = new int[2];

	/// <summary>
	/// Static, so every load adds to one table shared by the whole program, and entries persist
	/// between ReadData calls.
	/// </summary>
	public static Dictionary<Int32, WingBase> m_dicValues = new Dictionary<Int32, WingBase>();

	public WingBase() {}

	public Int32 GetId() { return id; }
	public void SetId(Int32 value) { id = value; }
	public Int32 getId() { return id; }
	public String GetTitle() { return title; }
	public void SetTitle(String value) { title = value; }
	public String getTitle() { return title; }
	public String GetWingName() { return wingName; }
	public void SetWingName(String value) { wingName = value; }
	public String getWingName() { return wingName; }
	public String GetIcon() { return icon; }
	public void SetIcon(String value) { icon = value; }
	public String getIcon() { return icon; }
	public Int32 GetNeedExp() { return needExp; }
	public void SetNeedExp(Int32 value) { needExp = value; }
	public Int32 getNeedExp() { return needExp; }
	public Int32 GetAddExp() { return addExp; }
	public void SetAddExp(Int32 value) { addExp = value; }
	public Int32 getAddExp() { return addExp; }
	/// <summary>
	/// Hands out the cached array by reference, so writing into it alters the loaded row.
	/// </summary>
	public int[] GetRaiseCost() { return raiseCost; }
	public void SetRaiseCost(String value) { raiseCost = dbtool.GetIntArray(value, 2); }
	public int[] getRaiseCost() { return raiseCost; }
	public Int32 GetDoubleRate() { return doubleRate; }
	public void SetDoubleRate(Int32 value) { doubleRate = value; }
	public Int32 getDoubleRate() { return doubleRate; }
	public int[] GetMagAttr1() { return magAttr1; }
	public void SetMagAttr1(String value) { magAttr1 = dbtool.GetIntArray(value, 2); }
	public int[] getMagAttr1() { return magAttr1; }
	public int[] GetPhyAttr1() { return phyAttr1; }
	public void SetPhyAttr1(String value) { phyAttr1 = dbtool.GetIntArray(value, 2); }
	public int[] getPhyAttr1() { return phyAttr1; }
	public int[] GetAttr2() { return attr2; }
	public void SetAttr2(String value) { attr2 = dbtool.GetIntArray(value, 2); }
	public int[] getAttr2() { return attr2; }
	public int[] GetAttr3() { return attr3; }
	public void SetAttr3(String value) { attr3 = dbtool.GetIntArray(value, 2); }
	public int[] getAttr3() { return attr3; }
	public int[] GetAttr4() { return attr4; }
	public void SetAttr4(String value) { attr4 = dbtool.GetIntArray(value, 2); }
	public int[] getAttr4() { return attr4; }
	/// <summary>
	/// Column ordinals follow GetSql exactly, so adding, removing or reordering a column means
	/// changing both together. An empty result leaves the dictionary untouched and returns true.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			WingBase pInstance = new WingBase();
			pInstance.SetId(pReader.GetInt32(0));
			pInstance.SetTitle(pReader.GetString(1));
			pInstance.SetWingName(pReader.GetString(2));
			pInstance.SetIcon(pReader.GetString(3));
			pInstance.SetNeedExp(pReader.GetInt32(4));
			pInstance.SetAddExp(pReader.GetInt32(5));
			pInstance.SetRaiseCost(pReader.GetString(6));
			pInstance.SetDoubleRate(pReader.GetInt32(7));
			pInstance.SetMagAttr1(pReader.GetString(8));
			pInstance.SetPhyAttr1(pReader.GetString(9));
			pInstance.SetAttr2(pReader.GetString(10));
			pInstance.SetAttr3(pReader.GetString(11));
			pInstance.SetAttr4(pReader.GetString(12));
			int nKey = pReader.GetInt32(0);
			// A repeated id aborts the whole read with false. Rows before it stay in m_dicValues,
			// and the reader is left partway through its results.
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pInstance);
		}

		return true;
	}

	/// <summary>
	/// Returns null for any id not loaded, including every id before ReadData has run.
	/// </summary>
	public static WingBase GetData(int nKey)
	{
		WingBase pValue;
		m_dicValues.TryGetValue(nKey, out pValue);
		return pValue;
	}

	public static String GetSql()
	{
		return "select id,title,wingName,icon,needExp,addExp,raiseCost,doubleRate,magAttr1,phyAttr1,attr2,attr3,attr4 from WingBase;";
	}
}
