/*
 * Loads GameConfig rows, keyed by their string id, into the shared m_dicValues for lookup through
 * GetData. Each row carries a tip text, a value_type number and three value columns: a string, an
 * int, and an int list parsed by dbtool.GetIntArray with a length of 20. ReadData reads all three
 * value columns unconditionally, so every row fills them whatever its value_type is.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class GameConfig
{
	public string id;
	public string user_tips;
	public int value_type;
	public string string_value;
	public int int_value;
	/// <summary>
	/// Starts as a twenty-element array and is replaced whole by SetIntArray; GetIntArray hands out
	/// the stored reference, so writing into it changes the cached config.
	/// </summary>
	public int[] int_array = new int[20];
	
	public GameConfig()
	{
	}

	public string GetId()
	{
		return id;
	}

	public void SetId(string value)
	{
		id = value;
	}

	public string getId()
	{
		return id;
	}
	
	public string GetUserTips()
	{
		return user_tips;
	}
	
	public void SetUserTips(string value)
	{
		user_tips = value;
	}
	
	public string getUserTips()
	{
		return user_tips;
	}
	
	public int GetValueType()
	{
		return value_type;
	}
	
	public void SetValueType(int value)
	{
		value_type = value;
	}
	
	public int getValueType()
	{
		return value_type;
	}
	
	public string GetStringValue()
	{
		return string_value;
	}
	
	public void SetStringValue(string value)
	{
		string_value = value;
	}
	
	public string getStringValue()
	{
		return string_value;
	}
	
	public int GetIntValue()
	{
		return int_value;
	}
	
	public void SetIntValue(int value)
	{
		int_value = value;
	}
	
	public int getIntValue()
	{
		return int_value;
	}
	
	public int[] GetIntArray()
	{
		return int_array;
	}
	
	public void SetIntArray(string value)
	{
		int_array = dbtool.GetIntArray(value, 20);
	}
	
	public int[] getIntArray()
	{
		return int_array;
	}

	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			GameConfig occ = new GameConfig();
			occ.SetId(pReader.GetString(0));
			occ.SetUserTips(pReader.GetString(1));
			occ.SetValueType(pReader.GetInt32(2));
			occ.SetStringValue(pReader.GetString(3));
			occ.SetIntValue(pReader.GetInt32(4));
			occ.SetIntArray(pReader.GetString(5));
			string nKey = pReader.GetString(0);
			if(m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, occ);
		}
		return true;
	}

	/// <summary>
	/// TryGetValue leaves occ null when the key is missing, so callers must handle a null result;
	/// the lookup is case-sensitive because the dictionary uses the default string comparer.
	/// </summary>
	public static GameConfig GetData(string nKey)
	{
		GameConfig occ = null;
		m_dicValues.TryGetValue(nKey, out occ);
		return occ;
	}

	public static string GetSql()
	{
		return "select id,user_tips,value_type,string_value,int_value,int_array from GameConfig;";
	}

	public static Dictionary<string, GameConfig> m_dicValues = new Dictionary<string, GameConfig>();
}
