/*
 * Loads the TimeReward table into a static dictionary keyed by id and looks rows up from it. After
 * id and title, each row holds four int columns, then five item/count pairs stored as text in the
 * table and turned into int arrays through dbtool.GetIntArray with a length argument of 4. GetSql
 * lists the sixteen columns in the exact order ReadData reads them by index 0 to 15, so the two
 * change together. GetData returns null until ReadData has stored the requested id.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;



public class TimeReward
{
	public int id;
	public int GetId() { return id; }
	public void SetId( int value ) { id = value; }
	public int getId() { return id; }
	public string title;
	public string GetTitle() { return title; }
	public void SetTitle( string value ) { title = value; }
	public string getTitle() { return title; }
	public int rewardType;
	public int GetRewardType() { return rewardType; }
	public void SetRewardType( int value ) { rewardType = value; }
	public int getRewardType() { return rewardType; }
	public int rewardProperty;
	public int GetRewardProperty() { return rewardProperty; }
	public void SetRewardProperty( int value ) { rewardProperty = value; }
	public int getRewardProperty() { return rewardProperty; }
	public int conditionType;
	public int GetConditionType() { return conditionType; }
	public void SetConditionType( int value ) { conditionType = value; }
	public int getConditionType() { return conditionType; }
	public int conditionParam;
	public int GetConditionParam() { return conditionParam; }
	public void SetConditionParam( int value ) { conditionParam = value; }
	public int getConditionParam() { return conditionParam; }
	/// <summary>
	/// Each array field starts as four zeros and is swapped for the array its setter builds from
	/// text. The getters return this same array, so changes made through them alter the loaded row
	/// for every caller.
	/// </summary>
	public int[] itemId1 = new int[4];
	public int[] GetItemId1() { return itemId1; }
	/// <summary>
	/// The itemIdN and countN setters all take the column's raw text, not an array, and pass 4 as
	/// the second argument to dbtool.GetIntArray.
	/// </summary>
	public void SetItemId1( string value ) { itemId1 = dbtool.GetIntArray( value, 4); }
	public int[] getItemId1() { return itemId1; }
	public int[] count1 = new int[4];
	public int[] GetCount1() { return count1; }
	public void SetCount1( string value ) { count1 = dbtool.GetIntArray( value, 4); }
	public int[] getCount1() { return count1; }
	public int[] itemId2 = new int[4];
	public int[] GetItemId2() { return itemId2; }
	public void SetItemId2( string value ) { itemId2 = dbtool.GetIntArray( value, 4); }
	public int[] getItemId2() { return itemId2; }
	public int[] count2 = new int[4];
	public int[] GetCount2() { return count2; }
	public void SetCount2( string value ) { count2 = dbtool.GetIntArray( value, 4); }
	public int[] getCount2() { return count2; }
	public int[] itemId3 = new int[4];
	public int[] GetItemId3() { return itemId3; }
	public void SetItemId3( string value ) { itemId3 = dbtool.GetIntArray( value, 4); }
	public int[] getItemId3() { return itemId3; }
	public int[] count3 = new int[4];
	public int[] GetCount3() { return count3; }
	public void SetCount3( string value ) { count3 = dbtool.GetIntArray( value, 4); }
	public int[] getCount3() { return count3; }
	public int[] itemId4 = new int[4];
	public int[] GetItemId4() { return itemId4; }
	public void SetItemId4( string value ) { itemId4 = dbtool.GetIntArray( value, 4); }
	public int[] getItemId4() { return itemId4; }
	public int[] count4 = new int[4];
	public int[] GetCount4() { return count4; }
	public void SetCount4( string value ) { count4 = dbtool.GetIntArray( value, 4); }
	public int[] getCount4() { return count4; }
	public int[] itemId5 = new int[4];
	public int[] GetItemId5() { return itemId5; }
	public void SetItemId5( string value ) { itemId5 = dbtool.GetIntArray( value, 4); }
	public int[] getItemId5() { return itemId5; }
	public int[] count5 = new int[4];
	public int[] GetCount5() { return count5; }
	public void SetCount5( string value ) { count5 = dbtool.GetIntArray( value, 4); }
	public int[] getCount5() { return count5; }
	public static Dictionary<int, TimeReward> m_dicValues = new  Dictionary<int, TimeReward>( );

	/// <summary>
	/// Returns true after the last row, and also for an empty reader. A repeated id returns false
	/// at that row. For ids 10, 11, 10 the first two stay in the dictionary and nothing after the
	/// third row is read.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read()) {
			TimeReward aData = new TimeReward();
			aData.SetId( pReader.GetInt32(0) );
			aData.SetTitle( pReader.GetString(1) );
			aData.SetRewardType( pReader.GetInt32(2) );
			aData.SetRewardProperty( pReader.GetInt32(3) );
			aData.SetConditionType( pReader.GetInt32(4) );
			aData.SetConditionParam( pReader.GetInt32(5) );
			// Columns 6 to 15 alternate item id and count: pair 1 sits at 6 and 7, and so on up to
			// pair 5 at 14 and 15.
			aData.SetItemId1( pReader.GetString(6) );
			aData.SetCount1( pReader.GetString(7) );
			aData.SetItemId2( pReader.GetString(8) );
			aData.SetCount2( pReader.GetString(9) );
			aData.SetItemId3( pReader.GetString(10) );
			aData.SetCount3( pReader.GetString(11) );
			aData.SetItemId4( pReader.GetString(12) );
			aData.SetCount4( pReader.GetString(13) );
			aData.SetItemId5( pReader.GetString(14) );
			aData.SetCount5( pReader.GetString(15) );
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, aData);
		}

		return true;
	}

	/// <summary>
	/// Null when the id was never loaded, since TryGetValue leaves the out value at its default.
	/// </summary>
	public static TimeReward GetData( int nKey )
	{
		TimeReward aout ;
		m_dicValues.TryGetValue(nKey, out aout);
		return aout ;
	}

	public static String GetSql()
	{
		return "select id,title,rewardType,rewardProperty,conditionType,conditionParam,itemId1,count1,itemId2,count2,itemId3,count3,itemId4,count4,itemId5,count5 from TimeReward;";
	}
}
