/*
 * Maps each integer id of the TreasureSlot table to an object carrying its title and level.
 * ReadData loads these from the three columns of GetSql, and GetData fetches them afterwards,
 * returning null for unknown ids.
 */
using System.Collections.Generic;
using System.Data;

public class TreasureSlot
{
    public int id;		//ID
    public string title;
    public int level;
    public static Dictionary<int, TreasureSlot> m_dicValues = new Dictionary<int, TreasureSlot>();
    public int GetId() { 
        return id;
    }

    public void SetId(int value) {
        id = value;;
    }
    public int getId() { 
        return id;
    }


    public string GetTitle() { 
        return title;
    }

    public void SetTitle(string value) {
        title = value;;
    }
    public string getTitle() { 
        return title;
    }


    public int GetLevel() { 
        return level;
    }

    public void SetLevel(int value) {
        level = value;;
    }
    public int getLevel() { 
        return level;
    }


    public static bool ReadData(IDataReader pReader)
    {
		while(pReader.Read()) {
            TreasureSlot pTemp = new TreasureSlot();
            pTemp.SetId(pReader.GetInt32(0));
            pTemp.SetTitle(pReader.GetString(1));
            pTemp.SetLevel(pReader.GetInt32(2));
			int nKey = pReader.GetInt32(0);
            // A repeated id makes ReadData return false immediately, keeping earlier rows and
            // leaving later ones unread.
            if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pTemp);
		}
		return true;
    }

    /// <summary>
    /// Null until ReadData has stored the requested id.
    /// </summary>
    public static TreasureSlot GetData(int nKey) {
        TreasureSlot pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }

    public static string GetSql() {
        return "select id,title,level from TreasureSlot;";
    }
}
