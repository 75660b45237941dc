/*
 * Loads the ThreeYbData table into a static dictionary and looks entries up by an int key.
 * ReadData copies id as text, then title, ingot1 and ingot2, from the columns of GetSql's query in
 * that order.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;



public class ThreeYbData
{
	public string id;
	public string GetId() { return id; }
	public void SetId( string value ) { id = value; }
	public string getId() { return id; }
	public string title;
	public string GetTitle() { return title; }
	public void SetTitle( string value ) { title = value; }
	public string getTitle() { return title; }
	public int ingot1;
	public int GetIngot1() { return ingot1; }
	public void SetIngot1( int value ) { ingot1 = value; }
	public int getIngot1() { return ingot1; }
	public int ingot2;
	public int GetIngot2() { return ingot2; }
	public void SetIngot2( int value ) { ingot2 = value; }
	public int getIngot2() { return ingot2; }
	public static Dictionary<int, ThreeYbData> m_dicValues = new  Dictionary<int, ThreeYbData>( );

	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read()) {
			ThreeYbData aData = new ThreeYbData();
			aData.SetId( pReader.GetString(0) );
			aData.SetTitle( pReader.GetString(1) );
			aData.SetIngot1( pReader.GetInt32(2) );
			aData.SetIngot2( pReader.GetInt32(3) );
			// The dictionary key is column 0 read again, this time as an int, so GetData takes an
			// int while the stored id field is a string.
			if (m_dicValues.ContainsKey(pReader.GetInt32(0))) return false;
			m_dicValues.Add(pReader.GetInt32(0), aData);
		}

		return true;
	}

	/// <summary>
	/// Returns null for a key never added.
	/// </summary>
	public static ThreeYbData GetData( int nKey )
	{
		ThreeYbData aout ;
		m_dicValues.TryGetValue(nKey, out aout);
		return aout ;
	}

	public static String GetSql()
	{
		return "select id,title,ingot1,ingot2 from ThreeYbData;";
	}
}
