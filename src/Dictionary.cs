/*
 * Loads the Dictionary table into a static map of these objects keyed by id; ReadData fills it
 * from a reader over GetSql and GetData reads it back. The class name and the generic
 * two-parameter Dictionary are told apart by their type-argument count.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Data;


public class Dictionary
{
	public static Dictionary<int, Dictionary> m_dicValues = new Dictionary<int, Dictionary>();

	public int id;
	public string describe;
	public string _CN;
	public string _EN;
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
	public string GetDescribe()
	{
		return describe;
	}
	public void SetDescribe( string value)
	{
		describe = value;
	}
	public string getDescribe()
	{
		return describe;
	}
	/// <summary>
	/// GetCN, getCN and SetCN work on the field _CN, and the EN methods work the same way on _EN.
	/// </summary>
	public string GetCN()
	{
		return _CN;
	}
	public void SetCN( string value)
	{
		_CN = value;
	}
	public string getCN()
	{
		return _CN;
	}
	public string GetEN()
	{
		return _EN;
	}
	public void SetEN( string value)
	{
		_EN = value;
	}
	public string getEN()
	{
		return _EN;
	}

	/// <summary>
	/// A repeated id makes this return false, leaving earlier rows in the map and the remaining
	/// rows unread.
	/// </summary>
	public static bool ReadData( IDataReader pReader)
	{
		while (pReader.Read())
		{
			Dictionary pResult = new Dictionary();
			pResult.SetId( System.Convert.ToInt32(pReader.GetInt32(0)));
			pResult.SetDescribe( pReader.GetString(1));
			pResult.SetCN( pReader.GetString(2));
			pResult.SetEN( pReader.GetString(3));

			int Key = System.Convert.ToInt32(pReader.GetInt32(0));
			if (m_dicValues.ContainsKey(Key))
				return false;
			m_dicValues.Add(Key, pResult);
		}
		return true;
	}

	public static Dictionary GetData(int nKey)
	{
		Dictionary tVal;
		m_dicValues.TryGetValue(nKey, out tVal);
		return tVal;
	}

	public static string GetSql()
	{
		return "select id,describe,_CN,_EN from Dictionary;";
	}
}
