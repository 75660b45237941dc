/*
 * Keeps every row of the Shop table in a static dictionary keyed by id. ReadData copies the 16
 * columns chosen by GetSql into a new Shop per row and reads isVaild as a boolean. It passes the
 * text of saleItem, limitCount and levelLimit to dbtool with counts 4, 2 and 2. It then adds the
 * object unless its id is already present. GetData afterwards returns the cached object, or null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// 商城表 数据类
/// </summary>

public class Shop {
	public int 	id;
	public string	 	title;
	public int 	shopType;
	public string	 	desc;
	public int 	moneyType;
	public int 	moneyPrefer;
	public string	 	moneyTips;
	/// <summary>
	/// Initial 4-slot array, replaced by SetSaleItem with whatever dbtool returns for the column
	/// text.
	/// </summary>
	public int[] 	saleItem	 	 = new int[4];
	public int 	salePrice;
	public int[] 	limitCount	 	 = new int[2];
	public int 	exchangeItemId;
	public int 	exchangeItemPrefer;
	public int 	exchangeCount;
	/// <summary>
	/// Declared here but read from column 14, after levelLimit; ReadData follows the select order,
	/// not declaration order.
	/// </summary>
	public bool isVaild;
	public int[] 	levelLimit	 	 = new int[2];
	public int 	orderIndex;

	
	public Shop ()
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

	public int GetShopType ()
	{
		return shopType;
	}

	public void SetShopType (int value)
	{
		shopType = value;
	}
	
	public int getShopType ()
	{
		return shopType;
	}

	public string GetDesc ()
	{
		return desc;
	}

	public void SetDesc (string value)
	{
		desc = value;
	}
	
	public string getDesc ()
	{
		return desc;
	}

	public int GetMoneyType ()
	{
		return moneyType;
	}

	public void SetMoneyType (int value)
	{
		moneyType = value;
	}
	
	public int getMoneyType ()
	{
		return moneyType;
	}

	public int GetMoneyPrefer ()
	{
		return moneyPrefer;
	}

	public void SetMoneyPrefer (int value)
	{
		moneyPrefer = value;
	}
	
	public int getMoneyPrefer ()
	{
		return moneyPrefer;
	}

	public string GetMoneyTips ()
	{
		return moneyTips;
	}

	public void SetMoneyTips (string value)
	{
		moneyTips = value;
	}
	
	public string getMoneyTips ()
	{
		return moneyTips;
	}

	public int[] GetSaleItem ()
	{
		return saleItem;
	}

	/// <summary>
	/// Passes count 4, matching the initial array; SetLimitCount and SetLevelLimit pass 2.
	/// </summary>
	public void SetSaleItem (string value)
	{
		saleItem = dbtool.GetIntArray(value, 4);	
	}
	
	public int[] getSaleItem ()
	{
		return saleItem;
	}

	public int GetSalePrice ()
	{
		return salePrice;
	}

	public void SetSalePrice (int value)
	{
		salePrice = value;
	}
	
	public int getSalePrice ()
	{
		return salePrice;
	}

	public int[] GetLimitCount ()
	{
		return limitCount;
	}

	public void SetLimitCount (string value)
	{
		limitCount = dbtool.GetIntArray(value, 2);	
	}
	
	public int[] getLimitCount ()
	{
		return limitCount;
	}

	public int GetExchangeItemId ()
	{
		return exchangeItemId;
	}

	public void SetExchangeItemId (int value)
	{
		exchangeItemId = value;
	}
	
	public int getExchangeItemId ()
	{
		return exchangeItemId;
	}

	public int GetExchangeItemPrefer ()
	{
		return exchangeItemPrefer;
	}

	public void SetExchangeItemPrefer (int value)
	{
		exchangeItemPrefer = value;
	}
	
	public int getExchangeItemPrefer ()
	{
		return exchangeItemPrefer;
	}

	public int GetExchangeCount ()
	{
		return exchangeCount;
	}

	public void SetExchangeCount (int value)
	{
		exchangeCount = value;
	}
	
	public int getExchangeCount ()
	{
		return exchangeCount;
	}

	public int[] GetLevelLimit ()
	{
		return levelLimit;
	}

	public void SetLevelLimit (string value)
	{
		levelLimit = dbtool.GetIntArray(value, 2);	
	}
	
	public int[] getLevelLimit ()
	{
		return levelLimit;
	}

	public bool GetIsVaild ()
	{
		return isVaild;
	}

	public void SetIsVaild (bool value)
	{
		isVaild = value;
	}
	
	public bool getIsVaild ()
	{
		return isVaild;
	}

	public int GetOrderIndex ()
	{
		return orderIndex;
	}

	public void SetOrderIndex (int value)
	{
		orderIndex = value;
	}
	
	public int getOrderIndex ()
	{
		return orderIndex;
	}

	/// <summary>
	/// Returns true once all rows, including none, are stored. At the first repeated id it returns
	/// false, keeping rows stored before it and leaving the rest of the reader unread.
	/// </summary>
	public static bool ReadData(IDataReader pReader) {
		while (pReader.Read ()) {
			Shop config = new Shop();

			config.SetId (pReader.GetInt32(0));
			config.SetTitle (pReader.GetString(1));
			config.SetShopType (pReader.GetInt32(2));
			config.SetDesc (pReader.GetString(3));
			config.SetMoneyType (pReader.GetInt32(4));
			config.SetMoneyPrefer (pReader.GetInt32(5));
			config.SetMoneyTips (pReader.GetString(6));
			config.SetSaleItem (pReader.GetString(7));
			config.SetSalePrice (pReader.GetInt32(8));
			config.SetLimitCount (pReader.GetString(9));
			config.SetExchangeItemId (pReader.GetInt32(10));
			config.SetExchangeItemPrefer (pReader.GetInt32(11));
			config.SetExchangeCount (pReader.GetInt32(12));
			config.SetLevelLimit (pReader.GetString(13));
			// isVaild is read with GetBoolean, so this column must hold a value the reader can
			// return as a boolean.
			config.SetIsVaild (pReader.GetBoolean(14));
			config.SetOrderIndex (pReader.GetInt32(15));

			
			// Same value as the column 0 passed to SetId, used as the dictionary key.
			int nKey = pReader.GetInt32 (0);
			if (m_dicValues.ContainsKey (nKey)){	
				return false;
			}
			
			m_dicValues.Add (nKey, config);		
		}	
		return true;
	}
	
	/// <summary>
	/// Null for an id that ReadData never added.
	/// </summary>
	public static Shop GetData(int nKey) {
		Shop config;
		m_dicValues.TryGetValue(nKey, out config);
		return config;
	}		
	
	public static string GetSql() {//此处可以加入条件，以取出满足条件的数据集合
		// Each name's position here must match the index ReadData reads it from; for example
		// levelLimit is 13 and orderIndex 15.
		return "select id,title,shopType,desc,moneyType,moneyPrefer,moneyTips,saleItem,salePrice,limitCount,exchangeItemId,exchangeItemPrefer,exchangeCount,levelLimit,isVaild,orderIndex from Shop;";
	}	

	/// <summary>
	/// Shared cache filled by ReadData; a second row for a key already present is refused rather
	/// than overwriting the first.
	/// </summary>
	public static Dictionary<int, Shop> m_dicValues = new Dictionary<int, Shop>();			

}
