/*
 * Loads the DialogGut table into DialogGut objects held in one static map keyed by id. A caller
 * runs the statement from GetSql and passes the reader to ReadData, which fills a new object per
 * row through its setters and adds it to m_dicValues. GetData then looks entries up by id. Nothing
 * here clears the map, so a second ReadData over the same rows returns false at its first row.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Data;


public class DialogGut
{
	/// <summary>
	/// Public and static, so every caller in the process shares this one map.
	/// </summary>
	public static Dictionary<int, DialogGut> m_dicValues = new Dictionary<int, DialogGut>();

	public int id;
	public string title;
	public string notes;
	public int scriptId;
	public string plot1;
	public int bust1ResID;
	public string name1;
	public string plot2;
	public int bust2ResID;
	public string name2;
	public int nextID;
	public int showBlackBg;
	/// <summary>
	/// Each field has a Get and a lower-case get that return the same value, and the setters store
	/// their argument without checking it.
	/// </summary>
	public int GetId()
	{
		return id;
	}
	public void SetId( int value)
	{
		id = value;
	}
	public int getId()
	{
		return id;
	}
	public string GetTitle()
	{
		return title;
	}
	public void SetTitle( string value)
	{
		title = value;
	}
	public string getTitle()
	{
		return title;
	}
	public string GetNotes()
	{
		return notes;
	}
	public void SetNotes( string value)
	{
		notes = value;
	}
	public string getNotes()
	{
		return notes;
	}
	public int GetScriptId()
	{
		return scriptId;
	}
	public void SetScriptId( int value)
	{
		scriptId = value;
	}
	public int getScriptId()
	{
		return scriptId;
	}
	public string GetPlot1()
	{
		return plot1;
	}
	public void SetPlot1( string value)
	{
		plot1 = value;
	}
	public string getPlot1()
	{
		return plot1;
	}
	public int GetBust1ResID()
	{
		return bust1ResID;
	}
	public void SetBust1ResID( int value)
	{
		bust1ResID = value;
	}
	public int getBust1ResID()
	{
		return bust1ResID;
	}
	public string GetName1()
	{
		return name1;
	}
	public void SetName1( string value)
	{
		name1 = value;
	}
	public string getName1()
	{
		return name1;
	}
	public string GetPlot2()
	{
		return plot2;
	}
	public void SetPlot2( string value)
	{
		plot2 = value;
	}
	public string getPlot2()
	{
		return plot2;
	}
	public int GetBust2ResID()
	{
		return bust2ResID;
	}
	public void SetBust2ResID( int value)
	{
		bust2ResID = value;
	}
	public int getBust2ResID()
	{
		return bust2ResID;
	}
	public string GetName2()
	{
		return name2;
	}
	public void SetName2( string value)
	{
		name2 = value;
	}
	public string getName2()
	{
		return name2;
	}
	public int GetNextID()
	{
		return nextID;
	}
	public void SetNextID( int value)
	{
		nextID = value;
	}
	public int getNextID()
	{
		return nextID;
	}
	public int GetShowBlackBg()
	{
		return showBlackBg;
	}
	public void SetShowBlackBg( int value)
	{
		showBlackBg = value;
	}
	public int getShowBlackBg()
	{
		return showBlackBg;
	}

	/// <summary>
	/// Stops at the first id already in m_dicValues and returns false. Rows added before it stay in
	/// the map and later rows are never read, so ids 1, 2, 1 leave 1 and 2 stored. Ordinals 0 to 11
	/// follow the column order of GetSql.
	/// </summary>
	public static bool ReadData( IDataReader pReader)
	{
		while (pReader.Read())
		{
			DialogGut pResult = new DialogGut();
			pResult.SetId( System.Convert.ToInt32(pReader.GetInt32(0)));
			pResult.SetTitle( pReader.GetString(1));
			pResult.SetNotes( pReader.GetString(2));
			pResult.SetScriptId( System.Convert.ToInt32(pReader.GetInt32(3)));
			pResult.SetPlot1( pReader.GetString(4));
			pResult.SetBust1ResID( System.Convert.ToInt32(pReader.GetInt32(5)));
			pResult.SetName1( pReader.GetString(6));
			pResult.SetPlot2( pReader.GetString(7));
			pResult.SetBust2ResID( System.Convert.ToInt32(pReader.GetInt32(8)));
			pResult.SetName2( pReader.GetString(9));
			pResult.SetNextID( System.Convert.ToInt32(pReader.GetInt32(10)));
			pResult.SetShowBlackBg( System.Convert.ToInt32(pReader.GetInt32(11)));

			int Key = System.Convert.ToInt32(pReader.GetInt32(0));
			if (m_dicValues.ContainsKey(Key))
				return false;
			m_dicValues.Add(Key, pResult);
		}
		return true;
	}

	/// <summary>
	/// Returns null for an unknown key, since TryGetValue leaves the out value at its default.
	/// </summary>
	public static DialogGut GetData(int nKey)
	{
		DialogGut tVal;
		m_dicValues.TryGetValue(nKey, out tVal);
		return tVal;
	}

	public static string GetSql()
	{
		return "select id,title,notes,scriptId,plot1,bust1ResID,name1,plot2,bust2ResID,name2,nextID,showBlackBg from DialogGut;";
	}
}
