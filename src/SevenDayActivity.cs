/*
 * Caches rows of the SevenDayActivity table as objects keyed by id. GetSql lists 25 columns.
 * ReadData walks the reader and passes columns 0 to 10 to scalar setters. It hands the text of
 * columns 11 to 24 to array setters that parse it through dbtool.GetIntArray, then adds each
 * object to the static m_dicValues, and GetData serves lookups from that dictionary. Reward data
 * comes as four numbered pairs of id and count arrays sized 6, plus three numbered pairs of
 * limiltGood arrays sized 2 and limiltGoodInfo arrays sized 3.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// 七天乐行啊排行活动表 数据类
/// </summary>

public class SevenDayActivity {
	public int 	id;
	public string	 	title;
	public int 	sort;
	public int 	day;
	public string	 	describe;
	public string 	uipanel;
	/// <summary>
	/// timeEnd is kept as the raw column text; nothing here parses it.
	/// </summary>
	public string	 	timeEnd;
	/// <summary>
	/// conditionType1/condition1 and conditionType2/condition2 are two numbered pairs read from
	/// columns 7 to 10.
	/// </summary>
	public int  conditionType1;
	public int 	condition1;
	public int  conditionType2;
	public int 	condition2;
	/// <summary>
	/// Each reward array starts with 6 zeros and is replaced wholesale when its setter runs, so its
	/// final length comes from dbtool, not from this initialiser.
	/// </summary>
	public int[] 	rewardId1	 	 = new int[6];
	public int[] 	rewardICount1	 	 = new int[6];
	public int[] 	rewardId2	 	 = new int[6];
	public int[] 	rewardICount2	 	 = new int[6];
	public int[] 	rewardId3	 	 = new int[6];
	public int[] 	rewardICount3	 	 = new int[6];
	public int[] 	rewardId4	 	 = new int[6];
	public int[] 	rewardICount4	 	 = new int[6];
	/// <summary>
	/// limiltGoodN arrays start at length 2 and limiltGoodInfoN arrays at length 3; their setters
	/// pass the same counts to dbtool.
	/// </summary>
	public int[] 	limiltGood1	 	 = new int[2];
	public int[] 	limiltGoodInfo1	 	 = new int[3];
	public int[] 	limiltGood2	 	 = new int[2];
	public int[] 	limiltGoodInfo2	 	 = new int[3];
	public int[] 	limiltGood3	 	 = new int[2];
	public int[] 	limiltGoodInfo3	 	 = new int[3];


	
	public SevenDayActivity ()
	{
	}

	public int GetId ()
	{
		return id;
	}

	public void SetId (int value)
	{
		id = value;
	}
	
	public int getId ()
	{
		return id;
	}

	public string GetTitle ()
	{
		return title;
	}

	public void SetTitle (string value)
	{
		title = value;
	}
	
	public string getTitle ()
	{
		return title;
	}

	public int GetSort ()
	{
		return sort;
	}

	public void SetSort (int value)
	{
		sort = value;
	}
	
	public int getSort ()
	{
		return sort;
	}

	public int GetDay ()
	{
		return day;
	}

	public void SetDay (int value)
	{
		day = value;
	}
	
	public int getDay ()
	{
		return day;
	}

	public string GetDescribe ()
	{
		return describe;
	}

	public void SetDescribe (string value)
	{
		describe = value;
	}
	
	public string getDescribe ()
	{
		return describe;
	}

	public string GetUipanel ()
	{
		return uipanel;
	}

	public void SetUipanel (string value)
	{
		uipanel = value;
	}
	
	public string getUipanel ()
	{
		return uipanel;
	}

	public string GetTimeEnd ()
	{
		return timeEnd;
	}

	public void SetTimeEnd (string value)
	{
		timeEnd = value;
	}
	
	public string getTimeEnd ()
	{
		return timeEnd;
	}

	public int GetConditionType1 ()
	{
		return conditionType1;
	}

	public void SetConditionType1 (int value)
	{
		conditionType1 = value;
	}
	
	public int getConditionType1 ()
	{
		return conditionType1;
	}

	public int GetCondition1 ()
	{
		return condition1;
	}

	public void SetCondition1 (int value)
	{
		condition1 = value;
	}
	
	public int getCondition1 ()
	{
		return condition1;
	}

	public int GetConditionType2 ()
	{
		return conditionType2;
	}

	public void SetConditionType2 (int value)
	{
		conditionType2 = value;
	}
	
	public int getConditionType2 ()
	{
		return conditionType2;
	}

	public int GetCondition2 ()
	{
		return condition2;
	}

	public void SetCondition2 (int value)
	{
		condition2 = value;
	}
	
	public int getCondition2 ()
	{
		return condition2;
	}

	public int[] GetRewardId1 ()
	{
		return rewardId1;
	}

	/// <summary>
	/// Parses the column text with count 6, equal to the initial array length; the other seven
	/// reward setters use the same count.
	/// </summary>
	public void SetRewardId1 (string value)
	{
		rewardId1 = dbtool.GetIntArray(value, 6);	
	}
	
	/// <summary>
	/// Returns the stored array reference, so changes a caller makes to its elements show up in the
	/// cached row.
	/// </summary>
	public int[] getRewardId1 ()
	{
		return rewardId1;
	}

	public int[] GetRewardICount1 ()
	{
		return rewardICount1;
	}

	public void SetRewardICount1 (string value)
	{
		rewardICount1 = dbtool.GetIntArray(value, 6);	
	}
	
	public int[] getRewardICount1 ()
	{
		return rewardICount1;
	}

	public int[] GetRewardId2 ()
	{
		return rewardId2;
	}

	public void SetRewardId2 (string value)
	{
		rewardId2 = dbtool.GetIntArray(value, 6);	
	}
	
	public int[] getRewardId2 ()
	{
		return rewardId2;
	}

	public int[] GetRewardICount2 ()
	{
		return rewardICount2;
	}

	public void SetRewardICount2 (string value)
	{
		rewardICount2 = dbtool.GetIntArray(value, 6);	
	}
	
	public int[] getRewardICount2 ()
	{
		return rewardICount2;
	}

	public int[] GetRewardId3 ()
	{
		return rewardId3;
	}

	public void SetRewardId3 (string value)
	{
		rewardId3 = dbtool.GetIntArray(value, 6);	
	}
	
	public int[] getRewardId3 ()
	{
		return rewardId3;
	}

	public int[] GetRewardICount3 ()
	{
		return rewardICount3;
	}

	public void SetRewardICount3 (string value)
	{
		rewardICount3 = dbtool.GetIntArray(value, 6);	
	}
	
	public int[] getRewardICount3 ()
	{
		return rewardICount3;
	}

	public int[] GetRewardId4 ()
	{
		return rewardId4;
	}

	public void SetRewardId4 (string value)
	{
		rewardId4 = dbtool.GetIntArray(value, 6);	
	}
	
	public int[] getRewardId4 ()
	{
		return rewardId4;
	}

	public int[] GetRewardICount4 ()
	{
		return rewardICount4;
	}

	public void SetRewardICount4 (string value)
	{
		rewardICount4 = dbtool.GetIntArray(value, 6);	
	}
	
	public int[] getRewardICount4 ()
	{
		return rewardICount4;
	}

	public int[] GetLimiltGood1 ()
	{
		return limiltGood1;
	}

	/// <summary>
	/// Count 2 here, against 3 for the matching limiltGoodInfo1 setter below.
	/// </summary>
	public void SetLimiltGood1 (string value)
	{
		limiltGood1 = dbtool.GetIntArray(value, 2);	
	}
	
	public int[] getLimiltGood1 ()
	{
		return limiltGood1;
	}

	public int[] GetLimiltGoodInfo1 ()
	{
		return limiltGoodInfo1;
	}

	public void SetLimiltGoodInfo1 (string value)
	{
		limiltGoodInfo1 = dbtool.GetIntArray(value, 3);	
	}
	
	public int[] getLimiltGoodInfo1 ()
	{
		return limiltGoodInfo1;
	}

	public int[] GetLimiltGood2 ()
	{
		return limiltGood2;
	}

	public void SetLimiltGood2 (string value)
	{
		limiltGood2 = dbtool.GetIntArray(value, 2);	
	}
	
	public int[] getLimiltGood2 ()
	{
		return limiltGood2;
	}

	public int[] GetLimiltGoodInfo2 ()
	{
		return limiltGoodInfo2;
	}

	public void SetLimiltGoodInfo2 (string value)
	{
		limiltGoodInfo2 = dbtool.GetIntArray(value, 3);	
	}
	
	public int[] getLimiltGoodInfo2 ()
	{
		return limiltGoodInfo2;
	}

	public int[] GetLimiltGood3 ()
	{
		return limiltGood3;
	}

	public void SetLimiltGood3 (string value)
	{
		limiltGood3 = dbtool.GetIntArray(value, 2);	
	}
	
	public int[] getLimiltGood3 ()
	{
		return limiltGood3;
	}

	public int[] GetLimiltGoodInfo3 ()
	{
		return limiltGoodInfo3;
	}

	public void SetLimiltGoodInfo3 (string value)
	{
		limiltGoodInfo3 = dbtool.GetIntArray(value, 3);	
	}
	
	public int[] getLimiltGoodInfo3 ()
	{
		return limiltGoodInfo3;
	}

	/// <summary>
	/// Loads every row left in the reader. Example: rows with ids 1, 2, 2 add ids 1 and 2, then
	/// return false at the third row, whose object is dropped. An empty result returns true.
	/// </summary>
	public static bool ReadData(IDataReader pReader) {
		while (pReader.Read ()) {
			SevenDayActivity config = new SevenDayActivity();

			// Indices track the select list. Columns 0 (id) through 10 (condition2) are scalars;
			// 11 to 18 alternate rewardIdN and rewardICountN for N = 1 to 4; 19 to 24 alternate
			// limiltGoodN and limiltGoodInfoN for N = 1 to 3.
			config.SetId (pReader.GetInt32(0));
			config.SetTitle (pReader.GetString(1));
			config.SetSort (pReader.GetInt32(2));
			config.SetDay (pReader.GetInt32(3));
			config.SetDescribe (pReader.GetString(4));
			config.SetUipanel (pReader.GetString(5));
			config.SetTimeEnd (pReader.GetString(6));
			config.SetConditionType1 (pReader.GetInt32(7));
			config.SetCondition1 (pReader.GetInt32(8));
			config.SetConditionType2 (pReader.GetInt32(9));
			config.SetCondition2 (pReader.GetInt32(10));
			config.SetRewardId1 (pReader.GetString(11));
			config.SetRewardICount1 (pReader.GetString(12));
			config.SetRewardId2 (pReader.GetString(13));
			config.SetRewardICount2 (pReader.GetString(14));
			config.SetRewardId3 (pReader.GetString(15));
			config.SetRewardICount3 (pReader.GetString(16));
			config.SetRewardId4 (pReader.GetString(17));
			config.SetRewardICount4 (pReader.GetString(18));
			config.SetLimiltGood1 (pReader.GetString(19));
			config.SetLimiltGoodInfo1 (pReader.GetString(20));
			config.SetLimiltGood2 (pReader.GetString(21));
			config.SetLimiltGoodInfo2 (pReader.GetString(22));
			config.SetLimiltGood3 (pReader.GetString(23));
			config.SetLimiltGoodInfo3 (pReader.GetString(24));

			
			int nKey = pReader.GetInt32 (0);
			if (m_dicValues.ContainsKey (nKey)){	
				return false;
			}
			
			m_dicValues.Add (nKey, config);		
		}	
		return true;
	}
	
	/// <summary>
	/// Null when the id is absent or ReadData has not run yet.
	/// </summary>
	public static SevenDayActivity GetData(int nKey) {
		SevenDayActivity config;
		m_dicValues.TryGetValue(nKey, out config);
		return config;
	}		
	
	public static string GetSql() {//此处可以加入条件，以取出满足条件的数据集合
		// Adding, removing or reordering a column here shifts every later index in ReadData, which
		// reads by position.
		return "select id,title,sort,day,describe,uipanel,timeEnd,conditionType1,condition1,conditionType2,condition2,rewardId1,rewardICount1,rewardId2,rewardICount2,rewardId3,rewardICount3,rewardId4,rewardICount4,limiltGood1,limiltGoodInfo1,limiltGood2,limiltGoodInfo2,limiltGood3,limiltGoodInfo3 from SevenDayActivity;";
	}	

	/// <summary>
	/// Static, so all code sees one copy; in this file only ReadData adds to it.
	/// </summary>
	public static Dictionary<int, SevenDayActivity> m_dicValues = new Dictionary<int, SevenDayActivity>();			

}
