/*
 * Caches the TeamMatch table in a static dictionary keyed by id. ReadData maps the five columns of
 * GetSql's query by position into one instance per row, so the select order and the reader indexes
 * 0 to 4 must stay aligned. GetData then returns the stored instance or null.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;



public class TeamMatch
{
	public int id;
	public int GetId() { return id; }
	public void SetId( int value ) { id = value; }
	public int getId() { return id; }
	public string title;
	public string GetTitle() { return title; }
	public void SetTitle( string value ) { title = value; }
	public string getTitle() { return title; }
	public int matchType;
	public int GetMatchType() { return matchType; }
	public void SetMatchType( int value ) { matchType = value; }
	public int getMatchType() { return matchType; }
	public string matchName;
	public string GetMatchName() { return matchName; }
	public void SetMatchName( string value ) { matchName = value; }
	public string getMatchName() { return matchName; }
	public int matchId;
	public int GetMatchId() { return matchId; }
	public void SetMatchId( int value ) { matchId = value; }
	public int getMatchId() { return matchId; }
	public static Dictionary<int, TeamMatch> m_dicValues = new  Dictionary<int, TeamMatch>( );

	/// <summary>
	/// Returns true when every row was added. On a repeated id it returns false at once, and rows
	/// before it stay in the dictionary because nothing is rolled back.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read()) {
			TeamMatch aData = new TeamMatch();
			aData.SetId( pReader.GetInt32(0) );
			aData.SetTitle( pReader.GetString(1) );
			aData.SetMatchType( pReader.GetInt32(2) );
			aData.SetMatchName( pReader.GetString(3) );
			aData.SetMatchId( pReader.GetInt32(4) );
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, aData);
		}

		return true;
	}

	public static TeamMatch GetData( int nKey )
	{
		TeamMatch aout ;
		m_dicValues.TryGetValue(nKey, out aout);
		return aout ;
	}

	public static String GetSql()
	{
		return "select id,title,matchType,matchName,matchId from TeamMatch;";
	}
}
