/*
 * Maps GiftCard ids to records holding a title, a type string, a name and an item id; ReadData
 * fills them from the GetSql query and GetData reads them back from the static dictionary.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class GiftCard
{
	public int id;
	public string title;
	public string type;
	public string name;
	public int itemid;

	public GiftCard()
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
	/// With no parameters and the same name, this method hides object.GetType, so on an expression
	/// typed GiftCard, GetType() yields the type string rather than a System.Type; getType returns
	/// the same value.
	/// </summary>
	public string GetType()
	{
		return type;
	}

	public void SetType(string value)
	{
		type = value;
	}

	public string getType()
	{
		return type;
	}

	public string GetName()
	{
		return name;
	}

	public void SetName(string value)
	{
		name = value;
	}

	public string getName()
	{
		return name;
	}

	public int GetItemid()
	{
		return itemid;
	}

	public void SetItemid(int value)
	{
		itemid = value;
	}

	public int getItemid()
	{
		return itemid;
	}

	/// <summary>
	/// Returns false on the first repeated id, leaving the rows added before it in place.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			GiftCard occ = new GiftCard();
			occ.SetId(pReader.GetInt32(0));
			occ.SetTitle(pReader.GetString(1));
			occ.SetType(pReader.GetString(2));
			occ.SetName(pReader.GetString(3));
			occ.SetItemid(pReader.GetInt32(4));
			int nKey = pReader.GetInt32(0);
			if(m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, occ);
		}
		return true;
	}

	public static GiftCard GetData(int nKey)
	{
		GiftCard occ = null;
		m_dicValues.TryGetValue(nKey, out occ);
		return occ;
	}

	public static string GetSql()
	{
		return "select id,title,type,name,itemid from GiftCard;";
	}

	public static Dictionary<int, GiftCard> m_dicValues = new Dictionary<int, GiftCard>();
}
