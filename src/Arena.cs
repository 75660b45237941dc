/*
 * Loads the Arena configuration table, one instance per row, into a static dictionary keyed by id.
 * GetSql lists twenty-five columns in the order ReadData reads them by ordinal; ReadData builds
 * each Arena through its setters and registers it, and GetData returns it by id. Most columns are
 * plain integers, but the two birth position columns arrive as text and are turned into int arrays
 * by dbtool.GetIntArray with a count of 3. The getters hand out the stored arrays themselves, so
 * changing one changes the shared configuration row.
 */
using System.Collections.Generic;
using System.Data;
public class Arena
{
	/// <summary>
	/// Filled only by ReadData; an entry is never replaced, because a repeated id makes ReadData
	/// stop instead.
	/// </summary>
	public static Dictionary<int,Arena> m_dicValues = new Dictionary<int,Arena>();
	public int     id;                                                	// 配置表中的Id（通常是int型）
	
	public string     title;                                                // 名称
	
	public int     arenaType;                                                // 战场类型
	
	public int     sceneBaseId;                                                // 场景
	
	/// <summary>
	/// The three-element initializer holds only until SetBirthPostion1 runs, which assigns whatever
	/// array dbtool.GetIntArray returns.
	/// </summary>
	public int[]     birthPostion1 = new int[3];                                                // 阵营位置
	/// <summary>
	/// 阵营朝向
	/// </summary>
	public int     ori1;

	/// <summary>
	/// Handled the same way as birthPostion1, read from column 6 and paired with ori2 from column
	/// 7.
	/// </summary>
	public int[]     birthPostion2 = new int[3];                                                // 阵营位置
	/// <summary>
	/// 阵营朝向
	/// </summary>
	public int     ori2;
	
	public int     chance;                                                // 每天次数
	
	public int     buyCostItemId;                                                // 购买挑战次数消耗的对应道具ID
	
	public int     buyCostItemCount;                                                // 购买挑战次数消耗的对应道具数量
	
	/// <summary>
	/// fightCD, readyTime and fightTime are stored as read, with no unit conversion applied here.
	/// </summary>
	public int     fightCD;                                                // 战斗次数cd时间
	
	public int     cleanCDCostItemId;                                                // 立即清cd的道具id
	
	public int     cleanCDCostItemCount;                                                // 立即清cd的道具数量
	
	public int     readyTime;                                                // 准备时间
	
	public int     fightTime;                                                // 战斗时间
	
	public int     winMoneyItem;                                                // 获胜后点数1
	
	public int     winMoneyCount;                                                // 获胜后对应数目1
	
	public int     winRenownItem;                                                // 获胜后点数2
	
	public int     winRenownCount;                                                // 获胜后对应数目2
	
	public int     failMoneyItem;                                                // 失败后点数1
	
	public int     failMoneyCount;                                                // 失败后对应数目1
	
	public int     failRenownItem;                                                // 失败后点数2
	
	public int     failRenownCount;                                                // 失败后对应数目2
	
	public int     bouneId;                                                // 旗开得胜奖励

	public Arena() {
	}

	public int GetId()	{ return id; }
	public void SetId(int value)	{ id = value; }
	public int getId(){ return id; }

	public string GetTitle()	{ return title; }
	public void SetTitle(string value)	{ title = value; }
	public string getTitle(){ return title; }

	public int GetArenaType()	{ return arenaType; }
	public void SetArenaType(int value)	{ arenaType = value; }
	public int getArenaType(){ return arenaType; }

	public int GetSceneBaseId()	{ return sceneBaseId; }
	public void SetSceneBaseId(int value)	{ sceneBaseId = value; }
	public int getSceneBaseId(){ return sceneBaseId; }

	/// <summary>
	/// Returns the field itself, not a copy, so a caller writing into the array alters the cached
	/// row that every later GetData sees.
	/// </summary>
	public int[] GetBirthPostion1()	{ return birthPostion1; }
	/// <summary>
	/// Takes the column text rather than an int[]; parsing and the count of 3 are left to
	/// dbtool.GetIntArray, and its result replaces the previous array.
	/// </summary>
	public void SetBirthPostion1(string value)	{ birthPostion1 = dbtool.GetIntArray(value, 3); }
	public int[] getBirthPostion1(){ return birthPostion1; }

	public int GetOri1()	{ return ori1; }
	public void SetOri1(int value)	{ ori1 = value; }
	public int getOri1(){ return ori1; }

	public int[] GetBirthPostion2()	{ return birthPostion2; }
	public void SetBirthPostion2(string value)	{ birthPostion2 = dbtool.GetIntArray(value, 3); }
	public int[] getBirthPostion2(){ return birthPostion2; }

	public int GetOri2()	{ return ori2; }
	public void SetOri2(int value)	{ ori2 = value; }
	public int getOri2(){ return ori2; }

	public int GetChance()	{ return chance; }
	public void SetChance(int value)	{ chance = value; }
	public int getChance(){ return chance; }

	public int GetBuyCostItemId()	{ return buyCostItemId; }
	public void SetBuyCostItemId(int value)	{ buyCostItemId = value; }
	public int getBuyCostItemId(){ return buyCostItemId; }

	public int GetBuyCostItemCount()	{ return buyCostItemCount; }
	public void SetBuyCostItemCount(int value)	{ buyCostItemCount = value; }
	public int getBuyCostItemCount(){ return buyCostItemCount; }

	public int GetFightCD()	{ return fightCD; }
	public void SetFightCD(int value)	{ fightCD = value; }
	public int getFightCD(){ return fightCD; }

	public int GetCleanCDCostItemId()	{ return cleanCDCostItemId; }
	public void SetCleanCDCostItemId(int value)	{ cleanCDCostItemId = value; }
	public int getCleanCDCostItemId(){ return cleanCDCostItemId; }

	public int GetCleanCDCostItemCount()	{ return cleanCDCostItemCount; }
	public void SetCleanCDCostItemCount(int value)	{ cleanCDCostItemCount = value; }
	public int getCleanCDCostItemCount(){ return cleanCDCostItemCount; }

	public int GetReadyTime()	{ return readyTime; }
	public void SetReadyTime(int value)	{ readyTime = value; }
	public int getReadyTime(){ return readyTime; }

	public int GetFightTime()	{ return fightTime; }
	public void SetFightTime(int value)	{ fightTime = value; }
	public int getFightTime(){ return fightTime; }

	public int GetWinMoneyItem()	{ return winMoneyItem; }
	public void SetWinMoneyItem(int value)	{ winMoneyItem = value; }
	public int getWinMoneyItem(){ return winMoneyItem; }

	public int GetWinMoneyCount()	{ return winMoneyCount; }
	public void SetWinMoneyCount(int value)	{ winMoneyCount = value; }
	public int getWinMoneyCount(){ return winMoneyCount; }

	public int GetWinRenownItem()	{ return winRenownItem; }
	public void SetWinRenownItem(int value)	{ winRenownItem = value; }
	public int getWinRenownItem(){ return winRenownItem; }

	public int GetWinRenownCount()	{ return winRenownCount; }
	public void SetWinRenownCount(int value)	{ winRenownCount = value; }
	public int getWinRenownCount(){ return winRenownCount; }

	public int GetFailMoneyItem()	{ return failMoneyItem; }
	public void SetFailMoneyItem(int value)	{ failMoneyItem = value; }
	public int getFailMoneyItem(){ return failMoneyItem; }

	public int GetFailMoneyCount()	{ return failMoneyCount; }
	public void SetFailMoneyCount(int value)	{ failMoneyCount = value; }
	public int getFailMoneyCount(){ return failMoneyCount; }

	public int GetFailRenownItem()	{ return failRenownItem; }
	public void SetFailRenownItem(int value)	{ failRenownItem = value; }
	public int getFailRenownItem(){ return failRenownItem; }

	public int GetFailRenownCount()	{ return failRenownCount; }
	public void SetFailRenownCount(int value)	{ failRenownCount = value; }
	public int getFailRenownCount(){ return failRenownCount; }

	public int GetBouneId()	{ return bouneId; }
	public void SetBouneId(int value)	{ bouneId = value; }
	public int getBouneId(){ return bouneId; }


	/// <summary>
	/// Reads columns 0 to 24 by ordinal, so the query must keep GetSql's order. Returns false at
	/// the first id already in the dictionary, leaving earlier rows added and later rows unread;
	/// returns true after the last row, including when there are none.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			Arena data = new Arena();
			data.SetId(pReader.GetInt32(0));
			data.SetTitle(pReader.GetString(1));
			data.SetArenaType(pReader.GetInt32(2));
			data.SetSceneBaseId(pReader.GetInt32(3));
			// Columns 4 and 6 are read as strings because the positions are stored as text and
			// split by the setter.
			data.SetBirthPostion1(pReader.GetString(4));
			data.SetOri1(pReader.GetInt32(5));
			data.SetBirthPostion2(pReader.GetString(6));
			data.SetOri2(pReader.GetInt32(7));
			data.SetChance(pReader.GetInt32(8));
			data.SetBuyCostItemId(pReader.GetInt32(9));
			data.SetBuyCostItemCount(pReader.GetInt32(10));
			data.SetFightCD(pReader.GetInt32(11));
			data.SetCleanCDCostItemId(pReader.GetInt32(12));
			data.SetCleanCDCostItemCount(pReader.GetInt32(13));
			data.SetReadyTime(pReader.GetInt32(14));
			data.SetFightTime(pReader.GetInt32(15));
			data.SetWinMoneyItem(pReader.GetInt32(16));
			data.SetWinMoneyCount(pReader.GetInt32(17));
			data.SetWinRenownItem(pReader.GetInt32(18));
			data.SetWinRenownCount(pReader.GetInt32(19));
			data.SetFailMoneyItem(pReader.GetInt32(20));
			data.SetFailMoneyCount(pReader.GetInt32(21));
			data.SetFailRenownItem(pReader.GetInt32(22));
			data.SetFailRenownCount(pReader.GetInt32(23));
			data.SetBouneId(pReader.GetInt32(24));

			// Column 0 is read again for the key, so the key and data.id never differ.
			var nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add (nKey, data);
		}
		return true;
	}

	/// <summary>
	/// A missing id yields null, since TryGetValue leaves value at its default, so callers must
	/// check the result before using it.
	/// </summary>
	public static Arena GetData(int nKey)
	{
		Arena value;
		m_dicValues.TryGetValue (nKey, out value);
		return value;
	}

	public static string GetSql()
	{
		// Twenty-five columns, and each name's position here is the ordinal used in ReadData: for
		// example, birthPostion1 is fifth, hence GetString(4).
		return "select id,title,arenaType,sceneBaseId,birthPostion1,ori1,birthPostion2,ori2,chance,buyCostItemId,buyCostItemCount,fightCD,cleanCDCostItemId,cleanCDCostItemCount,readyTime,fightTime,winMoneyItem,winMoneyCount,winRenownItem,winRenownCount,failMoneyItem,failMoneyCount,failRenownItem,failRenownCount,bouneId from Arena;";
	}
}
