/*
 * Loads the SoulAttrRaise table into a static dictionary keyed by id, with one instance per row.
 * The caller executes GetSql's query and hands the reader to ReadData. ReadData stores the float
 * columns directly and turns each string column into an int array through dbtool.GetIntArray, and
 * GetData then returns entries by id. ReadData has to run first, and its column indices must stay
 * aligned with the select list.
 */
using System.Data;
using UnityEngine;
public class SoulAttrRaise  {
	public int id; 
	public string title; 
	public float param1; 
	public float param2; 
	public float param3; 
	public float advanceRate; 
	/// <summary>
	/// backRateSection, the three backAttr2Rate arrays and backValueRate start with five slots, and
	/// the four colour-named arrays start with three. Each initial array is replaced by the
	/// setter's parsed result.
	/// </summary>
	public int[] backRateSection  = new int[5];
	public int[] backAttr2Rate0  = new int[5];
	public int[] backAttr2Rate1  = new int[5];
	public int[] backAttr2Rate2  = new int[5];
	public int[] whiteRate  = new int[3];
	public int[] blueRate  = new int[3];
	public int[] purpleRate  = new int[3];
	public int[] goldRate  = new int[3];
	public int[] backValueRate  = new int[5];
	public int GetId() {
		return id; 
	}
	public void SetId(int value) {
		id = value; 
	}
	
	/// <summary>
	/// The lower-case accessors return the same fields as their capitalised twins.
	/// </summary>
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
	public float GetParam1() {
		return param1; 
	}
	public void SetParam1(float value) {
		param1 = value; 
	}
	
	public float getParam1() {
		return param1; 
	}
	public float GetParam2() {
		return param2; 
	}
	public void SetParam2(float value) {
		param2 = value; 
	}
	
	public float getParam2() {
		return param2; 
	}
	public float GetParam3() {
		return param3; 
	}
	public void SetParam3(float value) {
		param3 = value; 
	}
	
	public float getParam3() {
		return param3; 
	}
	/// <summary>
	/// Returns the cached array by reference, so edits made through it persist in m_dicValues.
	/// </summary>
	public int[] GetBackRateSection() {
		return backRateSection; 
	}
	/// <summary>
	/// Passes length 5 to dbtool.GetIntArray, while the colour-named setters pass 3.
	/// </summary>
	public void SetBackRateSection(string value) {
		backRateSection = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getBackRateSection() {
		return backRateSection; 
	}
	public int[] GetBackAttr2Rate0() {
		return backAttr2Rate0; 
	}
	public void SetBackAttr2Rate0(string value) {
		backAttr2Rate0 = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getBackAttr2Rate0() {
		return backAttr2Rate0; 
	}
	public int[] GetBackAttr2Rate1() {
		return backAttr2Rate1; 
	}
	public void SetBackAttr2Rate1(string value) {
		backAttr2Rate1 = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getBackAttr2Rate1() {
		return backAttr2Rate1; 
	}
	public int[] GetBackAttr2Rate2() {
		return backAttr2Rate2; 
	}
	public void SetBackAttr2Rate2(string value) {
		backAttr2Rate2 = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getBackAttr2Rate2() {
		return backAttr2Rate2; 
	}
	public int[] GetWhiteRate() {
		return whiteRate; 
	}
	public void SetWhiteRate(string value) {
		whiteRate = dbtool.GetIntArray(value,3); 
	}
	
	public int[] getWhiteRate() {
		return whiteRate; 
	}
	public int[] GetBlueRate() {
		return blueRate; 
	}
	public void SetBlueRate(string value) {
		blueRate = dbtool.GetIntArray(value,3); 
	}
	
	public int[] getBlueRate() {
		return blueRate; 
	}
	public int[] GetPurpleRate() {
		return purpleRate; 
	}
	public void SetPurpleRate(string value) {
		purpleRate = dbtool.GetIntArray(value,3); 
	}
	
	public int[] getPurpleRate() {
		return purpleRate; 
	}
	public int[] GetGoldRate() {
		return goldRate; 
	}
	public void SetGoldRate(string value) {
		goldRate = dbtool.GetIntArray(value,3); 
	}
	
	public int[] getGoldRate() {
		return goldRate; 
	}
	public float GetAdvanceRate() {
		return advanceRate; 
	}
	public void SetAdvanceRate(float value) {
		advanceRate = value; 
	}
	
	public float getAdvanceRate() {
		return advanceRate; 
	}
	public int[] GetBackValueRate() {
		return backValueRate; 
	}
	public void SetBackValueRate(string value) {
		backValueRate = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getBackValueRate() {
		return backValueRate; 
	}
	
	
	/// <summary>
	/// Turns each remaining reader row into an instance and adds it under its id. Returns true
	/// after the last row, or false as soon as it meets an id that is already cached.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())  
		{
			SoulAttrRaise data = new SoulAttrRaise();
			// Indices 0 to 14 match GetSql's column order. advanceRate at index 13 is read as a
			// float between string columns, so its position must be kept.
			data.SetId(pReader.GetInt32(0)); 
			data.SetTitle(pReader.GetString(1)); 
			data.SetParam1(pReader.GetFloat(2)); 
			data.SetParam2(pReader.GetFloat(3)); 
			data.SetParam3(pReader.GetFloat(4)); 
			data.SetBackRateSection(pReader.GetString(5)); 
			data.SetBackAttr2Rate0(pReader.GetString(6)); 
			data.SetBackAttr2Rate1(pReader.GetString(7)); 
			data.SetBackAttr2Rate2(pReader.GetString(8)); 
			data.SetWhiteRate(pReader.GetString(9)); 
			data.SetBlueRate(pReader.GetString(10)); 
			data.SetPurpleRate(pReader.GetString(11)); 
			data.SetGoldRate(pReader.GetString(12)); 
			data.SetAdvanceRate(pReader.GetFloat(13)); 
			data.SetBackValueRate(pReader.GetString(14)); 
			int key = pReader.GetInt32(0);
			// Rows stored before a duplicate stay loaded and rows after it are skipped. Since the
			// dictionary is never cleared here, reloading the same data fails on the first row.
			if(m_dicValues.ContainsKey(key))
				return false;
				
			m_dicValues.Add(key, data);
		}
		
		return true;
	}
	/// <summary>
	/// Yields null for an unknown id.
	/// </summary>
	public static SoulAttrRaise GetData(int nKey)
	{
		SoulAttrRaise data = null;
		m_dicValues.TryGetValue(nKey, out data);
		return data;
	}
	public static string GetSql()
	{
		return "select id,title,param1,param2,param3,backRateSection,backAttr2Rate0,backAttr2Rate1,backAttr2Rate2,whiteRate,blueRate,purpleRate,goldRate,advanceRate,backValueRate from SoulAttrRaise;";
	}
	/// <summary>
	/// Shared static cache, written only by ReadData.
	/// </summary>
	public static System.Collections.Generic.Dictionary<int,SoulAttrRaise>	m_dicValues = new System.Collections.Generic.Dictionary<int,SoulAttrRaise>();
}
