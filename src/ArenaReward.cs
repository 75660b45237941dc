/*
 * Loads the ArenaReward configuration table into a static dictionary keyed by id, one instance per
 * row. Five reward columns arrive as text and are split into int arrays by dbtool.GetIntArray,
 * with a count of 2 for qmlwReward and rankmin and 10 for primaryReward, middleReward and
 * highReward. trunkDieReward and trunkLiveReward stay as raw strings. GetSql, ReadData and GetData
 * follow the same load-then-lookup pattern as the other tables.
 */
using System.Collections.Generic;
using System.Data;
public class ArenaReward
{
	public static Dictionary<int,ArenaReward> m_dicValues = new Dictionary<int,ArenaReward>();
	public int     id;                                                	// 配置表中的Id（通常是int型）
	
	public string     title;                                                // 名称
	
	/// <summary>
	/// rankType, upperLimit and lowerLimit are stored as read; nothing here checks that one limit
	/// lies below the other.
	/// </summary>
	public int     rankType;                                                // 排名类型
	
	public int     upperLimit;                                                // 排名上限
	
	public int     lowerLimit;                                                // 排名下限

	/// <summary>
	/// This initializer is replaced when SetQmlwReward stores the array that dbtool.GetIntArray
	/// returns for column 5.
	/// </summary>
	public int[]     qmlwReward = new int[2];                                                // 奖励
	/// <summary>
	/// 军团奖励
	/// </summary>
	public string     trunkDieReward;
	
	public string     trunkLiveReward;                                                // 刑天阵亡奖励军团奖励

	public int[]     rankmin = new int[2];                                                // 共斗刑天奖励

	/// <summary>
	/// Like middleReward and highReward below, this array comes from dbtool.GetIntArray with a
	/// count of 10, and its getters return the stored array, so writes to it reach the cached row.
	/// </summary>
	public int[]     primaryReward = new int[10];                                                // 有该玩家所在军团
	/// <summary>
	/// 没该玩家所在军团
	/// </summary>
	public int[]     middleReward = new int[10];
	/// <summary>
	/// 刑天阵亡
	/// </summary>
	public int[]     highReward = new int[10];

	public ArenaReward() {
	}

	public int GetId()	{ return id; }
	public void SetId(int value)	{ id = value; }
	public int getId(){ return id; }

	public string GetTitle()	{ return title; }
	public void SetTitle(string value)	{ title = value; }
	public string getTitle(){ return title; }

	public int GetRankType()	{ return rankType; }
	public void SetRankType(int value)	{ rankType = value; }
	public int getRankType(){ return rankType; }

	public int GetUpperLimit()	{ return upperLimit; }
	public void SetUpperLimit(int value)	{ upperLimit = value; }
	public int getUpperLimit(){ return upperLimit; }

	public int GetLowerLimit()	{ return lowerLimit; }
	public void SetLowerLimit(int value)	{ lowerLimit = value; }
	public int getLowerLimit(){ return lowerLimit; }

	public int[] GetQmlwReward()	{ return qmlwReward; }
	public void SetQmlwReward(string value)	{ qmlwReward = dbtool.GetIntArray(value, 2); }
	public int[] getQmlwReward(){ return qmlwReward; }

	public string GetTrunkDieReward()	{ return trunkDieReward; }
	public void SetTrunkDieReward(string value)	{ trunkDieReward = value; }
	public string getTrunkDieReward(){ return trunkDieReward; }

	public string GetTrunkLiveReward()	{ return trunkLiveReward; }
	public void SetTrunkLiveReward(string value)	{ trunkLiveReward = value; }
	public string getTrunkLiveReward(){ return trunkLiveReward; }

	public int[] GetRankmin()	{ return rankmin; }
	public void SetRankmin(string value)	{ rankmin = dbtool.GetIntArray(value, 2); }
	public int[] getRankmin(){ return rankmin; }

	public int[] GetPrimaryReward()	{ return primaryReward; }
	public void SetPrimaryReward(string value)	{ primaryReward = dbtool.GetIntArray(value, 10); }
	public int[] getPrimaryReward(){ return primaryReward; }

	public int[] GetMiddleReward()	{ return middleReward; }
	public void SetMiddleReward(string value)	{ middleReward = dbtool.GetIntArray(value, 10); }
	public int[] getMiddleReward(){ return middleReward; }

	public int[] GetHighReward()	{ return highReward; }
	public void SetHighReward(string value)	{ highReward = dbtool.GetIntArray(value, 10); }
	public int[] getHighReward(){ return highReward; }


	/// <summary>
	/// Columns 5 and 8 to 11 are read as strings and parsed by their setters, while columns 6 and 7
	/// are kept as text. A repeated id ends the load with false and keeps the rows added before it.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			ArenaReward data = new ArenaReward();
			data.SetId(pReader.GetInt32(0));
			data.SetTitle(pReader.GetString(1));
			data.SetRankType(pReader.GetInt32(2));
			data.SetUpperLimit(pReader.GetInt32(3));
			data.SetLowerLimit(pReader.GetInt32(4));
			data.SetQmlwReward(pReader.GetString(5));
			data.SetTrunkDieReward(pReader.GetString(6));
			data.SetTrunkLiveReward(pReader.GetString(7));
			data.SetRankmin(pReader.GetString(8));
			data.SetPrimaryReward(pReader.GetString(9));
			data.SetMiddleReward(pReader.GetString(10));
			data.SetHighReward(pReader.GetString(11));

			var nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add (nKey, data);
		}
		return true;
	}

	/// <summary>
	/// Returns null when the id was never loaded.
	/// </summary>
	public static ArenaReward GetData(int nKey)
	{
		ArenaReward value;
		m_dicValues.TryGetValue (nKey, out value);
		return value;
	}

	public static string GetSql()
	{
		// Twelve columns whose order fixes ordinals 0 to 11 in ReadData.
		return "select id,title,rankType,upperLimit,lowerLimit,qmlwReward,trunkDieReward,trunkLiveReward,rankmin,primaryReward,middleReward,highReward from ArenaReward;";
	}
}
