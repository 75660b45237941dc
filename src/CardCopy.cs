/*
 * Loads the CardCopy table into a static dictionary keyed by id, one instance per row, and looks
 * rows up from it. As in the other table classes here, GetSql gives the query, ReadData consumes
 * the reader built from it, and GetData reads the cache afterwards. Two columns, monsterTriggrerId
 * and dropShow, arrive as strings and are converted to int arrays by dbtool.GetIntArray inside
 * their setters. Their getters therefore hand out arrays while their setters take strings.
 */
using System.Data;
using System.Collections.Generic;
using UnityEngine;

public class CardCopy
{
    public int id;
    public string title;
    public int lowerLimit;
    public int upLimit;
    public int copyId;
    public int refresh_group;
    /// <summary>
    /// This ten-element array is only what an instance holds before SetMonsterTriggrerId runs.
    /// ReadData always calls that setter, which replaces the field with the array dbtool returns.
    /// </summary>
    public int[] monsterTriggrerId = new int[10];
    public int autoRefreshWeight;
    public int moneyRefreshWeight;
    public int bossId;
    public string uiPos;
    public int star;
    public int[] dropShow = new int[4];

    static public Dictionary<int, CardCopy> m_dicValues = new Dictionary<int, CardCopy>();

	public CardCopy()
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
    public int GetLowerLimit()
    {
    		return lowerLimit;
    }
    public void SetLowerLimit(int value)
    {
    		lowerLimit = value;
    }
    public int getLowerLimit()
    {
    		return lowerLimit;
    }
    public int GetUpLimit()
    {
    		return upLimit;
    }
    public void SetUpLimit(int value)
    {
    		upLimit = value;
    }
    public int getUpLimit()
    {
    		return upLimit;
    }
    public int GetCopyId()
    {
    		return copyId;
    }
    public void SetCopyId(int value)
    {
    		copyId = value;
    }
    public int getCopyId()
    {
    		return copyId;
    }
    public int GetRefreshGroup()
    {
    		return refresh_group;
    }
    public void SetRefreshGroup(int value)
    {
    		refresh_group = value;
    }
    public int getRefreshGroup()
    {
    		return refresh_group;
    }
    /// <summary>
    /// Returns the cached array itself, not a copy, so writing into it changes the row seen by
    /// every later GetData caller.
    /// </summary>
    public int[] GetMonsterTriggrerId()
    {
    		return monsterTriggrerId;
    }
    /// <summary>
    /// Takes the raw column text and asks dbtool.GetIntArray for an array with a count of 10. The
    /// parsing rules and the returned length belong to dbtool.
    /// </summary>
    public void SetMonsterTriggrerId(string value)
    {
    		monsterTriggrerId = dbtool.GetIntArray(value, 10 );
    }
    public int[] getMonsterTriggrerId()
    {
    		return monsterTriggrerId;
    }
    public int GetAutoRefreshWeight()
    {
    		return autoRefreshWeight;
    }
    public void SetAutoRefreshWeight(int value)
    {
    		autoRefreshWeight = value;
    }
    public int getAutoRefreshWeight()
    {
    		return autoRefreshWeight;
    }
    public int GetMoneyRefreshWeight()
    {
    		return moneyRefreshWeight;
    }
    public void SetMoneyRefreshWeight(int value)
    {
    		moneyRefreshWeight = value;
    }
    public int getMoneyRefreshWeight()
    {
    		return moneyRefreshWeight;
    }
    public int GetBossId()
    {
    		return bossId;
    }
    public void SetBossId(int value)
    {
    		bossId = value;
    }
    public int getBossId()
    {
    		return bossId;
    }
    public string GetUiPos()
    {
    		return uiPos;
    }
    public void SetUiPos(string value)
    {
    		uiPos = value;
    }
    public string getUiPos()
    {
    		return uiPos;
    }
    public int GetStar()
    {
    		return star;
    }
    public void SetStar(int value)
    {
    		star = value;
    }
    public int getStar()
    {
    		return star;
    }
    public int[] GetDropShow()
    {
    		return dropShow;
    }
    /// <summary>
    /// Same conversion as SetMonsterTriggrerId, with a count of 4 matching the dropShow
    /// initializer.
    /// </summary>
    public void SetDropShow(string value)
    {
    		dropShow = dbtool.GetIntArray(value, 4 );
    }
    public int[] getDropShow()
    {
    		return dropShow;
    }
    /// <summary>
    /// Ordinals 0 to 12 mirror the column list in GetSql. Columns 6 and 12 are read as strings
    /// because their setters parse them.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            CardCopy pValue = new CardCopy();
            pValue.SetId(pReader.GetInt32(0));
            pValue.SetTitle(pReader.GetString(1));
            pValue.SetLowerLimit(pReader.GetInt32(2));
            pValue.SetUpLimit(pReader.GetInt32(3));
            pValue.SetCopyId(pReader.GetInt32(4));
            pValue.SetRefreshGroup(pReader.GetInt32(5));
            pValue.SetMonsterTriggrerId(pReader.GetString(6));
            pValue.SetAutoRefreshWeight(pReader.GetInt32(7));
            pValue.SetMoneyRefreshWeight(pReader.GetInt32(8));
            pValue.SetBossId(pReader.GetInt32(9));
            pValue.SetUiPos(pReader.GetString(10));
            pValue.SetStar(pReader.GetInt32(11));
            pValue.SetDropShow(pReader.GetString(12));
	
            // A repeated id ends the load with false, keeping rows already added and leaving the
            // rest of the reader unread.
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
    /// Null means the id was never loaded.
    /// </summary>
    public static CardCopy GetData(int nKey)
    {
        CardCopy pValue;
        m_dicValues.TryGetValue(nKey, out pValue);
        return pValue;
    }

    public static string GetSql()
    {
        return "select id,title,lowerLimit,upLimit,copyId,refresh_group,monsterTriggrerId,autoRefreshWeight,moneyRefreshWeight,bossId,uiPos,star,dropShow from CardCopy;";
    }
}
