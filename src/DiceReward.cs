/*
 * Loads the DiceReward table into a static map of DiceReward objects keyed by id. ReadData fills
 * it from a reader over the GetSql statement, and GetData fetches an entry by id, returning null
 * when it is absent.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Data;


public class DiceReward
{
	public static Dictionary<int, DiceReward> m_dicValues = new Dictionary<int, DiceReward>();

	public int id;
	public string title;
	public int rewardId;
	public int rewardCount;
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
	public int GetRewardId()
	{
		return rewardId;
	}
	public void SetRewardId( int value)
	{
		rewardId = value;
	}
	public int getRewardId()
	{
		return rewardId;
	}
	public int GetRewardCount()
	{
		return rewardCount;
	}
	public void SetRewardCount( int value)
	{
		rewardCount = value;
	}
	public int getRewardCount()
	{
		return rewardCount;
	}

	/// <summary>
	/// Returns false at the first id already present, keeping earlier rows and skipping the rest,
	/// and returns true once the reader runs out.
	/// </summary>
	public static bool ReadData( IDataReader pReader)
	{
		while (pReader.Read())
		{
			DiceReward pResult = new DiceReward();
			pResult.SetId( System.Convert.ToInt32(pReader.GetInt32(0)));
			pResult.SetTitle( pReader.GetString(1));
			pResult.SetRewardId( System.Convert.ToInt32(pReader.GetInt32(2)));
			pResult.SetRewardCount( System.Convert.ToInt32(pReader.GetInt32(3)));

			// The key comes from column 0, the same value stored as id.
			int Key = System.Convert.ToInt32(pReader.GetInt32(0));
			if (m_dicValues.ContainsKey(Key))
				return false;
			m_dicValues.Add(Key, pResult);
		}
		return true;
	}

	public static DiceReward GetData(int nKey)
	{
		DiceReward tVal;
		m_dicValues.TryGetValue(nKey, out tVal);
		return tVal;
	}

	/// <summary>
	/// Column positions here must stay in step with ordinals 0 to 3 in ReadData.
	/// </summary>
	public static string GetSql()
	{
		return "select id,title,rewardId,rewardCount from DiceReward;";
	}
}
