/*
 * Represents one SpecialEventInDetail table row and caches all loaded rows by id in a static
 * dictionary. GetSql provides the query, ReadData copies columns 0 to 26 by position into the Set
 * methods, and GetData returns a cached row or null. Four reward groups each pair an id array with
 * a count array. Each of these arrays is parsed by dbtool from column text into six ints.
 */
using System.Collections.Generic;
using System.Data;

public class SpecialEventInDetail
{
	public int id;
	public string title;
	public int times;
	public int sort;
	public int type;
	public string describe;
	public string aimDesc;
	/// <summary>
	/// Start and end times are kept as the raw column strings. Nothing in this class parses them.
	/// </summary>
	public string timeStart;
	public string timeEnd;
	public int clearType;
	/// <summary>
	/// Three type/value pairs, each pair read from consecutive columns 10 to 15.
	/// </summary>
	public int conditionType1;
	public int condition1;
	public int conditionType2;
	public int condition2;
	public int conditionType3;
	public int condition3;
	public int rewardTimes;

	/// <summary>
	/// Each rewardIdN sits next to rewardICountN in the select list, columns 17 to 24. All eight
	/// arrays use a length of 6, both here and in their setters.
	/// </summary>
	public int[] rewardId1 = new int[6];
	public int[] rewardICount1 = new int[6];
	public int[] rewardId2 = new int[6];
	public int[] rewardICount2 = new int[6];
	public int[] rewardId3 = new int[6];
	public int[] rewardICount3 = new int[6];
	public int[] rewardId4 = new int[6];
	public int[] rewardICount4 = new int[6];
	public string channelId;
	public int payment;

	public int GetId()
	{
		return id;
	}

	public void SetId(int value)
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
	/// Hides object.GetType with the new modifier. Only calls through a SpecialEventInDetail-typed
	/// reference get the int type field.
	/// </summary>
	public new int GetType()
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

	public int[] GetRewardId1()
	{
		return rewardId1;
	}

	public void SetRewardId1(string value)
	{
		// The count of 6 passed to dbtool matches the initial array length. Any earlier reference
		// from GetRewardId1 keeps the previous array.
		rewardId1 = dbtool.GetIntArray(value, 6);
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
		rewardICount1 = dbtool.GetIntArray(value, 6);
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
		rewardId2 = dbtool.GetIntArray(value, 6);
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
		rewardICount2 = dbtool.GetIntArray(value, 6);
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
		rewardId3 = dbtool.GetIntArray(value, 6);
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
		rewardICount3 = dbtool.GetIntArray(value, 6);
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
		rewardId4 = dbtool.GetIntArray(value, 6);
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
		rewardICount4 = dbtool.GetIntArray(value, 6);
	}

	public int[] getRewardICount4()
	{
		return rewardICount4;
	}

	public string GetChannelId()
	{
		return channelId;
	}

	public void SetChannelId(string value)
	{
		channelId = value;
	}

	public string getChannelId()
	{
		return channelId;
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

    public static Dictionary<int, SpecialEventInDetail> m_dicValues = new Dictionary<int, SpecialEventInDetail>();

	/// <summary>
	/// Reads rows until the reader is exhausted. Because columns are fetched by index, a change to
	/// the select order in GetSql must be mirrored here.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			SpecialEventInDetail cSpecialEventInDetail = new SpecialEventInDetail();
			cSpecialEventInDetail.SetId(pReader.GetInt32(0));
			cSpecialEventInDetail.SetTitle(pReader.GetString(1));
			cSpecialEventInDetail.SetTimes(pReader.GetInt32(2));
			cSpecialEventInDetail.SetSort(pReader.GetInt32(3));
			cSpecialEventInDetail.SetType(pReader.GetInt32(4));
			cSpecialEventInDetail.SetDescribe(pReader.GetString(5));
			cSpecialEventInDetail.SetAimDesc(pReader.GetString(6));
			cSpecialEventInDetail.SetTimeStart(pReader.GetString(7));
			cSpecialEventInDetail.SetTimeEnd(pReader.GetString(8));
			cSpecialEventInDetail.SetClearType(pReader.GetInt32(9));
			cSpecialEventInDetail.SetConditionType1(pReader.GetInt32(10));
			cSpecialEventInDetail.SetCondition1(pReader.GetInt32(11));
			cSpecialEventInDetail.SetConditionType2(pReader.GetInt32(12));
			cSpecialEventInDetail.SetCondition2(pReader.GetInt32(13));
			cSpecialEventInDetail.SetConditionType3(pReader.GetInt32(14));
			cSpecialEventInDetail.SetCondition3(pReader.GetInt32(15));
			cSpecialEventInDetail.SetRewardTimes(pReader.GetInt32(16));
			cSpecialEventInDetail.SetRewardId1(pReader.GetString(17));
			cSpecialEventInDetail.SetRewardICount1(pReader.GetString(18));
			cSpecialEventInDetail.SetRewardId2(pReader.GetString(19));
			cSpecialEventInDetail.SetRewardICount2(pReader.GetString(20));
			cSpecialEventInDetail.SetRewardId3(pReader.GetString(21));
			cSpecialEventInDetail.SetRewardICount3(pReader.GetString(22));
			cSpecialEventInDetail.SetRewardId4(pReader.GetString(23));
			cSpecialEventInDetail.SetRewardICount4(pReader.GetString(24));
			cSpecialEventInDetail.SetChannelId(pReader.GetString(25));
			cSpecialEventInDetail.SetPayment(pReader.GetInt32(26));

			int nKey = pReader.GetInt32(0);
			// The first duplicate id makes ReadData return false. Records already added remain,
			// and the rest of the reader is not consumed.
			if (m_dicValues.ContainsKey(nKey))
			{
				return false;
			}
			m_dicValues.Add(nKey, cSpecialEventInDetail);
		}
		// An empty reader also returns true.
		return true;
	}

	/// <summary>
	/// Yields null for an id that was never loaded.
	/// </summary>
	public static SpecialEventInDetail GetData(int nKey)
	{
		SpecialEventInDetail pRetValue = null;
		m_dicValues.TryGetValue(nKey, out pRetValue);
		return pRetValue;
	}

	/// <summary>
	/// The column order here fixes the indices ReadData uses.
	/// </summary>
	public static string GetSql()
	{
		return "select id,title,times,sort,type,describe,aimDesc,timeStart,timeEnd,clearType,conditionType1,condition1,conditionType2,condition2,conditionType3,condition3,rewardTimes,rewardId1,rewardICount1,rewardId2,rewardICount2,rewardId3,rewardICount3,rewardId4,rewardICount4,channelId,payment from SpecialEventInDetail;";
	}
}
