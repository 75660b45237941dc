/*
 * Holds one row of the CardBase table per instance, plus a static cache of every loaded row keyed
 * by id. GetSql supplies the select statement, and the caller runs it and passes the resulting
 * reader to ReadData. ReadData turns each row into an instance and stores it in m_dicValues, and
 * GetData then serves lookups from that cache. A lookup can only find a row after ReadData has
 * run. The Get, get and Set accessors are plain field reads and writes; Get and get return the
 * same field.
 */
using System.Data;
using System.Collections.Generic;
using UnityEngine;

public class CardBase
{
    public int id;
    public string title;
    public string name;
    public int halfBodyIcon;
    public string icon;
    public int cardType;
    public int quality;
    public int level;
    public string describe;
    public string approach;
    public int resolve;
    public int isShown;
    public string aimGroup;

    /// <summary>
    /// Shared across the whole process and only ever added to here, since nothing in this class
    /// clears it. A second ReadData over the same non-empty rows therefore stops at the first id,
    /// which is already present.
    /// </summary>
    static public Dictionary<int, CardBase> m_dicValues = new Dictionary<int, CardBase>();

	public CardBase()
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
    public int GetHalfBodyIcon()
    {
    		return halfBodyIcon;
    }
    public void SetHalfBodyIcon(int value)
    {
    		halfBodyIcon = value;
    }
    public int getHalfBodyIcon()
    {
    		return halfBodyIcon;
    }
    public string GetIcon()
    {
    		return icon;
    }
    public void SetIcon(string value)
    {
    		icon = value;
    }
    public string getIcon()
    {
    		return icon;
    }
    public int GetCardType()
    {
    		return cardType;
    }
    public void SetCardType(int value)
    {
    		cardType = value;
    }
    public int getCardType()
    {
    		return cardType;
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
    public int GetLevel()
    {
    		return level;
    }
    public void SetLevel(int value)
    {
    		level = value;
    }
    public int getLevel()
    {
    		return level;
    }
    public string GetDescribe()
    {
    		return describe;
    }
    public void SetDescribe(string value)
    {
    		describe = value;
    }
    public string getDescribe()
    {
    		return describe;
    }
    public string GetApproach()
    {
    		return approach;
    }
    public void SetApproach(string value)
    {
    		approach = value;
    }
    public string getApproach()
    {
    		return approach;
    }
    public int GetResolve()
    {
    		return resolve;
    }
    public void SetResolve(int value)
    {
    		resolve = value;
    }
    public int getResolve()
    {
    		return resolve;
    }
    public int GetIsShown()
    {
    		return isShown;
    }
    public void SetIsShown(int value)
    {
    		isShown = value;
    }
    public int getIsShown()
    {
    		return isShown;
    }
    public string GetAimGroup()
    {
    		return aimGroup;
    }
    public void SetAimGroup(string value)
    {
    		aimGroup = value;
    }
    public string getAimGroup()
    {
    		return aimGroup;
    }
    /// <summary>
    /// Reads every remaining row in order. The ordinals 0 to 12 follow the column order of GetSql,
    /// so a column added or moved in one must be matched in the other. An empty result leaves the
    /// cache unchanged and returns true.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            CardBase pValue = new CardBase();
            pValue.SetId(pReader.GetInt32(0));
            pValue.SetTitle(pReader.GetString(1));
            pValue.SetName(pReader.GetString(2));
            pValue.SetHalfBodyIcon(pReader.GetInt32(3));
            pValue.SetIcon(pReader.GetString(4));
            pValue.SetCardType(pReader.GetInt32(5));
            pValue.SetQuality(pReader.GetInt32(6));
            pValue.SetLevel(pReader.GetInt32(7));
            pValue.SetDescribe(pReader.GetString(8));
            pValue.SetApproach(pReader.GetString(9));
            pValue.SetResolve(pReader.GetInt32(10));
            pValue.SetIsShown(pReader.GetInt32(11));
            pValue.SetAimGroup(pReader.GetString(12));
	
            // The key is column 0 read again, the same value just stored as id. On a repeated id
            // the method returns false at once: rows cached earlier stay, the duplicate row is
            // dropped and later rows are left unread. For ids 1, 2, 2, 3 the cache ends with 1 and
            // 2, and the call returns false.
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
    /// Returns null when no row with that id was loaded, because TryGetValue sets the out value to
    /// its default on a miss.
    /// </summary>
    public static CardBase GetData(int nKey)
    {
        CardBase pValue;
        m_dicValues.TryGetValue(nKey, out pValue);
        return pValue;
    }

    public static string GetSql()
    {
        return "select id,title,name,halfBodyIcon,icon,cardType,quality,level,describe,approach,resolve,isShown,aimGroup from CardBase;";
    }
}
