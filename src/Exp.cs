/*
 * Caches each row of the Exp table by id. Most columns are experience and money amounts read as
 * integers. Six list columns (dailyTaskGift, dailyTaskGiftCount, areawin, areafail, weeklyTaskGift
 * and weeklyTaskGiftCount) are turned into int arrays by dbtool.GetIntArray with a count of 4.
 * GetSql, ReadData and GetData work together as the query, the row-by-row loader and the lookup,
 * sharing the static m_dicValues.
 */
using System.Collections.Generic;
using System.Data;

public class Exp
{
	public int id;
	// 描述
	public string title;
	// 生成1个魂数需要的经验
	public int soulExp;
	// 放置铜钱系统每小时最大结算次数
	public int moneyMakerCount;
	// 离线挂机系统每小时的经验
	public int offlineBaseExp;
	// 离线挂机系统每小时铜钱
	public int offlineMoneyNum;
	// 商会等级提升1需要经验
	public int gangLevelExp;
	// 商会等级提升1需要铜钱
	public int gangLevelGold;
	// 角色等级提升1需要经验
	public int levelExp;
	// 角色等级提升1需要铜钱
	public int levelGold;
	/// <summary>
	/// Four-slot default that SetDailyTaskGift replaces; it is loaded from column 10, while its
	/// companion dailyTaskGiftCount comes from column 11.
	/// </summary>
	public int[] dailyTaskGift = new int[4];
	public int[] dailyTaskGiftCount = new int[4];
	/// <summary>
	/// Loaded from column 12, and areafail below from column 13, each through a count of 4.
	/// </summary>
	public int[] areawin = new int[4];
	public int[] areafail = new int[4];
	// 战斗取得经验
	public int baseExp;
	// 战斗掉落铜钱数
	public int baseGold;
	// 觞酹系统喝一次酒可增加的酒量和武将经验
	public int drinkExp;
	// 修行系统效率经验
	public int practiceExp;
	/// <summary>
	/// Read from column 18, after the scalar fields baseExp to practiceExp, matching its place near
	/// the end of GetSql's list. weeklyTaskGiftCount follows from column 19.
	/// </summary>
	public int[] weeklyTaskGift = new int[4];
	public int[] weeklyTaskGiftCount = new int[4];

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

	public int GetSoulExp()
	{
		return soulExp;
	}

	public void SetSoulExp(int value)
	{
		soulExp = value;
	}
	public int getSoulExp()
	{
		return soulExp;
	}

	public int GetMoneyMakerCount()
	{
		return moneyMakerCount;
	}

	public void SetMoneyMakerCount(int value)
	{
		moneyMakerCount = value;
	}
	public int getMoneyMakerCount()
	{
		return moneyMakerCount;
	}

	public int GetOfflineBaseExp()
	{
		return offlineBaseExp;
	}

	public void SetOfflineBaseExp(int value)
	{
		offlineBaseExp = value;
	}
	public int getOfflineBaseExp()
	{
		return offlineBaseExp;
	}

	public int GetOfflineMoneyNum()
	{
		return offlineMoneyNum;
	}

	public void SetOfflineMoneyNum(int value)
	{
		offlineMoneyNum = value;
	}
	public int getOfflineMoneyNum()
	{
		return offlineMoneyNum;
	}

	public int GetGangLevelExp()
	{
		return gangLevelExp;
	}

	public void SetGangLevelExp(int value)
	{
		gangLevelExp = value;
	}
	public int getGangLevelExp()
	{
		return gangLevelExp;
	}

	public int GetGangLevelGold()
	{
		return gangLevelGold;
	}

	public void SetGangLevelGold(int value)
	{
		gangLevelGold = value;
	}
	public int getGangLevelGold()
	{
		return gangLevelGold;
	}

	public int GetLevelExp()
	{
		return levelExp;
	}

	public void SetLevelExp(int value)
	{
		levelExp = value;
	}
	public int getLevelExp()
	{
		return levelExp;
	}

	public int GetLevelGold()
	{
		return levelGold;
	}

	public void SetLevelGold(int value)
	{
		levelGold = value;
	}
	public int getLevelGold()
	{
		return levelGold;
	}

	/// <summary>
	/// Returns the array itself, so changing an element changes the shared cached row for every
	/// caller.
	/// </summary>
	public int[] GetDailyTaskGift()
	{
		return dailyTaskGift;
	}

	/// <summary>
	/// Replaces the default array with dbtool.GetIntArray's result for the column text; the other
	/// five array setters in this class pass the same count of 4.
	/// </summary>
	public void SetDailyTaskGift(string value)
	{
		this.dailyTaskGift = dbtool.GetIntArray(value, 4);
	}
	public int[] getDailyTaskGift()
	{
		return dailyTaskGift;
	}

	public int[] GetDailyTaskGiftCount()
	{
		return dailyTaskGiftCount;
	}

	public void SetDailyTaskGiftCount(string value)
	{
		this.dailyTaskGiftCount = dbtool.GetIntArray(value, 4);
	}
	public int[] getDailyTaskGiftCount()
	{
		return dailyTaskGiftCount;
	}

	public int[] GetAreawin()
	{
		return areawin;
	}

	public void SetAreawin(string value)
	{
		this.areawin = dbtool.GetIntArray(value, 4);
	}
	public int[] getAreawin()
	{
		return areawin;
	}

	public int[] GetAreafail()
	{
		return areafail;
	}

	public void SetAreafail(string value)
	{
		this.areafail = dbtool.GetIntArray(value, 4);
	}
	public int[] getAreafail()
	{
		return areafail;
	}

	public int GetBaseExp()
	{
		return baseExp;
	}

	public void SetBaseExp(int value)
	{
		baseExp = value;
	}
	public int getBaseExp()
	{
		return baseExp;
	}

	public int GetBaseGold()
	{
		return baseGold;
	}

	public void SetBaseGold(int value)
	{
		baseGold = value;
	}
	public int getBaseGold()
	{
		return baseGold;
	}

	public int GetDrinkExp()
	{
		return drinkExp;
	}

	public void SetDrinkExp(int value)
	{
		drinkExp = value;
	}
	public int getDrinkExp()
	{
		return drinkExp;
	}

	public int GetPracticeExp()
	{
		return practiceExp;
	}

	public void SetPracticeExp(int value)
	{
		practiceExp = value;
	}
	public int getPracticeExp()
	{
		return practiceExp;
	}

	public int[] GetWeeklyTaskGift()
	{
		return weeklyTaskGift;
	}

	public void SetWeeklyTaskGift(string value)
	{
		this.weeklyTaskGift = dbtool.GetIntArray(value, 4);
	}
	public int[] getWeeklyTaskGift()
	{
		return weeklyTaskGift;
	}

	public int[] GetWeeklyTaskGiftCount()
	{
		return weeklyTaskGiftCount;
	}

	public void SetWeeklyTaskGiftCount(string value)
	{
		this.weeklyTaskGiftCount = dbtool.GetIntArray(value, 4);
	}
	public int[] getWeeklyTaskGiftCount()
	{
		return weeklyTaskGiftCount;
	}

	/// <summary>
	/// Columns interleave scalars and arrays exactly as GetSql lists them: indexes 0 to 9 are
	/// scalars, 10 to 13 arrays, 14 to 17 scalars and 18 to 19 arrays. Moving a name in the query
	/// requires moving the matching setter here.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			Exp vo = new Exp();
			vo.SetId(pReader.GetInt32(0));
			vo.SetTitle(pReader.GetString(1));
			vo.SetSoulExp(pReader.GetInt32(2));
			vo.SetMoneyMakerCount(pReader.GetInt32(3));
			vo.SetOfflineBaseExp(pReader.GetInt32(4));
			vo.SetOfflineMoneyNum(pReader.GetInt32(5));
			vo.SetGangLevelExp(pReader.GetInt32(6));
			vo.SetGangLevelGold(pReader.GetInt32(7));
			vo.SetLevelExp(pReader.GetInt32(8));
			vo.SetLevelGold(pReader.GetInt32(9));
			vo.SetDailyTaskGift(pReader.GetString(10));
			vo.SetDailyTaskGiftCount(pReader.GetString(11));
			vo.SetAreawin(pReader.GetString(12));
			vo.SetAreafail(pReader.GetString(13));
			vo.SetBaseExp(pReader.GetInt32(14));
			vo.SetBaseGold(pReader.GetInt32(15));
			vo.SetDrinkExp(pReader.GetInt32(16));
			vo.SetPracticeExp(pReader.GetInt32(17));
			vo.SetWeeklyTaskGift(pReader.GetString(18));
			vo.SetWeeklyTaskGiftCount(pReader.GetString(19));
			// Column 0 again, the same value just given to SetId, used as the dictionary key.
			int key = pReader.GetInt32(0);
			// A repeated id ends the load with false instead of letting Dictionary.Add throw; rows
			// already added stay.
			if (Exp.m_dicValues.ContainsKey(key))
				return false;
			Exp.m_dicValues.Add(key, vo);
		}
		return true;
	}

	/// <summary>
	/// Returns null when nKey is not in m_dicValues, because TryGetValue leaves data at its
	/// default.
	/// </summary>
	public static Exp GetData(int nKey)
	{
		Exp data;
		Exp.m_dicValues.TryGetValue(nKey, out data);
		return data;
	}

	public static string GetSql()
	{
		return "select id,title,soulExp,moneyMakerCount,offlineBaseExp,offlineMoneyNum,gangLevelExp,gangLevelGold,levelExp,levelGold,dailyTaskGift,dailyTaskGiftCount,areawin,areafail,baseExp,baseGold,drinkExp,practiceExp,weeklyTaskGift,weeklyTaskGiftCount from Exp;";
	}

	/// <summary>
	/// Written only by ReadData; a second load without clearing fails on the first id already
	/// present.
	/// </summary>
	public static Dictionary<int, Exp> m_dicValues = new Dictionary<int, Exp>();
}
