/*
 * Caches the CardDeck table by id: ReadData fills the static dictionary from a reader over the
 * GetSql query, and GetData looks entries up. Four of its columns (subCards, attr, attrType,
 * attrValue) are stored as text. Their setters turn them into int arrays by calling
 * dbtool.GetIntArray with a count of 5.
 */
using System.Data;
using System.Collections.Generic;
using UnityEngine;

public class CardDeck
{
    public int id;
    public string title;
    public string name;
    public int deckType;
    /// <summary>
    /// These 5-element initial arrays are replaced during ReadData, since every array setter is
    /// called for each row.
    /// </summary>
    public int[] subCards = new int[5];
    public int quality;
    public int[] attr = new int[5];
    public int[] attrType = new int[5];
    public int[] attrValue = new int[5];

    static public Dictionary<int, CardDeck> m_dicValues = new Dictionary<int, CardDeck>();

	public CardDeck()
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
    public int GetDeckType()
    {
    		return deckType;
    }
    public void SetDeckType(int value)
    {
    		deckType = value;
    }
    public int getDeckType()
    {
    		return deckType;
    }
    /// <summary>
    /// Hands out the stored array by reference, so changes made through it persist in the cache.
    /// </summary>
    public int[] GetSubCards()
    {
    		return subCards;
    }
    /// <summary>
    /// Parses the column text through dbtool, and whatever array dbtool returns replaces the
    /// current one.
    /// </summary>
    public void SetSubCards(string value)
    {
    		subCards = dbtool.GetIntArray(value, 5 );
    }
    public int[] getSubCards()
    {
    		return subCards;
    }
    public int GetQuality()
    {
    		return quality;
    }
    public void SetQuality(int value)
    {
    		quality = value;
    }
    public int getQuality()
    {
    		return quality;
    }
    public int[] GetAttr()
    {
    		return attr;
    }
    public void SetAttr(string value)
    {
    		attr = dbtool.GetIntArray(value, 5 );
    }
    public int[] getAttr()
    {
    		return attr;
    }
    public int[] GetAttrType()
    {
    		return attrType;
    }
    public void SetAttrType(string value)
    {
    		attrType = dbtool.GetIntArray(value, 5 );
    }
    public int[] getAttrType()
    {
    		return attrType;
    }
    public int[] GetAttrValue()
    {
    		return attrValue;
    }
    public void SetAttrValue(string value)
    {
    		attrValue = dbtool.GetIntArray(value, 5 );
    }
    public int[] getAttrValue()
    {
    		return attrValue;
    }
    /// <summary>
    /// Column ordinals 0 to 8 must stay in step with GetSql. Ordinals 4, 6, 7 and 8 are read with
    /// GetString for the array setters.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            CardDeck pValue = new CardDeck();
            pValue.SetId(pReader.GetInt32(0));
            pValue.SetTitle(pReader.GetString(1));
            pValue.SetName(pReader.GetString(2));
            pValue.SetDeckType(pReader.GetInt32(3));
            pValue.SetSubCards(pReader.GetString(4));
            pValue.SetQuality(pReader.GetInt32(5));
            pValue.SetAttr(pReader.GetString(6));
            pValue.SetAttrType(pReader.GetString(7));
            pValue.SetAttrValue(pReader.GetString(8));
	
            // Stops with false on the first id already cached, so a second load over the same
            // non-empty data adds nothing.
            int nKey = pReader.GetInt32(  0);
            if(m_dicValues.ContainsKey(nKey))
            {
                return false;
            }
            m_dicValues.Add(nKey, pValue);
        }

        return true;
    }

    /// <summary>
    /// Returns null for an unknown id.
    /// </summary>
    public static CardDeck GetData(int nKey)
    {
        CardDeck pValue;
        m_dicValues.TryGetValue(nKey, out pValue);
        return pValue;
    }

    public static string GetSql()
    {
        return "select id,title,name,deckType,subCards,quality,attr,attrType,attrValue from CardDeck;";
    }
}
