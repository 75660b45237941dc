/*
 * Holds rows of the StrFilter table. GetSql supplies the query, ReadData turns each row of its
 * result into an instance stored in the static m_dicValues by id, and GetData looks one up, so
 * ReadData must run before GetData finds anything.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;



public partial class StrFilter
{
	public int id;
	public int GetId() { return id; }
	public void SetId( int value ) { id = value; }
	public int getId() { return id; }
	public string title;
	public string GetTitle() { return title; }
	public void SetTitle( string value ) { title = value; }
	public string getTitle() { return title; }
	public string description;
	public string GetDescription() { return description; }
	public void SetDescription( string value ) { description = value; }
	public string getDescription() { return description; }
	public int type;
	/// <summary>
	/// The new modifier hides object.GetType. Through a StrFilter reference this returns the int
	/// column; through an object reference it returns the runtime Type.
	/// </summary>
	public new int GetType() { return type; }
	public void SetType( int value ) { type = value; }
	public int getType() { return type; }
	public static Dictionary<int, StrFilter> m_dicValues = new  Dictionary<int, StrFilter>( );

	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read()) {
			StrFilter aData = new StrFilter();
			aData.SetId( pReader.GetInt32(0) );
			aData.SetTitle( pReader.GetString(1) );
			aData.SetDescription( pReader.GetString(2) );
			aData.SetType( pReader.GetInt32(3) );
			int nKey = pReader.GetInt32(0);
			// On a repeated id the load stops with false, and rows already read stay in the
			// dictionary.
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, aData);
		}

		return true;
	}

	public static StrFilter GetData( int nKey )
	{
		StrFilter aout ;
		m_dicValues.TryGetValue(nKey, out aout);
		return aout ;
	}

	public static String GetSql()
	{
		return "select id,title,description,type from StrFilter;";
	}
}
