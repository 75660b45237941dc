/*
 * Loads the rows of the GMAccount table into a static dictionary keyed by the id string, and then
 * answers lookups from that dictionary. GetSql supplies the query. ReadData depends on that
 * query's column order and turns each row into a new GMAccount. GetData reads the shared
 * m_dicValues, so loading must happen before any lookup. The two item arrays arrive as text
 * columns and are parsed through dbtool.GetIntArray.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class GMAccount
{
	public string id;
	public string title;
	public string password;
	public int authorityLevel;
	public int level;
	/// <summary>
	/// Starts as ten zeros and is replaced whole, not filled, when SetIniItemID runs, so the
	/// getters return the array dbtool.GetIntArray produced.
	/// </summary>
	public int[] iniItemID = new int[10];
	public int[] initItemCout = new int[10];
	
	public GMAccount()
	{
	}

	public string GetId()
	{
		return id;
	}

	public void SetId(string value)
	{
		id = value;
	}

	public string getId()
	{
		return id;
	}
	
	public string GetTitle()
	{
		return title;
	}
	
	public void SetTitle(string value)
	{
		title = value;
	}
	
	public string getTitle()
	{
		return title;
	}
	
	public string GetPassword()
	{
		return password;
	}
	
	public void SetPassword(string value)
	{
		password = value;
	}
	
	public string getPassword()
	{
		return password;
	}
	
	public int GetAuthorityLevel()
	{
		return authorityLevel;
	}
	
	public void SetAuthorityLevel(int value)
	{
		authorityLevel = value;
	}
	
	public int getAuthorityLevel()
	{
		return authorityLevel;
	}
	
	public int GetLevel()
	{
		return level;
	}
	
	public void SetLevel(int value)
	{
		level = value;
	}
	
	public int getLevel()
	{
		return level;
	}
	
	public int[] GetIniItemID()
	{
		return iniItemID;
	}
	
	public void SetIniItemID(string value)
	{
		iniItemID = dbtool.GetIntArray(value, 10);
	}
	
	public int[] getIniItemID()
	{
		return iniItemID;
	}
	
	public int[] GetInitItemCout()
	{
		return initItemCout;
	}
	
	public void SetInitItemCout(string value)
	{
		initItemCout = dbtool.GetIntArray(value, 10);
	}
	
	public int[] getInitItemCout()
	{
		return initItemCout;
	}

	/// <summary>
	/// Columns are read by ordinal, so positions 0 to 6 must match the select list in GetSql. On
	/// the first id already in m_dicValues it returns false at once: rows added earlier stay, and
	/// later rows are left unread. Nothing here clears the dictionary, so loading the same table a
	/// second time fails on its first row.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			GMAccount occ = new GMAccount();
			occ.SetId(pReader.GetString(0));
			occ.SetTitle(pReader.GetString(1));
			occ.SetPassword(pReader.GetString(2));
			occ.SetAuthorityLevel(pReader.GetInt32(3));
			occ.SetLevel(pReader.GetInt32(4));
			occ.SetIniItemID(pReader.GetString(5));
			occ.SetInitItemCout(pReader.GetString(6));
			string nKey = pReader.GetString(0);
			if(m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, occ);
		}
		return true;
	}

	public static GMAccount GetData(string nKey)
	{
		GMAccount occ = null;
		m_dicValues.TryGetValue(nKey, out occ);
		return occ;
	}

	public static string GetSql()
	{
		return "select id,title,password,authorityLevel,level,iniItemID,initItemCout from GMAccount;";
	}

	public static Dictionary<string, GMAccount> m_dicValues = new Dictionary<string, GMAccount>();
}
