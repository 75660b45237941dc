/*
 * Loads the SystemMsg table of id, title and chatContent into a static dictionary by id. ReadData
 * fills it from a reader over GetSql's query, and GetData returns the match or null.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;



public class SystemMsg
{
	public int id;		//id
	public int GetId() { return id; }
	public void SetId( int value ) { id = value; }
	public int getId() { return id; }
	public string title;		//title
	public string GetTitle() { return title; }
	public void SetTitle( string value ) { title = value; }
	public string getTitle() { return title; }
	public string chatContent;
	public string GetChatContent() { return chatContent; }
	public void SetChatContent( string value ) { chatContent = value; }
	public string getChatContent() { return chatContent; }
	public static Dictionary<int, SystemMsg> m_dicValues = new  Dictionary<int, SystemMsg>( );

	/// <summary>
	/// An empty result returns true and adds nothing.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read()) {
			SystemMsg aData = new SystemMsg();
			aData.SetId( pReader.GetInt32(0) );
			aData.SetTitle( pReader.GetString(1) );
			aData.SetChatContent( pReader.GetString(2) );
			int nKey = pReader.GetInt32(0);
			// A duplicate id ends the load with false, keeping the rows before it.
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, aData);
		}

		return true;
	}

	/// <summary>
	/// Null when the id was not loaded.
	/// </summary>
	public static SystemMsg GetData( int nKey )
	{
		SystemMsg aout ;
		m_dicValues.TryGetValue(nKey, out aout);
		return aout ;
	}

	public static String GetSql()
	{
		return "select id,title,chatContent from SystemMsg;";
	}
}
