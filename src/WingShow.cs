/*
 * Holds the WingShow table in a static dictionary keyed by id. ReadData is given a reader over
 * GetSql's select and turns each row into a WingShow by feeding columns 0 to 12 to the setters in
 * order. It stores each row under the value of column 0, and a repeated id ends the read with
 * false. GetData serves rows from that dictionary, or null when one is absent. effectPoint is
 * parsed through dbtool.GetStringArray, while effectId, attr1 and attr2 go through
 * dbtool.GetIntArray.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class WingShow
{
	public Int32 id;
	public String title;
	public String wingName;
	public Int32 modelId;
	/// <summary>
	/// Holds four nulls until SetEffectPoint runs, whereas the int arrays start as zeros.
	/// </summary>
	public String[] effectPoint = new String[4];
	public int[] effectId = new int[4];
	public Int32 activeCondition;
	public Int32 activeValue;
	public Int32 activeTime;
	public int[] attr1 = new int[2];
	public int[] attr2 = new int[2];
	public String obtainHint;
	public Int32 isShow;

	/// <summary>
	/// Shared by all instances. ReadData only adds to it, so loading twice hits the duplicate check
	/// on the first row.
	/// </summary>
	public static Dictionary<Int32, WingShow> m_dicValues = new Dictionary<Int32, WingShow>();

	public WingShow() {}

	public Int32 GetId() { return id; }
	public void SetId(Int32 value) { id = value; }
	public Int32 getId() { return id; }
	public String GetTitle() { return title; }
	public void SetTitle(String value) { title = value; }
	public String getTitle() { return title; }
	public String GetWingName() { return wingName; }
	public void SetWingName(String value) { wingName = value; }
	public String getWingName() { return wingName; }
	public Int32 GetModelId() { return modelId; }
	public void SetModelId(Int32 value) { modelId = value; }
	public Int32 getModelId() { return modelId; }
	/// <summary>
	/// Returns the live array from the cache, so edits by a caller change the stored row.
	/// </summary>
	public String[] GetEffectPoint() { return effectPoint; }
	public void SetEffectPoint(String value) { effectPoint = dbtool.GetStringArray(value, 4); }
	public String[] getEffectPoint() { return effectPoint; }
	public int[] GetEffectId() { return effectId; }
	public void SetEffectId(String value) { effectId = dbtool.GetIntArray(value, 4); }
	public int[] getEffectId() { return effectId; }
	public Int32 GetActiveCondition() { return activeCondition; }
	public void SetActiveCondition(Int32 value) { activeCondition = value; }
	public Int32 getActiveCondition() { return activeCondition; }
	public Int32 GetActiveValue() { return activeValue; }
	public void SetActiveValue(Int32 value) { activeValue = value; }
	public Int32 getActiveValue() { return activeValue; }
	public Int32 GetActiveTime() { return activeTime; }
	public void SetActiveTime(Int32 value) { activeTime = value; }
	public Int32 getActiveTime() { return activeTime; }
	public int[] GetAttr1() { return attr1; }
	public void SetAttr1(String value) { attr1 = dbtool.GetIntArray(value, 2); }
	public int[] getAttr1() { return attr1; }
	public int[] GetAttr2() { return attr2; }
	public void SetAttr2(String value) { attr2 = dbtool.GetIntArray(value, 2); }
	public int[] getAttr2() { return attr2; }
	public String GetObtainHint() { return obtainHint; }
	public void SetObtainHint(String value) { obtainHint = value; }
	public String getObtainHint() { return obtainHint; }
	public Int32 GetIsShow() { return isShow; }
	public void SetIsShow(Int32 value) { isShow = value; }
	public Int32 getIsShow() { return isShow; }
	/// <summary>
	/// Ordinal i must be the i-th column in GetSql. Columns 4, 5, 9 and 10 are read as strings and
	/// parsed by the array setters; the rest are read directly as Int32 or String.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			WingShow pInstance = new WingShow();
			pInstance.SetId(pReader.GetInt32(0));
			pInstance.SetTitle(pReader.GetString(1));
			pInstance.SetWingName(pReader.GetString(2));
			pInstance.SetModelId(pReader.GetInt32(3));
			pInstance.SetEffectPoint(pReader.GetString(4));
			pInstance.SetEffectId(pReader.GetString(5));
			pInstance.SetActiveCondition(pReader.GetInt32(6));
			pInstance.SetActiveValue(pReader.GetInt32(7));
			pInstance.SetActiveTime(pReader.GetInt32(8));
			pInstance.SetAttr1(pReader.GetString(9));
			pInstance.SetAttr2(pReader.GetString(10));
			pInstance.SetObtainHint(pReader.GetString(11));
			pInstance.SetIsShow(pReader.GetInt32(12));
			int nKey = pReader.GetInt32(0);
			// Stops at the first id already present and reports false. Earlier rows stay loaded,
			// and later ones are never read.
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pInstance);
		}

		return true;
	}

	/// <summary>
	/// TryGetValue leaves pValue null on a miss, so an unknown id yields null rather than an
	/// exception.
	/// </summary>
	public static WingShow GetData(int nKey)
	{
		WingShow pValue;
		m_dicValues.TryGetValue(nKey, out pValue);
		return pValue;
	}

	public static String GetSql()
	{
		return "select id,title,wingName,modelId,effectPoint,effectId,activeCondition,activeValue,activeTime,attr1,attr2,obtainHint,isShow from WingShow;";
	}
}
