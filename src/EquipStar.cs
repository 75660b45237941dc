/*
 * Loads the EquipStar table into memory and looks up its rows by id. GetSql supplies the select
 * statement, and the caller runs it and passes the reader to ReadData. ReadData builds one
 * instance per row through the setters and stores it in the static m_dicValues. GetData then
 * returns a stored row by id. ReadData reads columns by position, so their order must match
 * GetSql's select list. Integer columns are copied directly, while the moneyCondition and
 * itemCondition columns arrive as text and become int arrays through dbtool.GetIntArray.
 */
using System.Collections.Generic;
using System.Data;

public class EquipStar
{
	/// <summary>
	/// Filled from column 0, which ReadData also uses as the dictionary key, so for every loaded
	/// record id equals its key.
	/// </summary>
	public int id;
	// 标题
	public string title;
	// 当前的星级
	public int starLevel;
	// 强化成功概率
	public int successRate;
	// 强化失败后的降星级
	public int fall2StarLevel;
	// 强化失败后的碎片掉落率
	public int fallRate;
	// 属性加成百分比 1                    
	public int attrIncRate1;
	// 属性加成百分比 2                    
	public int attrIncRate2;
	// 属性加成百分比 3                    
	public int attrIncRate3;
	// 属性加成百分比 4                    
	public int attrIncRate4;
	// 属性加成百分比 5                    
	public int attrIncRate5;
	// 属性加成百分比 6                    
	public int attrIncRate6;
	// 强化的胜利概率
	public int winProb;
	// 增加的幸运值
	public int addLucky;
	// 幸运值阈值
	public int luckyThreshold;
	// 兑换幸运值
	public int luckyExchange;
	// 游戏货币类型 0:铜钱 1:元宝
	public int[] moneyCondition = new int[2];
	// 道具类型 军需卡片 淬火卡片 幸运草
	public int[] itemCondition = new int[3];

	public int GetId()
	{
		return id;
	}

	public void SetId(int value)
	{
		id = value;
	}
	/// <summary>
	/// Lower-case twin of GetId that returns the same field; every property in this class has this
	/// Get/Set/get triple.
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

	public int GetStarLevel()
	{
		return starLevel;
	}

	public void SetStarLevel(int value)
	{
		starLevel = value;
	}
	public int getStarLevel()
	{
		return starLevel;
	}

	public int GetSuccessRate()
	{
		return successRate;
	}

	public void SetSuccessRate(int value)
	{
		successRate = value;
	}
	public int getSuccessRate()
	{
		return successRate;
	}

	public int GetFall2StarLevel()
	{
		return fall2StarLevel;
	}

	public void SetFall2StarLevel(int value)
	{
		fall2StarLevel = value;
	}
	public int getFall2StarLevel()
	{
		return fall2StarLevel;
	}

	public int GetFallRate()
	{
		return fallRate;
	}

	public void SetFallRate(int value)
	{
		fallRate = value;
	}
	public int getFallRate()
	{
		return fallRate;
	}

	/// <summary>
	/// Returns the stored array itself, not a copy, so changing an element changes the cached
	/// record that GetData hands to every other caller.
	/// </summary>
	public int[] GetMoneyCondition()
	{
		return moneyCondition;
	}

	/// <summary>
	/// Replaces the two-slot default from the field initializer with the array that
	/// dbtool.GetIntArray builds from the column text, passing 2 as the count.
	/// </summary>
	public void SetMoneyCondition(string value)
	{
		this.moneyCondition = dbtool.GetIntArray(value, 2);
	}
	public int[] getMoneyCondition()
	{
		return moneyCondition;
	}

	public int[] GetItemCondition()
	{
		return itemCondition;
	}

	/// <summary>
	/// Same pattern as SetMoneyCondition, but with a count of 3 and replacing the three-slot
	/// default array.
	/// </summary>
	public void SetItemCondition(string value)
	{
		this.itemCondition = dbtool.GetIntArray(value, 3);
	}
	public int[] getItemCondition()
	{
		return itemCondition;
	}

	public int GetAttrIncRate1()
	{
		return attrIncRate1;
	}

	public void SetAttrIncRate1(int value)
	{
		attrIncRate1 = value;
	}
	public int getAttrIncRate1()
	{
		return attrIncRate1;
	}

	public int GetAttrIncRate2()
	{
		return attrIncRate2;
	}

	public void SetAttrIncRate2(int value)
	{
		attrIncRate2 = value;
	}
	public int getAttrIncRate2()
	{
		return attrIncRate2;
	}

	public int GetAttrIncRate3()
	{
		return attrIncRate3;
	}

	public void SetAttrIncRate3(int value)
	{
		attrIncRate3 = value;
	}
	public int getAttrIncRate3()
	{
		return attrIncRate3;
	}

	public int GetAttrIncRate4()
	{
		return attrIncRate4;
	}

	public void SetAttrIncRate4(int value)
	{
		attrIncRate4 = value;
	}
	public int getAttrIncRate4()
	{
		return attrIncRate4;
	}

	public int GetAttrIncRate5()
	{
		return attrIncRate5;
	}

	public void SetAttrIncRate5(int value)
	{
		attrIncRate5 = value;
	}
	public int getAttrIncRate5()
	{
		return attrIncRate5;
	}

	public int GetAttrIncRate6()
	{
		return attrIncRate6;
	}

	public void SetAttrIncRate6(int value)
	{
		attrIncRate6 = value;
	}
	public int getAttrIncRate6()
	{
		return attrIncRate6;
	}

	public int GetWinProb()
	{
		return winProb;
	}

	public void SetWinProb(int value)
	{
		winProb = value;
	}
	public int getWinProb()
	{
		return winProb;
	}

	public int GetAddLucky()
	{
		return addLucky;
	}

	public void SetAddLucky(int value)
	{
		addLucky = value;
	}
	public int getAddLucky()
	{
		return addLucky;
	}

	public int GetLuckyThreshold()
	{
		return luckyThreshold;
	}

	public void SetLuckyThreshold(int value)
	{
		luckyThreshold = value;
	}
	public int getLuckyThreshold()
	{
		return luckyThreshold;
	}

	public int GetLuckyExchange()
	{
		return luckyExchange;
	}

	public void SetLuckyExchange(int value)
	{
		luckyExchange = value;
	}
	public int getLuckyExchange()
	{
		return luckyExchange;
	}

	/// <summary>
	/// Reads the reader to its end, or until a repeated id appears, adding one record per row to
	/// m_dicValues. Returns true only when every row was added.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			EquipStar vo = new EquipStar();
			// Each setter reads one column by index, and index N must be the N-th name in GetSql,
			// counting from 0. For example, index 6 is moneyCondition and index 14 is winProb, so
			// inserting a column shifts every later index here.
			vo.SetId(pReader.GetInt32(0));
			vo.SetTitle(pReader.GetString(1));
			vo.SetStarLevel(pReader.GetInt32(2));
			vo.SetSuccessRate(pReader.GetInt32(3));
			vo.SetFall2StarLevel(pReader.GetInt32(4));
			vo.SetFallRate(pReader.GetInt32(5));
			vo.SetMoneyCondition(pReader.GetString(6));
			vo.SetItemCondition(pReader.GetString(7));
			vo.SetAttrIncRate1(pReader.GetInt32(8));
			vo.SetAttrIncRate2(pReader.GetInt32(9));
			vo.SetAttrIncRate3(pReader.GetInt32(10));
			vo.SetAttrIncRate4(pReader.GetInt32(11));
			vo.SetAttrIncRate5(pReader.GetInt32(12));
			vo.SetAttrIncRate6(pReader.GetInt32(13));
			vo.SetWinProb(pReader.GetInt32(14));
			vo.SetAddLucky(pReader.GetInt32(15));
			vo.SetLuckyThreshold(pReader.GetInt32(16));
			vo.SetLuckyExchange(pReader.GetInt32(17));
			// Column 0 is read again to use as the key; it holds the same value just passed to
			// SetId.
			int key = pReader.GetInt32(0);
			// Checked before Add because Dictionary.Add throws on an existing key. A duplicate
			// instead stops the load with false, and rows read before it stay in the dictionary. A
			// second ReadData call without clearing m_dicValues returns false on its first row.
			if (EquipStar.m_dicValues.ContainsKey(key))
				return false;
			EquipStar.m_dicValues.Add(key, vo);
		}
		return true;
	}

	/// <summary>
	/// Returns null when nKey was never loaded, because TryGetValue leaves the out value at its
	/// default, so callers must check the result.
	/// </summary>
	public static EquipStar GetData(int nKey)
	{
		EquipStar data;
		EquipStar.m_dicValues.TryGetValue(nKey, out data);
		return data;
	}

	public static string GetSql()
	{
		return "select id,title,starLevel,successRate,fall2StarLevel,fallRate,moneyCondition,itemCondition,attrIncRate1,attrIncRate2,attrIncRate3,attrIncRate4,attrIncRate5,attrIncRate6,winProb,addLucky,luckyThreshold,luckyExchange from EquipStar;";
	}

	/// <summary>
	/// Shared by all callers of GetData; ReadData is the only code here that adds to it, and
	/// nothing here removes entries.
	/// </summary>
	public static Dictionary<int, EquipStar> m_dicValues = new Dictionary<int, EquipStar>();
}
