/*
 * Loads the StrTransfer table into memory and serves lookups from it. GetSql names the thirteen
 * columns in the order ReadData reads them by index, so the two must change together. ReadData
 * builds one instance per row and files it in the shared static m_dicValues under column 0 read as
 * a string, and GetData then finds it by that string. Nothing here clears the dictionary, so
 * loading the same rows a second time fails on the first row.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;



public class StrTransfer
{
	public int key;
	public int GetKey() { return key; }
	public void SetKey( int value ) { key = value; }
	public int getKey() { return key; }
	public string id;
	public string GetId() { return id; }
	public void SetId( string value ) { id = value; }
	public string getId() { return id; }
	public string title;
	public string GetTitle() { return title; }
	public void SetTitle( string value ) { title = value; }
	public string getTitle() { return title; }
	public int strType;
	public int GetStrType() { return strType; }
	public void SetStrType( int value ) { strType = value; }
	public int getStrType() { return strType; }
	public string para1;
	public string GetPara1() { return para1; }
	public void SetPara1( string value ) { para1 = value; }
	public string getPara1() { return para1; }
	public string para2;
	public string GetPara2() { return para2; }
	public void SetPara2( string value ) { para2 = value; }
	public string getPara2() { return para2; }
	public string para3;
	public string GetPara3() { return para3; }
	public void SetPara3( string value ) { para3 = value; }
	public string getPara3() { return para3; }
	public string para4;
	public string GetPara4() { return para4; }
	public void SetPara4( string value ) { para4 = value; }
	public string getPara4() { return para4; }
	public string para5;
	public string GetPara5() { return para5; }
	public void SetPara5( string value ) { para5 = value; }
	public string getPara5() { return para5; }
	public string para6;
	public string GetPara6() { return para6; }
	public void SetPara6( string value ) { para6 = value; }
	public string getPara6() { return para6; }
	public string para7;
	public string GetPara7() { return para7; }
	public void SetPara7( string value ) { para7 = value; }
	public string getPara7() { return para7; }
	public string para8;
	public string GetPara8() { return para8; }
	public void SetPara8( string value ) { para8 = value; }
	public string getPara8() { return para8; }
	public int key1;
	public int GetKey1() { return key1; }
	public void SetKey1( int value ) { key1 = value; }
	public int getKey1() { return key1; }
	/// <summary>
	/// Shared by every caller for the life of the process; ReadData only adds to it.
	/// </summary>
	public static Dictionary<string, StrTransfer> m_dicValues = new  Dictionary<string, StrTransfer>( );

	/// <summary>
	/// Returns true once the reader is exhausted, including when it has no rows. For rows keyed
	/// "1", "2", "1" the first two are stored and the call returns false on the third, leaving the
	/// reader positioned inside the result.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read()) {
			StrTransfer aData = new StrTransfer();
			aData.SetKey( pReader.GetInt32(0) );
			aData.SetId( pReader.GetString(1) );
			aData.SetTitle( pReader.GetString(2) );
			aData.SetStrType( pReader.GetInt32(3) );
			aData.SetPara1( pReader.GetString(4) );
			aData.SetPara2( pReader.GetString(5) );
			aData.SetPara3( pReader.GetString(6) );
			aData.SetPara4( pReader.GetString(7) );
			aData.SetPara5( pReader.GetString(8) );
			aData.SetPara6( pReader.GetString(9) );
			aData.SetPara7( pReader.GetString(10) );
			aData.SetPara8( pReader.GetString(11) );
			aData.SetKey1( pReader.GetInt32(12) );
			string nKey = pReader.GetString(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, aData);
		}

		return true;
	}

	/// <summary>
	/// Returns null when the key was never loaded, since TryGetValue leaves the out value at its
	/// default.
	/// </summary>
	public static StrTransfer GetData( string nKey )
	{
		StrTransfer aout ;
		m_dicValues.TryGetValue(nKey, out aout);
		return aout ;
	}

	public static String GetSql()
	{
		return "select key,id,title,strType,para1,para2,para3,para4,para5,para6,para7,para8,key1 from StrTransfer;";
	}
}
