/*
 * Loads the DragonTiger table into a static map keyed by id. ReadData takes each row from a reader
 * over the GetSql statement, copies the int columns directly and passes the three text columns to
 * dbtool.GetIntArray to become int arrays. GetData fetches rows by id and yields null for a
 * missing one. A repeated id stops the load with false.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Data;


public class DragonTiger
{
	public static Dictionary<int, DragonTiger> m_dicValues = new Dictionary<int, DragonTiger>();

	public int id;
	public string title;
	public int levelLow;
	public int levelHigh;
	public int missionId;
	/// <summary>
	/// These five-element arrays survive only on objects not built by ReadData, because its setters
	/// put the array returned by dbtool.GetIntArray in their place.
	/// </summary>
	public int[] exchangeItemId = new int[5];
	public int[] exchangeItemNum = new int[5];
	public int[] expFactor = new int[5];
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
	public int GetLevelLow()
	{
		return levelLow;
	}
	public void SetLevelLow( int value)
	{
		levelLow = value;
	}
	public int getLevelLow()
	{
		return levelLow;
	}
	public int GetLevelHigh()
	{
		return levelHigh;
	}
	public void SetLevelHigh( int value)
	{
		levelHigh = value;
	}
	public int getLevelHigh()
	{
		return levelHigh;
	}
	public int GetMissionId()
	{
		return missionId;
	}
	public void SetMissionId( int value)
	{
		missionId = value;
	}
	public int getMissionId()
	{
		return missionId;
	}
	/// <summary>
	/// The getter hands back the stored array itself, so writing to its elements changes the cached
	/// row that every later GetData sees.
	/// </summary>
	public int[] GetExchangeItemId()
	{
		return exchangeItemId;
	}
	/// <summary>
	/// Takes the raw column text rather than an array; the 5 passed to dbtool.GetIntArray matches
	/// the default length declared above.
	/// </summary>
	public void SetExchangeItemId( string value)
	{
		exchangeItemId = dbtool.GetIntArray(value, 5);
	}
	public int[] getExchangeItemId()
	{
		return exchangeItemId;
	}
	public int[] GetExchangeItemNum()
	{
		return exchangeItemNum;
	}
	public void SetExchangeItemNum( string value)
	{
		exchangeItemNum = dbtool.GetIntArray(value, 5);
	}
	public int[] getExchangeItemNum()
	{
		return exchangeItemNum;
	}
	public int[] GetExpFactor()
	{
		return expFactor;
	}
	public void SetExpFactor( string value)
	{
		expFactor = dbtool.GetIntArray(value, 5);
	}
	public int[] getExpFactor()
	{
		return expFactor;
	}

	public static bool ReadData( IDataReader pReader)
	{
		while (pReader.Read())
		{
			DragonTiger pResult = new DragonTiger();
			pResult.SetId( System.Convert.ToInt32(pReader.GetInt32(0)));
			pResult.SetTitle( pReader.GetString(1));
			pResult.SetLevelLow( System.Convert.ToInt32(pReader.GetInt32(2)));
			pResult.SetLevelHigh( System.Convert.ToInt32(pReader.GetInt32(3)));
			pResult.SetMissionId( System.Convert.ToInt32(pReader.GetInt32(4)));
			// Columns 5 to 7 are read as strings and parsed by the setters, unlike the int columns
			// before them.
			pResult.SetExchangeItemId( pReader.GetString(5));
			pResult.SetExchangeItemNum( pReader.GetString(6));
			pResult.SetExpFactor( pReader.GetString(7));

			int Key = System.Convert.ToInt32(pReader.GetInt32(0));
			if (m_dicValues.ContainsKey(Key))
				return false;
			m_dicValues.Add(Key, pResult);
		}
		return true;
	}

	public static DragonTiger GetData(int nKey)
	{
		DragonTiger tVal;
		m_dicValues.TryGetValue(nKey, out tVal);
		return tVal;
	}

	public static string GetSql()
	{
		return "select id,title,levelLow,levelHigh,missionId,exchangeItemId,exchangeItemNum,expFactor from DragonTiger;";
	}
}
