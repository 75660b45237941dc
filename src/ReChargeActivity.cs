/*
 * Turns rows of the ReChargeActivity table into ReChargeActivity objects and keeps them in the
 * static m_dicValues dictionary, keyed by the id column. GetSql supplies the select. ReadData
 * walks a reader over its result and fills each new instance through its Set methods, and GetData
 * looks an instance up afterwards. The ordinals in ReadData follow the select's column order, so
 * the two must change together. Plain columns are copied as read, while the eight reward columns
 * arrive as strings and become int arrays through dbtool.GetIntArray.
 */
using System.Data;
using System.Collections.Generic;

public class ReChargeActivity
{
	/// <summary>
	/// For instances built by ReadData this matches the dictionary key, since both come from column
	/// 0.
	/// </summary>
	public int id; 
	public string title; 
	public int times; 
	public int sort; 
	public int type; 
	public string describe; 
	public string aimDesc; 
	/// <summary>
	/// Start and end are kept as the raw column strings; nothing in this class parses or compares
	/// them.
	/// </summary>
	public string timeStart; 
	public string timeEnd; 
	public int clearType; 
	/// <summary>
	/// The three condition slots are stored as type and value pairs, read from columns 10 to 15
	/// with each type column directly before its value column.
	/// </summary>
	public int conditionType1; 
	public int condition1; 
	public int conditionType2; 
	public int condition2; 
	public int conditionType3; 
	public int condition3; 
	public int rewardTimes; 
	/// <summary>
	/// The reward arrays come from columns 17 to 24, alternating an id column and a count column
	/// for slots 1 to 4.
	/// </summary>
	public int[] rewardId1;
	public int[] rewardICount1;
	public int[] rewardId2;
	public int[] rewardICount2;
	public int[] rewardId3;
	public int[] rewardICount3;
	public int[] rewardId4;
	public int[] rewardICount4;
	public int repeatReceive; 
	public int payment; 
	public int showTips; 
	public int serverId; 

	/// <summary>
	/// Gives every reward array six zeroed slots so an instance made without ReadData still has
	/// non-null arrays. The reward setters replace these arrays with the ones dbtool.GetIntArray
	/// returns instead of writing into them.
	/// </summary>
	public ReChargeActivity()
	{
		rewardId1 = new int[6];
		rewardICount1 = new int[6];
		rewardId2 = new int[6];
		rewardICount2 = new int[6];
		rewardId3 = new int[6];
		rewardICount3 = new int[6];
		rewardId4 = new int[6];
		rewardICount4 = new int[6];
	}

	public int GetId()
	{
		return id;
	}

	public void SetId(int value)
	{
		id = value;
	}

	/// <summary>
	/// The lower-case getters return the same field as their Get twins, so either casing may be
	/// called.
	/// </summary>
	public int getId()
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

	public int GetTimes()
	{
		return times;
	}

	public void SetTimes(int value)
	{
		times = value;
	}

	public int getTimes()
	{
		return times;
	}

	public int GetSort()
	{
		return sort;
	}

	public void SetSort(int value)
	{
		sort = value;
	}

	public int getSort()
	{
		return sort;
	}

	/// <summary>
	/// This hides object.GetType: called through a ReChargeActivity reference it returns the int
	/// field, while called through an object reference it still returns the runtime Type.
	/// </summary>
	public int GetType()
	{
		return type;
	}

	public void SetType(int value)
	{
		type = value;
	}

	public int getType()
	{
		return type;
	}

	public string GetDescribe()
	{
		return describe;
	}

	public void SetDescribe(string value)
	{
		describe = value;
	}

	public string getDescribe()
	{
		return describe;
	}

	public string GetAimDesc()
	{
		return aimDesc;
	}

	public void SetAimDesc(string value)
	{
		aimDesc = value;
	}

	public string getAimDesc()
	{
		return aimDesc;
	}

	public string GetTimeStart()
	{
		return timeStart;
	}

	public void SetTimeStart(string value)
	{
		timeStart = value;
	}

	public string getTimeStart()
	{
		return timeStart;
	}

	public string GetTimeEnd()
	{
		return timeEnd;
	}

	public void SetTimeEnd(string value)
	{
		timeEnd = value;
	}

	public string getTimeEnd()
	{
		return timeEnd;
	}

	public int GetClearType()
	{
		return clearType;
	}

	public void SetClearType(int value)
	{
		clearType = value;
	}

	public int getClearType()
	{
		return clearType;
	}

	public int GetConditionType1()
	{
		return conditionType1;
	}

	public void SetConditionType1(int value)
	{
		conditionType1 = value;
	}

	public int getConditionType1()
	{
		return conditionType1;
	}

	public int GetCondition1()
	{
		return condition1;
	}

	public void SetCondition1(int value)
	{
		condition1 = value;
	}

	public int getCondition1()
	{
		return condition1;
	}

	public int GetConditionType2()
	{
		return conditionType2;
	}

	public void SetConditionType2(int value)
	{
		conditionType2 = value;
	}

	public int getConditionType2()
	{
		return conditionType2;
	}

	public int GetCondition2()
	{
		return condition2;
	}

	public void SetCondition2(int value)
	{
		condition2 = value;
	}

	public int getCondition2()
	{
		return condition2;
	}

	public int GetConditionType3()
	{
		return conditionType3;
	}

	public void SetConditionType3(int value)
	{
		conditionType3 = value;
	}

	public int getConditionType3()
	{
		return conditionType3;
	}

	public int GetCondition3()
	{
		return condition3;
	}

	public void SetCondition3(int value)
	{
		condition3 = value;
	}

	public int getCondition3()
	{
		return condition3;
	}

	public int GetRewardTimes()
	{
		return rewardTimes;
	}

	public void SetRewardTimes(int value)
	{
		rewardTimes = value;
	}

	public int getRewardTimes()
	{
		return rewardTimes;
	}

	/// <summary>
	/// Getters hand out the stored array itself, so a caller writing into it changes the cached row
	/// seen by every later GetData caller.
	/// </summary>
	public int[] GetRewardId1()
	{
		return rewardId1;
	}
	
	/// <summary>
	/// Takes the raw column string and asks dbtool.GetIntArray for six entries. The previous array
	/// is dropped, so a reference obtained earlier from GetRewardId1 keeps the old contents.
	/// </summary>
	public void SetRewardId1(string value)
	{
		rewardId1 =  dbtool.GetIntArray(value, 6);
	}
		
	public int[] getRewardId1()
	{
		return rewardId1;
	}

	public int[] GetRewardICount1()
	{
		return rewardICount1;
	}
	
	public void SetRewardICount1(string value)
	{
		rewardICount1 =  dbtool.GetIntArray(value, 6);
	}
		
	public int[] getRewardICount1()
	{
		return rewardICount1;
	}

	public int[] GetRewardId2()
	{
		return rewardId2;
	}
	
	public void SetRewardId2(string value)
	{
		rewardId2 =  dbtool.GetIntArray(value, 6);
	}
		
	public int[] getRewardId2()
	{
		return rewardId2;
	}

	public int[] GetRewardICount2()
	{
		return rewardICount2;
	}
	
	public void SetRewardICount2(string value)
	{
		rewardICount2 =  dbtool.GetIntArray(value, 6);
	}
		
	public int[] getRewardICount2()
	{
		return rewardICount2;
	}

	public int[] GetRewardId3()
	{
		return rewardId3;
	}
	
	public void SetRewardId3(string value)
	{
		rewardId3 =  dbtool.GetIntArray(value, 6);
	}
		
	public int[] getRewardId3()
	{
		return rewardId3;
	}

	public int[] GetRewardICount3()
	{
		return rewardICount3;
	}
	
	public void SetRewardICount3(string value)
	{
		rewardICount3 =  dbtool.GetIntArray(value, 6);
	}
		
	public int[] getRewardICount3()
	{
		return rewardICount3;
	}

	public int[] GetRewardId4()
	{
		return rewardId4;
	}
	
	public void SetRewardId4(string value)
	{
		rewardId4 =  dbtool.GetIntArray(value, 6);
	}
		
	public int[] getRewardId4()
	{
		return rewardId4;
	}

	public int[] GetRewardICount4()
	{
		return rewardICount4;
	}
	
	public void SetRewardICount4(string value)
	{
		rewardICount4 =  dbtool.GetIntArray(value, 6);
	}
		
	public int[] getRewardICount4()
	{
		return rewardICount4;
	}

	public int GetRepeatReceive()
	{
		return repeatReceive;
	}

	public void SetRepeatReceive(int value)
	{
		repeatReceive = value;
	}

	public int getRepeatReceive()
	{
		return repeatReceive;
	}

	public int GetPayment()
	{
		return payment;
	}

	public void SetPayment(int value)
	{
		payment = value;
	}

	public int getPayment()
	{
		return payment;
	}

	public int GetShowTips()
	{
		return showTips;
	}

	public void SetShowTips(int value)
	{
		showTips = value;
	}

	public int getShowTips()
	{
		return showTips;
	}

	public int GetServerId()
	{
		return serverId;
	}

	public void SetServerId(int value)
	{
		serverId = value;
	}

	public int getServerId()
	{
		return serverId;
	}

	/// <summary>
	/// Loads every row the reader yields into m_dicValues and reports whether all keys were new.
	/// Each column is read by fixed ordinal, so a reordered select shifts every field.
	/// </summary>
	public static bool ReadData (IDataReader pReader)
	{
		while ( pReader.Read () ) 
		{
			ReChargeActivity ks = new ReChargeActivity();
			ks.SetId(pReader.GetInt32(0));
			ks.SetTitle(pReader.GetString(1));
			ks.SetTimes(pReader.GetInt32(2));
			ks.SetSort(pReader.GetInt32(3));
			ks.SetType(pReader.GetInt32(4));
			ks.SetDescribe(pReader.GetString(5));
			ks.SetAimDesc(pReader.GetString(6));
			ks.SetTimeStart(pReader.GetString(7));
			ks.SetTimeEnd(pReader.GetString(8));
			ks.SetClearType(pReader.GetInt32(9));
			ks.SetConditionType1(pReader.GetInt32(10));
			ks.SetCondition1(pReader.GetInt32(11));
			ks.SetConditionType2(pReader.GetInt32(12));
			ks.SetCondition2(pReader.GetInt32(13));
			ks.SetConditionType3(pReader.GetInt32(14));
			ks.SetCondition3(pReader.GetInt32(15));
			ks.SetRewardTimes(pReader.GetInt32(16));
			ks.SetRewardId1(pReader.GetString(17));
			ks.SetRewardICount1(pReader.GetString(18));
			ks.SetRewardId2(pReader.GetString(19));
			ks.SetRewardICount2(pReader.GetString(20));
			ks.SetRewardId3(pReader.GetString(21));
			ks.SetRewardICount3(pReader.GetString(22));
			ks.SetRewardId4(pReader.GetString(23));
			ks.SetRewardICount4(pReader.GetString(24));
			ks.SetRepeatReceive(pReader.GetInt32(25));
			ks.SetPayment(pReader.GetInt32(26));
			ks.SetShowTips(pReader.GetInt32(27));
			ks.SetServerId(pReader.GetInt32(28));
			// Column 0 is read again for the key, so the stored key and the instance's id are the
			// same value.
			int nKey = pReader.GetInt32(0);
			// A repeated id stops the load at once: the new instance is dropped, the remaining
			// rows stay unread, and rows already added remain. For ids 5, 7, 5 the dictionary ends
			// with 5 and 7 and the call returns false. The dictionary is not cleared here, so a
			// second ReadData over the same rows fails on its first row.
			if ( m_dicValues.ContainsKey(nKey) ) 
				return false;
			m_dicValues.Add(nKey, ks); 
		} 
		// Reached once the reader is exhausted, including when it had no rows, in which case
		// nothing is added.
		return true;
	}

	/// <summary>
	/// TryGetValue leaves ks null when the id is absent, so callers get null rather than an
	/// exception for an unknown key.
	/// </summary>
	public static  ReChargeActivity GetData (int nKey)
	{
		ReChargeActivity ks;
		m_dicValues.TryGetValue(nKey, out ks);	
		return ks; 
	}

	/// <summary>
	/// The column order here defines the ordinals ReadData uses; adding or moving a column means
	/// changing both.
	/// </summary>
	public static  string GetSql()
	{
		return ("select id,title,times,sort,type,describe,aimDesc,timeStart,timeEnd,clearType,conditionType1,condition1,conditionType2,condition2,conditionType3,condition3,rewardTimes,rewardId1,rewardICount1,rewardId2,rewardICount2,rewardId3,rewardICount3,rewardId4,rewardICount4,repeatReceive,payment,showTips,serverId from ReChargeActivity;");
	}
	
	/// <summary>
	/// Shared by all callers for the life of the process; as a static field initializer it exists
	/// before ReadData or GetData first touches it.
	/// </summary>
	public static Dictionary<int, ReChargeActivity> m_dicValues = new Dictionary<int, ReChargeActivity> ();
}
