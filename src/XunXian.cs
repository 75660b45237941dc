/*
 * Loads the XunXian table into a static dictionary keyed by id and answers lookups from it.
 * ReadData reads each row of a reader over GetSql's query by column position. It parses the seven
 * array columns through dbtool.GetIntArray with counts of 2, 7 or 40, and stops with false at a
 * repeated id. GetData returns a loaded row or null.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class XunXian
{
	public Int32 id;
	public String title;
	public String name;
	public int[] cost = new int[2];
	/// <summary>
	/// Holds seven zeros until SetPosWeight replaces it.
	/// </summary>
	public int[] posWeight = new int[7];
	public Int32 lucky;
	/// <summary>
	/// The four drop arrays each start as forty zeros, and all four are parsed with the same count,
	/// 40, on load.
	/// </summary>
	public int[] normalDropId = new int[40];
	public int[] normalDropWeight = new int[40];
	public int[] luckyDropId = new int[40];
	public int[] luckyDropWeight = new int[40];
	public int[] giveXianYuan = new int[2];

	/// <summary>
	/// Shared across the program and only added to, so a second load over the same rows returns
	/// false at its first row.
	/// </summary>
	public static Dictionary<Int32, XunXian> m_dicValues = new Dictionary<Int32, XunXian>();

	public XunXian() {}

	public Int32 GetId() { return id; }
	public void SetId(Int32 value) { id = value; }
	public Int32 getId() { return id; }
	public String GetTitle() { return title; }
	public void SetTitle(String value) { title = value; }
	public String getTitle() { return title; }
	public String GetName() { return name; }
	public void SetName(String value) { name = value; }
	public String getName() { return name; }
	public int[] GetCost() { return cost; }
	public void SetCost(String value) { cost = dbtool.GetIntArray(value, 2); }
	public int[] getCost() { return cost; }
	public int[] GetPosWeight() { return posWeight; }
	public void SetPosWeight(String value) { posWeight = dbtool.GetIntArray(value, 7); }
	public int[] getPosWeight() { return posWeight; }
	public Int32 GetLucky() { return lucky; }
	public void SetLucky(Int32 value) { lucky = value; }
	public Int32 getLucky() { return lucky; }
	/// <summary>
	/// Returns the stored array, not a copy, so writes by callers change the cached row.
	/// </summary>
	public int[] GetNormalDropId() { return normalDropId; }
	public void SetNormalDropId(String value) { normalDropId = dbtool.GetIntArray(value, 40); }
	public int[] getNormalDropId() { return normalDropId; }
	public int[] GetNormalDropWeight() { return normalDropWeight; }
	public void SetNormalDropWeight(String value) { normalDropWeight = dbtool.GetIntArray(value, 40); }
	public int[] getNormalDropWeight() { return normalDropWeight; }
	public int[] GetLuckyDropId() { return luckyDropId; }
	public void SetLuckyDropId(String value) { luckyDropId = dbtool.GetIntArray(value, 40); }
	public int[] getLuckyDropId() { return luckyDropId; }
	public int[] GetLuckyDropWeight() { return luckyDropWeight; }
	public void SetLuckyDropWeight(String value) { luckyDropWeight = dbtool.GetIntArray(value, 40); }
	public int[] getLuckyDropWeight() { return luckyDropWeight; }
	public int[] GetGiveXianYuan() { return giveXianYuan; }
	public void SetGiveXianYuan(String value) { giveXianYuan = dbtool.GetIntArray(value, 2); }
	public int[] getGiveXianYuan() { return giveXianYuan; }
	/// <summary>
	/// Ordinals 0 to 10 follow GetSql's column list. Columns 3, 4 and 6 to 10 are parsed into
	/// arrays, 1 and 2 are kept as strings, and 0 and 5 are Int32. Example: ids 10, 11, 10 load 10
	/// and 11, then return false.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			XunXian pInstance = new XunXian();
			pInstance.SetId(pReader.GetInt32(0));
			pInstance.SetTitle(pReader.GetString(1));
			pInstance.SetName(pReader.GetString(2));
			pInstance.SetCost(pReader.GetString(3));
			pInstance.SetPosWeight(pReader.GetString(4));
			pInstance.SetLucky(pReader.GetInt32(5));
			pInstance.SetNormalDropId(pReader.GetString(6));
			pInstance.SetNormalDropWeight(pReader.GetString(7));
			pInstance.SetLuckyDropId(pReader.GetString(8));
			pInstance.SetLuckyDropWeight(pReader.GetString(9));
			pInstance.SetGiveXianYuan(pReader.GetString(10));
			int nKey = pReader.GetInt32(0);
			// A duplicate id ends the load at once, and rows after it are not read.
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pInstance);
		}

		return true;
	}

	/// <summary>
	/// Gives null for unknown ids, because TryGetValue leaves pValue unset on a miss.
	/// </summary>
	public static XunXian GetData(int nKey)
	{
		XunXian pValue;
		m_dicValues.TryGetValue(nKey, out pValue);
		return pValue;
	}

	public static String GetSql()
	{
		return "select id,title,name,cost,posWeight,lucky,normalDropId,normalDropWeight,luckyDropId,luckyDropWeight,giveXianYuan from XunXian;";
	}
}
