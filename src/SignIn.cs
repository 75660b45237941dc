/*
 * Loads rows of the SignIn table into SignIn objects and keeps them in a static dictionary keyed
 * by id. A caller runs the statement from GetSql and passes the reader to ReadData, which fills
 * one object per row through its setters. GetData then serves lookups from that dictionary. Column
 * ordinals in ReadData follow the order of names in the select list, so the two must change
 * together. Text columns for reward, accumulateRewards and vip1 to vip15 become int arrays through
 * dbtool.GetIntArray, which is given the expected length of each.
 */
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

using UnityEngine;

public class SignIn
{
	public int id;
	public string title;
	public int consume;
	/// <summary>
	/// SetReward replaces this array with the one built by dbtool.GetIntArray, so the initial
	/// two-element array stays only if the setter is never called.
	/// </summary>
	public int[] reward = new int[2];
	public int[] accumulateRewards = new int[10];
	/// <summary>
	/// Each of vip1 to vip15 passes 4 as the expected length. In ReadData, vipN comes from ordinal
	/// 4 + N, so vip1 is column 5 and vip15 is column 19.
	/// </summary>
	public int[] vip1 = new int[4];
	public int[] vip2 = new int[4];
	public int[] vip3 = new int[4];
	public int[] vip4 = new int[4];
	public int[] vip5 = new int[4];
	public int[] vip6 = new int[4];
	public int[] vip7 = new int[4];
	public int[] vip8 = new int[4];
	public int[] vip9 = new int[4];
	public int[] vip10 = new int[4];
	public int[] vip11 = new int[4];
	public int[] vip12 = new int[4];
	public int[] vip13 = new int[4];
	public int[] vip14 = new int[4];
	public int[] vip15 = new int[4];

	public SignIn()
	{
	}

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

	/// <summary>
	/// Returns the stored array itself, not a copy, so a caller that writes into it changes the
	/// cached row that GetData hands to every later caller.
	/// </summary>
	public int[] GetReward()
	{
		return reward;
	}

	/// <summary>
	/// The text goes to dbtool.GetIntArray with an expected length of 2; that call decides what
	/// happens when the text holds a different count.
	/// </summary>
	public void SetReward(string value)
	{
		reward = dbtool.GetIntArray (value, 2);
	}
	public int[] getReward()
	{
		return reward;
	}

	public int[] GetAccumulateRewards()
	{
		return accumulateRewards;
	}

	public void SetAccumulateRewards(string value)
	{
		accumulateRewards = dbtool.GetIntArray (value, 10);
	}
	public int[] getAccumulateRewards()
	{
		return accumulateRewards;
	}

	public int GetConsume()
	{
		return consume;
	}

	public void SetConsume(int value)
	{
		consume = value;
	}
	public int getConsume()
	{
		return consume;
	}

	public int[] GetVip1()
	{
		return vip1;
	}

	/// <summary>
	/// Every VIP setter swaps in a new array reference, so an array obtained earlier from GetVip1
	/// keeps its old values.
	/// </summary>
	public void SetVip1(string value)
	{
		vip1 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip1()
	{
		return vip1;
	}

	public int[] GetVip2()
	{
		return vip2;
	}

	public void SetVip2(string value)
	{
		vip2 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip2()
	{
		return vip2;
	}

	public int[] GetVip3()
	{
		return vip3;
	}

	public void SetVip3(string value)
	{
		vip3 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip3()
	{
		return vip3;
	}

	public int[] GetVip4()
	{
		return vip4;
	}

	public void SetVip4(string value)
	{
		vip4 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip4()
	{
		return vip4;
	}

	public int[] GetVip5()
	{
		return vip5;
	}

	public void SetVip5(string value)
	{
		vip5 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip5()
	{
		return vip5;
	}

	public int[] GetVip6()
	{
		return vip6;
	}

	public void SetVip6(string value)
	{
		vip6 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip6()
	{
		return vip6;
	}

	public int[] GetVip7()
	{
		return vip7;
	}

	public void SetVip7(string value)
	{
		vip7 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip7()
	{
		return vip7;
	}

	public int[] GetVip8()
	{
		return vip8;
	}

	public void SetVip8(string value)
	{
		vip8 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip8()
	{
		return vip8;
	}

	public int[] GetVip9()
	{
		return vip9;
	}

	public void SetVip9(string value)
	{
		vip9 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip9()
	{
		return vip9;
	}

	public int[] GetVip10()
	{
		return vip10;
	}

	public void SetVip10(string value)
	{
		vip10 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip10()
	{
		return vip10;
	}

	public int[] GetVip11()
	{
		return vip11;
	}

	public void SetVip11(string value)
	{
		vip11 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip11()
	{
		return vip11;
	}

	public int[] GetVip12()
	{
		return vip12;
	}

	public void SetVip12(string value)
	{
		vip12 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip12()
	{
		return vip12;
	}

	public int[] GetVip13()
	{
		return vip13;
	}

	public void SetVip13(string value)
	{
		vip13 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip13()
	{
		return vip13;
	}

	public int[] GetVip14()
	{
		return vip14;
	}

	public void SetVip14(string value)
	{
		vip14 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip14()
	{
		return vip14;
	}

	public int[] GetVip15()
	{
		return vip15;
	}

	public void SetVip15(string value)
	{
		vip15 = dbtool.GetIntArray (value, 4);
	}
	public int[] getVip15()
	{
		return vip15;
	}


	/// <summary>
	/// Reads rows until the reader runs out and returns true. It returns false at the first id
	/// already in m_dicValues; rows added before that stay in the dictionary and the rest of the
	/// reader is left unread. The dictionary is not cleared here, so a second call over the same
	/// table fails on its first row.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			SignIn data = new SignIn();
			data.SetId(pReader.GetInt32(0));
			data.SetTitle(pReader.GetString(1));
			data.SetReward(pReader.GetString(2));
			data.SetAccumulateRewards(pReader.GetString(3));
			data.SetConsume(pReader.GetInt32(4));
			data.SetVip1(pReader.GetString(5));
			data.SetVip2(pReader.GetString(6));
			data.SetVip3(pReader.GetString(7));
			data.SetVip4(pReader.GetString(8));
			data.SetVip5(pReader.GetString(9));
			data.SetVip6(pReader.GetString(10));
			data.SetVip7(pReader.GetString(11));
			data.SetVip8(pReader.GetString(12));
			data.SetVip9(pReader.GetString(13));
			data.SetVip10(pReader.GetString(14));
			data.SetVip11(pReader.GetString(15));
			data.SetVip12(pReader.GetString(16));
			data.SetVip13(pReader.GetString(17));
			data.SetVip14(pReader.GetString(18));
			data.SetVip15(pReader.GetString(19));
			// The key is read again from ordinal 0, the same value passed to SetId, so the
			// dictionary key and data.id agree.
			int key = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(key))
			{
				return false;
			}
			else
				m_dicValues.Add(key, data);
		}
		return true;
	}
	
	/// <summary>
	/// TryGetValue leaves data null when the key is absent, so an unknown id gives null rather than
	/// an exception.
	/// </summary>
	public static SignIn GetData(int nKey)
	{
		SignIn data;
		m_dicValues.TryGetValue(nKey, out data);
		return data;
	}
	
	public static string GetSql()
	{
		string strSql = string.Format("select id,title,reward,accumulateRewards,consume,vip1,vip2,vip3,vip4,vip5,vip6,vip7,vip8,vip9,vip10,vip11,vip12,vip13,vip14,vip15 from SignIn;");
		return strSql;
	}


	/// <summary>
	/// Shared by every caller, filled only by ReadData in this class, and public, so other code may
	/// also change its entries.
	/// </summary>
	public static Dictionary<int, SignIn> m_dicValues = new Dictionary<int, SignIn>();
}
