/*
 * Keeps the Suit table in a static dictionary keyed by id. ReadData walks a reader produced from
 * GetSql's query and copies twelve columns by position into a new instance per row, so the index
 * of each Get call must match the column's place in that select list. The count and attribute
 * fields come in three numbered pairs, each read from adjacent columns (6 and 7, 8 and 9, 10 and
 * 11). GetData reads from the same dictionary that ReadData fills.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;



public class Suit
{
	public int id;
	public int GetId() { return id; }
	public void SetId( int value ) { id = value; }
	public int getId() { return id; }
	public string title;
	public string GetTitle() { return title; }
	public void SetTitle( string value ) { title = value; }
	public string getTitle() { return title; }
	public string remark;
	public string GetRemark() { return remark; }
	public void SetRemark( string value ) { remark = value; }
	public string getRemark() { return remark; }
	public string suitname;
	public string GetSuitname() { return suitname; }
	public void SetSuitname( string value ) { suitname = value; }
	public string getSuitname() { return suitname; }
	public int suitquality;
	public int GetSuitquality() { return suitquality; }
	public void SetSuitquality( int value ) { suitquality = value; }
	public int getSuitquality() { return suitquality; }
	public string component;
	public string GetComponent() { return component; }
	public void SetComponent( string value ) { component = value; }
	public string getComponent() { return component; }
	public int count1;
	public int GetCount1() { return count1; }
	public void SetCount1( int value ) { count1 = value; }
	public int getCount1() { return count1; }
	public string attribute1;
	public string GetAttribute1() { return attribute1; }
	public void SetAttribute1( string value ) { attribute1 = value; }
	public string getAttribute1() { return attribute1; }
	public int count2;
	public int GetCount2() { return count2; }
	public void SetCount2( int value ) { count2 = value; }
	public int getCount2() { return count2; }
	public string attribute2;
	public string GetAttribute2() { return attribute2; }
	public void SetAttribute2( string value ) { attribute2 = value; }
	public string getAttribute2() { return attribute2; }
	public int count3;
	public int GetCount3() { return count3; }
	public void SetCount3( int value ) { count3 = value; }
	public int getCount3() { return count3; }
	public string attribute3;
	public string GetAttribute3() { return attribute3; }
	public void SetAttribute3( string value ) { attribute3 = value; }
	public string getAttribute3() { return attribute3; }
	/// <summary>
	/// Static, so every Suit lookup in the process shares it; nothing here removes entries.
	/// </summary>
	public static Dictionary<int, Suit> m_dicValues = new  Dictionary<int, Suit>( );

	/// <summary>
	/// Returns true after the last row, or at once for an empty reader. If an id repeats, it
	/// returns false at that row with earlier rows kept, so the caller sees a partial load rather
	/// than an exception from Dictionary.Add.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read()) {
			Suit aData = new Suit();
			aData.SetId( pReader.GetInt32(0) );
			aData.SetTitle( pReader.GetString(1) );
			aData.SetRemark( pReader.GetString(2) );
			aData.SetSuitname( pReader.GetString(3) );
			aData.SetSuitquality( pReader.GetInt32(4) );
			aData.SetComponent( pReader.GetString(5) );
			aData.SetCount1( pReader.GetInt32(6) );
			aData.SetAttribute1( pReader.GetString(7) );
			aData.SetCount2( pReader.GetInt32(8) );
			aData.SetAttribute2( pReader.GetString(9) );
			aData.SetCount3( pReader.GetInt32(10) );
			aData.SetAttribute3( pReader.GetString(11) );
			// The key is column 0 again, the same value already stored as id.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, aData);
		}

		return true;
	}

	/// <summary>
	/// Gives null for an id not present, including every id before ReadData has run.
	/// </summary>
	public static Suit GetData( int nKey )
	{
		Suit aout ;
		m_dicValues.TryGetValue(nKey, out aout);
		return aout ;
	}

	public static String GetSql()
	{
		return "select id,title,remark,suitname,suitquality,component,count1,attribute1,count2,attribute2,count3,attribute3 from Suit;";
	}
}
