/*
 * Holds the TimeDefine table in a static dictionary keyed by id. ReadData reads the eight columns
 * named in GetSql by position, one instance per row, and GetData serves lookups afterwards.
 * moneyMakerReward is kept as the raw text of its column, with no parsing here. The copyBuyTimes
 * fields run from 2 to 5, each read from the column at the matching place in the select list
 * (indexes 4 to 7).
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;



public class TimeDefine
{
	public int id;
	public int GetId() { return id; }
	public void SetId( int value ) { id = value; }
	public int getId() { return id; }
	public string title;
	public string GetTitle() { return title; }
	public void SetTitle( string value ) { title = value; }
	public string getTitle() { return title; }
	public int moneyMakerCost;
	public int GetMoneyMakerCost() { return moneyMakerCost; }
	public void SetMoneyMakerCost( int value ) { moneyMakerCost = value; }
	public int getMoneyMakerCost() { return moneyMakerCost; }
	public string moneyMakerReward;
	public string GetMoneyMakerReward() { return moneyMakerReward; }
	public void SetMoneyMakerReward( string value ) { moneyMakerReward = value; }
	public string getMoneyMakerReward() { return moneyMakerReward; }
	public int copyBuyTimes2;
	public int GetCopyBuyTimes2() { return copyBuyTimes2; }
	public void SetCopyBuyTimes2( int value ) { copyBuyTimes2 = value; }
	public int getCopyBuyTimes2() { return copyBuyTimes2; }
	public int copyBuyTimes3;
	public int GetCopyBuyTimes3() { return copyBuyTimes3; }
	public void SetCopyBuyTimes3( int value ) { copyBuyTimes3 = value; }
	public int getCopyBuyTimes3() { return copyBuyTimes3; }
	public int copyBuyTimes4;
	public int GetCopyBuyTimes4() { return copyBuyTimes4; }
	public void SetCopyBuyTimes4( int value ) { copyBuyTimes4 = value; }
	public int getCopyBuyTimes4() { return copyBuyTimes4; }
	public int copyBuyTimes5;
	public int GetCopyBuyTimes5() { return copyBuyTimes5; }
	public void SetCopyBuyTimes5( int value ) { copyBuyTimes5 = value; }
	public int getCopyBuyTimes5() { return copyBuyTimes5; }
	/// <summary>
	/// Process-wide; nothing here removes entries, so a second ReadData over the same rows fails on
	/// its first row.
	/// </summary>
	public static Dictionary<int, TimeDefine> m_dicValues = new  Dictionary<int, TimeDefine>( );

	/// <summary>
	/// Returns true after draining the reader. It returns false at the first repeated id, with
	/// prior rows left stored and the rest unread.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read()) {
			TimeDefine aData = new TimeDefine();
			aData.SetId( pReader.GetInt32(0) );
			aData.SetTitle( pReader.GetString(1) );
			aData.SetMoneyMakerCost( pReader.GetInt32(2) );
			aData.SetMoneyMakerReward( pReader.GetString(3) );
			aData.SetCopyBuyTimes2( pReader.GetInt32(4) );
			aData.SetCopyBuyTimes3( pReader.GetInt32(5) );
			aData.SetCopyBuyTimes4( pReader.GetInt32(6) );
			aData.SetCopyBuyTimes5( pReader.GetInt32(7) );
			// Keyed by column 0, the same value stored as id.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, aData);
		}

		return true;
	}

	/// <summary>
	/// Null for an id not loaded.
	/// </summary>
	public static TimeDefine GetData( int nKey )
	{
		TimeDefine aout ;
		m_dicValues.TryGetValue(nKey, out aout);
		return aout ;
	}

	public static String GetSql()
	{
		return "select id,title,moneyMakerCost,moneyMakerReward,copyBuyTimes2,copyBuyTimes3,copyBuyTimes4,copyBuyTimes5 from TimeDefine;";
	}
}
